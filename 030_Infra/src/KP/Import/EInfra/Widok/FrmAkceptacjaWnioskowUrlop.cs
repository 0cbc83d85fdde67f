/*
 * Lets the user accept or reject pending leave requests shown in a grid. OdswiezDane fills
 * ds.KPAbsenc through ICntrlEInfra and sets every row's CustDecyzja to "Brak", and the grid edits
 * those rows through bds. btnZapisz_Click sorts rows by decision, offers a control printout, then
 * accepts and rejects them, each batch in its own progress dialog and database transaction.
 * E-mails to employees are sent only when the rejection batch reports no error. Each save ends
 * with a reload, so decisions never carry over between saves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Import.EInfra.Logika;
using Infra.KP.Import.EInfra.Model;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Properties;
using Infra.Standardy;
using Infra.Testy;
using Infra.GarmeTor;
using Infra.GarmeTor.DaneFirmy;
using Infra.GarmeTor.EInfra.Uzytkowe;
using Narzedzia;

namespace Infra.KP.Import.EInfra.Widok
{
    /// <summary>
    /// Formatka do zaakceptowania lub odrzucenia wniosków o urlopy
    /// </summary>
    public partial class FrmAkceptacjaWnioskowUrlop : Form
    {
        /// <summary>
        /// Decyzja - brak.
        /// </summary>
        private const string DecyzjaBrak = "Brak";

        /// <summary>
        /// Decyzja - Akceptacja.
        /// </summary>
        private const string DecyzjaAkceptacja = "Akceptacja";

        /// <summary>
        /// Decyzja - Odrzucenie
        /// </summary>
        private const string DecyzjaOdrzucenie = "Odrzucenie";

        /// <summary>
        /// Uprawnienia użytkownika
        /// </summary>
        private Uprawnienia upr;

        /// <summary>
        /// Konstruktor formatki do akceptacji / odrzucenia wniosków urlopowych
        /// </summary>
        /// <param name="upr">Uprawnienia użytkownika</param>
        public FrmAkceptacjaWnioskowUrlop(Uprawnienia upr)
        {
            // InitializeComponent creates infraFormExtender, so it must run before ExtendForm.
            this.InitializeComponent();
            this.infraFormExtender.ExtendForm();
            // Kept for WyslijWiadomosciOOdrzuceniu, which names the current user (by upr.Login) in
            // the rejection e-mail text.
            this.upr = upr;
        }

        /// <summary>
        /// Odświeża dane na formatce.
        /// </summary>
        private void OdswiezDane()
        {
            // Resolved from the IoC container on every refresh rather than held in a field.
            ICntrlEInfra cntrlEInfra = IoC.DajObiekt<ICntrlEInfra>();

            // The current row position is saved here and set back after the table is filled again,
            // so the grid tries to keep the user near the same row.
            int newPos = this.bds.Position;
            // Binding is suspended so the grid does not react to every row filled and every
            // decision reset below; ResumeBinding after the loop brings it back in one step.
            bds.SuspendBinding();
            cntrlEInfra.DajWnioskiDoAkceptacji(this.ds.KPAbsenc);
            foreach (var row in this.ds.KPAbsenc)
            {
                // Every row starts as "Brak", which btnZapisz_Click skips, so only rows the user
                // changed are processed.
                row.CustDecyzja = DecyzjaBrak;
            }

            bds.ResumeBinding();
            this.bds.Position = newPos;
        }

        /// <summary>
        /// Metoda akceptuje podane wnioski o urlopy
        /// </summary>
        /// <param name="wnioskiDoAkceptacji">Wnioski do zaakceptowania</param>
        private void AkceptacjaWnioskow(List<DSWnioskiAkceptacja.KPAbsencRow> wnioskiDoAkceptacji)
        {
            // The dialog runs the Logika delegate and records any exception it throws in Blad,
            // which is checked after ShowDialog.
            using (RaportPostepuDialog dlg = new RaportPostepuDialog())
            {
                ICntrlAbsencje cAbs = IoC.DajObiekt<ICntrlAbsencje>();
                dlg.InformacjaFormat = "Akceptacja wniosków, proszę czekać... {1}/{2}";
                dlg.InformacjaPoczatkowa = "Akceptacja wniosków, proszę czekać...";
                dlg.Text = "Akceptacja wniosków";
                // Cancelling is disabled, so the batch runs to the end or stops on the first
                // exception.
                dlg.MoznaAnulowac = false;

                //Operacja raportująca
                dlg.Logika = delegate (Standardy.IRaportPostepu reporter)
                {
                    // All acceptances share one transaction; an exception in any row leaves the
                    // loop before ZatwierdzPrzyDispose, which is what the "changes were not
                    // applied" error message relies on.
                    using (GarmeTor.Wspolne.ITransakcjaBD t = IoC.DajObiekt<GarmeTor.Wspolne.ITransakcjaBD>())
                    {
                        // The total step count is the number of requests, matching one
                        // RaportujPostepu call per row.
                        GarmeTor.Wspolne.Pomocnicze.RaportPoczatekPracy(reporter, wnioskiDoAkceptacji.Count);
                        foreach (var wniosekZaakceptowany in wnioskiDoAkceptacji)
                        {
                            // Maps the grid row to the domain absence key: employee number NrEwid,
                            // contract type parsed from the TypUmowy text, and absence number.
                            Dziedzinowa.AbsencjaIdentyfikator absId = new Dziedzinowa.AbsencjaIdentyfikator(
                                wniosekZaakceptowany.NrEwid,
                                GarmeTor.XKP.KPEnumParser.DajTypUmowy(wniosekZaakceptowany.TypUmowy),
                                wniosekZaakceptowany.NrAbsencji);
                            var wpisAbsencji = cAbs.DajWierszAbsencji(absId);

                            // The domain entry is looked up fresh by its key and then passed to
                            // AkceptujAbsencje.
                            cAbs.AkceptujAbsencje(wpisAbsencji);
                            GarmeTor.Wspolne.Pomocnicze.RaportujPostepu(reporter);
                        }

                        t.ZatwierdzPrzyDispose();
                    }

                    GarmeTor.Wspolne.Pomocnicze.RaportKoniecPracy(reporter);

                    // The delegate's return value is not used by this form.
                    return null;
                };

                // Waiting screen
                dlg.ShowDialog(this);

                // W razie bledow informuj usera
                if (dlg.Blad != null)
                {
                    // This method returns nothing, so a failed acceptance does not stop
                    // btnZapisz_Click from going on to the rejections.
                    OknaDialogowe.ErrorSzablon(
                        "Wystąpił błąd podczas akceptacji wniosków urlopowych. Zmiany nie zostały wprowadzone.",
                        "Błąd",
                        this,
                        dlg.Blad);
                }
            }
        }

        /// <summary>
        /// Odrzucenie wniosków o absencje
        /// </summary>
        /// <param name="wnioskiDoOdrzucenia">Wnioski do odrzucenia</param>
        /// <returns>Czy operacja przebiegła pomyślnie?</returns>
        private bool OdrzucenieWnioskow(List<DSWnioskiAkceptacja.KPAbsencRow> wnioskiDoOdrzucenia)
        {
            using (RaportPostepuDialog dlg = new RaportPostepuDialog())
            {
                ICntrlAbsencje cAbs = IoC.DajObiekt<ICntrlAbsencje>();
                dlg.InformacjaFormat = "Odrzucanie wniosków, proszę czekać... {1}/{2}";
                dlg.InformacjaPoczatkowa = "Odrzucanie wniosków, proszę czekać...";
                dlg.Text = "Odrzucanie wniosków";
                dlg.MoznaAnulowac = false;

                //Operacja raportująca
                dlg.Logika = delegate (Standardy.IRaportPostepu reporter)
                {
                    using (GarmeTor.Wspolne.ITransakcjaBD t = IoC.DajObiekt<GarmeTor.Wspolne.ITransakcjaBD>())
                    {
                        GarmeTor.Wspolne.Pomocnicze.RaportPoczatekPracy(reporter, wnioskiDoOdrzucenia.Count);
                        foreach (var wniosekOdrzucony in wnioskiDoOdrzucenia)
                        {
                            Dziedzinowa.AbsencjaIdentyfikator absId = new Dziedzinowa.AbsencjaIdentyfikator(
                                wniosekOdrzucony.NrEwid,
                                GarmeTor.XKP.KPEnumParser.DajTypUmowy(wniosekOdrzucony.TypUmowy),
                                wniosekOdrzucony.NrAbsencji);
                            var wpisAbsencji = cAbs.DajWierszAbsencji(absId);

                            // Rejecting a request deletes its absence entry through UsunAbsencje.
                            cAbs.UsunAbsencje(wpisAbsencji);
                            GarmeTor.Wspolne.Pomocnicze.RaportujPostepu(reporter);
                        }

                        // Commit is requested only after every row is deleted, so rejections are
                        // applied as one unit.
                        t.ZatwierdzPrzyDispose();
                    }

                    GarmeTor.Wspolne.Pomocnicze.RaportKoniecPracy(reporter);

                    return null;
                };

                // Waiting screen
                dlg.ShowDialog(this);

                // W razie bledow informuj usera
                if (dlg.Blad != null)
                {
                    OknaDialogowe.ErrorSzablon(
                        "Wystąpił błąd podczas odrzucania wniosków urlopowych. Zmiany nie zostały wprowadzone.",
                        "Błąd",
                        this,
                        dlg.Blad);
                }

                // True only when the batch raised no exception; the caller sends e-mails only in
                // that case.
                return dlg.Blad == null;
            }
        }

        /// <summary>
        /// Odrzuca wnioski oraz wysyła wiadomości do pracowników o odrzuceniu złożonych przez nich wniosków
        /// </summary>
        /// <param name="wnioskiDoOdrzucenia">Wnioski do odrzucenia</param>
        private void WyslijWiadomosciOOdrzuceniu(List<DSWnioskiAkceptacja.KPAbsencRow> wnioskiDoOdrzucenia)
        {
            // Resolved outside the dialog; the delegate below uses it.
            ICntrlEInfraUzytkowe cEInfra = IoC.DajObiekt<ICntrlEInfraUzytkowe>();
            
            using (RaportPostepuDialog dlg = new RaportPostepuDialog())
            {
                ICntrlAbsencje cAbs = IoC.DajObiekt<ICntrlAbsencje>();
                // Collects rows whose e-mail failed, so they can be listed to the user after the
                // dialog closes.
                List<DSWnioskiAkceptacja.KPAbsencRow> bledneListy = new List<DSWnioskiAkceptacja.KPAbsencRow>();
                dlg.InformacjaFormat = "Wysyłanie listów e-mail z informacją o odrzuceniu wniosków {1}/{2}";
                // The initial text is the format string itself.
                dlg.InformacjaPoczatkowa = dlg.InformacjaFormat;
                dlg.MoznaAnulowac = false;

                //Operacja raportująca
                dlg.Logika = delegate (Standardy.IRaportPostepu reporter)
                {
                    GarmeTor.Wspolne.Pomocnicze.RaportPoczatekPracy(reporter, wnioskiDoOdrzucenia.Count);
                    foreach (var wniosekOdrzucony in wnioskiDoOdrzucenia)
                    {
                        string opisPrzyczynyOdrzucenia = "Odrzucenie wniosku o urlop";
                        // Built from the absence name, the start and end dates in short date
                        // format, and the current user's description. Example: a request for 2 to
                        // 6 of a month yields "Wniosek o <name> na okres: <from> do <to> nie
                        // został zaakceptowany przez <user>."
                        string opisOdrzucenia = "Wniosek o " + wniosekOdrzucony.XSlSkPlNazwaAbsencji + " na okres: " + wniosekOdrzucony.DataOd.ToShortDateString() + " do " + wniosekOdrzucony.DataDo.ToShortDateString() + " nie został zaakceptowany przez " + upr.DajOpisUzytkownika(upr.Login) + ".";

                        // No transaction wraps the e-mails; the rejections were already committed
                        // before this method runs.
                        try
                        {
                            cEInfra.KPWyslijEMail(wniosekOdrzucony.NrEwid, opisPrzyczynyOdrzucenia, opisOdrzucenia);
                        }
                        catch
                        {
                            // Each failure is caught per row, so one failing message does not stop
                            // the rest and the progress count still advances.
                            bledneListy.Add(wniosekOdrzucony);
                        }

                        GarmeTor.Wspolne.Pomocnicze.RaportujPostepu(reporter);
                    }

                    GarmeTor.Wspolne.Pomocnicze.RaportKoniecPracy(reporter);

                    return null;
                };

                // Waiting screen
                dlg.ShowDialog(this);

                // W razie bledow informuj usera
                if (dlg.Blad != null)
                {
                    // Blad is set here only for exceptions outside the per-row catch, such as in
                    // progress reporting.
                    OknaDialogowe.ErrorSzablon(
                        "Wystąpił błąd podczas wysyłnia wiadomości e-mail do pracowników o odrzuceniu wniosków urlopowych. Niektóre listy mogły nie zostać wysłane.",
                        "Błąd",
                        this,
                        dlg.Blad);
                }

                // Employees whose e-mail failed are listed by ExprNazwiskoImie, one per line.
                if (bledneListy.Count > 0)
                {
                    MessageBox.Show(
                        "Wystąpił błąd podczas wysyłnia wiadomości e-mail do niektórych pracowników o odrzuceniu wniosków urlopowych. Pracownicy do których nie udało się wysłać listów: " + string.Join(Environment.NewLine, bledneListy.Select(abs => abs.ExprNazwiskoImie).ToArray()),
                        "Wysyłanie listów do pracowników",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Drukuje wnioski w oknie podglądu.
        /// </summary>
        private void PodazWydruk()
        {
            var tytul = "Lista wniosków do zaakceptowania lub odrzucenia";
            string podtytl = null;
            string legenda = null;

            // Prints the grid through bds, so the printout follows the binding source's current
            // rows; subtitle and legend are left null.
            DrukowanieGrida dr = new DrukowanieGrida(this.infraFlexGrid1, this.bds);
            dr.Tytul = tytul;
            dr.Podtytul = podtytl;
            XFirmaCechy xFirma = CntrlDaneFirmy.DajDomyslneXFirmaCechy();
            // If there are no default company features, the company name is null instead of
            // throwing.
            dr.NazwaFirmy = xFirma?.naSkrFirmy;
            dr.Legenda = legenda;

            dr.PokazPodgladWydruku(this);
        }

        /// <summary>
        /// Konfiguruje ustawienia wydruku gridu.
        /// </summary>
        /// <returns>Wynik okienka drukowania.</returns>
        private DialogResult WydrukBezPodgladu()
        {
            // Prints only when the print dialog is not cancelled; the result is returned either
            // way.
            DialogResult drukShowDialogResult = this.dlgDrukowanie.ShowDialog(this);
            if (drukShowDialogResult != DialogResult.Cancel)
            {
                var tytul = "Lista wniosków do zaakceptowania lub odrzucenia";
                string podtytl = null;
                string legenda = null;

                DrukowanieGrida dr = new DrukowanieGrida(this.infraFlexGrid1, this.bds);
                dr.Tytul = tytul;
                dr.Podtytul = podtytl;
                XFirmaCechy xFirma = CntrlDaneFirmy.DajDomyslneXFirmaCechy();
                dr.NazwaFirmy = xFirma?.naSkrFirmy;
                dr.Legenda = legenda;

                // Uses the printer and settings the user picked in dlgDrukowanie, with no preview.
                dr.DrukujGrid(this.dlgDrukowanie.PrinterSettings);
            }

            return drukShowDialogResult;
        }

        /// <summary>
        /// Akcja ładowania formatki.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący.</param>
        /// <param name="e">Argumenty zdarzenia.</param>
        private void FrmAkceptacjaWnioskowUrlop_Load(object sender, EventArgs e)
        {
            this.OdswiezDane();
        }

        /// <summary>
        /// Zapisuje w bazie informacje o akceptacji lub odrzuceniu wniosków.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący.</param>
        /// <param name="e">Argumenty zdarzenia.</param>
        private void btnZapisz_Click(object sender, EventArgs e)
        {
            // Rows are split by CustDecyzja; rows with a null decision, "Brak", or any other value
            // go into neither list.
            List<DSWnioskiAkceptacja.KPAbsencRow> wnioskiDoAkceptacji = new List<DSWnioskiAkceptacja.KPAbsencRow>();
            List<DSWnioskiAkceptacja.KPAbsencRow> wnioskiDoOdrzucenia = new List<DSWnioskiAkceptacja.KPAbsencRow>();

            foreach (var row in this.ds.KPAbsenc)
            {
                if (!row.IsCustDecyzjaNull() && row.CustDecyzja != DecyzjaBrak)
                {
                    if (row.CustDecyzja == DecyzjaAkceptacja)
                    {
                        wnioskiDoAkceptacji.Add(row);
                    }
                    else if (row.CustDecyzja == DecyzjaOdrzucenie)
                    {
                        wnioskiDoOdrzucenia.Add(row);
                    }
                }
            }

            // When nothing is marked, a warning is shown and nothing is saved.
            if (wnioskiDoAkceptacji.Count == 0 && wnioskiDoOdrzucenia.Count == 0)
            {
                MessageBox.Show("Nie zaznaczono wniosków do zaakceptowania i / lub odrzucenia.", "Akceptacja / odrzucenie wniosków", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Yes prints a control copy first, No goes straight to saving, and Cancel stops
            // without changes; cancelling the print dialog itself does not stop the save.
            DialogResult drukResult = MessageBox.Show("Czy chcesz wykonać wydruk kontrolny zmian przed ich zastosowaniem?", "Wydruk zmian", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (drukResult == DialogResult.Yes)
            {
                this.WydrukBezPodgladu();
            }
            else if (drukResult == DialogResult.Cancel)
            {
                return;
            }

            ICntrlAbsencje cAbs = IoC.DajObiekt<ICntrlAbsencje>();

            // The wait cursor covers both batches and the e-mails.
            this.UseWaitCursor = true;

            // Acceptance runs first and is not gated on anything.
            if (wnioskiDoAkceptacji.Count > 0)
            {
                this.AkceptacjaWnioskow(wnioskiDoAkceptacji);
            }

            if (wnioskiDoOdrzucenia.Count > 0)
            {
                // E-mails go out only if the rejection transaction finished without error, so
                // employees are not told of a rejection that was not applied.
                if (this.OdrzucenieWnioskow(wnioskiDoOdrzucenia))
                {
                    this.WyslijWiadomosciOOdrzuceniu(wnioskiDoOdrzucenia);
                }
            }

            this.UseWaitCursor = false;

            // Reloads the requests and resets every decision to "Brak", whatever the outcome of
            // the batches.
            this.OdswiezDane();
        }

        /// <summary>
        /// Wykonuje wydruk wniosków.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący.</param>
        /// <param name="e">Argumenty zdarzenia.</param>
        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            // Opens a preview, unlike WydrukBezPodgladu, which prints straight to the printer the
            // user picks.
            this.PodazWydruk();
        }

        /// <summary>
        /// Akcja zamknięcia okna.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący.</param>
        /// <param name="e">Argumenty zdarzenia.</param>
        private void btnZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
