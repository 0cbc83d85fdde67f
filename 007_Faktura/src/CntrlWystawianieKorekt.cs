/*
 * Loads, edits and saves corrections to an already issued invoice. The forms receive this object
 * and exchange data through its public fields: `faFaktNag` must be set before `DajPozycjeDoGrida`,
 * while `faKorNag`, `ds` and, when `modyfikacja` is true, `faKorNagOld` must be set before
 * `ZapiszKorekte`. `DajPozycjeDoGrida` builds one grid row per invoice position. Each row holds
 * the position's current state, after earlier corrections, in the plain columns and the proposed
 * corrected state in the Kor* columns. `ZapiszKorekte` turns those pairs of columns into stored
 * correction positions inside one database transaction.
 */
namespace Faktura
{
    using Infra.Bazy;
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.Standardy;
    using Infra.GarmeTor;
    using Infra.XOkresy;
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Entry object for the correction workflow. Each instance holds the state of one correction
    /// session.
    /// </summary>
    [InfraExecutable("FAKT", "KOREKTA"), DbVersion(3, 0x35)]
    internal class CntrlWystawianieKorekt
    {
        /// <summary>
        /// Invoice being corrected. `DajPozycjeDoGrida` reads its register, number, year and month
        /// through `.Value`, so these must be filled before it is called.
        /// </summary>
        public FAFaktNag faFaktNag;
        /// <summary>
        /// Correction being edited, or null for a new one. In `DajPozycjeDoGrida` it separates the
        /// corrections folded into the base columns from the one shown in the Kor* columns.
        /// `ZapiszKorekte` deletes it first when `modyfikacja` is true.
        /// </summary>
        public FAKorNag faKorNagOld;
        /// <summary>
        /// Header that `ZapiszKorekte` writes. A `nrKorekty` of 0 means a number is assigned from
        /// the register while saving.
        /// </summary>
        public FAKorNag faKorNag;
        private short okresO;
        /// <summary>
        /// Dataset whose `FAKorPoz` rows `ZapiszKorekte` saves, one correction position per row.
        /// </summary>
        public DSFaktNagPoz ds;
        /// <summary>
        /// True when the user fails the same permission check that `Dopisz` uses, evaluated once in
        /// the constructor.
        /// </summary>
        public bool tylkoWidok;
        /// <summary>
        /// Set when an existing correction is edited. It switches off register filtering in
        /// `GetDataRejFakt`, makes `ZapiszKorekte` delete `faKorNagOld` before writing, and chooses
        /// the wording of the error message.
        /// </summary>
        public bool modyfikacja;
        private Uprawnienia upr;
        /// <summary>
        /// Grid row passed to and returned from the position edit form by `ModyfikujPoz`.
        /// </summary>
        public DSFaktNagPoz.FAKorPozRow pozKor;
        /// <summary>
        /// Text labels ("number z dnia dd-MM-yyyy") of earlier corrections, rebuilt by each
        /// `DajPozycjeDoGrida` call.
        /// </summary>
        public ArrayList korektyArray = new ArrayList();

        public CntrlWystawianieKorekt(Uprawnienia pUpr)
        {
            this.upr = pUpr;
            // Both the permission and the period are captured here, so later changes to either are
            // not seen by this instance.
            this.tylkoWidok = !this.upr.CzyUprawniony("FAKT", "FAKTURY", "WIDOK", "EDYCJA");
            this.okresO = (short) CntrlXOkresy.okresFirmy.okresO;
        }

        public static CntrlWystawianieKorekt DajUchwyt(Uprawnienia pUpr)
        {
            // Returns a fresh instance on each call, so no state is shared between callers.
            return new CntrlWystawianieKorekt(pUpr);
        }

        [InfraPerm("FAKT", "FAKTURY", "WIDOK"), InfraExecutable("FAKT", "FAKTURA: Wystawianie korekt")]
        public void Dopisz()
        {
            // Checked again at call time, on top of the attribute's permission, before the start
            // form is shown. Without it the user only gets the no-permission dialog.
            if (this.upr.CzyUprawniony("FAKT", "FAKTURY", "WIDOK", "EDYCJA"))
            {
                using (FrmWystawianieKorektStart frm = new FrmWystawianieKorektStart(this.upr, this))
                {
                    // The start form receives this controller and works through its fields. It is
                    // disposed when `Dodaj` returns.
                    frm.Dodaj(null);
                }
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }

        public DSFaktNagPoz.FAKorPozRow ModyfikujPoz(DSFaktNagPoz.FAKorPozRow pRow, IWin32Window pOknoRodzica)
        {
            // The edit form reads and may replace `pozKor`, so the row must be stored before the
            // dialog opens. The value returned is whatever `pozKor` holds after the modal dialog
            // closes.
            this.pozKor = pRow;
            using (FrmWystawianieKorektEdycja frm = new FrmWystawianieKorektEdycja(this.upr, this))
            {
                frm.ShowDialog(pOknoRodzica);
            }
            return this.pozKor;
        }

        public DSRejFakt GetDataRejFakt(DSRejFakt ds)
        {
            // The table is cleared and fully reloaded on each call, so rows from a previous call
            // do not pile up.
            ds.FARejFakt.Clear();
            FARejFakt.DajWszystko(ds);
            if (!this.modyfikacja)
            {
                // Filtering applies only to a new correction and only when the global parameter
                // equals "T". In every other case all registers are returned.
                if (FAParGlob.DajObiekt("CZYOPERDOREJESTRU").wartoscParam != "T")
                {
                    return ds;
                }
                // Iterates from the end so that removing a row does not shift the indexes of rows
                // not yet visited.
                for (int i = ds.FARejFakt.Rows.Count - 1; i >= 0; i--)
                {
                    DSRejFakt.FARejFaktRow row = (DSRejFakt.FARejFaktRow) ds.FARejFakt.Rows[i];
                    // Login and register are both upper-cased, so the match ignores letter case.
                    // Registers not linked to the user's login are dropped.
                    if (!FAOper_Rejestr.CzyIstnieje(this.upr.Login.ToUpper(), row.RejestrFaktur.ToUpper()))
                    {
                        ds.FARejFakt.RemoveFARejFaktRow(row);
                    }
                }
            }
            return ds;
        }

        public DSXSposobyZaplaty GetDataSposobyZaplaty(DSXSposobyZaplaty ds)
        {
            ds.XSposobyZaplaty.Clear();
            XSposobyZaplaty.DajWszystko(ds);
            return ds;
        }

        public DSFaktNagPoz DajFaNagHelp(string pRejFakt, int pRokSprzedazy, int pMiesSprzedazy, DSFaktNagPoz dss)
        {
            // Cleared first so the help table shows only the rows for the given register and sale
            // period.
            dss.FAFaktNagHelp.Clear();
            FAFaktNag.DajFAFaktNagHelp(pRejFakt, pRokSprzedazy, pMiesSprzedazy, dss);
            return dss;
        }

        public DSFaktNagPoz DajKorNagHelp(string pRejKor, int pRokKorekty, int pMiesKorekty, DSFaktNagPoz dss)
        {
            // Cleared first, then filled only by register through `DajFAKorNagHelp`.
            dss.FAKorNagHelp.Clear();
            FAKorNag.DajFAKorNagHelp(pRejKor, dss);
            return dss;
        }

        public DSFaktNagPoz DajPozycjeDoGrida(DSFaktNagPoz ds)
        {
            // Rebuilds the grid from scratch, so repeated calls do not duplicate rows.
            ds.FAKorPoz.Clear();
            DataSet set2 = new DataSet();
            FAFaktPoz.DajPozycjeFaktury(this.faFaktNag.rejestrFaktur, new int?(this.faFaktNag.nrFaktury.Value), new int?(this.faFaktNag.rokSprzedazy.Value), new int?(this.faFaktNag.miesiacSprzedazy.Value), set2);
            // Each invoice position starts with base and Kor columns equal. Gross is net plus VAT,
            // for example 100 + 23 = 123.
            foreach (DataRow row in set2.Tables["FAFaktPoz"].Rows)
            {
                FAFaktPoz faFaktPoz = FAFaktPoz.DataRow2FAFaktPoz(row);
                DSFaktNagPoz.FAKorPozRow newFAKorPozRow = ds.FAKorPoz.NewFAKorPozRow();
                newFAKorPozRow.BruttoWartosc = newFAKorPozRow.KorBruttoWartosc = faFaktPoz.nettoWartosc.Value + faFaktPoz.vatWartosc.Value;
                newFAKorPozRow.CenaJednostkowa = newFAKorPozRow.KorCenaJednostkowa = faFaktPoz.cenaPoUpuscie.Value;
                newFAKorPozRow.Ilosc = newFAKorPozRow.KorIlosc = faFaktPoz.ilosc.Value;
                newFAKorPozRow.JednostkaMiary = newFAKorPozRow.KorJednostkaMiary = faFaktPoz.jednostkaMiary;
                newFAKorPozRow.KodCennika = newFAKorPozRow.KorKodCennika = faFaktPoz.kodCennika;
                newFAKorPozRow.KodPozycjiCennikowej = newFAKorPozRow.KorKodPozycjiCennikowej = faFaktPoz.kodPozycjiCennikowej;
                newFAKorPozRow.NazwaPozycji1 = newFAKorPozRow.KorNazwaPozycji1 = faFaktPoz.nazwaPozycji1;
                newFAKorPozRow.NazwaPozycji2 = newFAKorPozRow.KorNazwaPozycji2 = faFaktPoz.nazwaPozycji2;
                newFAKorPozRow.NazwaPozycji3 = newFAKorPozRow.KorNazwaPozycji3 = faFaktPoz.nazwaPozycji3;
                newFAKorPozRow.NazwaPozycji4 = newFAKorPozRow.KorNazwaPozycji4 = faFaktPoz.nazwaPozycji4;
                newFAKorPozRow.NazwaPozycji5 = newFAKorPozRow.KorNazwaPozycji5 = faFaktPoz.nazwaPozycji5;
                newFAKorPozRow.Lp = faFaktPoz.lp.Value;
                newFAKorPozRow.NazwaCennika = newFAKorPozRow.KorNazwaCennika = faFaktPoz.nazwaCennika;
                newFAKorPozRow.NettoWartosc = newFAKorPozRow.KorNettoWartosc = faFaktPoz.nettoWartosc.Value;
                newFAKorPozRow.SWW = newFAKorPozRow.KorSWW = faFaktPoz.sWW;
                newFAKorPozRow.VatProcent = newFAKorPozRow.KorVatProcent = faFaktPoz.vatProcent.Value;
                newFAKorPozRow.VatWartosc = newFAKorPozRow.KorVatWartosc = faFaktPoz.vatWartosc.Value;
                ds.FAKorPoz.AddFAKorPozRow(newFAKorPozRow);
            }
            this.korektyArray.Clear();
            // The table is removed so `set2` can be refilled with the invoice's correction headers
            // under a new table name.
            set2.Tables.Remove("FAFaktPoz");
            FAKorNag.DajWszystkoDlaFaktury(this.faFaktNag.rejestrFaktur, this.faFaktNag.nrFaktury.Value, this.faFaktNag.rokSprzedazy.Value, this.faFaktNag.miesiacSprzedazy.Value, set2);
            foreach (DataRow row19 in set2.Tables["FAKorNag"].Rows)
            {
                FAKorNag parentRow = FAKorNag.DataRow2FAKorNag(row19);
                DataSet ds2 = new DataSet();
                FAKorPoz.DajPozycjeKorekty(parentRow.rejestrKorekt, parentRow.nrKorekty.Value, parentRow.rokKorekty.Value, parentRow.miesiacKorekty.Value, ds2);
                foreach (DataRow row20 in ds2.Tables["FAKorPoz"].Rows)
                {
                    FAKorPoz korPoz = FAKorPoz.DataRow2FAKorPoz(row20);
                    // Grid rows are found by `lp - 1`, which relies on invoice positions being
                    // loaded in `lp` order starting at 1. An `lp` beyond the row count throws.
                    DSFaktNagPoz.FAKorPozRow row21 = (DSFaktNagPoz.FAKorPozRow) ds.FAKorPoz.Rows[korPoz.lp.Value - 1];
                    // Every correction except the one being edited (all of them for a new
                    // correction) is applied to the base columns. Amounts are added as deltas,
                    // while price, quantity and descriptive fields are replaced. For example, net
                    // 100 with an earlier delta of -20 becomes 80.
                    if (((this.faKorNagOld == null) || (this.faKorNagOld.rejestrKorekt != parentRow.rejestrKorekt)) || ((this.faKorNagOld.nrKorekty.Value != parentRow.nrKorekty.Value) || ((this.faKorNagOld.rokKorekty.Value != parentRow.rokKorekty.Value) || (this.faKorNagOld.miesiacKorekty.Value != parentRow.miesiacKorekty.Value))))
                    {
                        row21.BruttoWartosc += korPoz.nettoWartosc.Value + korPoz.vatWartosc.Value;
                        row21.CenaJednostkowa = korPoz.cena.Value;
                        row21.Ilosc = korPoz.ilosc.Value;
                        row21.JednostkaMiary = korPoz.jednostkaMiary;
                        row21.KodCennika = korPoz.kodCennika;
                        row21.KodPozycjiCennikowej = korPoz.kodPozycjiCennikowej;
                        row21.NazwaCennika = korPoz.nazwaCennika;
                        row21.NazwaPozycji1 = korPoz.nazwaPozycji1;
                        row21.NazwaPozycji2 = korPoz.nazwaPozycji2;
                        row21.NazwaPozycji3 = korPoz.nazwaPozycji3;
                        row21.NazwaPozycji4 = korPoz.nazwaPozycji4;
                        row21.NazwaPozycji5 = korPoz.nazwaPozycji5;
                        row21.NettoWartosc += korPoz.nettoWartosc.Value;
                        row21.SWW = korPoz.sWW;
                        row21.VatProcent = korPoz.vatProcent.Value;
                        row21.VatWartosc += korPoz.vatWartosc.Value;
                        // A label is added once per corrected position, so a correction touching
                        // three positions appears three times.
                        this.korektyArray.Add(parentRow.DajNrKorText() + " z dnia " + parentRow.dataKorekty.Value.ToString("dd-MM-yyyy"));
                    }
                }
            }
            // For a new correction, the proposed values start out equal to the state after all
            // earlier corrections.
            if (this.faKorNagOld == null)
            {
                foreach (DSFaktNagPoz.FAKorPozRow row22 in ds.FAKorPoz.Rows)
                {
                    row22.KorBruttoWartosc = row22.BruttoWartosc;
                    row22.KorCenaJednostkowa = row22.CenaJednostkowa;
                    row22.KorIlosc = row22.Ilosc;
                    row22.KorJednostkaMiary = row22.JednostkaMiary;
                    row22.KorKodCennika = row22.KodCennika;
                    row22.KorKodPozycjiCennikowej = row22.KodPozycjiCennikowej;
                    row22.KorNazwaCennika = row22.NazwaCennika;
                    row22.KorNazwaPozycji1 = row22.NazwaPozycji1;
                    row22.KorNazwaPozycji2 = row22.NazwaPozycji2;
                    row22.KorNazwaPozycji3 = row22.NazwaPozycji3;
                    row22.KorNazwaPozycji4 = row22.NazwaPozycji4;
                    row22.KorNazwaPozycji5 = row22.NazwaPozycji5;
                    row22.KorNettoWartosc = row22.NettoWartosc;
                    row22.KorSWW = row22.SWW;
                    row22.KorVatProcent = row22.VatProcent;
                    row22.KorVatWartosc = row22.VatWartosc;
                }
            }
            else
            {
                // When editing, the Kor* columns are rebuilt from the edited correction's stored
                // deltas on top of the base columns. For example, base net 80 with a stored delta
                // of 10 gives Kor net 90.
                foreach (DataRow row23 in set2.Tables["FAKorNag"].Rows)
                {
                    FAKorNag korNag = FAKorNag.DataRow2FAKorNag(row23);
                    DataSet ds4 = new DataSet();
                    FAKorPoz.DajPozycjeKorekty(korNag.rejestrKorekt, korNag.nrKorekty.Value, korNag.rokKorekty.Value, korNag.miesiacKorekty.Value, ds4);
                    foreach (DataRow row24 in ds4.Tables["FAKorPoz"].Rows)
                    {
                        FAKorPoz korPoz2 = FAKorPoz.DataRow2FAKorPoz(row24);
                        DSFaktNagPoz.FAKorPozRow row25 = (DSFaktNagPoz.FAKorPozRow) ds.FAKorPoz.Rows[korPoz2.lp.Value - 1];
                        if (((this.faKorNagOld.rejestrKorekt == korNag.rejestrKorekt) && (this.faKorNagOld.nrKorekty.Value == korNag.nrKorekty.Value)) && ((this.faKorNagOld.rokKorekty.Value == korNag.rokKorekty.Value) && (this.faKorNagOld.miesiacKorekty.Value == korNag.miesiacKorekty.Value)))
                        {
                            // Gross is not stored, so it is derived here as base gross plus the
                            // stored net and VAT deltas.
                            row25.KorBruttoWartosc = (row25.BruttoWartosc + korPoz2.nettoWartosc.Value) + korPoz2.vatWartosc.Value;
                            row25.KorCenaJednostkowa = korPoz2.cena.Value;
                            row25.KorIlosc = korPoz2.ilosc.Value;
                            row25.KorJednostkaMiary = korPoz2.jednostkaMiary;
                            row25.KorKodCennika = korPoz2.kodCennika;
                            row25.KorKodPozycjiCennikowej = korPoz2.kodPozycjiCennikowej;
                            row25.KorNazwaCennika = korPoz2.nazwaCennika;
                            row25.KorNazwaPozycji1 = korPoz2.nazwaPozycji1;
                            row25.KorNazwaPozycji2 = korPoz2.nazwaPozycji2;
                            row25.KorNazwaPozycji3 = korPoz2.nazwaPozycji3;
                            row25.KorNazwaPozycji4 = korPoz2.nazwaPozycji4;
                            row25.KorNazwaPozycji5 = korPoz2.nazwaPozycji5;
                            row25.KorNettoWartosc = row25.NettoWartosc + korPoz2.nettoWartosc.Value;
                            row25.KorSWW = korPoz2.sWW;
                            row25.KorVatProcent = korPoz2.vatProcent.Value;
                            row25.KorVatWartosc = row25.VatWartosc + korPoz2.vatWartosc.Value;
                        }
                    }
                }
            }
            return ds;
        }
        public bool ZapiszKorekte()
        {
            // All writes below share one transaction, so a failure leaves neither the old
            // correction deleted nor a partial new one.
            DostepBd dostepBd = this.upr.DajDostepBd();
            dostepBd.OtworzPolaczenie();
            dostepBd.OtworzTransakcje();
            try
            {
                if (this.modyfikacja)
                {
                    // The edited correction is deleted and written again in full, using the new
                    // header and positions.
                    this.faKorNagOld.Usun();
                }
                if (this.faKorNag.nrKorekty.Value == 0)
                {
                    FARejFakt faRejFakt = FARejFakt.DajObiekt(this.faKorNag.rejestrKorekt);
                    // Monthly numbering is used when the register's `sposobNumeracji` is "M". The
                    // next number is looked up for the correction's month and year.
                    this.faKorNag.nrKorekty = new int?(FAKorNag.DajKolejnyNrKorekty(this.faKorNag.rejestrKorekt, faRejFakt.sposobNumeracji == "M", this.faKorNag.miesiacKorekty.Value, this.faKorNag.rokKorekty.Value));
                }
                this.faKorNag.Dopisz();
                // Every grid row is saved, including unchanged ones, which get zero net and VAT
                // deltas.
                for (int i = 0; i < this.ds.FAKorPoz.Rows.Count; i++)
                {
                    DSFaktNagPoz.FAKorPozRow row = (DSFaktNagPoz.FAKorPozRow) this.ds.FAKorPoz.Rows[i];
                    // The original invoice position with the same `lp` supplies the `syMag`,
                    // `syMat`, `syZak`, `wyrCen` and `pozVat` values that the grid does not carry.
                    FAFaktPoz faFaktPoz = FAFaktPoz.DajObiekt(this.faKorNag.rejestrFaktur, new int?(this.faKorNag.nrFaktury.Value), new int?(this.faKorNag.rokSprzedazy.Value), new int?(this.faKorNag.miesiacSprzedazy.Value), new int?(row.Lp));
                    // Net and VAT are stored as differences between the Kor* and base columns, for
                    // example 90 - 80 = 10, which `DajPozycjeDoGrida` adds back on load. Price,
                    // quantity and descriptions are stored as their corrected values.
                    new FAKorPoz { cena = new decimal?(row.KorCenaJednostkowa), ilosc = new decimal?(row.KorIlosc), jednostkaMiary = row.KorJednostkaMiary, kodCennika = row.KorKodCennika, kodPozycjiCennikowej = row.KorKodPozycjiCennikowej, lp = new int?(row.Lp), miesiacKorekty = new int?(this.faKorNag.miesiacKorekty.Value), nazwaCennika = row.KorNazwaCennika, nazwaPozycji1 = row.KorNazwaPozycji1, nazwaPozycji2 = row.KorNazwaPozycji2, nazwaPozycji3 = row.KorNazwaPozycji3, nazwaPozycji4 = row.KorNazwaPozycji4, nazwaPozycji5 = row.KorNazwaPozycji5, nettoWartosc = new decimal?(row.KorNettoWartosc - row.NettoWartosc), nrKorekty = new int?(this.faKorNag.nrKorekty.Value), rejestrKorekt = this.faKorNag.rejestrKorekt, rokKorekty = new int?(this.faKorNag.rokKorekty.Value), sWW = row.KorSWW, syMag = faFaktPoz.syMag, syMat = faFaktPoz.syMat, syZak = new int?(faFaktPoz.syZak.Value), vatProcent = new decimal?(row.KorVatProcent), vatWartosc = new decimal?(row.KorVatWartosc - row.VatWartosc), wyrCen = faFaktPoz.wyrCen, pozVat = faFaktPoz.pozVat }.Dopisz();
                }
                // Commits before closing the connection. The catch block rolls back instead, shows
                // the error text and returns false.
                dostepBd.ZamknijTransakcje(true);
                dostepBd.ZamknijPolaczenie();
            }
            catch (Exception exception)
            {
                dostepBd.ZamknijTransakcje(false);
                dostepBd.ZamknijPolaczenie();
                MessageBox.Show((this.modyfikacja ? "Modyfikacja korekty " : "Dopisanie korekty ") + "nie powiodło się." + Environment.NewLine + Environment.NewLine + exception.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        public object DataSet { get; private set; }
    }
}
