/*
 * Lists imported E-ZLA records in the upper grid, with the contracts of the selected record in the
 * lower grid bound through the KPImportZLA_KPImportZLAUmowy relation, and lets the user qualify,
 * register or delete them. UstawDane reloads the shared dataset through cntrl and is called on
 * load and after every action that changes data. Registering splits the leave period around any
 * hospital stay and passes each piece to RejestrujAbsencje. RejestrujAbsencje checks working time
 * and limits through ICntrlAbsencje, saves the absence and any over-limit remainder, and marks the
 * record registered. Deleting works on the current row of bds and then reloads.
 */
#region Using Directives

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.Typy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Formy;
using Infra.Automaty;
using Infra.Standardy;

#endregion

namespace Infra.KP.ImportZUS
{
    public partial class FrmEZLA_Dysponowanie : Form
    {
        private IWin32Window oknoRodzica;
        /// <summary>
        /// upr supplies the login written as operator on modified or deleted records and is passed
        /// on to the qualification dialog; cntrl fills the dataset in UstawDane.
        /// </summary>
        Uprawnienia upr;
        CntrlImportZUS cntrl;

        public FrmEZLA_Dysponowanie(Uprawnienia upr_,CntrlImportZUS cntrl_)
        {
            InitializeComponent();
            // Mono's BindingSource drops a relation DataMember set while its parent initializes: set again.
            bdsUmowy.DataMember = "KPImportZLA_KPImportZLAUmowy";

            infraFormExtender1.ExtendForm();

            upr = upr_;
            cntrl = cntrl_;

            // Doubles the data row height (17 to 34) so each cell can hold two lines, matching the
            // two-line captions set below for columns 1 to 4.
            dgMain.Rows.DefaultSize *= 2;
            dgMain.Cols[1].Caption = "Nazwisko\nImię";
            dgMain.Cols[2].Caption = "PESEL\nWiek";
            dgMain.Cols[3].Caption = "Okres zw. od\ndo";
            dgMain.Cols[4].Caption = "Okres szpital od\ndo";

        }

        private void FrmEZLA_Dysponowanie_Load(object sender, EventArgs e)
        {
            UstawDane();
        }

        /// <summary>
        /// Rebuilds the dataset from cntrl while trying to keep both grids on the rows they showed
        /// before the reload.
        /// </summary>
        void UstawDane()
        {
            // Row indexes are captured before the tables are cleared, because clearing moves both
            // grids off their current rows.
            int bm = dgMain.Row;
            int bu = dgUmowy.Row;
            // The contract table is cleared before the certificate table, so no contract row is
            // left without its parent row during the reload.
            ds.KPImportZLAUmowy.Clear();
            ds.KPImportZLA.Clear();
            cntrl.WczytajDaneDoDS(ds, false);
            // Rows are shown ordered by the leave start date, which may differ from the order in
            // which cntrl loaded them.
            bds.Sort = "OdDnia";
            // If the old index no longer exists, for example because rows were removed, setting
            // Row throws and the grid falls back to its last row (a grid with 2 fixed and 3 data
            // rows has Count 5, so Row becomes 4).
            try
            {
                dgMain.Row = bm;
            }
            catch
            {
                dgMain.Row = dgMain.Rows.Count - 1;
            }
            try
            {
                dgUmowy.Row = bu;
            }
            catch
            {
                dgUmowy.Row = dgUmowy.Rows.Count - 1;
            }
            
        }

        private void dgMain_Click(object sender, EventArgs e)
        {

        }

        private void infraFlexGrid1_Click(object sender, EventArgs e)
        {

        }

        private void infraTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnKwalifikacja_Click(object sender, EventArgs e)
        {
            // An index of -1 means the grid has no current record, so the lookups below would have
            // nothing to read.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji");
                return;
            }
            if (dgUmowy._BiezacyRekordIndeks == -1)
            {
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono umowy");
                return;
            }

            try
            {
                // The record is loaded by series, number and PESEL read from the selected grid
                // row, and its contract by those same keys plus the contract number from the lower
                // grid.
                KPImportZLA kpImportZLA = KPImportZLA.DajObiekt(dgMain._BiezacyRekord["Seria"].ToString(), dgMain._BiezacyRekord["Numer"].ToString(), dgMain._BiezacyRekord["Pesel"].ToString());
                int bm = dgMain.Row;

                KPImportZLAUmowy kpImportZLAUm = KPImportZLAUmowy.DajObiekt(kpImportZLA.seria, kpImportZLA.numer, kpImportZLA.pesel, dgUmowy._BiezacyRekord["NrUmowy"].ToString());

                // The data is reloaded only when the qualification dialog closes with OK;
                // cancelling leaves the dataset as it was.
                using (var fkwa = new FrmEZLA_Kwalifikowanie(upr, kpImportZLA, kpImportZLAUm))
                {
                    if (fkwa.ShowDialog(this) == DialogResult.OK)
                    {
                        UstawDane();
                    }
                }

                // dgMain returns to the row captured before the dialog opened, while dgUmowy keeps
                // the row it holds after the dialog, each falling back to the last row when the
                // index is out of range.
                int bu = dgUmowy.Row;
                try
                {
                    dgMain.Row = bm;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
                try
                {
                    dgUmowy.Row = bu;
                }
                catch
                {
                    dgUmowy.Row = dgUmowy.Rows.Count - 1;
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Nieznany błąd", ex);
                dgMain.Row = 1;
            }


        }

        private void btnZarejestruj_Click(object sender, EventArgs e)
        {
            // Both a certificate and one of its contracts must be selected before the lookup.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji");
                return;
            }
            if (dgUmowy._BiezacyRekordIndeks == -1)
            {
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono umowy");
                return;
            }
            // These lookups run outside the try block below, so only errors raised while
            // registering reach its handler.
            KPImportZLA kpImportZLA = KPImportZLA.DajObiekt(dgMain._BiezacyRekord["Seria"].ToString(), dgMain._BiezacyRekord["Numer"].ToString(), dgMain._BiezacyRekord["Pesel"].ToString());

            int bm = dgMain.Row;
            KPImportZLAUmowy kpImportZLAUm = KPImportZLAUmowy.DajObiekt(kpImportZLA.seria, kpImportZLA.numer, kpImportZLA.pesel, dgUmowy._BiezacyRekord["NrUmowy"].ToString());


            try
            {
                // A hospital start year above 1900 counts as a given hospital stay. For leave 1–20
                // with hospital 5–10, this registers 1–4 as ordinary, 5–10 as hospital and 11–20
                // as ordinary. Each call gets the contract object returned by the previous one, so
                // codes filled in during one call carry over to the next.
                if (kpImportZLA.szpiOdDnia != null && kpImportZLA.szpiOdDnia.Value.Year > 1900) //jeśli podane zw szpital to dziele na dwa okresy 
                {
                    //zwolnienie szpitalne
                    if (kpImportZLA.szpiOdDnia.Value > kpImportZLA.odDnia.Value)
                        kpImportZLAUm = RejestrujAbsencje(kpImportZLA, kpImportZLAUm, kpImportZLA.odDnia.Value, kpImportZLA.szpiOdDnia.Value.AddDays(-1), false);
                    kpImportZLAUm = RejestrujAbsencje(kpImportZLA, kpImportZLAUm, kpImportZLA.szpiOdDnia.Value, kpImportZLA.szpiDoDnia.Value, true);
                    if (kpImportZLA.szpiDoDnia.Value < kpImportZLA.doDnia.Value)
                        kpImportZLAUm = RejestrujAbsencje(kpImportZLA, kpImportZLAUm, kpImportZLA.szpiDoDnia.Value.AddDays(1), kpImportZLA.doDnia.Value, false);
                }
                else
                    kpImportZLAUm = RejestrujAbsencje(kpImportZLA, kpImportZLAUm, kpImportZLA.odDnia.Value, kpImportZLA.doDnia.Value, false);
            }
            catch (Exception)
            {
                // Pieces registered before the exception stay saved; only the remaining pieces are
                // skipped.
                InfraToastNotifier.Blad("Zapis absencji przerwany z powodu brakujących danych.");
            }



            // Reloads even after an error, so rows that were already marked registered show their
            // new state.
            UstawDane();
        }

        /// <summary>
        /// Registers one period for one contract. The absence code and the remainder code come from
        /// the hospital fields when szpital is true and from the ordinary fields otherwise. Returns
        /// the contract, reloaded if it was re-qualified, or null when the user declines to save
        /// without a matching family member.
        /// </summary>
        private KPImportZLAUmowy RejestrujAbsencje(KPImportZLA kpImportZLA, KPImportZLAUmowy kpImportZLAUm, DateTime odDnia, DateTime doDnia, bool szpital)
        {
            KPImportZLAUmowy retKPImpZLAUm = kpImportZLAUm;

            
                string kodAbs = null;
                string resz = null;
                if (szpital)
                {
                    kodAbs = retKPImpZLAUm.kodAbsSzpitalLimit.Trim();
                    resz = retKPImpZLAUm.kodAbsSzpitalNast.Trim();
                }
                else
                {
                    kodAbs = retKPImpZLAUm.kodAbsencjiLimit.Trim();
                    resz = retKPImpZLAUm.kodAbsNast.Trim();
                }


                // The absence controller is resolved through the IoC container on each call.
                var cntrlAbs = Testy.IoC.DajObiekt<ICntrlAbsencje>();
                var umId = new GarmeTor.XKP.StrukturyDanychKP.UmowaIdentyfikator(kpImportZLA.nrEwid.Value, KPEnumParser.DajTypUmowy(retKPImpZLAUm.typUmowy.ToString()), retKPImpZLAUm.nrUmowy);
                var podz = new PrzedzialCzasu(odDnia, doDnia);
                var tryb = CzasAbsencjiEnum.GodzinyCalkowite;

                // The period is checked against the employee's working time in whole-hours mode;
                // null means no part of the period falls in working time, so nothing is saved and
                // the record is not marked registered.
                var podzTmp = cntrlAbs.SPR_ABSUP_Godz(umId, podz, tryb);
                if (podzTmp == null)
                {
                    System.Windows.Forms.MessageBox.Show("Okres absencji w całości poza czasem pracy pracownika, skoryguj czas absencji", "Rejestracja absencji",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return retKPImpZLAUm;
                }
                // The limit check uses the year of the adjusted start date and the E-ZLA grant
                // mode; the result says whether the absence is valid, whether it was shortened,
                // and the period actually allowed.
                var wynik = cntrlAbs.SPR_ABSUP_Limit(umId, podzTmp.DataOd.Value.Year, kodAbs, tryb, podzTmp, GarmeTor.XKP.StrukturyDanychKP.TrybUdzieleniaAbsencjiEnum.EZLA, null, true);

                // When the limit check fails but a remainder code exists, the main absence is
                // skipped and the whole period is later saved under the remainder code instead.
                var poraniencODnia = false;
                if (!wynik.CzyAbsencjaPoprawna)
                {
                    Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie można zarejestrować absencji:" + kodAbs + " z następujących powodów:" + Environment.NewLine + string.Join(Environment.NewLine, wynik.KomentarzeBlad.ToArray()));
                    //Poranienie godzinowe
                    if (string.IsNullOrWhiteSpace(resz))
                        return retKPImpZLAUm;
                    poraniencODnia = true;
                }
                else if (wynik.CzySkroconoAbsencje)
                {
                    Infra.Automaty.InfraToastNotifier.Informacja(string.Join(Environment.NewLine, wynik.KomentarzeSkrot.ToArray()));
                }

                try
                {
                    // When the absence was shortened and no remainder code is set, the user may
                    // re-qualify the contract; after OK the contract is reloaded and both codes
                    // are read again from it.
                    if (wynik.CzySkroconoAbsencje)
                    {
                        if (resz == "" || resz == null)
                        {
                            if (Infra.Standardy.OknaDialogowe.QuestionSzablon(
                                    "Absencja została skrócona ze względu na osiągnięcie limitu, jednak brak zdefiniowanego kodu absencji powyżej limitu. Czy chcesz uzupełnić dane?",
                                    "Uzupełnić dane?", this) == DialogResult.Yes)
                            {
                                using (var fkwa = new FrmEZLA_Kwalifikowanie(upr, kpImportZLA, retKPImpZLAUm))
                                {
                                    if (fkwa.ShowDialog(this) == DialogResult.OK)
                                    {
                                        retKPImpZLAUm = KPImportZLAUmowy.DajObiekt(retKPImpZLAUm.seria, retKPImpZLAUm.numer,
                                            retKPImpZLAUm.pesel, retKPImpZLAUm.nrUmowy);
                                        if (szpital)
                                        {
                                            kodAbs = retKPImpZLAUm.kodAbsSzpitalLimit.Trim();
                                            resz = retKPImpZLAUm.kodAbsSzpitalNast.Trim();
                                        }
                                        else
                                        {
                                            kodAbs = retKPImpZLAUm.kodAbsencjiLimit.Trim();
                                            resz = retKPImpZLAUm.kodAbsNast.Trim();
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Only a relationship digit of 1 or more with a child birth date triggers the
                    // family lookup; '0', a non-digit or a missing date leaves the child name
                    // empty.
                    var dziecko = "";
                    if (kpImportZLA.pokrew != null && char.IsDigit(kpImportZLA.pokrew.Value) &&
                        (kpImportZLA.pokrew.Value - '0') >= 1 && kpImportZLA.dataUrodzCzR != null)
                    {
                        var fam = XKOPRodzina.DajObiektDataUrodz("XKP", kpImportZLA.nrEwid, kpImportZLA.dataUrodzCzR.Value);
                        if (fam == null)
                        {
                            if (Infra.Standardy.OknaDialogowe.QuestionSzablon("Brak członka rodziny urodzonego dnia "+ kpImportZLA.dataUrodzCzR.Value.ToShortDateString()+ ". Zapisać pomimo tego?",
                                    "Brak danych", this) != DialogResult.Yes)
                            {
                                return null;
                            }
                        }
                        else
                        {
                            // The name is built as surname and first name, with the second name
                            // appended after a comma when it is not empty.
                            dziecko = fam.nazwisko + " " + fam.imie1 + (fam.imie2 != "" ? ", " + fam.imie2 : "");
                        }
                    }

                    if (!poraniencODnia)
                    {
                        // The main absence uses the dates allowed by the limit check, so a
                        // shortened absence is saved only up to its allowed end; series and number
                        // together form the document number.
                        cntrlAbs.KPEKP_ABS_Zapisz(kpImportZLA.nrEwid.Value, umId.TypUmowy.DajKod(), umId.NrUmowy, kodAbs, XKPConst.SymbolModulu,
                            podzTmp.DataOd.Value.Year,
                            kpImportZLA.dataWystawienia,
                            Infra.GarmeTor.XKP.StrukturyDanychKP.TrybUdzieleniaAbsencjiEnum.EZLA,
                            Infra.GarmeTor.XKP.StrukturyDanychKP.CzasAbsencjiEnum.GodzinyCalkowite,
                            wynik.OkresAbsencji.DataOd.Value.Date,
                            wynik.OkresAbsencji.DataDo.Value.Date,
                            new GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS(wynik.OkresAbsencji.DataOd.Value),
                            new GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS(wynik.OkresAbsencji.DataDo.Value), false,
                            @"eZLA", kpImportZLA.seria + kpImportZLA.numer, null, kpImportZLA.kodych, false, true,
                            false, kpImportZLA.dataUrodzCzR, kpImportZLA.pokrew,
                            dziecko, "");

                        InfraToastNotifier.Sukces(@"Zapisano absencję " + kodAbs + @" w okresie od " + wynik.OkresAbsencji.DataOd.Value.ToShortDateString() + @" do " + wynik.OkresAbsencji.DataDo.Value.ToShortDateString());
                    }




                    //jeśli się obcina  to sprawdzmy czy wyrejestrować resztę
                    if ((wynik.CzySkroconoAbsencje || poraniencODnia) && resz != null && resz != "")
                    {
                        // The remainder starts the day after the allowed end and runs to the
                        // requested end, so 1–20 shortened to 1–14 saves 15–20; when the main
                        // absence was skipped, it covers the whole requested period instead.
                        var odDateResz = wynik.OkresAbsencji.DataDo.Value.AddDays(1);
                        var doDateResz = doDnia;
                        if(poraniencODnia)
                        {
                            odDateResz = odDnia;
                            doDateResz = doDnia;
                        }
                        cntrlAbs.KPEKP_ABS_Zapisz(kpImportZLA.nrEwid.Value, umId.TypUmowy.DajKod(), umId.NrUmowy, resz, XKPConst.SymbolModulu,
                            podzTmp.DataOd.Value.Year,
                            kpImportZLA.dataWystawienia,
                            Infra.GarmeTor.XKP.StrukturyDanychKP.TrybUdzieleniaAbsencjiEnum.EZLA,
                            Infra.GarmeTor.XKP.StrukturyDanychKP.CzasAbsencjiEnum.GodzinyCalkowite,
                            odDateResz, 
                            doDateResz,
                            new GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS(odDateResz),
                            new GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS(doDateResz), false,
                            @"eZLA", kpImportZLA.seria + kpImportZLA.numer, null, kpImportZLA.kodych, true, true,
                            false);
                        InfraToastNotifier.Sukces("Zapisano absencję " + resz + " w okresie od " + odDateResz.ToShortDateString() + " do " + doDateResz.ToShortDateString());
                    }
                    else if (wynik.CzySkroconoAbsencje)
                    {
                        if (resz == null || resz == "")
                        {
                            InfraToastNotifier.Ostrzezenie("Absencja została skrócona. Absencja ponad limit nie zapisana przez brak kodu absencji");
                        }
                    }
                    // The record is marked registered with operator and time even when only the
                    // remainder, or only a warning, resulted.
                    kpImportZLA.zarejestrowany = true;
                    kpImportZLA.oper = upr.Login;
                    kpImportZLA.dataCzas = DateTime.Now;
                    kpImportZLA.Modyfikuj();
                }
                catch (Exception ex)
                {
                    // Any failure while saving is reported here; when it happens before the
                    // marking above, the record stays unregistered.
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas zapisu danych o absencji: "+ex.Message, "Zapis danych");
                }

            return retKPImpZLAUm;
        }

        private void btnUsun_Click(object sender, EventArgs e)
        {
            // Deletion reads the current row from the binding source, converts it to a record
            // object, stamps operator and time, and reloads the grids only when Usun succeeds.
            DataRowView biezacy = bds.Current as DataRowView;
            DSImportZus.KPImportZLARow kpImportZla = biezacy != null ? (DSImportZus.KPImportZLARow)biezacy.Row : null;
            if (kpImportZla != null)
            {
                if (Infra.Standardy.OknaDialogowe.Usunac(this, "Uwaga", "Usunąć E-ZLA?") == DialogResult.Yes)
                {
                    KPImportZLA kpImportZLA = KPImportZLA.DataRow2KPImportZLA(kpImportZla);

                    try
                    {
                        kpImportZLA.dataCzas = DateTime.Now;
                        kpImportZLA.oper = upr.Login;
                        kpImportZLA.Usun();
                        UstawDane();
                    }
                    catch (Exception ex)
                    {
                        Infra.Standardy.OknaDialogowe.ErrorSzablon("Nie udało się usunąć E-ZLA", "Błąd", this, ex);
                    }
                }
            }
        }
    }



}
