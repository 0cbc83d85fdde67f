/*
 * Shows income kinds in the generic dictionary grid, bound to the KPSlRodzPrzy table of a
 * KPSlRodzPrzyDS. The public constructor creates that data set and passes it through a private
 * one, so the controller can fill it inside the base constructor call and the same instance can
 * feed the edit windows' lists. Adding and changing open SlRodzPrzyDopisz on that data set, save
 * the result through the controller, then reload with GetData. Deleting asks, checks CheckDelete,
 * removes and reloads. An extra button edits the current kind's component set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Słownik rodzajów przychodów (CntrlKPSlRodzPrzy): wykaz z opisami rejestru, typu kosztów i podatku
    /// oraz nazwami składników, dopisanie, zmiana, usunięcie (gdy żaden składnik płacowy nie ma tego
    /// rodzaju) i zestaw składników płacowych rodzaju (FormModyfikacjaZestawu).
    /// </summary>
    public class SlRodzPrzy : OknoSlownikaKP<KPSlRodzPrzy>
    {
        private readonly Uprawnienia upr;
        private readonly CntrlKPSlRodzPrzy cntrl;
        private readonly KPSlRodzPrzyDS ds;

        public SlRodzPrzy(Uprawnienia upr, CntrlKPSlRodzPrzy cntrl)
            : this(upr, cntrl, new KPSlRodzPrzyDS())
        {
        }

        /// <summary>
        /// Chained so the one ds instance both fills the base grid table and is stored in the
        /// field.
        /// </summary>
        private SlRodzPrzy(Uprawnienia upr, CntrlKPSlRodzPrzy cntrl, KPSlRodzPrzyDS ds)
            : base("gridRodzPrzy", cntrl.GetData(ds).KPSlRodzPrzy, "KodPrzych", "KodPrzych", "Kod", "Nazwa", "Nazwa",
                   "RejestrLPDesc", "Rejestr list płac", "TypKUPDesc", "Koszty uzyskania", "NazwaKodSklKUP", "Składnik KUP",
                   "TypPodatkuDesc", "Podatek", "NazwaKodSklPodatku", "Składnik podatku")
        {
            this.upr = upr;
            this.cntrl = cntrl;
            this.ds = ds;
            Text = "Słownik rodzajów przychodów";
            Size = new System.Drawing.Size(900, 420);
            // Called once, after GetData. Dopisz, Zmien and Usun later call only GetData.
            cntrl.GetAdditionalDataToDS(ds);
            Button btnZestaw = new Button { Text = "Zestaw składników", Dock = DockStyle.Left, Width = 130 };
            btnZestaw.Click += (s, e) =>
            {
                // With no current row the button does nothing.
                KPSlRodzPrzy x = Biezacy();
                if (x == null)
                    return;
                cntrl.EdycjaZestawu(x, this);
            };
            // Added to the container of the standard button bar and docked left within it.
            infraForm5Buttons.Parent.Controls.Add(btnZestaw);
            // Find returns -1 when the code is not in the view, and Math.Max turns that into 0,
            // the first row.
            Load += (s, e) =>
            {
                // Wyszukanie rodzaju (SzukajRodzajPrzych) ustawia kursor na podanym kodzie.
                if (!string.IsNullOrEmpty(cntrl.KodPrzych))
                    bindingSource.Position = Math.Max(0, bindingSource.Find("KodPrzych", cntrl.KodPrzych));
            };
        }

        protected override Uprawnienia Uprawnienia { get { return upr; } }

        internal KPSlRodzPrzy Szukaj(IWin32Window oknoRodzica)
        {
            return Wybierz(oknoRodzica);
        }

        protected override KPSlRodzPrzy ZWiersza(DataRow r) { return KPSlRodzPrzy.DataRow2KPSlRodzPrzy(r); }

        protected override void Stan(KPSlRodzPrzy x, out DateTime dataCzas, out string oper) { dataCzas = x.dataCzas ?? DateTime.MinValue; oper = x.oper; }

        protected override string Klucz(KPSlRodzPrzy x, out string kolumna) { kolumna = "KodPrzych"; return x.kodPrzych; }

        protected override KPSlRodzPrzy Dopisz()
        {
            // A null item puts the edit window in add mode.
            SlRodzPrzyDopisz okno = new SlRodzPrzyDopisz(ds, null);
            if (okno.ShowDialog(this) != DialogResult.OK)
                return null;
            // Saved before GetData so the reload includes the new kind.
            cntrl.DodajInt(okno.Pozycja);
            cntrl.GetData(ds);
            return okno.Pozycja;
        }

        protected override KPSlRodzPrzy Zmien(KPSlRodzPrzy x)
        {
            SlRodzPrzyDopisz okno = new SlRodzPrzyDopisz(ds, x);
            if (okno.ShowDialog(this) != DialogResult.OK)
                return null;
            cntrl.ModyfikujInt(okno.Pozycja);
            cntrl.GetData(ds);
            return okno.Pozycja;
        }

        protected override void Usun(KPSlRodzPrzy x)
        {
            if (OknaDialogowe.QuestionSzablon("Czy usunąć rodzaj przychodu: \n" + x.kodPrzych + "  " + x.nazwa + " ?") != DialogResult.Yes)
                return;
            // When CheckDelete fails, the warning is shown and nothing is removed or reloaded.
            if (!cntrl.CheckDelete(x))
            {
                OknaDialogowe.WarningSzablon("Rodzaju przychodu " + x.kodPrzych + " nie można usunąć: mają go składniki płacowe.");
                return;
            }
            cntrl.Usun(x);
            cntrl.GetData(ds);
        }
    }
}
