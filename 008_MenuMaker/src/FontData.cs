/*
 * Plain serializable font fields, with style holding FontStyle flags as an int.
 */
namespace MenuMaker
{
	public class FontData
	{
		public bool			bold;
		public bool			italic;
		public bool			underline;
		public bool			strikeout;
		public string		name;
		public float		size;
		public int			style;
	}
}
