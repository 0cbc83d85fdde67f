/*
 * Opens the district dictionary as a list form, either modal or modeless, and opens add and modify
 * dialogs, passing this controller and the caller's permissions into each form. The internal
 * methods load the list and the province lookup into datasets the caller supplies, and they write
 * district entities. IntModyfikuj uses the static database access, so SetBaza must be called
 * before it.
 */
using System;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;


namespace Infra.GarmeTor
{
	[InfraExecutable("Infra", "Obsługa słownika powiatów")]
	[DbVersion(1, 11)]
    [InitDb]
	public class CntrlXSlPow
	{
        private FrmXSlPow frmMain;
        private Uprawnienia upr;
        private static DostepBd baza;

		public CntrlXSlPow(Uprawnienia upr)
		{
		    this.upr = upr;			
		}
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

		public static CntrlXSlPow DajUchwyt(Uprawnienia upr)
		{
			return new CntrlXSlPow(upr);
		}
		
		[InfraExecutable("Infra", "Saper - Słownik powiatów")]
		public void PokazSlownik()
		{
			PokazSlownik(true, null);
		}

		public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
		{			
			// A new form is created on every call and replaces the previous reference in frmMain.
			// The non-modal path returns at once, while the form stays open.
			frmMain = new FrmXSlPow(this.upr, this);
			if (modal)
			    frmMain.ShowDialog(oknoRodzica);
			else
				frmMain.Show(oknoRodzica);
		}
		
		internal DSXSlPow GetData(DSXSlPow ds)
		{
            // Clearing first stops rows from an earlier load from mixing with the reloaded rows
            // when the same dataset is passed again.
            ds.XSlPow.Clear();
		    XSlPow.GetAllWithProvince(ds);
		    return ds;
		}

        internal DSWojewodztwa GetDataModyfikacja(DSWojewodztwa ds)
        {
            ds.XSlWoj.Clear();
            XSlWoj.DajWszystkoNazwaSymbol(ds);
            return ds;
        }

		internal void IntModyfikuj(XSlPow ent, string staryGus)
		{
            // The district update and the change of commune GUS codes, from staryGus to the new
            // ent.GusCode, run in one transaction. Either both are committed or both are rolled
            // back.
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                ent.Update();
                XSlGmin.ModyfikujGUSPow(staryGus, ent.GusCode);
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
            catch
            {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                // Any failure is rethrown with its original message
                // and type.
                throw;
            }
        }

        internal void IntDodaj(XSlPow ent)
        {
            // An lpPow of 0 means no number was set, so the next free number is assigned before
            // the insert. Any other value is inserted as given.
            if (ent.lpPow == 0)
            {
                ent.lpPow = ent.DajNumerKolejny();
                ent.Dopisz();
            }
            else
                ent.Dopisz();
        }

		internal bool CzyIstnieje(int lpPow)
		{
            return XSlPow.CzyIstnieje(lpPow);
		}

		internal XSlPow DajObiekt(int lpPow)
		{
            return XSlPow.GetByNumber(lpPow);
		}

		internal void Usun(XSlPow ent)
		{
			ent.Usun();
		}
		/// <summary>
		/// Pokaż okno do dodawania nowej encji
		/// </summary>
		/// <param name="oknoRodzica">Rodzic okna dialogowego</param>
		public XSlPow Dodaj(IWin32Window oknoRodzica)
		{
		    FrmXSlPowDM newForm = new FrmXSlPowDM(upr, this);
            return newForm.Dodaj(oknoRodzica);
		}

		/// <summary>
		/// Pokaż okno do modyfikacji podanej encji
		/// </summary>
		/// <param name="ent">Edytowana encja</param>
		/// <param name="oknoRodzica">Rodzic okna dialogowego</param>
		public XSlPow Modyfikuj(XSlPow ent, IWin32Window oknoRodzica)
		{
			FrmXSlPowDM newForm = new FrmXSlPowDM(this.upr, this);
			return newForm.Modyfikuj(ent, oknoRodzica);
		}

		public XSlPow Szukaj(IWin32Window oknoRodzica)
		{
			FrmXSlPow newForm = new FrmXSlPow(this.upr, this);
			return newForm.Szukaj(oknoRodzica);
		}
	}
}
