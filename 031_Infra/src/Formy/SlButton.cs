using System.ComponentModel;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Przycisk okien słownikowych; wciśnięty Enterem lub spacją działa jak kliknięcie.
    /// RodzajKlawisza nadaje mu rolę w oknie: OK - DialogResult.OK i przycisk akceptacji okna
    /// (gdy okno go nie ma), Anuluj/Zamknij - DialogResult.Cancel i przycisk anulowania okna.
    /// </summary>
    public class SlButton : Button
    {
        private Rodzaj rodzaj = Rodzaj.Zwykly;

        [Category("INFRA")]
        [DefaultValue(Rodzaj.Zwykly)]
        public Rodzaj RodzajKlawisza
        {
            get { return rodzaj; }
            set
            {
                rodzaj = value;
                if (DialogResult == DialogResult.None)
                {
                    if (value == Rodzaj.OK) DialogResult = DialogResult.OK;
                    else if (value == Rodzaj.Anuluj || value == Rodzaj.Zamknij) DialogResult = DialogResult.Cancel;
                }
                PrzypiszDoOkna();
            }
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            PrzypiszDoOkna();
        }

        /// <summary>Ustawia przycisk jako akceptujący/anulujący okno, gdy okno takiego nie ma.</summary>
        internal void PrzypiszDoOkna()
        {
            Form okno = FindForm();
            if (okno == null) return;
            if (rodzaj == Rodzaj.OK && okno.AcceptButton == null) okno.AcceptButton = this;
            else if ((rodzaj == Rodzaj.Anuluj || rodzaj == Rodzaj.Zamknij) && okno.CancelButton == null) okno.CancelButton = this;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !e.Control && !e.Alt)
            {
                e.Handled = e.SuppressKeyPress = true;
                PerformClick();
                return;
            }
            base.OnKeyDown(e);
        }
    }
}
