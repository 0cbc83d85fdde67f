using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Rozszerzenie formy standardu INFRA, kładzione na formie w designerze. Po ExtendForm():
    /// Enter przechodzi do następnej kontrolki (jak Tab), Escape zamyka formę (gdy nie ma
    /// przycisku anulowania), a na czas otwierania okna pokazuje się okienko "proszę czekać".
    /// SupressKeyEvents wyłącza obsługę klawiszy, HideSplash okienko oczekiwania.
    /// Statycznie prowadzi listy kontrolek do walidacji każdej formy (DodajDoListy/UsunZListy);
    /// Validate(Form) sprawdza je wszystkie i pokazuje zebrane błędy.
    /// W czasie pracy programu sama kontrolka jest niewidoczna.
    /// </summary>
    [ToolboxItem(true)]
    public class InfraFormExtender : UserControl
    {
        private static readonly Dictionary<Form, List<IKontrolkaDoWalidacji>> listy =
            new Dictionary<Form, List<IKontrolkaDoWalidacji>>();

        private Form forma;
        private bool supressKeyEvents;
        private bool splashWylaczony;
        private SplashDialog splash;
        private Control oczekiwanyRodzic;

        public InfraFormExtender()
        {
            TabStop = false;
        }

        public InfraFormExtender(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        /// <summary>True - Enter i Escape nie są obsługiwane przez rozszerzenie (trafiają do kontrolek i formy).</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool SupressKeyEvents
        {
            get { return supressKeyEvents; }
            set { supressKeyEvents = value; }
        }

        /// <summary>Forma, którą rozszerzenie obsługuje (po ExtendForm).</summary>
        [Browsable(false)]
        public Form Forma
        {
            get { return forma; }
        }

        /// <summary>
        /// Włącza obsługę formy, na której leży rozszerzenie. Gdy rozszerzenie nie jest jeszcze
        /// na żadnej formie (np. leży w kontrolce użytkownika), obsługa włącza się, gdy trafi na formę.
        /// </summary>
        public void ExtendForm()
        {
            if (!DesignMode) Visible = false;
            Form f = FindForm();
            if (f == null)
            {
                CzekajNaForme();
                return;
            }
            PodlaczForme(f);
        }

        /// <summary>
        /// Ustawia standardowe przyciski formy: przycisk OK (btnOk/btnOK) jako AcceptButton oraz
        /// przycisk z DialogResult.Cancel (lub btnAnuluj) jako CancelButton, gdy forma ich nie ma.
        /// </summary>
        public void ExtendButtons()
        {
            Form f = forma ?? FindForm();
            if (f == null) return;
            foreach (Button przycisk in PrzyciskiFormy(f))
            {
                string nazwa = (przycisk.Name ?? "").ToLowerInvariant();
                if (f.AcceptButton == null && (nazwa == "btnok" || przycisk.DialogResult == DialogResult.OK))
                    f.AcceptButton = przycisk;
                if (f.CancelButton == null && (nazwa == "btnanuluj" || przycisk.DialogResult == DialogResult.Cancel))
                    f.CancelButton = przycisk;
            }
        }

        /// <summary>Zamyka okienko oczekiwania i nie pokazuje go więcej dla tej formy.</summary>
        public void HideSplash()
        {
            splashWylaczony = true;
            ZamknijSplash();
        }

        /// <summary>
        /// Sprawdza wszystkie kontrolki formy zarejestrowane do walidacji (jak Validate(Form)).
        /// Zasłania ContainerControl.Validate(), które dla samego rozszerzenia nic by nie sprawdzało.
        /// </summary>
        public new bool Validate()
        {
            Form f = forma ?? FindForm();
            return f == null || Validate(f);
        }

        // ----------------------------------------------------------------
        // ---------------------- lista walidacyjna -----------------------
        // ----------------------------------------------------------------

        /// <summary>Dopisuje kontrolkę do listy walidacyjnej formy (bez powtórzeń).</summary>
        public static void DodajDoListy(IKontrolkaDoWalidacji kontrolka, Form forma)
        {
            if (kontrolka == null || forma == null) return;
            List<IKontrolkaDoWalidacji> lista;
            if (!listy.TryGetValue(forma, out lista))
            {
                lista = new List<IKontrolkaDoWalidacji>();
                listy.Add(forma, lista);
                forma.Disposed += Forma_Disposed;
            }
            if (!lista.Contains(kontrolka)) lista.Add(kontrolka);
        }

        /// <summary>Usuwa kontrolkę z listy walidacyjnej formy.</summary>
        public static void UsunZListy(IKontrolkaDoWalidacji kontrolka, Form forma)
        {
            if (kontrolka == null || forma == null) return;
            List<IKontrolkaDoWalidacji> lista;
            if (listy.TryGetValue(forma, out lista)) lista.Remove(kontrolka);
        }

        /// <summary>Kontrolki zarejestrowane do walidacji na formie.</summary>
        public static IList<IKontrolkaDoWalidacji> DajListe(Form forma)
        {
            List<IKontrolkaDoWalidacji> lista;
            if (forma != null && listy.TryGetValue(forma, out lista))
                return lista.AsReadOnly();
            return new List<IKontrolkaDoWalidacji>().AsReadOnly();
        }

        private static void Forma_Disposed(object sender, EventArgs e)
        {
            Form f = sender as Form;
            if (f != null) listy.Remove(f);
        }

        /// <summary>Sprawdza kontrolki formy; kontrolki niewidoczne i wyłączone są pomijane.</summary>
        public static bool Validate(Form forma)
        {
            return Validate(forma, false);
        }

        /// <summary>
        /// Sprawdza kontrolki zarejestrowane na formie (_IsOk). Wszystkie błędne są zbierane i
        /// pokazywane w jednym komunikacie, a kursor trafia do pierwszej z nich.
        /// </summary>
        /// <param name="forma">Forma do sprawdzenia.</param>
        /// <param name="rowniezNiewidoczne">True - sprawdzane są także kontrolki niewidoczne, np. na
        /// niewybranych zakładkach; zakładka pierwszej błędnej kontrolki jest wtedy wybierana.</param>
        /// <returns>True - wszystkie kontrolki są poprawne.</returns>
        public static bool Validate(Form forma, bool rowniezNiewidoczne)
        {
            if (forma == null) return true;
            List<IKontrolkaDoWalidacji> lista;
            List<IKontrolkaDoWalidacji> doSprawdzenia = listy.TryGetValue(forma, out lista)
                ? new List<IKontrolkaDoWalidacji>(lista) : new List<IKontrolkaDoWalidacji>();
            // Komponenty walidacji bez kontrolki (np. KomponentDoWalidacji stanu formy) leżą tylko
            // w kontenerze komponentów formy.
            foreach (IKontrolkaDoWalidacji komponent in KomponentyFormy(forma))
                if (!doSprawdzenia.Contains(komponent)) doSprawdzenia.Add(komponent);
            if (doSprawdzenia.Count == 0) return true;

            List<IKontrolkaDoWalidacji> bledne = new List<IKontrolkaDoWalidacji>();
            foreach (IKontrolkaDoWalidacji kontrolka in doSprawdzenia)
            {
                Control c = kontrolka as Control;
                if (c != null)
                {
                    if (c.IsDisposed) continue;
                    if (!c.Enabled) continue;
                    // Widoczność da się ocenić dopiero na pokazanej formie.
                    if (!rowniezNiewidoczne && forma.Visible && !c.Visible) continue;
                }
                if (!kontrolka._IsOk()) bledne.Add(kontrolka);
            }
            if (bledne.Count == 0) return true;

            StringBuilder sb = new StringBuilder();
            foreach (IKontrolkaDoWalidacji kontrolka in bledne)
                sb.AppendLine(kontrolka._GetDialogBoxErrorMessage());
            Infra.Standardy.OknaDialogowe.WarningSzablon(sb.ToString(), "Błędy na formie", forma);

            Control pierwsza = bledne[0] as Control;
            if (pierwsza != null)
            {
                PokazZakladke(pierwsza);
                pierwsza.Focus();
            }
            return false;
        }

        /// <summary>Komponenty walidacji z kontenera komponentów formy (pole "components" designera).</summary>
        private static IEnumerable<IKontrolkaDoWalidacji> KomponentyFormy(Form forma)
        {
            List<IKontrolkaDoWalidacji> wynik = new List<IKontrolkaDoWalidacji>();
            for (Type t = forma.GetType(); t != null && t != typeof(Form); t = t.BaseType)
            {
                FieldInfo pole = t.GetField("components", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                IContainer kontener = pole == null ? null : pole.GetValue(forma) as IContainer;
                if (kontener == null) continue;
                foreach (IComponent c in kontener.Components)
                {
                    IKontrolkaDoWalidacji k = c as IKontrolkaDoWalidacji;
                    if (k != null && !(c is Control) && !wynik.Contains(k)) wynik.Add(k);
                }
            }
            return wynik;
        }

        /// <summary>Wybiera zakładki, na których leży kontrolka.</summary>
        private static void PokazZakladke(Control c)
        {
            for (Control p = c; p != null; p = p.Parent)
            {
                TabPage strona = p as TabPage;
                if (strona != null)
                {
                    TabControl zakladki = strona.Parent as TabControl;
                    if (zakladki != null && zakladki.SelectedTab != strona) zakladki.SelectedTab = strona;
                }
            }
        }

        // ----------------------------------------------------------------
        // ------------------------- obsługa formy ------------------------
        // ----------------------------------------------------------------

        private void CzekajNaForme()
        {
            Control szczyt = this;
            while (szczyt.Parent != null) szczyt = szczyt.Parent;
            if (oczekiwanyRodzic == szczyt) return;
            if (oczekiwanyRodzic != null) oczekiwanyRodzic.ParentChanged -= Rodzic_ParentChanged;
            oczekiwanyRodzic = szczyt;
            szczyt.ParentChanged += Rodzic_ParentChanged;
        }

        private void Rodzic_ParentChanged(object sender, EventArgs e)
        {
            if (oczekiwanyRodzic != null) oczekiwanyRodzic.ParentChanged -= Rodzic_ParentChanged;
            oczekiwanyRodzic = null;
            ExtendForm();
        }

        private void PodlaczForme(Form f)
        {
            if (forma == f) return;
            OdlaczForme();
            forma = f;
            PrzywrocWysokoscPodTytulem(f);
            forma.KeyPreview = true;
            forma.KeyDown += Forma_KeyDown;
            forma.HandleCreated += Forma_HandleCreated;
            forma.Shown += Forma_Shown;
            forma.FormClosed += Forma_FormClosed;
            if (forma.IsHandleCreated && !forma.Visible) PokazSplash();
        }

        /// <summary>
        /// Mono liczy rozmiar okna bez paska tytułu, gdy ControlBox = false ustawiono przy pustym tytule (designer
        /// ustawia Text na końcu), i trzyma go, gdy tytuł się pojawia: obszar roboczy traci wysokość paska, a pola
        /// zachodzą na przyciski zadokowane u dołu. Przed utworzeniem okna obszar roboczy rośnie z powrotem, aż
        /// zmieszczą się kontrolki ułożone w designerze (z marginesem jak nad najwyższą z nich).
        /// </summary>
        private static void PrzywrocWysokoscPodTytulem(Form f)
        {
            if (Type.GetType("Mono.Runtime") == null || f.ControlBox || f.Text.Length == 0
                || f.FormBorderStyle == FormBorderStyle.None || f.IsHandleCreated || !f.TopLevel)
                return;
            int dol = 0, zadokowane = 0, zakotwiczone = 0, gora = int.MaxValue;
            foreach (Control c in f.Controls)
            {
                if (c is InfraFormExtender)
                    continue;
                if (c.Dock == DockStyle.Bottom)
                    zadokowane += c.Height;
                else if (c.Dock == DockStyle.None && (c.Anchor & AnchorStyles.Bottom) != 0 && (c.Anchor & AnchorStyles.Top) == 0)
                    zakotwiczone = Math.Max(zakotwiczone, f.ClientSize.Height - c.Top);
                else if (c.Dock == DockStyle.None)
                {
                    dol = Math.Max(dol, c.Bottom);
                    gora = Math.Min(gora, c.Top);
                }
            }
            if (gora == int.MaxValue)
                return;
            int potrzebna = dol + Math.Max(zadokowane, zakotwiczone) + Math.Max(gora, 0);
            if (potrzebna > f.ClientSize.Height)
                f.ClientSize = new Size(f.ClientSize.Width, potrzebna);
        }

        private void OdlaczForme()
        {
            if (forma == null) return;
            forma.KeyDown -= Forma_KeyDown;
            forma.HandleCreated -= Forma_HandleCreated;
            forma.Shown -= Forma_Shown;
            forma.FormClosed -= Forma_FormClosed;
            forma = null;
        }

        private void Forma_KeyDown(object sender, KeyEventArgs e)
        {
            if (supressKeyEvents || e.Handled || forma == null) return;
            if (e.Control || e.Alt || e.Shift) return;

            Control aktywna = AktywnaKontrolka(forma);
            if (e.KeyCode == Keys.Enter)
            {
                if (!EnterPrzechodziDalej(aktywna)) return;
                forma.SelectNextControl(aktywna ?? forma, true, true, true, true);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Przycisk anulowania formy obsługuje Escape sam.
                if (forma.CancelButton != null) return;
                ComboBox combo = aktywna as ComboBox;
                if (combo != null && combo.DroppedDown) return;
                e.Handled = true;
                e.SuppressKeyPress = true;
                forma.Close();
            }
        }

        /// <summary>Czy Enter w tej kontrolce ma przejść do następnej kontrolki.</summary>
        private static bool EnterPrzechodziDalej(Control aktywna)
        {
            if (aktywna == null) return true;
            if (aktywna is ButtonBase) return false;
            TextBoxBase tekst = aktywna as TextBoxBase;
            if (tekst != null && tekst.Multiline && (!(tekst is TextBox) || ((TextBox)tekst).AcceptsReturn)) return false;
            ComboBox combo = aktywna as ComboBox;
            if (combo != null && combo.DroppedDown) return false;
            return true;
        }

        /// <summary>Najgłębsza aktywna kontrolka formy.</summary>
        private static Control AktywnaKontrolka(ContainerControl kontener)
        {
            Control aktywna = kontener.ActiveControl;
            ContainerControl wnetrze = aktywna as ContainerControl;
            while (wnetrze != null && wnetrze.ActiveControl != null)
            {
                aktywna = wnetrze.ActiveControl;
                wnetrze = aktywna as ContainerControl;
            }
            return aktywna;
        }

        private static IEnumerable<Button> PrzyciskiFormy(Control kontener)
        {
            foreach (Control c in kontener.Controls)
            {
                Button b = c as Button;
                if (b != null) yield return b;
                foreach (Button wew in PrzyciskiFormy(c)) yield return wew;
            }
        }

        private void Forma_HandleCreated(object sender, EventArgs e)
        {
            PokazSplash();
        }

        private void Forma_Shown(object sender, EventArgs e)
        {
            ZamknijSplash();
            WlaczFormyZakladek(forma);
        }

        /// <summary>
        /// Formy osadzone w oknie (TopLevel = false, np. zakładki utworzone w konstruktorze okna) są pod Mono
        /// wyłączane przez ShowDialog jak inne otwarte okna; w oknie pokazanym mają działać jak jego kontrolki.
        /// </summary>
        private static void WlaczFormyZakladek(Control rodzic)
        {
            if (rodzic == null) return;
            foreach (Control c in rodzic.Controls)
            {
                Form osadzona = c as Form;
                if (osadzona != null && !osadzona.TopLevel && !osadzona.Enabled) osadzona.Enabled = true;
                WlaczFormyZakladek(c);
            }
        }

        private void Forma_FormClosed(object sender, FormClosedEventArgs e)
        {
            ZamknijSplash();
        }

        /// <summary>Okienko oczekiwania na czas ładowania formy (tylko dla okien samodzielnych).</summary>
        private void PokazSplash()
        {
            if (splashWylaczony || splash != null || forma == null || DesignMode) return;
            if (!forma.TopLevel || forma.IsMdiChild) return;
            if (!Environment.UserInteractive) return;
            try
            {
                splash = new SplashDialog(forma.Text, "Trwa otwieranie okna. Proszę czekać...");
                splash.Show();
            }
            catch
            {
                splash = null;
            }
        }

        private void ZamknijSplash()
        {
            if (splash == null) return;
            SplashDialog s = splash;
            splash = null;
            try
            {
                s.Close();
                s.Dispose();
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ZamknijSplash();
                OdlaczForme();
                if (oczekiwanyRodzic != null) oczekiwanyRodzic.ParentChanged -= Rodzic_ParentChanged;
                oczekiwanyRodzic = null;
            }
            base.Dispose(disposing);
        }
    }
}
