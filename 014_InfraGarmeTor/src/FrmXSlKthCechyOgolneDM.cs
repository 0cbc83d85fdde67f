/*
 * Edit form for a counterparty's general data. The constructor loads dictionaries and legal forms
 * through the controller and builds the fields. Wypelnij copies an entity in, Zbuduj creates a new
 * entity from the fields, and Zapisz either modifies it or adds it together with a first
 * correspondence address. The city and post-office lists are reloaded for the country in the Kraj
 * field, keeping the earlier selection where possible. Dopisz and the three-argument Modyfikuj are
 * entry points that set the dictionary or the register-add flag before the base add or modify
 * runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Dopisywanie i modyfikacja cech ogólnych kontrahenta: słownik kontrahentów (spośród słowników
    /// kontrolera), symbol, rodzaj (odbiorca, dostawca, oba), kraj, nazwy, adres z miejscowością
    /// i pocztą ze słownika miejscowości kraju, forma prawna, VAT, NIP, PESEL, REGON. Przycisk BIR
    /// wypełnia pola danymi z rejestru REGON. Nowy kontrahent dostaje od razu pierwszy adres
    /// korespondencyjny - ten sam co adres siedziby.
    /// </summary>
    public class FrmXSlKthCechyOgolneDM : FrmEdycjaSlownika<Counterparty>
    {
        private readonly CntrlXSlKth cntrl;
        private readonly DSXSlKthDM dsDM = new DSXSlKthDM();
        private readonly ComboBox cmbSlownik, cmbTyp, cmbForma, cmbMiejscowosc, cmbPoczta;
        private readonly InfraTextBox txtSymbol, txtKraj, txtNazwaSkr, txtNazwa1, txtNazwa2, txtNazwa3, txtKod, txtUlica, txtNrDomu,
            txtNrLokalu, txtNIP, txtNIPUE, txtPesel, txtRegon;
        private readonly CheckBox chkVAT;
        /// <summary>
        /// Set by the three-argument Modyfikuj; it makes the symbol editable, and Zapisz treats the
        /// entity as new unless it already exists.
        /// </summary>
        private bool dopisanieWRejestrze;

        /// <summary>Rodzaje kontrahenta (TypKth).</summary>
        private static readonly string[] typy = { "O - Odbiorca", "D - Dostawca", "W - Dostawca i Odbiorca" };

        public FrmXSlKthCechyOgolneDM(CntrlXSlKth cntrl, Uprawnienia upr, DSXSlKth ds, MenuStrip menu)
            : base(upr, "Kontrahent")
        {
            this.cntrl = cntrl;
            // The DM dataset has to be filled before the dictionary and legal-form lists are built
            // from it.
            cntrl.GetdataDM(dsDM);
            if (menu != null)
                MainMenuStrip = menu;

            cmbSlownik = Lista("Słownik:");
            foreach (DSXSlKthDM.XNagObEwRow r in dsDM.XNagObEw)
                cmbSlownik.Items.Add(r.SySlow);
            txtSymbol = PoleTekstowe("Symbol:", 20, true);
            cmbTyp = Lista("Rodzaj:");
            cmbTyp.Items.AddRange(typy);
            // Index 2 makes a new counterparty both supplier and customer by default.
            cmbTyp.SelectedIndex = 2;
            txtKraj = PoleTekstowe("Kraj:", 2, true);
            txtKraj.Text = "PL";
            // Leaving the Kraj box reloads both city lists for the country typed in.
            txtKraj.Leave += delegate { WczytajMiejscowosci(); };
            txtNazwaSkr = PoleTekstowe("Nazwa skrócona:", 40, true);
            txtNazwa1 = PoleTekstowe("Nazwa:", 50, true);
            txtNazwa2 = PoleTekstowe("", 50, false);
            txtNazwa3 = PoleTekstowe("", 50, false);
            txtKod = PoleTekstowe("Kod pocztowy:", 10, false);
            cmbPoczta = Lista("Poczta:");
            cmbMiejscowosc = Lista("Miejscowość:");
            txtUlica = PoleTekstowe("Ulica:", 40, false);
            txtNrDomu = PoleTekstowe("Nr domu:", 10, false);
            txtNrLokalu = PoleTekstowe("Nr lokalu:", 10, false);
            cmbForma = Lista("Forma prawna:");
            foreach (DSXSlKthDM.XFormyPrawneRow r in dsDM.XFormyPrawne)
                cmbForma.Items.Add(r.SyFormyPraw);
            chkVAT = PoleWyboru("Płatnik VAT:");
            txtNIP = PoleTekstowe("NIP:", 13, false);
            txtNIPUE = PoleTekstowe("NIP UE:", 20, false);
            txtPesel = PoleTekstowe("PESEL:", 11, false);
            txtRegon = PoleTekstowe("REGON:", 14, false);
            Button btnBIR = Pole("", new Button());
            btnBIR.Text = "Dane z rejestru &REGON (BIR)";
            btnBIR.Click += delegate { PobierzBIR(); };
            txtSymbol._CustomValidation += delegate(object s, CustomValidationEventArgs e)
            {
                // Uniqueness is checked only when adding, within the dictionary currently
                // selected; when editing, the symbol is read-only unless this is a register add.
                if (!modyfikacja && Counterparty.CzyIstnieje(Convert.ToString(cmbSlownik.SelectedItem), txtSymbol.Text.Trim()))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Kontrahent o tym symbolu już istnieje w słowniku";
                }
            };
            // The lists are loaded here for the default country PL.
            WczytajMiejscowosci();
            infraFormExtender1.ExtendForm();
        }

        private ComboBox Lista(string etykieta)
        {
            ComboBox c = Pole(etykieta, new ComboBox());
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            return c;
        }

        /// <summary>Miejscowości i poczty kraju z pola Kraj (nrMiasta - nazwa).</summary>
        private void WczytajMiejscowosci()
        {
            // The current selections are saved first, because rebinding the combos resets them.
            object m = cmbMiejscowosc.SelectedValue, p = cmbPoczta.SelectedValue;
            DataSet ds = new DataSet();
            // Cities are filtered by the country code, trimmed and upper-cased, so "pl " and "PL"
            // give the same list.
            XSlMiast.GetAllByCountry(ds, txtKraj.Text.Trim().ToUpper());
            DataTable miasta = ds.Tables["XSlMiast"];
            DataRow pusty = miasta.NewRow();
            pusty["NrMiasta"] = 0;
            pusty["NMiasta"] = "";
            // A blank row with number 0 lets a combo show no city; Miasto also returns 0 when
            // nothing is selected.
            miasta.Rows.InsertAt(pusty, 0);
            foreach (ComboBox c in new[] { cmbMiejscowosc, cmbPoczta })
            {
                c.DisplayMember = "NMiasta";
                c.ValueMember = "NrMiasta";
                // Each combo gets its own DataView over the same table, sorted by name, so the two
                // selections do not move together.
                c.DataSource = new DataView(miasta, "", "NMiasta", DataViewRowState.CurrentRows);
            }
            UstawMiasto(cmbMiejscowosc, m);
            UstawMiasto(cmbPoczta, p);
        }

        private static void UstawMiasto(ComboBox c, object nrMiasta)
        {
            if (nrMiasta != null)
                c.SelectedValue = Convert.ToInt16(nrMiasta);
        }

        private static int Miasto(ComboBox c)
        {
            // No selection gives 0, the same number as the blank row.
            return c.SelectedValue == null ? 0 : Convert.ToInt32(c.SelectedValue);
        }

        /// <summary>Nowy kontrahent w słowniku sySlow (puste - do wybrania).</summary>
        internal Counterparty Dopisz(string sySlow, IWin32Window oknoRodzica)
        {
            cmbSlownik.SelectedItem = sySlow;
            // If the requested dictionary is not found and there is only one, that one is chosen;
            // otherwise the user has to pick.
            if (cmbSlownik.SelectedIndex < 0 && cmbSlownik.Items.Count == 1)
                cmbSlownik.SelectedIndex = 0;
            return Dodaj(oknoRodzica);
        }

        /// <summary>
        /// Modyfikacja kontrahenta; dopisanie = true - kontrahent przygotowany poza słownikiem
        /// (np. z innego rejestru) jest zapisywany jako nowy.
        /// </summary>
        internal Counterparty Modyfikuj(Counterparty ent, IWin32Window oknoRodzica, bool dopisanie)
        {
            // The flag must be set before the base Modyfikuj, because Wypelnij, Zbuduj and Zapisz
            // read it.
            dopisanieWRejestrze = dopisanie;
            return Modyfikuj(ent, oknoRodzica);
        }

        protected override void Wypelnij(Counterparty ent)
        {
            cmbSlownik.SelectedItem = ent.sySlow;
            // The dictionary is part of the key, so it is locked when editing.
            cmbSlownik.Enabled = false;
            txtSymbol.Text = ent.Symbol;
            txtSymbol.ReadOnly = !dopisanieWRejestrze;
            // The type is matched by its first character, for example 'D' gives index 1; a code
            // not in typy gives -1, which Math.Max raises to 0 ('O').
            cmbTyp.SelectedIndex = Math.Max(0, Array.FindIndex(typy, t => t[0] == ent.CounterpartyType));
            txtKraj.Text = ent.CountryCode;
            // Cities for the entity's country are loaded before the city combos are set, so the
            // saved numbers can be found in the list.
            WczytajMiejscowosci();
            txtNazwaSkr.Text = ent.ShortName;
            txtNazwa1.Text = ent.FullNameLine1;
            txtNazwa2.Text = ent.FullNameLine2;
            txtNazwa3.Text = ent.FullNameLine3;
            txtKod.Text = ent.PostalCode;
            UstawMiasto(cmbPoczta, ent.PostOfficeCityId);
            UstawMiasto(cmbMiejscowosc, ent.idMiejscowosc);
            txtUlica.Text = ent.ulica;
            txtNrDomu.Text = ent.nrDomu;
            txtNrLokalu.Text = ent.nrLokalu;
            cmbForma.SelectedItem = ent.syFormyPraw;
            chkVAT.Checked = ent.placiVAT;
            txtNIP.Text = ent.Nip;
            txtNIPUE.Text = ent.nIPUE;
            txtPesel.Text = ent.pesel;
            txtRegon.Text = ent.regon;
        }

        protected override Counterparty Zbuduj()
        {
            Counterparty m = modyfikowany;
            // When editing, the dictionary comes from the edited entity; when adding, from the
            // combo. An empty value throws.
            string sySlow = m != null ? m.sySlow : Convert.ToString(cmbSlownik.SelectedItem);
            if (string.IsNullOrEmpty(sySlow))
                throw new InvalidOperationException("Nie wybrano słownika kontrahentów");
            string nip = txtNIP.Text.Trim();
            // The symbol is kept from the edited entity, except in a register add, where the typed
            // symbol is used. The type code is the first character of the chosen entry.
            return new Counterparty(sySlow, m != null && !dopisanieWRejestrze ? m.Symbol : txtSymbol.Text.Trim(), typy[cmbTyp.SelectedIndex][0],
                txtKraj.Text.Trim().ToUpper(), txtNazwaSkr.Text.Trim(), txtNazwa1.Text.Trim(), txtNazwa2.Text.Trim(), txtNazwa3.Text.Trim(),
                m != null ? m.FullNameLine4 : "", m != null ? m.FullNameLine5 : "", m != null ? m.FullNameLine6 : "", txtKod.Text.Trim(),
                Miasto(cmbPoczta), Miasto(cmbMiejscowosc), txtUlica.Text.Trim(), txtNrDomu.Text.Trim(), txtNrLokalu.Text.Trim(),
                Convert.ToString(cmbForma.SelectedItem), chkVAT.Checked, nip, nip.Replace("-", "").Replace(" ", ""), txtNIPUE.Text.Trim(),
                txtPesel.Text.Trim(), txtRegon.Text.Trim(), m != null ? m.operOtw : upr.Login, m != null ? m.dataOtw : DateTime.Now,
                upr.Login, DateTime.Now);
        }

        protected override void Zapisz(Counterparty ent)
        {
            // Dopisanie w rejestrze (Dopisz_RS): kontrahenta już zapisał wołający (InfraErp.DopiszKth), więc pod tym samym
            // symbolem okno zapisuje zmiany; nowy symbol dopisuje jak dotąd.
            if (modyfikacja && (!dopisanieWRejestrze || Counterparty.CzyIstnieje(ent.sySlow, ent.Symbol)))
            {
                cntrl.ModyfikujInt(ent);
                return;
            }
            // A new counterparty gets address number 1, copied from the seat address and marked
            // true in the flag after the house and flat numbers.
            XSlKthKoresp adres = new XSlKthKoresp(ent.sySlow, ent.Symbol, 1, ent.CountryCode, ent.ShortName, ent.FullNameLine1,
                ent.FullNameLine2, ent.FullNameLine3, ent.FullNameLine4, ent.FullNameLine5, ent.FullNameLine6, ent.PostalCode,
                ent.PostOfficeCityId, ent.idMiejscowosc, ent.ulica, ent.nrDomu, ent.nrLokalu, true, "", upr.Login, DateTime.Now);
            // The counterparty and its first address are passed together in one controller call.
            cntrl.DopiszInt(ent, adres);
        }

        /// <summary>Pola z danych rejestru REGON dla wpisanego NIP, REGON lub KRS.</summary>
        private void PobierzBIR()
        {
            // Only NIP and REGON are passed; the third search value is empty.
            BIRKontrahent b = cntrl.SzukajBIR(txtNIP.Text.Trim(), txtRegon.Text.Trim(), "", this);
            if (b == null)
                return;
            // Short name, NIP and REGON keep their current text when the register gives null;
            // name, postal code, street and numbers are cleared instead.
            txtNazwaSkr.Text = b.nazwaSkrocona ?? txtNazwaSkr.Text;
            txtNazwa1.Text = b.nazwa ?? "";
            txtNIP.Text = b.nip ?? txtNIP.Text;
            txtRegon.Text = b.regon ?? txtRegon.Text;
            txtKod.Text = b.adSiedzKodPocztowy ?? "";
            txtUlica.Text = b.adSiedzUlica_Nazwa ?? "";
            txtNrDomu.Text = b.adSiedzNumerNieruchomosci ?? "";
            txtNrLokalu.Text = b.adSiedzNumerLokalu ?? "";
            // The lists are reloaded before the register's city names are matched against them.
            WczytajMiejscowosci();
            SzukajMiasta(cmbMiejscowosc, b.adSiedzMiejscowosc_Nazwa);
            SzukajMiasta(cmbPoczta, b.adSiedzMiejscowoscPoczty_Nazwa);
        }

        private static void SzukajMiasta(ComboBox c, string nazwa)
        {
            if (string.IsNullOrEmpty(nazwa))
                return;
            // Only an exact name match selects a city; without one, the combo keeps its earlier
            // selection.
            int i = c.FindStringExact(nazwa);
            if (i >= 0)
                c.SelectedIndex = i;
        }
    }
}
