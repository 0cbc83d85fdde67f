/*
 * Runs one person's KPKOPInwal records inside the shared XKOPEWOS controller. It checks operator
 * permissions, opens or reuses the FrmXKOPEWOS_INWAL window, and loads the person's rows into the
 * shared EWOSDataSet. It also runs the add, modify, delete and print actions.
 * WywolanieKPEWOS_INWAL fills the selected-person collection and then opens the window.
 * CzyOkresWolny scans the same KPKOPInwal table that WczytanieDanychWybranejOsobyDataSet loads, so
 * its check covers whatever rows that table holds at the time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;
using Infra.Bezpieczenstwo;
using C1.Win.C1FlexGrid;
using Infra.Typy;
using Infra.Formy;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    public class CtrlXKOPEWOS_INWAL : CtrlOknoWybranaOsobaXKOP
    {
        /// <summary>
        /// Controller passed to the base and kept here too; permissions, the selected person and
        /// EWOSDataSet are all read through it.
        /// </summary>
        ICtrlXKOPEWOS cntrlXKOPEWOS;
        /// <summary>
        /// Cached edit window, reused by OtwarcieOknaDoEdycji until it is null, disposing or unable
        /// to take focus.
        /// </summary>
        FrmXKOPEWOS_INWAL oknoEdycji;
        /// <summary>
        /// Built from the selected person's XKOP row on each data load, or null when no row is
        /// found; WybranyXKOP returns it.
        /// </summary>
        private XKOP xKop;

        #region Konstruktory
        public CtrlXKOPEWOS_INWAL(ICtrlXKOPEWOS  cntrlXKOPEWOS)
            : base(cntrlXKOPEWOS)
        {
            this.cntrlXKOPEWOS = cntrlXKOPEWOS;
            wybranaosobaXKOP = this.cntrlXKOPEWOS.WybranaOsoba;
        }
        #endregion

        #region Metody i właściwości interfejsu IControlElementKolekcji

        public static readonly string idElementKolekcji = "XKOPEWOS_INWAL";
        public static readonly string opismenuElementKolekcji = "Okresy niepełnosprawności";

        public override string IDElementKolekcji
        {
            get { return idElementKolekcji; }
        }

        public override string OPISMENUElementKolekcji
        {
            get { return opismenuElementKolekcji; }
        }
        #endregion

        public ICtrlXKOPEWOS CntrlXKOPEWOS
        {
            get { return cntrlXKOPEWOS;; }
        }
        public XKOP WybranyXKOP
        {
            get { return xKop; }
        }

        #region Metody i właściwości interfejsu IControlOwner
        public void WywolanieKPEWOS_INWAL(System.Windows.Forms.Form oknowywolujace)
        {
            // Fills the selected-person collection from the selection data set before the window
            // is opened.
            CntrlXKOPEWOS.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            OtwarcieOknaDoEdycji(oknowywolujace);
        }

        public override void OtwarcieOknaDoEdycji(System.Windows.Forms.Form oknowywolania)
        {
            // Without the INWAL permission BrakUprawnienException is thrown before any window is
            // created or shown.
            if (!cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony(
                "KP",
                "EWOSOB",
                "INWAL"))
                throw new BrakUprawnienException();


            // A new window is built when none exists, the old one is being disposed, or it cannot
            // take focus (as with a hidden or disabled form); otherwise the same instance is
            // opened again.
            if ((oknoEdycji == null) || oknoEdycji.Disposing || (!oknoEdycji.CanFocus))
            {
                oknoEdycji = new FrmXKOPEWOS_INWAL(this);
            }
            oknoEdycji.OtworzOknoDoEdycji(oknowywolania);
        }

        public override bool WczytanieDanychWybranejOsobyDataSet()
        {
            wybranaosobaXKOP = cntrlXKOPEWOS.WybranaOsoba;

            // The XKOP row is looked up by the person's symbol and NrEwid; a missing row sets xKop
            // to null.
            XKOPEWOSDataSet.XKOPRow xKOPRow = cntrlXKOPEWOS.EWOSDataSet.XKOP.PobierzRekord(
                        WybranaOsoba.SymbolXNagObEw, WybranaOsoba.NrEwid);
            if (xKOPRow != null)
                this.xKop = XKOP.DataRow2XKOP(xKOPRow);
            else
                this.xKop = null;

            // The KPKOP lookup uses the controller's SymbolXNagObEw, not the person's; the return
            // values of these calls are not used.
            cntrlXKOPEWOS.EWOSDataSet.KPKOP.PobierzRekord(cntrlXKOPEWOS.SymbolXNagObEw, WybranaOsoba.NrEwid);
            cntrlXKOPEWOS.EWOSDataSet.KPKOPInwal.PobierzRekordy(WybranaOsoba.NrEwid);


            // Returns true on every path, even when the lookups find nothing.
            return true;
        }
        #endregion

        #region Operacje na danych
        /// <summary>
        /// Returns false with the first stored range that PrzecinaSieZ reports as crossing okres,
        /// else true with a default range. Pass the record being edited as inwal; pass null when
        /// adding.
        /// </summary>
        public bool CzyOkresWolny(PrzedzialCzasu okres, int nrEwid, KPKOPInwal inwal, out PrzedzialCzasu przedzialKonfliktu)
        {
            // Only rows of nrEwid count; a row with no DataWaznosci becomes a range with a null
            // end.
            var res = (from row in cntrlXKOPEWOS.EWOSDataSet.KPKOPInwal.Cast<XKOPEWOSDataSet.KPKOPInwalRow>()
                       where row.NrEwid == nrEwid
                       select new PrzedzialCzasu(row.DataPrzyznania, row.IsDataWaznosciNull() ? null : (DateTime?)row.DataWaznosci)).ToList();

            //usuwanie zaznaczonego inwala na podstawie daty jego przyznania/waznosci
            if (inwal != null)
            {
                // List.Remove drops only the first entry that Equals this range. Example: when
                // editing a record that starts on day D and has no end, the stored (D, null) range
                // is removed, so the record is not reported as clashing with itself.
                var incomingRage = new PrzedzialCzasu(inwal.dataPrzyznania, inwal.dataWaznosci);
                res.Remove(incomingRage);
            }

            foreach (PrzedzialCzasu przedzial in res)
            {
                if (przedzial.PrzecinaSieZ(okres))
                {
                    przedzialKonfliktu = przedzial;
                    return false;
                }
            }

            przedzialKonfliktu = new PrzedzialCzasu();
            return true;
        }


        /// <summary>
        /// Either EDYCJA or NOWY is enough. The entity is saved with Dopisz only when the dialog
        /// returns OK; any other result returns null.
        /// </summary>
        public KPKOPInwal Dopisz(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            Uprawnienia uprawnienia = cntrlXKOPEWOS.UprawnieniaOperatora;

            if ((!uprawnienia.CzyUprawniony("KP", "EWOSOB", "INWAL", "EDYCJA")) &&
                   (!uprawnienia.CzyUprawniony("KP", "EWOSOB", "INWAL", "NOWY")))
                throw new BrakUprawnienException();

            KPKOPInwal ret = null;

            using (FrmXKOPEWOS_INWAL_Dopisz frm = new FrmXKOPEWOS_INWAL_Dopisz(this))
            if (frm.Dopisz(WybranaOsoba.NrEwid, oknoRodzica) == System.Windows.Forms.DialogResult.OK)
            {
                ret = frm.KPKOPInwal;
                ret.Dopisz();
            }
            return ret;
        }
        /// <summary>
        /// Either EDYCJA or ZMIANA is enough; returns null when the dialog is not confirmed.
        /// </summary>
        public KPKOPInwal Modyfikuj(KPKOPInwal ent, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            Uprawnienia uprawnienia = cntrlXKOPEWOS.UprawnieniaOperatora;

            if ((!uprawnienia.CzyUprawniony("KP", "EWOSOB", "INWAL", "EDYCJA")) &&
                   (!uprawnienia.CzyUprawniony("KP", "EWOSOB", "INWAL", "ZMIANA")))
                throw new BrakUprawnienException();

            KPKOPInwal ret = null;

            using (FrmXKOPEWOS_INWAL_Dopisz frm = new FrmXKOPEWOS_INWAL_Dopisz(this))
            if (frm.Modyfikuj(ent, oknoRodzica) == System.Windows.Forms.DialogResult.OK)
            {
                ret = frm.KPKOPInwal;

                // The start date read from ent is passed together with the entity returned by the
                // form.
                ret.Modyfikuj(ent.dataPrzyznania.Value);
            }
            return ret;
        }

        public void UsunInt(KPKOPInwal ent)
        {
            Uprawnienia uprawnienia = cntrlXKOPEWOS.UprawnieniaOperatora;

            // Either EDYCJA or USUN allows the delete; no confirmation is asked here.
            if ((!uprawnienia.CzyUprawniony("KP", "EWOSOB", "INWAL", "EDYCJA")) &&
                   (!uprawnienia.CzyUprawniony("KP", "EWOSOB", "INWAL", "USUN")))
                throw new BrakUprawnienException();

            ent.Usun();
        }
        public void Drukuj(InfraFlexGrid grid, BindingSource dane, IWin32Window oknoRodzica)
        {
            if (!cntrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony(
                   "KP",
                   "EWOSOB",
                   "INWAL",
                   "DRUK"))
                throw new BrakUprawnienException();

            string tytul = "Ewidencja osobowa. Okresy niepełnosprawności.";
            // Trim only cuts spaces at the ends. With Imie2 empty, the format yields a trailing
            // space that Trim removes; an empty Imie1 still leaves a double space in the middle.
            string podtytul = string.Format("{0} {1} {2}", wybranaosobaXKOP.Nazwisko, wybranaosobaXKOP.Imie1, wybranaosobaXKOP.Imie2).Trim();
            string odtytul2 = "Pracownik: " + podtytul;

            Infra.GarmeTor.XFirmaCechy daneFirmy = Infra.GarmeTor.DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy();
            DrukowanieGrida dg = new DrukowanieGrida(grid, dane);
            dg.Tytul = tytul;
            dg.Podtytul = odtytul2;
            // When there is no default company data, the company name stays null.
            dg.NazwaFirmy = daneFirmy != null ? daneFirmy.naSkrFirmy : null;
            dg.PokazPodgladWydruku(oknoRodzica);
        }
        #endregion
    }

}
