using System;
using System.Windows.Forms;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.KP.Kadry.KPZATR_XSlowSO;
using Infra.KP.Slowniki;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor;
using Infra.Formy;
namespace Infra.KP.Kadry.KPZATR_XSlowSO
{
	/// <summary>
	/// <para>Sterownik odpowiadający za przydział umów o pracę do segmentu struktury organizacyjnej</para>
	/// </summary>
    [InfraExecutable("Infra", "Przydział umów o pracę do segmentu struktury organizacyjnej")]
    public class CntrlKPZATR_XSlowSO
	{
		Uprawnienia upr;

        /// <summary>
        /// Pokaż osoby bez przydziału
        /// </summary>
        private bool tylkoBrakujace;
        public bool TylkoBrakujace
        {
            get { return tylkoBrakujace; }
            set { tylkoBrakujace = value; }
        }

        /// <summary>
        /// Tylko etaty pracowników z aktywnym okresem zatrudnienia
        /// </summary>
        private bool tylkoTypUmowy1;
        public bool TylkoTypUmowy1
        {
            get { return tylkoTypUmowy1; }
            set { tylkoTypUmowy1 = value; }
        }

        public string sySlow = "";

        /// <summary>
        /// Tworzy nowy sterownik
        /// </summary>
        /// <param name="upr"></param>
        public CntrlKPZATR_XSlowSO(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public CntrlKPZATR_XSlowSO(Uprawnienia upr, String pSyslow)
        {
            sySlow = pSyslow;
            this.upr = upr;
        }

        /// <summary>
        /// Statyczna metoda do uzyskiwania instancji sterownika
        /// </summary>
        /// <param name="upr"></param>
        /// <returns></returns>
        public static CntrlKPZATR_XSlowSO DajUchwyt(Uprawnienia upr)
        {
            return new CntrlKPZATR_XSlowSO(upr);
        }

        /// <summary>
        /// Pokazuje słownik klasyfikacji
        /// </summary>
        [InfraExecutable("FENLANIX", "Przydział osób do segmentu struktury organizacyjnej - komu brak")]
        [InfraPerm("KP", "ZATR", "SLOWSO")]
        public void PokazSlownikBrakujace()
        {
            PokazSlownik(true, true, true, FrmKPZATR_XSlowSO.Tryb.BRAK, null);
        }

        /// <summary>
        /// Pokazuje słownik klasyfikacji
        /// </summary>
        [InfraExecutable("FENLANIX", "Przydział osób do segmentu struktury organizacyjnej")]
        [InfraPerm("KP", "ZATR", "SLOWSO")]
        public void PokazSlownikWszystkie()
        {
            PokazSlownik(true, false, true, FrmKPZATR_XSlowSO.Tryb.PODGLAD, null);
        }

        /// <summary>
        /// Pokazuje słownik klasyfikacji
        /// </summary>
        [InfraExecutable("FENLANIX", "Przydział osób do segmentu struktury organizacyjnej - wydruk")]
        [InfraPerm("KP", "ZATR", "SLOWSO")]
        public void PokazSlownikWszystkieWydruk()
        {
            PokazSlownik(true, false, true, FrmKPZATR_XSlowSO.Tryb.WYDRUK, null);
        }

        /// <summary>
        /// Pokazuje okno dialogowe ze słownikiem numerów umów o pracę
        /// </summary>
        /// <param name="modal"></param>
        /// <param name="oknoRodzica"></param>
        public void PokazSlownik(bool modal, bool tylkoBrakujace, bool tylkoTypUmowy1, FrmKPZATR_XSlowSO.Tryb tryb, IWin32Window oknoRodzica)
        {
            this.TylkoBrakujace = tylkoBrakujace;
            this.TylkoTypUmowy1 = tylkoTypUmowy1;

            // Both filter flags are stored before the permission check, so they change even when
            // the form is not shown.
            if (!upr.CzyUprawniony("KP", "ZATR", "SLOWSO"))
            {
                Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            if (sySlow == "")
            {
                // Z menu segment wybiera się jak w CntrlXSlowSO.PokazSlownik: słownik kategorii 'S'; bez wyboru okno się nie otwiera.
                string[] wybrane = CntrlXNagObEw.DajUchwyt(upr).WybierzSySlow(false, CntrlXNagObEw.KategoriaSegmentowStruktury, oknoRodzica);
                if (wybrane.Length == 0)
                    return;
                sySlow = wybrane[0];
            }
            Form frm = new FrmKPZATR_XSlowSO(upr, this, tryb);
            if (modal)
                using (frm) frm.ShowDialog(oknoRodzica);
            else
                frm.Show(oknoRodzica);
        }

        /// <summary>
        /// Pobiera dane z bazy danych o umowach o pracę
        /// </summary>
        /// <param name="dataZmiany">Data załadowania danych</param>
        /// <returns></returns>
        internal DSKPZATR_SlowSO GetData(DSKPZATR_SlowSO ds, DateTime dataZmiany, bool wszystkie)
        {
            ds.KPKUPiCSlowSO.Clear();
            // Data is read for the company's current period only.
            int oddz = CntrlXOkresy.okresFirmy.okresO;
            KPKUPiCSlowSO.DajUmowyXSlowSO(ds, oddz, sySlow, dataZmiany, this.TylkoTypUmowy1, this.TylkoBrakujace, wszystkie);

            //usuńemy wszystko czego operator nie widzi
            CntrlXSlowOperator co = new CntrlXSlowOperator(upr);
            // Rows are walked backwards so removing one does not shift the rows still to be
            // checked.
            for (int i = ds.KPKUPiCSlowSO.Rows.Count - 1; i >= 0; i--)
            {
                DSKPZATR_SlowSO.KPKUPiCSlowSORow r = ds.KPKUPiCSlowSO.Rows[i] as DSKPZATR_SlowSO.KPKUPiCSlowSORow;
                // A row stays only when the operator may edit its unit under "Edycja"; the filter
                // runs after loading, so the query itself returns all units.
                if (!co.CzyUprawniony("XSK", upr.Login, "Edycja", r.Komorka))
                    ds.KPKUPiCSlowSO.Rows.Remove(r);
            }
            return ds;
        }
    }
}
