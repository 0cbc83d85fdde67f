/*
 * Handles the bank account section of the selected person. It checks the operator's permission,
 * loads the person's accounts into the XKOPBank table of the shared register data set and opens
 * the account window, which it reuses between calls. Saving and deleting run in a database
 * transaction on the static connection, after which the data set table is changed to match.
 * Deleting also renumbers the priorities of the remaining accounts. SetBaza must be called before
 * saving or deleting. The selected person's record comes from WczytanieDanychWybranejOsobyDataSet,
 * while XKopBank is supplied through its property.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infra.Bazy;

using Infra.Standardy;


namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    //KONTO BANKOWE
    [Infra.Formy.InitDb]
    public class CtrlXKOPEWOS_KONTAB : CtrlOknoWybranaOsobaXKOP, ICtrlXKOPEWOS_KONTAB, ICtrlOknoWybranaOsobaXKOP
    {
        /// <summary>
        /// Shared by every instance; used only by the save and delete transactions.
        /// </summary>
        static Infra.Bazy.DostepBd baza = null;

        public static void SetBaza(Infra.Bazy.DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// Returned by IDElementKolekcji and OPISMENUElementKolekcji to identify this section and
        /// give its menu text.
        /// </summary>
        public static readonly string idElementKolekcji = "XKOPEWOS_KONTAB";

        public static readonly string opismenuElementKolekcji = "Konta bankowe";

        XKOPEWOS_KONTAB oknoedycji = null;

        ICtrlXKOPEWOS ctrlXKOPEWOS = null;

        XKOP xKop = null;

        /// <summary>
        /// Account currently being edited or deleted; it is set from outside through XKopBank and
        /// read by the delete and save methods.
        /// </summary>
        XKOPBank xKopBank = null;

        public CtrlXKOPEWOS_KONTAB(ICtrlXKOPEWOS ctrlxkopewos)
            : base(ctrlxkopewos)
        {
            ctrlXKOPEWOS = ctrlxkopewos;

            wybranaosobaXKOP = ctrlXKOPEWOS.WybranaOsoba;
        }

        /// <summary>
        /// The public entry rebuilds the derived column and the selected person collection before
        /// the window opens.
        /// </summary>
        public void WywolanieKPEWOS_KONTAB(Form oknowywolujace)
         {
            WywolanieKPEWOS_KONTAB( oknowywolujace, true );
        }

        public void WywolanieKPEWOS_KONTAB_HELP(Form oknowywolujace)
        {
            WywolanieKPEWOS_KONTAB(oknowywolujace, true, true);
        }

        void WywolanieKPEWOS_KONTAB(Form oknowywolujace, bool rekonstrukcjadanych)
        {
            WywolanieKPEWOS_KONTAB(oknowywolujace, rekonstrukcjadanych, false);
        }

        void WywolanieKPEWOS_KONTAB(Form oknowywolujace, bool rekonstrukcjadanych,bool help)
        {
            // Throws rather than returning, so callers must handle a missing permission.
            if (!ctrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "KONTAB"))
            {
                throw new Infra.Bezpieczenstwo.BrakUprawnienException();
            }

            if (rekonstrukcjadanych)
            {
                // Derived description, for example ZLStKwota 250 gives "250 kw.", ZLStKwota 0 with
                // ZlStProc 15 gives "15 %  ", and both 0 gives an empty string.
                ctrlXKOPEWOS.EWOSDataSet.XKOPBank._ZlecenieOpisColumn.Expression = "iif ( ZLStKwota=0, iif ( ZlStProc = 0, '', convert(ZlStProc,'System.String')+' %  '), convert(ZLStKwota,'System.String')+' kw.')";

                this.CtrlXKOPEWOS.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);

            }

            // A new window is made only when there is none, it is being disposed, or it cannot
            // take focus; otherwise the same window is reopened.
            if (oknoedycji == null || oknoedycji.Disposing || !oknoedycji.CanFocus)
            {
                oknoedycji = new XKOPEWOS_KONTAB(this);
            }

            oknoedycji.OtworzOknoDoEdycji(oknowywolujace,help);
        }

        public override string IDElementKolekcji
        {
            get { return idElementKolekcji; }
        }

        public override string OPISMENUElementKolekcji
        {
            get { return opismenuElementKolekcji; }
        }

        /// <summary>
        /// Opening from a collection passes false, so the derived column and the selected person
        /// collection are not rebuilt.
        /// </summary>
        public override void OtwarcieOknaDoEdycji(Form oknowywolania)
        {
            WywolanieKPEWOS_KONTAB(oknowywolania, false);
        }

        public ICtrlXKOPEWOS CtrlXKOPEWOS
        {
            get { return ctrlXKOPEWOS; }
        }

        public XKOP XKop
        {
            get { return xKop; }
            set { xKop = value; }
        }

        public XKOPBank XKopBank
        {
            get { return xKopBank; }
            set { xKopBank = value; }
        }

        //==========================================================================
        // Dopisywanie
        public void WywolanieKPEWOS_KONTAB_Dopisz(Form oknowywolujace, bool modyfikacjakonta)
        {
            XKOPBank rec0 = null;

            // Without modification a null record goes to the window; with modification the current
            // account is used, or a blank one for the selected person's number and symbol if none
            // is set.
            if (modyfikacjakonta)
            {
                rec0 = XKopBank;
                if (rec0 == null)
                {
                    rec0 = new XKOPBank(xKop.nrEwid, xKop.sySlow, "");
                }
            }

            new XKOPEWOS_KONTAB_Dopisz().OtworzOknoDoEdycji(oknowywolujace, this, rec0);
        }

        public bool WywolanieKPEWOS_KONTAB_Usun(Form oknowywolujace)
        {
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();

            try
            {
                XKopBank.Usun();
                // The row is also removed from the data set by symbol, number and account, so the
                // list matches the database.
                this.CtrlXKOPEWOS.EWOSDataSet.XKOPBank.UsunRachunekOsoby(xKop.sySlow, xKop.nrEwid, XKopBank.rachunek);

                PrzenumerPriorytetXKOPEWOSDataSet(xKopBank);
            }
            catch (Exception ) // wyjatek
            {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }

            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
            return true;
        }

        // ObiektDataSet
        public override bool WczytanieDanychWybranejOsobyDataSet()
        {
            // Returns false when the person's row is missing or the data set is null. Accounts are
            // read from the database only once per person, tracked by _XKONTAB_Loaded.
            XKOPEWOSDataSet.XKOPRow xkopRow= ctrlXKOPEWOS.EWOSDataSet.XKOP.PobierzRekord(WybranaOsoba.SymbolXNagObEw, WybranaOsoba.NrEwid);

            if ( xkopRow==null )
                return false;

            XKop = XKOP.DataRow2XKOP(xkopRow);

            if (this.CtrlXKOPEWOS.EWOSDataSet == null)
                return false;

            if (!xkopRow._XKONTAB_Loaded)
            {
                try
                {
                    // The person's old rows are removed before reloading so they are not doubled;
                    // the flag is set only after a successful read, so a failure is retried next
                    // time and still returns true.
                    ctrlXKOPEWOS.EWOSDataSet.XKOPBank.UsunZapisyOsoby(XKop.sySlow, XKop.nrEwid);

                    XKOPBank.DajZapisyOsoby(ctrlXKOPEWOS.EWOSDataSet, ctrlXKOPEWOS.EWOSDataSet.XKOPBank.TableName, XKop.sySlow, XKop.nrEwid);
                    xkopRow._XKONTAB_Loaded = true;
                }
                catch (Exception)
                {
                    OknaDialogowe.ErrorSzablon(Infra.KP.KomunikatyKP.KPEWOS.KP014);
                }
            }

            return true;
        }

        public void ZapamietanieDanychDataSet( string rachunek_wart_pocz)
        {
            // The account number as it was before editing is the key, so a changed account number
            // still finds its old row.
            ctrlXKOPEWOS.EWOSDataSet.XKOPBank.AktualizujRekord(rachunek_wart_pocz, XKopBank);
        }

        public bool ZapisanieDanychDoBazy(string rachunek_wart_pocz)
        {
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();

            try
            {
                XKopBank.dataCzas = DateTime.Now;
                if (ctrlXKOPEWOS.UprawnieniaOperatora != null)
                    XKopBank.oper = ctrlXKOPEWOS.UprawnieniaOperatora.Login;

                // Looks up the record by its original number: if it exists it is modified under
                // that key, so A changed to B updates A's row to B; otherwise the record is
                // inserted.
                if ( XKOPBank.CzyIstnieje( XKopBank.nrEwid,xKopBank.sySlow,rachunek_wart_pocz))
                    XKopBank.Modyfikuj(rachunek_wart_pocz);
                else
                    xKopBank.Dopisz();
                 
            }
            catch (Exception ) // wyjatek
            {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }

            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
            return true;
        }


        // aktualizacja (numerowanie wierszy 
        public bool PrzenumerPriorytetXKOPEWOSDataSet(XKOPBank xkopbank)
        {
            // przenumerowanie danych wg zmiany priorytetu 

            DataTable tabl= XKOPBank.XKOPBankPriorytetNumer(xkopbank.sySlow, xkopbank.nrEwid, xkopbank.rachunek, xkopbank.priorytet, null);
 
            // Takes the renumbered priorities that the database query returns for this person's
            // account and applies them to the data set table; the method always returns true.
            this.CtrlXKOPEWOS.EWOSDataSet.XKOPBank.AktualizujPriorytetNumer( tabl);
            
            return true;
        }
    }
}
