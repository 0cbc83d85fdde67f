using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;

namespace Infra.Formy
{
    /// <summary>
    /// Siatka C1TrueDBGrid standardu INFRA. Dodaje:
    /// szukanie przyrostowe (_SzukanieInkrementacyjne): pisanie w siatce bez edycji przechodzi do
    /// pierwszego wiersza, którego tekst w bieżącej kolumnie zaczyna się od wpisanych znaków;
    /// automatyczne rozwijanie siatki podrzędnej przy zmianie wiersza (_RozwijajWiersze), do
    /// zadanej głębokości łańcucha siatek (_PoziomRozwijaniaAutomatycznego, 0 - bez ograniczenia);
    /// szukanie wiersza po wartościach pól (_SzukajWiersza, _UstawNaWierszu).
    /// </summary>
    public class InfraTrueDbGrid : C1TrueDBGrid
    {
        /// <summary>Odstęp (ms), po którym szukanie przyrostowe zaczyna od nowa.</summary>
        private const int PrzerwaSzukania = 1000;

        private bool szukanieInkrementacyjne = true;
        private bool rozwijajWiersze;
        private int poziomRozwijaniaAutomatycznego;
        private string szukanyTekst = "";
        private DateTime ostatniKlawisz = DateTime.MinValue;

        public InfraTrueDbGrid()
        {
            RowColChange += InfraTrueDbGrid_RowColChange;
        }

        /// <summary>True - pisanie w siatce (poza edycją) szuka wiersza po bieżącej kolumnie.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _SzukanieInkrementacyjne
        {
            get { return szukanieInkrementacyjne; }
            set { szukanieInkrementacyjne = value; szukanyTekst = ""; }
        }

        /// <summary>True - siatka podrzędna (ChildGrid) rozwija się sama pod bieżącym wierszem.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool _RozwijajWiersze
        {
            get { return rozwijajWiersze; }
            set
            {
                rozwijajWiersze = value;
                if (!value) CollapseChild();
            }
        }

        /// <summary>
        /// Do której głębokości łańcucha siatek podrzędnych działa automatyczne rozwijanie
        /// (1 - tylko siatka podrzędna tej siatki); 0 - bez ograniczenia.
        /// </summary>
        [Category("INFRA")]
        [DefaultValue(0)]
        public int _PoziomRozwijaniaAutomatycznego
        {
            get { return poziomRozwijaniaAutomatycznego; }
            set { poziomRozwijaniaAutomatycznego = Math.Max(0, value); }
        }

        // ----------------------------------------------------------------
        // ------------------- szukanie wiersza po polach -----------------
        // ----------------------------------------------------------------

        /// <summary>
        /// Szuka wiersza, którego pola mają podane wartości. Pary to kolejno nazwa pola i wartość
        /// (porównanie tekstowe, bez rozróżniania wielkości liter i spacji na końcu).
        /// </summary>
        /// <returns>Numer wiersza siatki lub -1, gdy nie znaleziono.</returns>
        public int _SzukajWiersza(params string[] pary)
        {
            int pozycja = SzukajPozycji(pary);
            if (pozycja < 0) return -1;
            for (int i = 0; i < Splits[0].Rows.Count; i++)
                if (RowBookmark(i) == pozycja) return i;
            return -1;
        }

        /// <summary>Ustawia siatkę na wierszu o podanych wartościach pól (pary nazwa, wartość).</summary>
        /// <returns>True - wiersz znaleziono i ustawiono.</returns>
        public bool _UstawNaWierszu(params string[] pary)
        {
            int wiersz = _SzukajWiersza(pary);
            if (wiersz < 0) return false;
            Row = wiersz;
            return true;
        }

        /// <summary>Pozycja w liście źródła danych pierwszego elementu o podanych wartościach pól.</summary>
        private int SzukajPozycji(string[] pary)
        {
            if (pary == null || pary.Length < 2 || DataSource == null || BindingContext == null) return -1;
            CurrencyManager cm;
            try { cm = BindingContext[DataSource, DataMember] as CurrencyManager; }
            catch (ArgumentException) { return -1; }
            if (cm == null) return -1;

            PropertyDescriptorCollection pola = cm.GetItemProperties();
            int liczbaPar = pary.Length / 2;
            PropertyDescriptor[] deskryptory = new PropertyDescriptor[liczbaPar];
            for (int p = 0; p < liczbaPar; p++)
            {
                deskryptory[p] = pola.Find(pary[2 * p], true);
                if (deskryptory[p] == null) return -1;
            }
            for (int i = 0; i < cm.Count; i++)
            {
                object element = cm.List[i];
                bool zgodny = true;
                for (int p = 0; p < liczbaPar && zgodny; p++)
                    zgodny = RowneTeksty(deskryptory[p].GetValue(element), pary[2 * p + 1]);
                if (zgodny) return i;
            }
            return -1;
        }

        private static bool RowneTeksty(object wartosc, string szukana)
        {
            string tekst = wartosc == null || wartosc is DBNull ? "" : Convert.ToString(wartosc, CultureInfo.CurrentCulture);
            return string.Equals(tekst.TrimEnd(), (szukana ?? "").TrimEnd(), StringComparison.CurrentCultureIgnoreCase);
        }

        // ----------------------------------------------------------------
        // ---------------------- szukanie przyrostowe --------------------
        // ----------------------------------------------------------------

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (szukanieInkrementacyjne && !IsCurrentCellInEditMode && !char.IsControl(e.KeyChar) && !EdycjaBiezacejKomorki())
            {
                DateTime teraz = DateTime.Now;
                if ((teraz - ostatniKlawisz).TotalMilliseconds > PrzerwaSzukania) szukanyTekst = "";
                ostatniKlawisz = teraz;
                szukanyTekst += e.KeyChar;
                int wiersz = SzukajPrzyrostowo(szukanyTekst);
                if (wiersz >= 0) Row = wiersz;
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
        }

        /// <summary>Czy wpisany znak zacznie edycję komórki (wtedy szukanie nie działa).</summary>
        private bool EdycjaBiezacejKomorki()
        {
            if (!AllowUpdate || CurrentCell == null) return false;
            C1DisplayColumn kolumna = ((DataGridView)this).Columns[CurrentCell.ColumnIndex].Tag as C1DisplayColumn;
            return kolumna == null || !kolumna.Locked;
        }

        /// <summary>Pierwszy wiersz (od bieżącego), którego tekst w bieżącej kolumnie zaczyna się od tekstu.</summary>
        private int SzukajPrzyrostowo(string tekst)
        {
            if (CurrentCell == null) return -1;
            C1DisplayColumn kolumna = ((DataGridView)this).Columns[CurrentCell.ColumnIndex].Tag as C1DisplayColumn;
            if (kolumna == null) return -1;
            int liczba = Splits[0].Rows.Count;
            int start = Math.Max(Row, 0);
            for (int k = 0; k < liczba; k++)
            {
                int i = (start + k) % liczba;
                if (RowBookmark(i) < 0) continue;
                string t = kolumna.DataColumn.CellText(i) ?? "";
                if (t.TrimStart().StartsWith(tekst, StringComparison.CurrentCultureIgnoreCase)) return i;
            }
            return -1;
        }

        // ----------------------------------------------------------------
        // --------------------- rozwijanie automatyczne ------------------
        // ----------------------------------------------------------------

        private void InfraTrueDbGrid_RowColChange(object sender, RowColChangeEventArgs e)
        {
            if (!rozwijajWiersze || ChildGrid == null || Row < 0 || RowBookmark(Row) < 0) return;
            if (poziomRozwijaniaAutomatycznego > 0 && Glebokosc() >= poziomRozwijaniaAutomatycznego) return;
            if (!ChildGrid.Visible) ExpandChild();
        }

        /// <summary>Głębokość tej siatki w łańcuchu siatek podrzędnych (0 - siatka główna).</summary>
        private int Glebokosc()
        {
            Control rodzic = Parent;
            int glebokosc = 0;
            if (rodzic == null) return 0;
            // Siatka jest podrzędna, gdy któraś siatka tego samego rodzica wskazuje ją jako ChildGrid.
            C1TrueDBGrid biezaca = this;
            bool znaleziono = true;
            while (znaleziono && glebokosc < 16)
            {
                znaleziono = false;
                foreach (Control c in rodzic.Controls)
                {
                    C1TrueDBGrid g = c as C1TrueDBGrid;
                    if (g != null && g.ChildGrid == biezaca)
                    {
                        glebokosc++;
                        biezaca = g;
                        znaleziono = true;
                        break;
                    }
                }
            }
            return glebokosc;
        }
    }
}
