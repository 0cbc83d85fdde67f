/*
 * Shows one imported e-sick-leave record next to one contract row, then lets the user pick an
 * absence type and absence codes, and saves the choice back into both records. On load it fills
 * read-only person and leave fields and works out the ages of the employee and any family member.
 * An empty or filled family-member birth date then decides which mode the form uses: in one group
 * the codes are required and in the other the group is disabled. Missing codes are filled with a
 * default looked up by kinship and age. Validation handlers check the absence type against its
 * yearly limit and check each code against the chosen type, kinship and age. In each code pair,
 * the first control's Tag holds the name of the second, and that link drives masked searching and
 * auto-filling of the second code.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using Infra.Automaty;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPZATR;
using Infra.KP.Komponent.KPZATR;
using Infra.KP.Properties;
using Infra.KP.Slowniki;
using Infra.Narzedzia;
using Infra.Standardy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKPSlowniki;
using C1.Win.C1TrueDBGrid;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Controls;
using Infra.Wydruki;
using Infra.Wydruki.C1R;

namespace Infra.KP.ImportZUS
{
    using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
    public partial class FrmEZLA_Kwalifikowanie : Form
    {
        /// <summary>
        /// Permissions passed to the dictionary handles; the login stored on save also comes from
        /// here.
        /// </summary>
        private Uprawnienia upr;

        /// <summary>
        /// Imported leave record. Load reads nrEwid, odDnia and doDnia through .Value, so all three
        /// must be set.
        /// </summary>
        private KPImportZLA kpImportZLA;

        /// <summary>
        /// Per-contract row whose type and absence codes this form pre-fills and overwrites on OK.
        /// </summary>
        private KPImportZLAUmowy kpImportZLAUmowy;

        /// <summary>
        /// Only keeps the references; nothing is read from them until Load runs when the form is
        /// shown.
        /// </summary>
        public FrmEZLA_Kwalifikowanie(Uprawnienia upr, KPImportZLA kpImportZLA, KPImportZLAUmowy kpImportZLAUmowy)
        {
            InitializeComponent();

            this.upr = upr;
            this.kpImportZLA = kpImportZLA;
            this.kpImportZLAUmowy = kpImportZLAUmowy;

        }

        private void FrmEZLA_Kwalifikowanie_Load(object sender, EventArgs e)
        {
            pnlTyp.BackColor = Infra.GarmeTor.XKP.Wspolne.Model.ParametryKP.KolorEWOS;
            // Person record for the leave's registry number; name, PESEL, birth date and nrEwid
            // below all come from it.
            XKOP xKOP = XKOP.DajObiekt(XKPConst.SymbolXNagObEw, kpImportZLA.nrEwid.Value);
            // Contract matching the row's contract type and number; the contract panel selects it
            // further down.
            KPKUPiC kpKUPiC = KPKUPiC.DajObiekt(kpImportZLAUmowy.typUmowy.Value, kpImportZLA.nrEwid.Value, kpImportZLAUmowy.nrUmowy);

            txtImieNazwisko.Text = xKOP.nazwisko + " " + xKOP.imie1;
            txtPESEL.Text = xKOP.pESEL;

            KPZATRDataSet kPZATRDataSet;

            // Full years of age: subtract the years, then take one off if this year's birthday is
            // still ahead. Born 15 June in year Y and today 1 March in year Y+24: 24, then 15 June
            // is later than 1 March of year Y, so 23.
            DateTime today = DateTime.Today;
            int age = today.Year - xKOP.dataUrodz.Year;
            if (xKOP.dataUrodz > today.AddYears(-age)) age--;
            txtWiek.Text = age.ToString();
            txtOkrZwOd.Text = kpImportZLA.odDnia.Value.ToShortDateString();
            txtOkrZwDo.Text = kpImportZLA.doDnia.Value.ToShortDateString();
            if (kpImportZLA.szpiOdDnia.HasValue)
            {
                // A hospital start date in 1900 or earlier counts as no stay. The fields stay
                // empty, and in employee mode an empty start field disables both hospital code
                // controls.
                if (kpImportZLA.szpiOdDnia.Value.Year > 1900)
                {
                    txtPobytSzpitalOd.Text = kpImportZLA.szpiOdDnia.Value.ToShortDateString();
                    txtPobytSzpitalDo.Text = kpImportZLA.szpiDoDnia.Value.ToShortDateString();
                }
            }
            txtKodChoroby.Text = kpImportZLA.kodych;
            // Shows the raw kinship character, with a description added only for '1', '2' and '3'.
            if (kpImportZLA.pokrew.HasValue)
            {
                txtPokrewienstwo.Text = kpImportZLA.pokrew.Value.ToString();
                switch (kpImportZLA.pokrew.Value)
                {
                    case '1':
                        txtPokrewienstwo.Text += " - dziecko";
                        break;
                    case '2':
                        txtPokrewienstwo.Text += " - członek rodziny";
                        break;
                    case '3':
                        txtPokrewienstwo.Text += " - inny";
                        break;
                }
            }

            // Only kinship digits 1 to 9 mark a family member; '0' or a non-digit skips this
            // block. That keeps txtDataUrCzRo empty, which selects employee mode below.
            // dataUrodzCzR must be set whenever this block runs.
            if (kpImportZLA.pokrew.HasValue && char.IsDigit(kpImportZLA.pokrew.Value) && char.GetNumericValue(kpImportZLA.pokrew.Value) >= 1)
            {
                txtDataUrCzRo.Text = kpImportZLA.dataUrodzCzR.Value.ToShortDateString();

                DateTime todayCzRo = DateTime.Today;
                int ageCzRo = todayCzRo.Year - kpImportZLA.dataUrodzCzR.Value.Year;
                if (kpImportZLA.dataUrodzCzR.Value > todayCzRo.AddYears(-ageCzRo)) ageCzRo--;
                txtWiekCzRo.Text = ageCzRo.ToString();
            }
            
            // The dataset must hold the person, both contract dictionaries and the person's
            // contracts before the panel is initialised. The contract is selected afterwards, and
            // the type validation reads it through RefWybranaOsobaUmowa.
            kPZATRDataSet = new KPZATRDataSet();
            XKOP.DajWszystko(kPZATRDataSet, xKOP.nrEwid, "XKP");
            KPSlUmowy.DajWszystko(kPZATRDataSet);
            KPSlZUmowy.DajWszystko(kPZATRDataSet);
            KPKUPiC.DajUmowy(xKOP.nrEwid, kPZATRDataSet);
            warunkiumowyPanel.InicjowanieKomponentu(kPZATRDataSet);
            warunkiumowyPanel.RefXKOP = xKOP;
            warunkiumowyPanel.SetOsobaUmowa(xKOP, kpKUPiC);

            // Stored type first; a default lookup below may replace it when no code was stored.
            pskTypAbsencji.Text = kpImportZLAUmowy.typAbsencji;

            // Family-member mode: the employee group is disabled and only the care code is
            // required. Stored codes are read from the same two row fields that employee mode
            // uses.
            if (txtDataUrCzRo.Text != "")
            {
                grbPracownik.Enabled = false;
                pskKodAbsencjiOpiekaNadChorym.Wymagane = true;
                
                pskKodAbsencjiOpiekaNadChorym.Text = kpImportZLAUmowy.kodAbsencjiLimit;
                pskKodAbsencjiOpiekaNadChorymPonadLimit.Text = kpImportZLAUmowy.kodAbsNast;

                if (pskKodAbsencjiOpiekaNadChorym.Text == "")
                {
                    // Default code for this kinship and the family member's age; the absence type
                    // is switched to that code's type.
                    XSlSkPlAbs xSlSkPlAbs = XSlSkPlAbs.DajObiektPokrewienstwoWiek(kpImportZLA.pokrew.Value, Int32.Parse(txtWiekCzRo.Text));

                    if (xSlSkPlAbs != null)
                    {
                        XSlSkPl xSlSkPl = XSlSkPl.DajObiekt(xSlSkPlAbs.kodSkl);
                        pskTypAbsencji.Text = xSlSkPl.typSkPl;
                        pskKodAbsencjiOpiekaNadChorym.Text = xSlSkPlAbs.kodSkl;
                    }
                }

            }
            else
            {
                // Employee mode: the family group is disabled. The hospital codes are required
                // only when a hospital stay is shown, and are disabled otherwise.
                grbCzlonekRodziny.Enabled = false;

                pskKodAbsencjiDoWysLimituRocz.Wymagane = true;
                pskKodAbsencjiChorobPoWyczLimi.Wymagane = true;
                if (txtPobytSzpitalOd.Text != "")
                {
                    pskKodAbsencjiWysLimSzpital.Wymagane = true;
                    pskKodAbsencjiChorobPoWyczLimiSzpital.Wymagane = true;
                }
                else
                {
                    pskKodAbsencjiWysLimSzpital.Enabled = false;
                    pskKodAbsencjiChorobPoWyczLimiSzpital.Enabled = false;
                }

                pskKodAbsencjiDoWysLimituRocz.Text = kpImportZLAUmowy.kodAbsencjiLimit;
                pskKodAbsencjiChorobPoWyczLimi.Text = kpImportZLAUmowy.kodAbsNast;
                pskKodAbsencjiWysLimSzpital.Text = kpImportZLAUmowy.kodAbsSzpitalLimit;
                pskKodAbsencjiChorobPoWyczLimiSzpital.Text = kpImportZLAUmowy.kodAbsSzpitalNast;
                if (pskKodAbsencjiDoWysLimituRocz.Text == "")
                {
                    // Default for the employee's own age with no kinship, filled only into the
                    // yearly-limit code.
                    XSlSkPlAbs xSlSkPlAbs = XSlSkPlAbs.DajObiektBrakPokrewienstwa(Int32.Parse(txtWiek.Text));
                    if (xSlSkPlAbs != null)
                    {
                        XSlSkPl xSlSkPl = XSlSkPl.DajObiekt(xSlSkPlAbs.kodSkl);
                        pskTypAbsencji.Text = xSlSkPl.typSkPl;

                        pskKodAbsencjiDoWysLimituRocz.Text = xSlSkPlAbs.kodSkl;
                    }
                }
            }
        }

        /// <summary>
        /// Validates the absence type. Nothing is checked when no dictionary entry is resolved; the
        /// type must begin with 'C'. Validation also fills the limit, used-days and last-absence
        /// fields, so they refresh whenever the type is validated.
        /// </summary>
        private void prostySlownikKontrolka6__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (e.Wartosc != null)
            {
                KPSlTypSkPl kPSlTypSkPl = (KPSlTypSkPl)e.Wartosc;
                if (kPSlTypSkPl.typSkPl[0]!='C')
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Typ absencji nie jest dopuszczalny";
                    return;
                }

                // Newest yearly limit in force up to the leave start. Days used are summed for the
                // start year, the selected contract's type and podstDodat, and the typed absence
                // type.
                KPLimityRok kPLimityRok = KPLimityRok.DajObiektNajnowszyDoDatyMinLP(kPSlTypSkPl.nrTablicyKP, kpImportZLA.odDnia.Value);
                decimal sumaDnFaktyczn = (decimal)KPAbsenc.DajSumeDniKalendDlaNrEwidRokKalendTypUmowyPodstDodatTypKodAbsenc(kpImportZLA.nrEwid.Value,
                    kpImportZLA.odDnia.Value.Year, warunkiumowyPanel.RefWybranaOsobaUmowa.refKPKUPiC.typUmowy,
                    warunkiumowyPanel.RefWybranaOsobaUmowa.refKPKUPiC.podstDodat, pskTypAbsencji.Text);
                // czy nie został przekroczony roczny limit
                if (kPLimityRok != null)
                {
                    txtLimitRocznyDni.Text = kPLimityRok.maxRok.ToString("f2");
                }
                else
                {
                    txtLimitRocznyDni.Text = "Brak";
                }
                txtLimitRocznyDniWykorzystany.Text = sumaDnFaktyczn.ToString();

                // Rejects only when usage is strictly above the limit: limit 33 with 34 used
                // fails, 33 used passes. With no limit the field shows "Brak" and nothing is
                // rejected.
                if (kPLimityRok != null && kPLimityRok.maxRok < sumaDnFaktyczn)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Przekroczony limit roczny typu absencji";
                }

                KPAbsenc kPAbsenc = KPAbsenc.DajPoprzedniaAbsencjeBezAnulowanychDlaTypu(warunkiumowyPanel.RefWybranaOsobaUmowa.RefKPKUPiC.typUmowy,
                    kpImportZLA.nrEwid.Value, 
                    warunkiumowyPanel.RefWybranaOsobaUmowa.RefKPKUPiC.podstDodat, 
                    pskTypAbsencji.Text, kpImportZLA.odDnia.Value);

                // Latest earlier absence of this type before the leave start, skipping cancelled
                // ones. When none is found, the two fields keep their previous text.
                if (kPAbsenc != null)
                {
                    txtDataZakonczOstAbs.Text = kPAbsenc.dataDo.Value.ToShortDateString();
                    txtDataZakonczOstAbsSymbol.Text = kPAbsenc.kodAbsencji;
                }



            }
        }

        /// <summary>
        /// Opens the type dictionary limited to sickness types for the firm's current period and
        /// writes the chosen key back.
        /// </summary>
        private void pskTypAbsencji_OnSzukajClick(object sender, EventArgs args)
        {
            KPSlTypSkPl kPSlTypSkPl = GarmeTor.XKPSlowniki.CtrlKPSlTypSkPl.DajUchwyt(upr).WywolanieSlTypSkPlPomocZPelnaObsluga(GarmeTor.CntrlXOkresy.okresFirmy.okresO, StrukturyDanychKP.TypySkladnikowPlac.SlownikA.Chorobowe, this);
            if (kPSlTypSkPl != null)
            {
                pskTypAbsencji.Text = kPSlTypSkPl.I_DajKlucz();
            }

        }

        /// <summary>
        /// Shared search for every code control. Controls with a Tag (the first code of each pair)
        /// restrict the mask to the chosen absence type. The control's current code is passed as
        /// the starting entry.
        /// </summary>
        private void pskKodAbsencjiDoWysLimituRocz_OnSzukajClick(object sender, EventArgs args)
        {
            CtrlXSlSkPl ctrlXSlSkPl = CtrlXSlSkPl.DajUchwyt(upr);
            ctrlXSlSkPl.ZachowajMaskeTypuJezeliNowaJestPusta = true;

            if (((ProstySlownikKontrolka)sender).Tag != null)
            {
                ctrlXSlSkPl.MaskaTypSkPl = pskTypAbsencji.Text;
            }

            XSlSkPl xSlSkPl = ctrlXSlSkPl.WywolaniePomocAbsencje(GarmeTor.CntrlXOkresy.okresFirmy.okresO, XSlSkPl.DajObiekt(((ProstySlownikKontrolka)sender).Text), this);
            if (xSlSkPl != null)
            {
                ((ProstySlownikKontrolka)sender).Text = xSlSkPl.kodSkl;
            }
            
        }

        /// <summary>
        /// Shared code validation. For controls with a Tag, the code's type must start with the
        /// trimmed absence type: type "C1" accepts code type "C12" but not "C2".
        /// </summary>
        private void pskKodAbsencjiDoWysLimituRocz__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            ProstySlownikKontrolka prostySlownikKontrolka = (ProstySlownikKontrolka)sender;
            XSlSkPl xSlSkPl = (XSlSkPl)e.Wartosc;

            if (((ProstySlownikKontrolka)sender).Tag != null)
            {
                if (!xSlSkPl.typSkPl.StartsWith(pskTypAbsencji.Text.Trim()))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Składnik należy do innego typu niż wybrany.";
                    return;
                }
            }

            // The kinship and age rules apply only to codes with an absence entry. A digit kinship
            // must match the code's kinship exactly.
            XSlSkPlAbs xSlSkPlAbs = XSlSkPlAbs.DajObiekt(xSlSkPl.kodSkl);
            if (xSlSkPlAbs != null)
            {
                if (kpImportZLA.pokrew.HasValue && Char.IsDigit(kpImportZLA.pokrew.Value))
                {
                    if (kpImportZLA.pokrew.Value != xSlSkPlAbs.zLAPokrewienstwo.Value)
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Inny kod pokrewieństwa wybranej absencji";
                        return;
                    }
                }
                
                // Kinship '0' checks the employee's age and other digits check the family member's
                // age, both against the inclusive range. Example: range 0–14 with age 15 gives the
                // message. It is marked non-critical, unlike the other errors.
                if (kpImportZLA.pokrew.HasValue && kpImportZLA.pokrew.Value == '0')
                {
                    if ((xSlSkPlAbs.przyslugujeOdWieku.HasValue && xSlSkPlAbs.przyslugujeDoWieku.HasValue))
                    {
                        if ((xSlSkPlAbs.przyslugujeOdWieku.Value > Int32.Parse(txtWiek.Text))
                            || Int32.Parse(txtWiek.Text) > xSlSkPlAbs.przyslugujeDoWieku.Value)
                        {
                            e.CriticalError = false;
                            e.ErrorMessage = "Wiek osoby nie pasuje do przedziału wieku przewidzianego dla tej absencji";
                            return;
                        }
                    }   
                }
                else if (kpImportZLA.pokrew.HasValue && Char.IsDigit(kpImportZLA.pokrew.Value))
                {
                    if (Int32.Parse(kpImportZLA.pokrew.Value.ToString()) > 0)
                    {
                        if (xSlSkPlAbs.przyslugujeOdWieku.HasValue && xSlSkPlAbs.przyslugujeDoWieku.HasValue)
                        {
                            if ((xSlSkPlAbs.przyslugujeOdWieku.Value > Int32.Parse(txtWiekCzRo.Text))
                                || Int32.Parse(txtWiekCzRo.Text) > xSlSkPlAbs.przyslugujeDoWieku.Value)
                            {
                                e.CriticalError = false;
                                e.ErrorMessage = "Wiek osoby nie pasuje do przedziału wieku przewidzianego dla tej absencji";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Requires at least one of five codes, not counting the beyond-limit care code, before
        /// running form validation.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (pskKodAbsencjiChorobPoWyczLimi.Text == "" && pskKodAbsencjiChorobPoWyczLimiSzpital.Text == "" &&
                pskKodAbsencjiDoWysLimituRocz.Text == "" && pskKodAbsencjiOpiekaNadChorym.Text == "" &&
                pskKodAbsencjiWysLimSzpital.Text == "")
            {
                InfraToastNotifier.Blad("Proszę uzupełnić kod absencji", "");
                return;
            }

            if (!InfraFormExtender.Validate(this))
            {
                return;
            }

            kpImportZLAUmowy.typAbsencji = pskTypAbsencji.Text.Trim();
            // Each mode fills only one group, so joining the employee and family texts yields the
            // code of whichever group is active.
            kpImportZLAUmowy.kodAbsencjiLimit = pskKodAbsencjiDoWysLimituRocz.Text.Trim() + pskKodAbsencjiOpiekaNadChorym.Text.Trim();
            kpImportZLAUmowy.kodAbsNast = pskKodAbsencjiChorobPoWyczLimi.Text.Trim() + pskKodAbsencjiOpiekaNadChorymPonadLimit.Text.Trim();
            kpImportZLAUmowy.kodAbsSzpitalLimit = pskKodAbsencjiWysLimSzpital.Text.Trim();
            kpImportZLAUmowy.kodAbsSzpitalNast = pskKodAbsencjiChorobPoWyczLimiSzpital.Text.Trim();
            kpImportZLAUmowy.dataCzas = DateTime.Now;
            kpImportZLAUmowy.oper = upr.Login;
            
            // The contract row is saved before the leave record. On an exception a failure dialog
            // is shown and the form stays open without a DialogResult.
            try
            {
                kpImportZLAUmowy.Modyfikuj();
                kpImportZLA.Modyfikuj();
            }
            catch (Exception ex)
            {
                Infra.Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                return;
            }
            InfraToastNotifier.Informacja("Zapisano", "");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Text change on the first code of a pair: the Tag names the second control, found
        /// anywhere in the form with the first match taken. The second control receives the first
        /// link of kind "01" for the typed code, and is left unchanged when there is no link.
        /// </summary>
        private void pskKodAbsencjiDoWysLimituRocz_OnTextChange(object sender, EventArgs args)
        {
            ProstySlownikKontrolka prostySlownikKontrolka = (ProstySlownikKontrolka)sender;

            if (prostySlownikKontrolka.Tag != null)
            {
                ProstySlownikKontrolka prostySlownikKontrolkaDopelniajaca = ((ProstySlownikKontrolka)this.Controls.Find(prostySlownikKontrolka.Tag.ToString(), true)[0]);
                XSlSkPlPowiazania xSlSkPlPowiazania = XSlSkPlPowiazania.DajObiektPierwszy(prostySlownikKontrolka.Text, "01");
                if (xSlSkPlPowiazania != null)
                {
                    prostySlownikKontrolkaDopelniajaca.Text = xSlSkPlPowiazania.kodSkladnikaPowiazanego;
                }
            }
        }
    }
}
