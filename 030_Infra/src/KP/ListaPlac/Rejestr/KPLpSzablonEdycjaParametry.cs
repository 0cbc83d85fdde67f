/*
 * A plain settable property bag with no logic: template, document number and unit strings, an
 * array of strings, an integer year, and optional RokMiesiac and RokKwartal values.
 */
namespace Infra.KP.ListaPlac.Rejestr
{

	public class KPLpSzablonEdycjaParametry
	{
		public string Szablon { get; set; }
		public string NrDokumentu { get; set; }
		public string Komorka { get; set; }
		public string[] Skladniki { get; set; }
		public int RokNal { get; set; }
		public Infra.Typy.RokMiesiac? RokMiesiacNal { get; set; }
		public Infra.Typy.RokKwartal? RokKwartalNal { get; set; }

	}
}
