using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Report;

namespace Infra.Formy
{
    /// <summary>
    /// Kolumna raportu układana przez MenedzerKolumnRaportu: pole raportu (poleWartosci) w pasie
    /// pola-znacznika menedżera, o szerokości wg StylKolumny (wartość bezwzględna w twipach albo
    /// procent szerokości pasa). Wygląd: wyrównanie, format, marginesy, linie ramki, tło,
    /// czcionka. Przed wydrukiem każdego wiersza menedżer wywołuje WypelnijWartosc z danymi
    /// bieżącego wiersza.
    /// </summary>
    public abstract class KolumnaRaportu
    {
        /// <summary>Wspólny raport, w którym powstają pola kolumn przed przypięciem do menedżera.</summary>
        private static readonly C1Report szablonPol = new C1Report();

        /// <summary>Pole raportu pokazujące wartość kolumny.</summary>
        protected Field poleWartosci;

        /// <summary>Szerokość kolumny (SizeType.Absolute - twipy, Percent - procent pasa).</summary>
        protected ColumnStyle stylKolumny = new ColumnStyle(SizeType.AutoSize);

        private readonly CzcionkaKolumny czcionka = new CzcionkaKolumny();
        private bool pokazLinie = true;
        private Color kolorTla = Color.Transparent;
        private BorderStyleEnum ramkaStyl = BorderStyleEnum.Solid;

        protected KolumnaRaportu(string nazwa)
        {
            lock (szablonPol)
            {
                poleWartosci = szablonPol.Fields.Add(nazwa ?? "", "", 0, 0, 0, 0);
                szablonPol.Fields.Remove(poleWartosci);
            }
            poleWartosci.WordWrap = true;
            poleWartosci.CanGrow = true;
            poleWartosci.BorderStyle = BorderStyleEnum.Solid;
        }

        /// <summary>Menedżer, do którego należy kolumna.</summary>
        public MenedzerKolumnRaportu Menedzer { get; internal set; }

        /// <summary>Pole raportu kolumny.</summary>
        public Field Pole
        {
            get { return poleWartosci; }
        }

        public string Name
        {
            get { return poleWartosci.Name; }
            set { poleWartosci.Name = value ?? ""; }
        }

        /// <summary>Nazwa kolumny (nazwa jej pola w raporcie).</summary>
        public string NazwaKolumny
        {
            get { return Name; }
        }

        /// <summary>Treść kolumny: tekst stały albo nazwa pola danych lub wyrażenie, jak podane przy tworzeniu.</summary>
        public virtual string TrescKolumny
        {
            get { return poleWartosci.Text; }
        }

        /// <summary>Wymuszenie nowej strony przy polu kolumny.</summary>
        public ForcePageBreakEnum WymusZlamanieStrony
        {
            get { return poleWartosci.ForcePageBreak; }
            set { poleWartosci.ForcePageBreak = value; }
        }

        public ColumnStyle StylKolumny
        {
            get { return stylKolumny; }
            set { stylKolumny = value ?? new ColumnStyle(SizeType.AutoSize); }
        }

        /// <summary>Szerokość kolumny w raporcie (twipy, po ułożeniu).</summary>
        public double Width
        {
            get { return poleWartosci.Width; }
        }

        public FieldAlignEnum Wyrownanie
        {
            get { return poleWartosci.Align; }
            set { poleWartosci.Align = value; }
        }

        public string Format
        {
            get { return poleWartosci.Format; }
            set { poleWartosci.Format = value ?? ""; }
        }

        public double MarginesLewo
        {
            get { return poleWartosci.MarginLeft; }
            set { poleWartosci.MarginLeft = value; }
        }

        public double MarginesPrawo
        {
            get { return poleWartosci.MarginRight; }
            set { poleWartosci.MarginRight = value; }
        }

        /// <summary>Margines górny (twipy) - odsunięcie treści od góry pasa.</summary>
        public double MarginesGora { get; set; }

        /// <summary>Margines dolny (twipy).</summary>
        public double MarginesDol { get; set; }

        /// <summary>Czy kolumna ma ramkę.</summary>
        public bool PokazLinie
        {
            get { return pokazLinie; }
            set { pokazLinie = value; poleWartosci.BorderStyle = value ? ramkaStyl : BorderStyleEnum.Transparent; }
        }

        /// <summary>Styl linii ramki.</summary>
        public BorderStyleEnum RamkaStyl
        {
            get { return ramkaStyl; }
            set { ramkaStyl = value; if (pokazLinie) poleWartosci.BorderStyle = value; }
        }

        public Color KolorTla
        {
            get { return kolorTla; }
            set
            {
                kolorTla = value;
                poleWartosci.BackColor = value;
                poleWartosci.BackStyleOpaque = value != Color.Transparent && value != Color.Empty;
            }
        }

        /// <summary>Czcionka kolumny (zmiany działają od następnego wiersza).</summary>
        public CzcionkaKolumny Czcionka
        {
            get { return czcionka; }
        }

        /// <summary>Czy tekst kolumny drukować wielkimi literami.</summary>
        public bool ToUpper { get; set; }

        public CheckBoxEnum CheckBox
        {
            get { return poleWartosci.CheckBox; }
            set { poleWartosci.CheckBox = value; }
        }

        public bool Visible
        {
            get { return poleWartosci.Visible; }
            set { poleWartosci.Visible = value; }
        }

        /// <summary>Jak Visible.</summary>
        public bool Widoczna
        {
            get { return Visible; }
            set { Visible = value; }
        }

        /// <summary>Jak pole kolumny idzie za rozmiarem sekcji.</summary>
        public AnchorEnum Anchor { get; set; }

        /// <summary>True - kolumna wypełnia się przy każdym wierszu także w menedżerze bez automatycznego wypełniania.</summary>
        internal virtual bool WypelniaSieSama
        {
            get { return false; }
        }

        /// <summary>Ustawia wartość pola dla wiersza danych (klasy pochodne).</summary>
        public virtual void WypelnijWartosc(object zrodloDanych)
        {
        }

        /// <summary>Przenosi ustawienia kolumny na pole przed drukiem wiersza.</summary>
        internal void PrzygotujPole(Font czcionkaRaportu)
        {
            Font podstawa = czcionkaRaportu;
            if (czcionka.Bold != null || czcionka.Size > 0) poleWartosci.Font = czcionka.Utworz(podstawa);
            else if (poleWartosci.Font == null && podstawa != null) poleWartosci.Font = podstawa;
            if (ToUpper && !poleWartosci.Calculated && poleWartosci.Text != null) poleWartosci.Text = poleWartosci.Text.ToUpper();
        }
    }
}
