using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.NFK.SchematyDekretacji
{
	/// <summary>Słownik schematów dekretacji: wybór schematu dla rejestrów podanych rodzajów.</summary>
	public class CntrlSchematyDekretacji
	{
		Uprawnienia upr;

		public CntrlSchematyDekretacji(Uprawnienia upr)
		{
			this.upr = upr;
		}

		/// <summary>
		/// Okno wyboru schematu bieżącego okresu dla rejestrów rodzajów rdRejestrow, z kursorem na schemacie
		/// sySchematu; wybrany schemat albo null, gdy okno zamknięto bez wyboru.
		/// </summary>
		public FKSchematyWykaz Szukaj(string sySchematu, bool tylkoAktywne, IWin32Window oknoRodzica, string[] rdRejestrow)
		{
			DataSet ds = new DataSet();
			foreach (string rd in rdRejestrow)
				FKSchematyWykaz.DajWszystkoOkresORdRejestru(ds, rd);
			DataTable dt = ds.Tables["FKSchematyWykaz"] ?? new DataTable("FKSchematyWykaz");
			using (FrmWyborZTabeli frm = new FrmWyborZTabeli("Schematy dekretacji", dt))
			{
				frm.Shown += (s, e) =>
				{
					foreach (DataGridViewRow r in frm.dg.Rows)
						if (sySchematu != null && r.Cells["SySchematu"].Value != null && r.Cells["SySchematu"].Value.ToString() == sySchematu)
							frm.dg.CurrentCell = r.Cells["SySchematu"];
				};
				if (frm.ShowDialog(oknoRodzica) != DialogResult.OK || frm.Biezacy == null)
					return null;
				DataRow w = frm.Biezacy;
				return FKSchematyWykaz.DajObiekt(System.Convert.ToInt32(w["OkresO"]), w["SySchematu"].ToString());
			}
		}
	
		/// <summary>
		/// Słownik schematów bieżącego okresu dla rejestrów rodzaju rdRejestru (null: wszystkie): symbol, nazwa,
		/// nazwa skrócona i opis. Pozycji schematów to okno nie poprawia.
		/// </summary>
		public void PokazSlownik(bool czyEdycja, bool tylkoAktywne, string rdRejestru, IWin32Window oknoRodzica = null)
		{
			DataSet ds = new DataSet();
			if (rdRejestru == null)
				FKSchematyWykaz.DajWszystkoOkresO(ds);
			else
				FKSchematyWykaz.DajWszystkoOkresORdRejestru(ds, rdRejestru);
			using (FrmWyborZTabeli frm = new FrmWyborZTabeli("Schematy dekretacji", ds.Tables["FKSchematyWykaz"] ?? new DataTable("FKSchematyWykaz")))
				frm.ShowDialog(oknoRodzica);
		}
	}
}
