/*
 * Edits one numbering group. The constructor builds every field, binds the lookup combos to tables
 * the controller fills first, and sets defaults for a new group. Wypelnij copies an existing
 * entity into the fields. Zbuduj checks the chosen parts and builds a new entity, and Zapisz sends
 * it as an insert or an update depending on modyfikacja. Each of the five slot combos chooses
 * which part sits in that position, and Pozycja turns those choices back into positions 1 to 5.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Dopisywanie i modyfikacja grupy numeracji dokumentów: typ i długość numeru, numeracja
    /// (ciągła, okresowa, roczna, miesięczna), który wolny numer brać, podmiot, znak rozdzielający
    /// i kolejne człony numeru dokumentu (numer, rok, miesiąc, ciąg stały, funkcja). Pozycja członu
    /// w numerze trafia do nrNr, nrRok, nrMies, nrCiag, nrFunkcja (0 - człon nieużyty).
    /// </summary>
    public class FrmXGrNrDokDM : FrmEdycjaSlownika<NumberingGroupDocument>
    {
        /// <summary>
        /// The number of slots; it sizes cmbCzlony and bounds the positions that UstawCzlon accepts
        /// and Pozycja returns.
        /// </summary>
        private const int LiczbaCzlonow = 5;
        private readonly CntrlXGrNrDok cntrl;
        private readonly DSXGrNrDokKluczWartosc slowniki = new DSXGrNrDokKluczWartosc();
        private readonly InfraTextBox txtSymbol, txtOpis, txtCiag;
        private readonly ComboBox cmbTyp, cmbCykl, cmbWolny, cmbPodmiot, cmbZnak, cmbFunkcja;
        private readonly ComboBox[] cmbCzlony = new ComboBox[LiczbaCzlonow];
        private readonly NumericUpDown nudDlugosc;
        private readonly CheckBox chkAuto, chkAktywna;

        public FrmXGrNrDokDM(Uprawnienia upr, CntrlXGrNrDok cntrl)
            : base(upr, "Grupa numeracji dokumentów")
        {
            this.cntrl = cntrl;
            // This must run before the Lista calls below, which bind their combos to the tables in
            // slowniki.
            cntrl.WypelnijDaneComboBox(slowniki);
            txtSymbol = PoleTekstowe("Grupa:", 10, true);
            txtOpis = PoleTekstowe("Opis:", 60, false);
            cmbTyp = Lista("Typ numeru:", slowniki.NrTyp);
            nudDlugosc = Pole("Długość numeru:", new NumericUpDown());
            // Minimum and Maximum are set before Value, so the default of 5 falls inside the 1..20
            // range.
            nudDlugosc.Minimum = 1;
            nudDlugosc.Maximum = 20;
            nudDlugosc.Value = 5;
            chkAuto = PoleWyboru("Numeracja automatyczna:");
            chkAuto.Checked = true;
            cmbCykl = Lista("Numeracja:", slowniki.NrCykl);
            cmbWolny = Lista("Wolny numer:", slowniki.NrPOWolny);
            cmbPodmiot = Lista("Podmiot:", slowniki.NrStosPodm);
            cmbZnak = Pole("Znak rozdzielający:", new ComboBox());
            cmbZnak.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbZnak.Items.AddRange(CntrlXGrNrDok.ZnakiRozdz);
            cmbZnak.SelectedIndex = 0;
            for (int i = 0; i < LiczbaCzlonow; i++)
            {
                // Item 0 of every slot is CzlonVacat, followed by the Czlony entries. Slot 1
                // starts on the first Czlony entry and the other slots start on CzlonVacat.
                cmbCzlony[i] = Pole("Człon " + (i + 1) + ":", new ComboBox());
                cmbCzlony[i].DropDownStyle = ComboBoxStyle.DropDownList;
                cmbCzlony[i].Items.Add(CntrlXGrNrDok.CzlonVacat);
                cmbCzlony[i].Items.AddRange(CntrlXGrNrDok.Czlony);
                cmbCzlony[i].SelectedIndex = i == 0 ? 1 : 0;
            }
            txtCiag = PoleTekstowe("Wartość ciągu:", 10, false);
            cmbFunkcja = Lista("Wartość funkcji:", slowniki.NrFunkcjaWar);
            chkAktywna = PoleWyboru("Aktywna:");
            chkAktywna.Checked = true;
            // The duplicate-symbol check runs only for a new group, using the current company
            // period and the trimmed text.
            txtSymbol._CustomValidation += delegate(object s, CustomValidationEventArgs e)
            {
                if (!modyfikacja && NumberingGroupDocument.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, txtSymbol.Text.Trim()))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Grupa numeracji o tym symbolu już istnieje";
                }
            };
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// DropDownList blocks free text, so a selection is always a table row, displayed by Opis
        /// and valued by Kod.
        /// </summary>
        private ComboBox Lista(string etykieta, System.Data.DataTable tabela)
        {
            ComboBox c = Pole(etykieta, new ComboBox());
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.DisplayMember = "Opis";
            c.ValueMember = "Kod";
            c.DataSource = tabela;
            return c;
        }

        /// <summary>
        /// A null code leaves the current selection as it is; otherwise the char becomes a
        /// one-character string to match against Kod.
        /// </summary>
        private static void Ustaw(ComboBox c, char? kod)
        {
            if (kod.HasValue)
                c.SelectedValue = kod.Value.ToString();
        }

        /// <summary>
        /// With no selection, the value converts to an empty string and the method returns null;
        /// otherwise only the first character is kept, e.g. "AB" gives 'A'.
        /// </summary>
        private static char? Kod(ComboBox c)
        {
            string s = Convert.ToString(c.SelectedValue);
            return s.Length == 0 ? (char?)null : s[0];
        }

        /// <summary>Pozycja członu w numerze (1..5) albo 0, gdy członu nie wybrano.</summary>
        internal int Pozycja(string czlon)
        {
            // Compares each slot's selected item text, and the first match wins; e.g. a part
            // chosen in the third slot gives 3.
            for (int i = 0; i < LiczbaCzlonow; i++)
                if (Convert.ToString(cmbCzlony[i].SelectedItem) == czlon)
                    return i + 1;
            return 0;
        }

        protected override void Wypelnij(NumberingGroupDocument ent)
        {
            txtSymbol.Text = ent.GroupCode;
            txtSymbol.ReadOnly = true;
            txtOpis.Text = ent.opis;
            Ustaw(cmbTyp, ent.NumberType);
            // A missing length becomes 5, and the result is clamped to the control's range, so 25
            // shows as 20 and 0 shows as 1.
            nudDlugosc.Value = Math.Max(nudDlugosc.Minimum, Math.Min(nudDlugosc.Maximum, ent.nrDlug ?? 5));
            chkAuto.Checked = ent.nrAuto ?? false;
            Ustaw(cmbCykl, ent.Cycle);
            Ustaw(cmbWolny, ent.FreeNumberPosition);
            Ustaw(cmbPodmiot, ent.nrStosPodmiot);
            if (ent.SeparatorChar.HasValue)
                cmbZnak.SelectedItem = ent.SeparatorChar.Value.ToString();
            // Every slot is reset to CzlonVacat first, so the constructor's default in slot 1
            // cannot remain beside the stored layout.
            for (int i = 0; i < LiczbaCzlonow; i++)
                cmbCzlony[i].SelectedIndex = 0;
            // If two parts share a position, the later call wins, in the order number, year,
            // month, constant, function; a null or out-of-range position places nothing.
            UstawCzlon(ent.NumberPart, CntrlXGrNrDok.CzlonNumer);
            UstawCzlon(ent.YearPart, CntrlXGrNrDok.CzlonRok);
            UstawCzlon(ent.nrMies, CntrlXGrNrDok.CzlonMiesiac);
            UstawCzlon(ent.nrCiag, CntrlXGrNrDok.CzlonCiag);
            UstawCzlon(ent.FunctionPart, CntrlXGrNrDok.CzlonFunkcja);
            txtCiag.Text = ent.nrCiagWar;
            if (!string.IsNullOrEmpty(ent.FunctionValue))
                cmbFunkcja.SelectedValue = ent.FunctionValue;
            chkAktywna.Checked = ent.Active ?? false;
        }

        private void UstawCzlon(int? pozycja, string czlon)
        {
            if (pozycja.HasValue && pozycja.Value >= 1 && pozycja.Value <= LiczbaCzlonow)
                cmbCzlony[pozycja.Value - 1].SelectedItem = czlon;
        }

        protected override NumberingGroupDocument Zbuduj()
        {
            // Each part may fill at most one slot, so repeats are rejected before an entity is
            // built.
            foreach (string czlon in CntrlXGrNrDok.Czlony)
            {
                int ile = 0;
                for (int i = 0; i < LiczbaCzlonow; i++)
                    if (Convert.ToString(cmbCzlony[i].SelectedItem) == czlon)
                        ile++;
                if (ile > 1)
                    throw new InvalidOperationException("Człon \"" + czlon + "\" wybrano więcej niż raz");
            }
            if (Pozycja(CntrlXGrNrDok.CzlonNumer) == 0)
                throw new InvalidOperationException("Numer dokumentu musi zawierać człon \"" + CntrlXGrNrDok.CzlonNumer + "\"");
            // The function value is kept only when the function part has a slot; otherwise an
            // empty string is stored.
            int funkcja = Pozycja(CntrlXGrNrDok.CzlonFunkcja);
            // When editing, period, symbol and status come from the edited entity; a new group
            // gets the current company period, the trimmed symbol and an empty status. A missing
            // subject code becomes a space, and the login and current time are stamped.
            return new NumberingGroupDocument(modyfikacja ? modyfikowany.okresO : CntrlXOkresy.okresFirmy.okresO,
                modyfikacja ? modyfikowany.GroupCode : txtSymbol.Text.Trim(), Kod(cmbTyp), chkAuto.Checked, Kod(cmbCykl), Kod(cmbWolny),
                (int)nudDlugosc.Value, Pozycja(CntrlXGrNrDok.CzlonNumer), Pozycja(CntrlXGrNrDok.CzlonRok), Pozycja(CntrlXGrNrDok.CzlonMiesiac),
                funkcja, funkcja == 0 ? "" : Convert.ToString(cmbFunkcja.SelectedValue), Pozycja(CntrlXGrNrDok.CzlonCiag), txtCiag.Text.Trim(),
                Convert.ToString(cmbZnak.SelectedItem)[0], Kod(cmbPodmiot) ?? ' ', txtOpis.Text.Trim(), chkAktywna.Checked,
                modyfikacja ? modyfikowany.status : "", upr.Login, DateTime.Now);
        }

        protected override void Zapisz(NumberingGroupDocument ent)
        {
            // In the update case, Zbuduj has already taken the key from the edited entity.
            if (modyfikacja)
                cntrl.ModyfikujInt(ent);
            else
                cntrl.DodajInt(ent);
        }
    }
}
