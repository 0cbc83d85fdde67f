/*
 * Controls the CRM customer orders screens. It holds the user's permissions and the filter state
 * (period, date range, open-only flag, SySlowF5/SyKthF5 keys) that the forms it creates read back
 * through the passed controller. PokazSlownik and Szukaj check the view permission before opening
 * FrmZamow, and DajDaneDoGrida turns the filter fields into SQL that fills two dataset tables.
 * Add, edit and view go to FrmZamowDM, and PokazZlec opens a work order through a fresh
 * CntrlZlecenia.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Bazy;

namespace CRM
{
    [InfraExecutable("Infra", "CRM")]
    [DbVersion(2, 71)]
    class CntrlZamow
    {
        /// <summary>
        /// Permissions object used for the view checks and for database access, and handed to every
        /// form and controller created here.
        /// </summary>
        Uprawnienia upr;
        public CRMZamow crmZamow;

        /// <summary>
        /// Set in the constructor from the period returned for today's date.
        /// </summary>
        public int okresO;
        /// <summary>
        /// MinValue means no date filter. Only this field is tested, so dataZamowDO matters only
        /// once dataZamowOD is set.
        /// </summary>
        public DateTime dataZamowOD = DateTime.MinValue;
        public DateTime dataZamowDO = DateTime.MaxValue;
        /// <summary>
        /// True by default, so the grid starts with only orders whose Zakonczona is 0.
        /// </summary>
        public bool tylkoOtwarte = true;
        public string SySlowF5;
        public string SyKthF5;

        public CntrlZamow(Uprawnienia pUpr)
        {
            upr = pUpr;
            Infra.GarmeTor.XOkresy okres = Infra.GarmeTor.XOkresy.DajOkresDlaDaty(DateTime.Today, true);
            this.okresO = okres.okresO;
        }

        public static CntrlZamow DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlZamow(pUpr);
        }

        [InfraExecutable("Infra", "CRM: Zamówienia kontrahentów")]
        [InfraPerm("CRM", "ZAMOWIENIA", "WIDOK")]
        public void PokazSlownik()
        {
            if (upr.CzyUprawniony("CRM", "ZAMOWIENIA", "WIDOK"))
            {
                FrmZamow frmZamow = new FrmZamow(upr, this);
                frmZamow.ShowDialog(null);
            }
            else OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }


        /// <summary>
        /// Fills the passed dataset in place and returns that same instance.
        /// </summary>
        public DSZamow DajDaneDoGrida(DSZamow ds)
        {


            // The orders and work order tables are cleared so a reload never keeps rows from an earlier filter.
            ds.SprawyZlecNag.Clear();
            ds.CRMZamow.Clear();
            string strSQLzamowienia, strWarunek;

            strWarunek = "";

            // Counterparty short name and contact fall back to empty strings when no match exists.
            // SaZalaczniki is a bit that is 1 when any CRMZalaczniki row has this IdZamow.
            strSQLzamowienia = "Select CRMZamow.*, coalesce(kth.NaSkrKth,'') KthNazwaSkr, " +
                                  " coalesce(media.Zawartosc, '') KthKontakt," +
                                  " convert(bit,(case when exists(select * from CRMZalaczniki SpZal where SpZal.IdZamow=CRMZamow.IdZamow) then 1 else 0 end)) SaZalaczniki " +
                                " from CRMZamow" +
                                  " left outer join XSlKth as kth on CRMZamow.Syslow=kth.SySlow and CRMZamow.SyKth=kth.SyKth" +
                                  " left outer join XMedia as media on CRMZamow.Syslow=media.SySlow and CRMZamow.SyKth=media.SyKth and CRMZamow.KthIdMedia=media.IdMedia";

            if (dataZamowOD != DateTime.MinValue)
                strWarunek = "CRMZamow.DataZamow>='" + dataZamowOD.ToString("yyyy-MM-dd") + "' and CRMZamow.DataZamow<='" + dataZamowDO.ToString("yyyy-MM-dd") + "'";


            // WHERE clause assembly: open-only plus a date range gives "Zakonczona = 0 and
            // DataZamow>=... and DataZamow<=...". Either one alone stands by itself, and neither
            // gives no WHERE at all.
            if (strWarunek.Length > 0 || tylkoOtwarte)
            {
                strSQLzamowienia += " where ";

                if (tylkoOtwarte)
                {
                    strSQLzamowienia += "CRMZamow.Zakonczona = 0 ";
                }
                if (strWarunek.Length > 0 && tylkoOtwarte)
                {
                    strSQLzamowienia += " and ";
                }
                if (strWarunek.Length > 0)
                {
                    strSQLzamowienia += strWarunek;
                }


            }
            // Newest orders first.
            strSQLzamowienia += " order by CRMZamow.DataZamow desc";

            DostepBd dbDostep = upr.DajDostepBd();
            dbDostep.PolDajDS_DA(strSQLzamowienia, "CRMZamow", ds);

            // The filter is not applied here, so every order–work order link is loaded. The inner
            // joins drop work orders without a matching product group or status.
            strSQLzamowienia = "SELECT CRMZamow_Zlec.IdZamow, CRMZlecNag.*, " +
                                    "coalesce(CRMGrupyProduktow.Nazwa, '') as NazwaGrupyProduktow," +
                                    "CRMStatusyRealizacji.Nazwa as StatusNazwa " +
                                "FROM CRMZamow_Zlec " +
                                    "INNER JOIN CRMZlecNag ON CRMZamow_Zlec.NrZlec = CRMZlecNag.NrZlec " +
                                    "INNER JOIN CRMGrupyProduktow ON CRMZlecNag.KodGrupyProduktow = CRMGrupyProduktow.Kod " +
                                    "INNER JOIN CRMStatusyRealizacji ON CRMZlecNag.StatusRealizacji=CRMStatusyRealizacji.StatusSymbol";


            dbDostep.PolDajDS_DA(strSQLzamowienia, "SprawyZlecNag", ds);

            return ds;

        }

        public CRMZamow Dodaj(IWin32Window oknoRodzica)
        {
            FrmZamowDM frmZamow = new FrmZamowDM(upr, this);
            return (frmZamow.Dodaj(oknoRodzica));
        }

        public CRMZamow Modyfikuj(CRMZamow ent, IWin32Window oknoRodzica)
        {
            FrmZamowDM frmZamow = new FrmZamowDM(upr, this);
            // Same form call as Pokaz, differing only in the false flag.
            return (frmZamow.Modyfikuj(ent, false, oknoRodzica));
        }
        public CRMZamow Pokaz(CRMZamow ent, IWin32Window oknoRodzica)
        {
            FrmZamowDM frmZamow = new FrmZamowDM(upr, this);
            return (frmZamow.Modyfikuj(ent, true, oknoRodzica));
        }


        public int? Szukaj(IWin32Window oknoRodzica)
        {

            if (!upr.CzyUprawniony("CRM", "ZAMOWIENIA", "WIDOK"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return (null);
            }
            // Returns null without opening the form until the caller sets both F5 keys.
            if (this.SySlowF5 == null || this.SyKthF5 == null) return null;


            FrmZamow frmZamow = new FrmZamow(upr, this);
            return frmZamow.Szukaj(oknoRodzica);

        }

        public CRMZlecNag PokazZlec(CRMZamow entZamow, CRMZlecNag entZlec, IWin32Window oknoRodzica)
        {
            // The order and work order are set on the new controller before the form is built,
            // because the form receives that controller.
            CntrlZlecenia cntrlZlecenia = new CntrlZlecenia(upr);
            cntrlZlecenia.crmZamow = entZamow;
            cntrlZlecenia.crmZlecNag = entZlec;

            FrmZleceniaDM frmZlecDM = new FrmZleceniaDM(upr, cntrlZlecenia);
            return frmZlecDM.Modyfikuj(entZlec, true, oknoRodzica);
        }



    }
}
