/*
 * Drives the personal-data window for the person chosen in the parent EWOS controller. It opens
 * one window, reused across calls, for viewing or editing after a permission check. It loads the
 * person's XKOP row, a KPKOP row unless the XKOP sySlow starts with "O", and media rows from the
 * shared EWOS data set. It copies edits back into that data set, then writes them to the database
 * in one transaction. The database object is static and must be supplied through SetBaza before
 * any save.
 */
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.Narzedzia;
using System;
using System.Windows.Forms;
using static Infra.GarmeTor.XKP.Dziedzinowa.XKOPDokId;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /// Obsługa okna: XKOPEWOS_PERSONAL

    [InitDb]

    public class CtrlXKOPEWOS_PERSONAL : CtrlOknoWybranaOsobaXKOP, ICtrlXKOPEWOS_PERSONAL
    {


        /// <summary>
        /// Shared by every instance and null until SetBaza runs; ZapisanieDanychDoBazy uses it
        /// without a null check.
        /// </summary>
        private static DostepBd baza = null;
        public static readonly string idElementKolekcji = "XKOPEWOS_PERSONAL";
        public static readonly string opismenuElementKolekcji = "Dane personalne";

        /// <summary>
        /// The one window this controller reuses; the checks before each opening replace it when it
        /// is null, disposing or cannot take focus.
        /// </summary>
        private XKOPEWOS_PERSONAL oknoedycji = null;


        private ICtrlXKOPEWOS ctrlXKOPEWOS = null;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public CtrlXKOPEWOS_PERSONAL(ICtrlXKOPEWOS ctrlxkopewos) : base(ctrlxkopewos)
        {
            this.ctrlXKOPEWOS = ctrlxkopewos;
            // Copies the parent's selected person into the inherited field that the dsDokId getter
            // reads.
            this.wybranaosobaXKOP = ctrlXKOPEWOS.WybranaOsoba;
        }
        /// <summary>Wywołanie okna: XKOPEWOS_PERSONAL

        /// </summary>


        public void WywolanieKPEWOS_PERSONAL(Form oknowywolujace)
        {
            // The public viewing call always rebuilds the selected-persons collection before the
            // window opens.
            WywolanieKPEWOS_PERSONAL(oknowywolujace, true);
        }

        private void WywolanieKPEWOS_PERSONAL(Form oknowywolujace, bool rekonstrukcjadanych)
        {
            // Viewing needs the KP/EWOSOB/PERSONAL permission. The edit entry point below checks
            // the same permission.
            if (!ctrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "PERSONAL"))
                throw new BrakUprawnienException();


            // When true, the selected-persons collection is rebuilt from the
            // XKOPWybraneOsobyforWYBOROSOB table first; OtwarcieOknaDoEdycji passes false, so it
            // keeps the current collection.
            if (rekonstrukcjadanych)
                CtrlXKOPEWOS.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);




            // A closed or disposing form cannot be shown again, so a fresh window is built;
            // otherwise the existing one keeps its state.
            if ((oknoedycji == null) || (oknoedycji.Disposing) || (!oknoedycji.CanFocus))
            {
                oknoedycji = new XKOPEWOS_PERSONAL(this);
            }

            oknoedycji.OtworzOknoDoPrzegladania(oknowywolujace);
        }

        public void WywolanieDoEdycjiKPEWOS_PERSONAL(Form oknowywolujace, bool rekonstrukcjadanych)
        {
            if (!ctrlXKOPEWOS.UprawnieniaOperatora.CzyUprawniony("KP", "EWOSOB", "PERSONAL"))
                throw new BrakUprawnienException();

            if (rekonstrukcjadanych)
                CtrlXKOPEWOS.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);


            if ((oknoedycji == null) || (oknoedycji.Disposing) || (!oknoedycji.CanFocus))
            {
                oknoedycji = new XKOPEWOS_PERSONAL(this);
            }

            oknoedycji.OtworzOknoDoEdycji(oknowywolujace);
        }

        public override string IDElementKolekcji => idElementKolekcji;

        public override string OPISMENUElementKolekcji => opismenuElementKolekcji;

        public override void OtwarcieOknaDoEdycji(Form oknowywolania)
        {
            // Despite the member name, this goes through the viewing path, without the
            // permission-independent rebuild of the selection.
            WywolanieKPEWOS_PERSONAL(oknowywolania, false);
        }

        public override bool WczytanieDanychWybranejOsobyDataSet()
        {
            // Returns false when the data set has no XKOP row for the person's symbol and number,
            // and in that case leaves XKop and KPKop as they were.
            XKOPEWOSDataSet.XKOPRow xkoprow = ctrlXKOPEWOS.EWOSDataSet.XKOP.PobierzRekord(WybranaOsoba.SymbolXNagObEw, WybranaOsoba.NrEwid);
            if (xkoprow == null) return false;
            XKop = XKOP.DataRow2XKOP(xkoprow);

            // A sySlow starting with "O" (case-insensitive, current culture) means no KPKOP row is
            // read; KPKop stays null, and every KPKOP step in saving is then skipped.
            if (!(XKop.sySlow.StartsWith("O", StringComparison.CurrentCultureIgnoreCase)))
            {
                XKOPEWOSDataSet.KPKOPRow kpkoprow = CtrlXKOPEWOS.EWOSDataSet.KPKOP.PobierzRekord(CtrlXKOPEWOS.SymbolXNagObEw, WybranaOsoba.NrEwid);
                KPKop = KPKOP.DataRow2KPKOP(kpkoprow);
            }
            else
                KPKop = null;

            // Fills the data set's media table for this person; this method does not read the
            // result.
            ctrlXKOPEWOS.EWOSDataSet.XMedia.PobierzRekordy(WybranaOsoba.SymbolXNagObEw, WybranaOsoba.NrEwid);
            return true;
        }

        public ICtrlXKOPEWOS CtrlXKOPEWOS => ctrlXKOPEWOS;

        public XKOP XKop { get; set; }

        public KPKOP KPKop { get; set; }

        public new DSDokId dsDokId
        {
            // Rebuilt on every read from the selected person's symbol and number; the setter
            // discards assigned values.
            get => (DSDokId)DajWszystkoNrEwidDS(new DSDokId(), wybranaosobaXKOP.SymbolXNagObEw, wybranaosobaXKOP.NrEwid);
            set
            {

            }
        }

        /// <summary>
        /// Touches only in-memory data sets, not the database, updating KPKOP when present, then
        /// the EWOS set, then the person-selection set.
        /// </summary>
        public void ZapamietanieDanychDataSet()
        {
            if (KPKop != null)
                ctrlXKOPEWOS.EWOSDataSet.KPKOP.AktualizujRekord(KPKop);

            ctrlXKOPEWOS.AktualizujEWOSDataSet(XKop);

            ctrlXKOPEWOS.AktualizujWyborOsobDataSet(XKop);
        }

        public bool ZapisanieDanychDoBazy()
        {
            // The connection and transaction open before the try block, so a failure here is
            // thrown to the caller, not turned into false.
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                // Both records get the same kind of time stamp and, when operator rights are
                // known, the operator login before Modyfikuj writes them.
                XKop.dataCzas = DateTime.Now;
                if (KPKop != null)
                    KPKop.dataCzas = DateTime.Now;
                if (ctrlXKOPEWOS.UprawnieniaOperatora != null)
                {
                    XKop.oper = ctrlXKOPEWOS.UprawnieniaOperatora.Login;
                    if (KPKop != null)
                        KPKop.oper = ctrlXKOPEWOS.UprawnieniaOperatora.Login;
                }
                XKop.Modyfikuj();
                if (KPKop != null)
                    KPKop.Modyfikuj();

                // Applies only to persons under 26: for someone born 20 years ago, birth date plus
                // 26 years is still in the future, so the check passes; at 26 or older it fails.
                if (KPKop != null && XKop.dataUrodz.AddYears(26) > DateTime.Today)
                {
                    if (!KPPodatkiOswiadczRok.CzyIstnieje(KPKop.nrEwid))
                    {
                        // A record for the current year with type 'S', valid from today until the
                        // day before the 26th birthday, added only when CzyIstnieje finds none for
                        // this number.
                        KPPodatkiOswiadczRok kPPodatkiOswiadczRok = new KPPodatkiOswiadczRok((int)KPKop.nrEwid,                                                                                              
                                                                                DateTime.Today.Year, 
                                                                                'S', 
                                                                                false, 
                                                                                false,
                                                                                null,
                                                                                0,
                                                                                0,
                                                                                "", 
                                                                                0, 
                                                                                "", 
                                                                                0,
                                                                             "", 
                                                                             0, 
                                                                             "", "", "", "", "", "",
                                                                             0,
                                                                             "", "", "",
                                                                             null,
                                                                             "", false, true,                                                                               
                                                                                XKop.dataUrodz.AddYears(26).AddDays(-1), 
                                                                                DateTime.Today,
                                                                                XKop.oper,
                                                                                DateTime.Now);

                        kPPodatkiOswiadczRok.Dopisz();
                    }
                }
               
            }
            catch (Exception ex)
            {
                // Any failure in the steps above rolls back every write, closes the connection and
                // returns false; the exception itself is not passed on.
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }
            // Commits only after every update and the optional insert have finished without
            // throwing.
            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
            return true;
        }
    }
}
