using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.NFK.ZarzadzanieRaportami.WartosciDomyslne
{
    /// <summary>
    /// Okienko wskazania zapisanego wyboru (kont, dokumentów, obiektów ewidencji) pod kontrolką, która je
    /// otworzyła: lista wyborów publicznych i prywatnych operatora, bieżący wybór zaznaczony. Enter albo
    /// dwukrotne kliknięcie przyjmuje wskazany wybór (Wybor - kod "G|symbol" / "P|symbol"), Escape albo
    /// przejście do innego okna rezygnuje. Wynik trafia do metody podanej w PokazPopup.
    /// </summary>
    public abstract class PopWyboru
    {
        private readonly CntrlZarzadzanieRaportami.RodzajWyboru rodzaj;

        internal PopWyboru(CntrlZarzadzanieRaportami.RodzajWyboru rodzaj)
        {
            this.rodzaj = rodzaj;
        }

        /// <summary>Kod wskazanego wyboru ("G|symbol" publiczny, "P|symbol" prywatny); null - brak.</summary>
        protected string Wybor { get; set; }

        public void PokazPopup(Uprawnienia upr, Control kontrolka, EventHandler<Infra.Formy.PopupEventArgs> wynik)
        {
            DataTable wybory;
            try
            {
                wybory = new CntrlZarzadzanieRaportami(upr).DajWyboryDoWskazania(rodzaj);
            }
            catch (Exception ex)
            {
                wynik(this, new Infra.Formy.PopupEventArgs(false, ex));
                return;
            }

            Form okno = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Text = "Wybierz definicję", KeyPreview = true };
            ListBox lista = new ListBox { Dock = DockStyle.Fill, DataSource = wybory, DisplayMember = "Nazwa", ValueMember = "Kod", IntegralHeight = false };
            okno.Controls.Add(lista);
            okno.Size = new Size(Math.Max(260, kontrolka.Width), 200);
            okno.Location = kontrolka.PointToScreen(new Point(0, kontrolka.Height));
            bool zamkniete = false;
            Action<bool> zakoncz = anulowano =>
            {
                if (zamkniete)
                    return;
                zamkniete = true;
                if (!anulowano)
                    Wybor = (string)lista.SelectedValue;
                okno.Close();
                wynik(this, new Infra.Formy.PopupEventArgs(anulowano, null));
            };
            okno.Shown += delegate
            {
                if (Wybor != null)
                    lista.SelectedValue = Wybor;
            };
            lista.DoubleClick += delegate { if (lista.SelectedValue != null) zakoncz(false); };
            okno.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && lista.SelectedValue != null)
                    zakoncz(false);
                else if (e.KeyCode == Keys.Escape)
                    zakoncz(true);
            };
            okno.Deactivate += delegate { zakoncz(true); };
            okno.Show(kontrolka.FindForm());
        }
    }
}
