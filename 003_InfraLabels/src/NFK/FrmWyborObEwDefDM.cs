/*
 * Edits one row of a definition for selecting objects of record inside a group, in a dialog. On
 * Load, Wypelnij fills the question list from the controller, optionally filtered by the category
 * set in DaneWprowadzoneKateria, and copies the first element of DaneWprowadzone into the
 * controls. On OK, Zatwierdz validates the question and key fields. It then either changes that
 * same caller-supplied object in place or builds a new row for the group, and it replaces
 * DaneWprowadzone with a one-element array holding the result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.NFK.ZarzadzanieRaportami
{
    /// <summary>
    /// Okno wiersza definicji wyboru obiektów ewidencji w grupie (Lp grupy podane przez wołającego): pytanie
    /// wyboru (ograniczone do kategorii DaneWprowadzoneKateria, gdy podana), działanie i klucz, przedział albo
    /// maska. DaneWprowadzone podane przed pokazaniem okna są zmieniane (jeden wiersz); po OK zwraca
    /// wprowadzony wiersz.
    /// </summary>
    public class FrmWyborObEwDefDM : FrmDefinicjiWyboru
    {
        private readonly Uprawnienia upr;
        /// <summary>
        /// The controller is used only to load the list of questions.
        /// </summary>
        private readonly CntrlZarzadzanieRaportami cntrl;
        private readonly FKWyborObEwWyk wykaz;
        private readonly int lpGrupy;
        private readonly ComboBox cmbPytanie = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbDzialanie = Lista("+ Dołącz", "- Wyłącz");
        private readonly ComboBox cmbRodzaj = Lista("K Klucz", "P Przedział kluczy", "M Maska klucza");
        private readonly TextBox txtKlucz = new TextBox();
        private readonly TextBox txtOd = new TextBox();
        private readonly TextBox txtDo = new TextBox();

        /// <summary>tylkoPodglad - pola tylko do odczytu.</summary>
        public FrmWyborObEwDefDM(Uprawnienia upr, CntrlZarzadzanieRaportami cntrl, FKWyborObEwWyk wykaz, int lpGrupy, bool tylkoPodglad)
            : base("Definicja wyboru obiektów ewidencji - grupa " + lpGrupy)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            this.wykaz = wykaz ?? new FKWyborObEwWyk();
            this.lpGrupy = lpGrupy;
            Pole("Pytanie:", cmbPytanie);
            Pole("Działanie:", cmbDzialanie, 150);
            Pole("Rodzaj:", cmbRodzaj, 200);
            Pole("Klucz / maska:", txtKlucz, 200);
            Pole("Od:", txtOd, 200);
            Pole("Do:", txtDo, 200);
            foreach (Control c in new Control[] { cmbPytanie, cmbDzialanie, cmbRodzaj, txtKlucz, txtOd, txtDo })
                c.Enabled = !tylkoPodglad;
            // Filling waits for Load, because the caller sets DaneWprowadzoneKateria and
            // DaneWprowadzone after constructing the form.
            Load += delegate { Wypelnij(); };
        }

        /// <summary>Kategoria pytań (Grupa1Pytania) do wyboru; null - wszystkie pytania.</summary>
        public string DaneWprowadzoneKateria { get; set; }

        /// <summary>Wiersze definicji: przed pokazaniem - wiersz do zmiany, po OK - wprowadzony wiersz.</summary>
        public FKWyborObEwDef[] DaneWprowadzone { get; set; }

        private void Wypelnij()
        {
            DSWyborObEw ds = cntrl.DajPytania(new DSWyborObEw());
            List<KeyValuePair<short, string>> pytania = new List<KeyValuePair<short, string>>();
            foreach (DSWyborObEw.FKWyborObEwPytaniaRow p in ds.FKWyborObEwPytania)
                if (DaneWprowadzoneKateria == null || (!p.IsGrupa1PytaniaNull() && p.Grupa1Pytania == DaneWprowadzoneKateria))
                    pytania.Add(new KeyValuePair<short, string>(p.NrPytania, p.NrPytania + " - " + (p.IsTrescPytaniaNull() ? "" : p.TrescPytania)));
            cmbPytanie.DataSource = pytania;
            cmbPytanie.DisplayMember = "Value";
            cmbPytanie.ValueMember = "Key";
            // Only the first element is used, and any further rows are ignored.
            FKWyborObEwDef d = DaneWprowadzone != null && DaneWprowadzone.Length > 0 ? DaneWprowadzone[0] : null;
            if (d == null)
                return;
            // The cast to short matches the Key type of the list, so the lookup can find the
            // entry.
            if (d.nrPytania.HasValue)
                cmbPytanie.SelectedValue = (short)d.nrPytania.Value;
            UstawKod(cmbDzialanie, d.wyborObEwDzialanie);
            UstawKod(cmbRodzaj, d.wyborObEwRodzDef);
            // For a mask row the shared box shows the mask, otherwise the key.
            txtKlucz.Text = d.wyborObEwRodzDef == 'M' ? d.wyborObEwKluczMaska : d.wyborObEwKlucz;
            txtOd.Text = d.wyborObEwKluczOd;
            txtDo.Text = d.wyborObEwKluczDo;
        }

        protected override bool Zatwierdz()
        {
            // SelectedValue is null when the filter left no questions to choose.
            if (cmbPytanie.SelectedValue == null)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Proszę wskazać pytanie.", "Uwaga!", this);
                return false;
            }
            char r = Kod(cmbRodzaj);
            if (!Wymagane(r == 'P' ? txtOd : txtKlucz, r == 'P' ? "klucz od" : "klucz lub maska") || (r == 'P' && !Wymagane(txtDo, "klucz do")))
                return false;
            // An existing row is changed in place, so the caller's object also sees the edit. A
            // new row starts as Lp 1 in the group, created by the current login.
            FKWyborObEwDef d = DaneWprowadzone != null && DaneWprowadzone.Length > 0 ? DaneWprowadzone[0] : new FKWyborObEwDef
            {
                okresO = CntrlXOkresy.okresFirmy.okresO,
                operDef = wykaz.operDef ?? "",
                wyborObEwSymbDef = wykaz.wyborObEwSymbDef ?? "",
                wyborObEwLpGrupy = lpGrupy,
                wyborObEwLpDef = 1,
                operZaloz = upr.Login,
                dataCzasZaloz = DateTime.Now
            };
            // SelectedValue holds a boxed short from the list, so this unboxes it directly.
            d.nrPytania = (short)cmbPytanie.SelectedValue;
            d.wyborObEwDzialanie = Kod(cmbDzialanie);
            d.wyborObEwRodzDef = r;
            d.wyborObEwKlucz = r == 'K' ? txtKlucz.Text.Trim() : "";
            d.wyborObEwKluczMaska = r == 'M' ? txtKlucz.Text.Trim() : "";
            d.wyborObEwKluczOd = r == 'P' ? txtOd.Text.Trim() : "";
            d.wyborObEwKluczDo = r == 'P' ? txtDo.Text.Trim() : "";
            d.oper = upr.Login;
            d.dataCzas = DateTime.Now;
            // The result is always a single-element array, even if the caller supplied more rows.
            DaneWprowadzone = new FKWyborObEwDef[] { d };
            return true;
        }
    }
}
