/*
 * A check box that shows or hides the filter row of its Grid and clears the filter when unchecked.
 * It remembers its state for each user, form and grid in UtilParams. The database and permission
 * objects are static, set once through SetBaza and SetUprawnienia, and shared by every instance.
 * The saved state is read once, when the handle is first created. Any later change is saved, but
 * changes made during that restore are not written back, which the odtworzono and odtwarzanie
 * flags control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infra.Automaty;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.Formy
{
    /// <summary>
    /// Pole "Filtr" nad siatką: zaznaczenie pokazuje wiersz filtra siatki Grid
    /// (InfraFlexGrid._WidocznyWierszFiltra albo pasek filtra C1TrueDBGrid.FilterBar),
    /// odznaczenie go chowa i zdejmuje filtr. Po
    /// połączeniu z bazą (SetBaza, SetUprawnienia) stan pola jest pamiętany dla użytkownika,
    /// formy i siatki w parametrach UtilParams i odtwarzany przy następnym otwarciu formy.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class FilterCheckBox : CheckBox
    {
        private static DostepBd baza;
        private static Uprawnienia upr;

        private Control grid;
        /// <summary>
        /// Saving is refused until a restore has been attempted. Changes to Checked during form
        /// initialization, before the handle exists, are therefore not stored.
        /// </summary>
        private bool odtworzono;
        /// <summary>
        /// True only while Odtworz sets Checked, so that the value just read is not saved again at
        /// once.
        /// </summary>
        private bool odtwarzanie;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public FilterCheckBox()
        {
            Text = "Filtr";
        }

        /// <summary>Siatka, której wiersz filtra pole pokazuje.</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public Control Grid
        {
            get { return grid; }
            set
            {
                grid = value;
                // The current Checked state is applied to the new grid straight away.
                UstawFiltrSiatki();
            }
        }

        private void UstawFiltrSiatki()
        {
            InfraFlexGrid flex = grid as InfraFlexGrid;
            // Only InfraFlexGrid and C1TrueDBGrid are affected. For any other control the check
            // box changes nothing in the grid.
            if (flex != null) flex._WidocznyWierszFiltra = Checked;
            C1.Win.C1TrueDBGrid.C1TrueDBGrid trueDb = grid as C1.Win.C1TrueDBGrid.C1TrueDBGrid;
            if (trueDb != null) trueDb.FilterBar = Checked;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            // The grid is updated before base raises CheckedChanged, so handlers already see the
            // filter row shown or hidden.
            UstawFiltrSiatki();
            base.OnCheckedChanged(e);
            if (!odtwarzanie) Zapamietaj();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The restore waits for the handle because FindForm and the grid name are needed for
            // the key. It is skipped in the designer.
            if (!odtworzono && !DesignMode) Odtworz();
        }

        /// <summary>Kod parametru stanu: "FILTR" i skrót nazw formy i siatki (mieści się w 20 znakach).</summary>
        internal string KodParametru()
        {
            Form f = FindForm();
            string nazwa = (f != null ? f.GetType().FullName : "") + "." + (grid != null ? grid.Name : Name);
            // This is a 32-bit FNV-1a hash of the form's full type name plus the grid name, and
            // the uint arithmetic wraps. The code is "FILTR" plus 8 hex digits, 13 characters in
            // all, and it differs for grids with the same name on different forms.
            uint h = 2166136261;
            foreach (char c in nazwa)
            {
                h ^= c;
                h *= 16777619;
            }
            return "FILTR" + h.ToString("X8");
        }

        private bool PamiecDostepna
        {
            get { return baza != null && upr != null && !string.IsNullOrEmpty(upr.Login) && FindForm() != null; }
        }

        private void Odtworz()
        {
            odtworzono = true;
            if (!PamiecDostepna) return;
            try
            {
                UtilParams p = UtilParams.DajObiekt(upr.Login, KodParametru());
                if (p == null) return;
                odtwarzanie = true;
                // "T" means checked and any other stored value means unchecked. If the value
                // equals the current state, no change event fires at all.
                Checked = p.wartosc == "T";
            }
            catch (Exception ex)
            {
                // A read error is only traced, and the form opens with the check box in its
                // current state.
                Infra.Standardy.KonsolaBledow.WypiszBladNaTrace("FilterCheckBox: odczyt stanu filtra", ex);
            }
            finally { odtwarzanie = false; }
        }

        private void Zapamietaj()
        {
            // Nothing is saved without a database, permissions, a login and a containing form, or
            // before the restore.
            if (!PamiecDostepna || !odtworzono) return;
            try
            {
                string kod = KodParametru();
                string wartosc = Checked ? "T" : "N";
                UtilParams p = UtilParams.DajObiekt(upr.Login, kod);
                if (p == null)
                {
                    // A missing record is added with the login in both the owner and author
                    // positions and the current time.
                    new UtilParams(upr.Login, kod, wartosc, upr.Login, DateTime.Now).Dopisz();
                }
                else if (p.wartosc != wartosc)
                {
                    // An existing record is written only when the value really changed.
                    p.wartosc = wartosc;
                    p.dataCzas = DateTime.Now;
                    p.Modyfikuj();
                }
            }
            catch (Exception ex)
            {
                Infra.Standardy.KonsolaBledow.WypiszBladNaTrace("FilterCheckBox: zapis stanu filtra", ex);
            }
        }
    }
}
