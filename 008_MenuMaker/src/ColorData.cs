/*
 * Holds one colour's saved name: a known colour name or hex ARGB text.
 */
namespace MenuMaker
{
	public class ColorData
	{
		public string name;
	}
}
