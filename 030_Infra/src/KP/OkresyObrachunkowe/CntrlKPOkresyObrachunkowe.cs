/*
 * Manages accounting periods for the module identified by XKPConst.SymbolModulu and the reporting
 * months inside them. Opening a period runs one transaction that writes the module period row, a
 * year 0 / month 0 month used for copy-error reports, and one open month for each calendar month
 * of the period. When a previous period exists, tables are then copied forward by a progress form
 * that calls back into the KopiujTabele methods here. Months are closed one at a time: open
 * payroll lists block the close, and a successful close runs collective updates and moves the
 * module period's current year and month forward. Each state change writes a report row numbered
 * by StworzRaport, and all of it depends on the Uprawnienia object in upr for the login,
 * permission checks and database access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Formy;
using Infra.Standardy;
using Infra.KP.OkresyObrachunkowe.DataSety;
using Infra.KP.OkresyObrachunkowe.Dziedzinowa;
using Infra.KP.OkresyObrachunkowe.KlasyUlotne;
using Infra.GarmeTor.XKP;
using Infra.KP.Slowniki;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.OkresyObrachunkowe
{
    using XOkresy = Infra.GarmeTor.XOkresy;
    using XMPK = Infra.GarmeTor.CostCentreDictionaryEntry;
    using XKPSlowniki = Infra.GarmeTor.XKPSlowniki;
    using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;

    /// <summary>
    /// Controller for opening, closing and reopening module periods and their reporting months;
    /// forms receive this instance and call back into it for data and actions.
    /// </summary>
    [InfraExecutable("Infra", "Okresy obrachnkowe FENLANIX")]
    [DbVersion(1, 55)]
    public class CntrlKPOkresyObrachunkowe
    {
        /// <summary>
        /// The permissions object passed in is kept for the lifetime of the controller and used by
        /// every permission check, database access and audit login below.
        /// </summary>
        public CntrlKPOkresyObrachunkowe(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Builds a new controller on each call; nothing is cached between calls.
        /// </summary>
        public static CntrlKPOkresyObrachunkowe DajUchwyt(Uprawnienia upr)
        {
            return new CntrlKPOkresyObrachunkowe(upr);
        }

        [InfraExecutable("FENLANIX", "Okresy obrachunkowe - FENLANIX")]
        [InfraPerm("KP", "ADMIN", "OKRESO")]
        public void OkresyObrachunkoweFENLANIX()
        {
            // The permission is checked here and again inside the open methods, so the form is
            // only shown to users with the KP/ADMIN/OKRESO right.
            if (upr.CzyUprawniony("KP", "ADMIN", "OKRESO"))
            {
                FrmKPXOkresyModuly jus = new FrmKPXOkresyModuly(upr, this);
                jus.PokazSlownik(null);
            }
            else OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        [InfraExecutable("FENLANIX", "Okresy sprawozdawcze - FENLANIX")]
        [InfraPerm("KP", "ADMIN", "OKRESO")]
        public void OkresySprawozdawczeFENLANIX()
        {
            // Always shows the months of the company's current period
            // (CntrlXOkresy.okresFirmy.okresO), not a period the user picks.
            if (upr.CzyUprawniony("KP", "ADMIN", "OKRESO"))
                PokazOkresySprawozdawczeFENLANIX(CntrlXOkresy.okresFirmy.okresO, null);
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        public void PokazOkresySprawozdawczeFENLANIX(int okresO, IWin32Window oknoRodzica)
        {
            FrmKPOkresySprawozdawcze frm = new FrmKPOkresySprawozdawcze(upr, this, okresO);
            frm.ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// Opens the months dialog in select-and-return mode with a status filter and hands back
        /// whatever month the form exposes in WybranyOkres after it closes.
        /// </summary>
        public KPOkresySprawozdawcze SzukajOkresuSprawozdawczegoFENLANIX(int okresO, string status, IWin32Window oknoRodzica)
        {
            FrmKPOkresySprawozdawcze frm = new FrmKPOkresySprawozdawcze(upr, this, okresO);
            frm.StatusFiltr = status;
            frm.TrybPracy = StrukturyDanychKP.TrybPracySlownikaEnum.WybierzReturn;
            frm.ShowDialog(oknoRodzica);
            return frm.WybranyOkres;
        }

        /// <summary>
        /// Finds the month the module currently works in. It returns null when the module has no
        /// row for the company's current period. A closed module period yields its last month.
        /// Otherwise the first month whose status is exactly the open code "O" is used, falling
        /// back to the last month when every month is closed or reopened.
        /// </summary>
        public KPOkresySprawozdawcze DajMiesiacObrachunkowyKP()
        {
            KPOkresySprawozdawcze mies = null;

            int okresO = CntrlXOkresy.okresFirmy.okresO;
            XOkresyModuly modFENLANIX = XOkresyModuly.DajOkres(okresO, XKPConst.SymbolModulu);
            if (modFENLANIX != null)
            {
                if (modFENLANIX.status == XOkrModStatusZamknietyKod)
                {
                    mies = KPOkresySprawozdawcze.DajOstatniMiesiacOkresu(okresO);
                }
                else
                {
                    mies = KPOkresySprawozdawcze.DajPierwszyMiesiacOkresuOStatusie(okresO, KPOkrSprawStatusOtwartyKod);
                    if(mies == null)
                        mies = KPOkresySprawozdawcze.DajOstatniMiesiacOkresu(okresO);
                }
            }

            return mies;
        }

        /// <summary>
        /// Fills the display column StatusOpis from the status code; rows with a null status keep
        /// their description unchanged.
        /// </summary>
        private void PoprawDataSetXOkresyModuly(DSXOkresyModulyMod ds)
        {
            foreach (DSXOkresyModulyMod.XOkresyModulyRow row in ds.XOkresyModuly)
            {
                if (!row.IsStatusNull())
                {
                    row.StatusOpis = DajOpisStatusuXOkresyModuly(row.Status);
                }
            }
        }

        /// <summary>
        /// Sets StatusOpis for every month row from its status code, so it must run after the rows
        /// are loaded.
        /// </summary>
        private void PoprawDataSetKPOkresySprawozdawcze(DSKPOkresySprawozdawcze ds)
        {
            foreach (DSKPOkresySprawozdawcze.KPOkresySprawozdawczeRow row in ds.KPOkresySprawozdawcze)
            {
                row.StatusOpis = DajOpisStatusuKPOkresySpraw(row.Status);
            }
        }

        /// <summary>
        /// Maps a period status code to its description; an empty code is shown as closed and any
        /// unknown code as an error text.
        /// </summary>
        private string DajOpisStatusuXOkresyModuly(string status)
        {
            string opis = null;
            switch (status)
            {
                case XOkrModStatusOtwartyKod: opis = XOkrModStatusOtwartyOpis; break;
                case XOkrModStatusOtwartyPonownieKod: opis = XOkrModStatusOtwartyPonownieOpis; break;
                case XOkrModStatusZamknietyKod: opis = XOkrModStatusZamknietyOpis; break;
                case "": opis = XOkrModStatusZamknietyOpis; break;
                default: opis = "Błędny status"; break;
            }

            return opis;
        }

        /// <summary>
        /// Same mapping for months. Because the month and period codes share the values "O", "Z"
        /// and "OZ", the two switches differ only in the description texts.
        /// </summary>
        private string DajOpisStatusuKPOkresySpraw(string status)
        {
            string opis = null;
            switch (status)
            {
                case KPOkrSprawStatusOtwartyKod: opis = KPOkrSprawStatusOtwartyOpis; break;
                case KPOkrSprawStatusOtwartyPonownieKod: opis = KPOkrSprawStatusOtwartyPonownieOpis; break;
                case KPOkrSprawStatusZamknietyKod: opis = KPOkrSprawStatusZamknietyOpis; break;
                case "": opis = KPOkrSprawStatusZamknietyOpis; break;
                default: opis = "Błędny status"; break;
            }

            return opis;
        }

        /// <returns>Czy powiodło się kopiowanie wszystkich tabel</returns>
        private bool KopiujTabeleDlaNowegoOkresuFENLANIX(int okresO, int popOkres, IWin32Window oknoRodzica)
        {
            // The form runs the copying and reports progress; it receives this controller so it
            // can call the KopiujTabele methods defined below.
            FrmKPXOkresyModulyKopiowanieTabel frmKop = new FrmKPXOkresyModulyKopiowanieTabel(this);

            // Tables are passed in this order, so the organisational-structure tables follow
            // XSlowSO and precede the global parameters and dictionaries.
            List<FENLANIXTabelaDoKopiowania> tabele = new List<FENLANIXTabelaDoKopiowania>();
            tabele.Add(FENLANIXTabelaDoKopiowania.DajXSlowSO());
            tabele.Add(FENLANIXTabelaDoKopiowania.DajTabeleStrukturOrg());
            tabele.Add(FENLANIXTabelaDoKopiowania.DajKPKUPiCSlowSO());            

            tabele.Add(FENLANIXTabelaDoKopiowania.DajXParGlob());
            tabele.Add(FENLANIXTabelaDoKopiowania.DajXZaklady());
            tabele.Add(FENLANIXTabelaDoKopiowania.DajXStanKosz());
            tabele.Add(FENLANIXTabelaDoKopiowania.DajXMPK());
            tabele.Add(FENLANIXTabelaDoKopiowania.DajXFirmaCechy());
            tabele.Add(FENLANIXTabelaDoKopiowania.DajKPPodatkiOswiadczRok());
            tabele.Add(FENLANIXTabelaDoKopiowania.DajXSlObiektyDekretacjiKP_VAT());

            // The two empty arrays are passed in the form's other table slots; the result is true
            // only when the form reports that all tables were copied.
            return frmKop.KopiujTabele(tabele.ToArray(), new FENLANIXTabelaDoKopiowania[] { }, new FENLANIXTabelaDoKopiowania[] { }, okresO, popOkres, oknoRodzica);
        }

        /// <summary>
        /// Writes the special year 0 / month 0 month record for the period. Its keys match
        /// RaportKopiowanieTabelRok and RaportKopiowanieTabelMiesiac, so copy-failure reports can
        /// be stored against it.
        /// </summary>
        private void DopiszMiesiacRaportuBledow(int okres)
        {
            KPOkresySprawozdawcze c = new KPOkresySprawozdawcze(okres, 0, 0, XKPConst.SymbolModulu,
                                                            KPOkrSprawStatusOtwartyKod, false, false, upr.Login,
                                                            DateTime.Now, null, "", null, "", null, "", null,
                                                            upr.Login, DateTime.Now);
            c.DopiszOtworz();
        }

        /// <summary>
        /// Stores a failed-copy report for the period at year 0, month 0, opening stage, with error
        /// number 1 and the given comment.
        /// </summary>
        public void ZapiszRaportNieudaneKopiowanie(int okres, string komentarz)
        {
            StworzRaport(okres, RaportKopiowanieTabelRok, RaportKopiowanieTabelMiesiac, RaportOtwarcieEtap, RaportKopiowanieTabelNrBledu, komentarz).Dopisz();
        }

        /// <summary>
        /// Only builds the report object; the caller must call Dopisz. The sequence number lp is
        /// read when the object is built, so it is the next number for the given period, year,
        /// month and stage at that moment.
        /// </summary>
        private KPOkresySprawRaporty StworzRaport(int okresO, int rok, int miesiac, string etap, int blad, string komentarz)
        {
            int lp = KPOkresySprawRaporty.DajNumerKolejnyLpZapisu(okresO, rok, miesiac, etap);

            KPOkresySprawRaporty raport = new KPOkresySprawRaporty(okresO, rok, miesiac, etap, lp, komentarz, blad, ' ', 0, 0, "", "", "", upr.Login, DateTime.Now);
            return raport;
        }

        internal bool CzyZamknieteWszystkieMiesiaceOkresu()
        {
            // True when the count of months in the company's current period that are not closed is
            // zero.
            return KPOkresySprawozdawcze.IleNiezamknietychMiesiecyOkresu(CntrlXOkresy.okresFirmy.okresO) == 0;
        }

        internal void DajOkresyModulyFENLANIX(DSXOkresyModulyMod ds)
        {
            // The table is cleared before loading so repeated calls do not duplicate rows; status
            // descriptions are filled afterwards.
            ds.XOkresyModuly.Clear();
            XOkresyModuly.DajWszystkoFENLANIXMod(ds, XKPConst.SymbolModulu);

            PoprawDataSetXOkresyModuly(ds);
        }

        /// <summary>
        /// A period row may be opened only once: its opening date must still be null, and the user
        /// needs the extra OTWORZ right.
        /// </summary>
        public bool CzyMoznaOtworzycOkres(DSXOkresyModulyMod.XOkresyModulyRow okres)
        {
            return okres != null
                && okres.IsDataOtwNull()
                && upr.CzyUprawniony("KP", "ADMIN", "OKRESO", "OTWORZ");
        }

        /// <summary>
        /// Unlike the row overload, this one also allows opening when the module has no row yet for
        /// the period. A stored opening date equal to XOkresyModuly.NullData counts as not opened.
        /// </summary>
        public bool CzyMoznaOtworzycOkres(int okresO)
        {
            XOkresyModuly okres = XOkresyModuly.DajOkres(okresO, XKPConst.SymbolModulu);

            return upr.CzyUprawniony("KP", "ADMIN", "OKRESO", "OTWORZ")
                && (okres == null || okres.dataOtw == XOkresyModuly.NullData);
        }

        /// <summary>
        /// Reopening is allowed only for a period that was opened at some point (opening date set)
        /// and is now closed ("Z").
        /// </summary>
        public bool CzyMoznaZmienicStatus(DSXOkresyModulyMod.XOkresyModulyRow okres)
        {
            return okres != null
                && !okres.IsDataOtwNull()
                && okres.Status == XOkrModStatusZamknietyKod;
        }
        
        /// <summary>
        /// Same rule as the row overload, applied to the loaded object; an opening date equal to
        /// NullData counts as never opened.
        /// </summary>
        public bool CzyMoznaZmienicStatus(XOkresyModuly okres)
        {
            return okres != null
                && okres.dataOtw != XOkresyModuly.NullData
                && okres.status == XOkrModStatusZamknietyKod;
        }

        /// <summary>
        /// A period can be closed only if it is the company's current period, has been opened, has
        /// status "O" or "OZ", and the caller reports all its months closed.
        /// </summary>
        internal bool CzyMoznaZamknacOkres(DSXOkresyModulyMod.XOkresyModulyRow okres, bool wszystkieMiesiaceZamkniete)
        {
            return okres != null
                && okres.XOOkresO == CntrlXOkresy.okresFirmy.okresO
                && !okres.IsDataOtwNull()
                && (okres.Status == XOkrModStatusOtwartyKod || okres.Status == XOkrModStatusOtwartyPonownieKod)
                & wszystkieMiesiaceZamkniete;
        }

        /// <summary>
        /// Opens the period for the module, creates its months and then copies tables from the
        /// previous period. The record writes share one transaction; the copying runs after that
        /// transaction is finished and does not undo the opening when it fails.
        /// </summary>
        public void OtworzOkresFENLANIX(int okresO, IWin32Window oknoRodzica)
        {
            // Stays true when there is no previous period, so the success message then has no
            // warning.
            bool tabelyOpientowane = true;

            XOkresy okres = XOkresy.DajXOkres(okresO);

            // The check runs before anything is written; it fails when the module row already has
            // an opening date or the user lacks the OTWORZ right.
            if (!CzyMoznaOtworzycOkres(okresO))
                throw new ArgumentException("Nie można otworzyć okresu, gdyż jest już otwarty lub brak uprawnień");

            // The module period starts with status "O", and its current year and month are taken
            // from the first day of the period.
            XOkresyModuly okresModul = new XOkresyModuly(XKPConst.SymbolModulu, okresO, okres.dataOd.Year, okres.dataOd.Month,
                                                        XOkrModStatusOtwartyKod, upr.Login, DateTime.Now,
                                                        XOkresyModuly.NullData, "", XOkresyModuly.NullData, "",
                                                        XOkresyModuly.NullData, upr.Login, DateTime.Now);

            // When OtworzTransakcje returns false, this method neither commits, rolls back nor
            // closes the connection, and leaves them as they were.
            DostepBd db = upr.DajDostepBd();
            db.OtworzPolaczenie();
            bool trans = db.OtworzTransakcje();
            try
            {
                okresModul.DopiszOtworz(upr);
                // The year 0 / month 0 report month is written inside the same transaction as the
                // period row.
                DopiszMiesiacRaportuBledow(okresO);

                // Months are compared as year*100+month so the day of the month does not matter.
                // For example, a start of year 5 month 11 gives 511 and an end of year 6 month 2
                // gives 602, so months 11, 12, 1 and 2 are opened.
                for (DateTime dt = okres.dataOd; dt.Year * 100 + dt.Month <= okres.dataDo.Year * 100 + okres.dataDo.Month; dt = dt.AddMonths(1))
                {
                    // Each month passes okresModul, which already holds status "O", so
                    // CzyMoznaOtworzycMiesiac inside accepts it.
                    OtworzMiesiacFENLANIX(okresO, dt.Year, dt.Month, okresModul);
                }

                if (trans) db.ZamknijTransakcje(true);
            }
            catch
            {
                // Any failure rolls back the period row and every month written so far, then
                // rethrows.
                if (trans) db.ZamknijTransakcje(false);
                throw;
            }
            finally
            {
                if (trans) db.ZamknijPolaczenie();
            }

            // Copying runs only when a previous period exists and happens outside the transaction
            // above, so a copy failure leaves the period open and only changes the message.
            int? popOkres = XOkresy.DajPoprzedniOkresO(okresO);
            if (popOkres.HasValue)
            {
                tabelyOpientowane = KopiujTabeleDlaNowegoOkresuFENLANIX(okresO, popOkres.Value, oknoRodzica);
            }

            string msgSkopiowaneOpientowane = "Okres obrachunkowy dla moduly FENLANIX został otwarty";
            if (!tabelyOpientowane)
            {
                msgSkopiowaneOpientowane += Environment.NewLine +
                    "UWAGA: nie wszystkie tabele z poprzedniego okresu zosały skopiowane pomyślnie.";
            }

            MessageBox.Show(msgSkopiowaneOpientowane, "Otwarcie okresu", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Sets the closed status, closing time and operator, then saves. No permission or state
        /// checks are made here; callers use CzyMoznaZamknacOkres first.
        /// </summary>
        internal void ZamknijOkresFENLANIX(int okresO)
        {
            XOkresyModuly okres = XOkresyModuly.DajOkres(okresO, XKPConst.SymbolModulu);
            okres.status = XOkrModStatusZamknietyKod;
            okres.dataZamkn = DateTime.Now;
            okres.operZamkn = upr.Login;

            okres.ModyfikujZamknij(upr);
        }

        /// <summary>
        /// Only a period that was opened and is now closed can be reopened; it gets status "OZ",
        /// which CzyMoznaZamknacOkres accepts again for a later close.
        /// </summary>
        public void OtworzPonownieOkresFENLANIX(int okresO)
        {
            XOkresyModuly okres = XOkresyModuly.DajOkres(okresO, XKPConst.SymbolModulu);
            if (!CzyMoznaZmienicStatus(okres))
                throw new InvalidOperationException("Nie można otworzyć ponownie okresu gdyż nie został wcześniej otwarty, jest już otwarty lub nie masz uprawnień");

            okres.status = XOkrModStatusOtwartyPonownieKod;

            okres.ModyfikujOtworzPonownie(upr);
        }

        /// <summary>
        /// Each copy wrapper takes (popOkres, okres) but passes (okres, popOkres) to the table
        /// class. It returns that class's result and wraps any failure in a DataException whose
        /// text after the semicolon names the table.
        /// </summary>
        internal int KopiujTabeleXSlowSO(int popOkres, int okres)
        {
            try
            {
                return XSlowSO.KopiujTabeleDoNowegoOkresu(upr, okres, popOkres);
            }
            catch (Exception ex)
            {
                throw new DataException("Błąd kopiowania - modele struktury organizacyjnej dla nowego okresu mogą być niekompletne;XSlowSO", ex);
            }
        }

        /// <summary>
        /// Same wrapping for KPKUPiCSlowSO; the message text is shared with XSlowSO and differs
        /// only in the table name after the semicolon.
        /// </summary>
        public int KopiujTabeleKPKUPiCSlowSO(int popOkres, int okres)
        {
            try
            {
                return KPKUPiCSlowSO.KopiujTabeleDoNowegoOkresu(upr, okres, popOkres);
            }
            catch (Exception ex)
            {
                throw new DataException("Błąd kopiowania - modele struktury organizacyjnej dla nowego okresu mogą być niekompletne;KPKUPiCSlowSO", ex);
            }
        }
        
        /// <summary>
        /// Copies the yearly tax declarations; the message has no description before the semicolon,
        /// only the table name.
        /// </summary>
        public int KopiujTabeleKPPodatkiOswRok(int popOkres, int okres)
        {
            try
            {
                return KPPodatkiOswiadczRok.KopiujTabeleDoNowegoOkresu(upr, okres, popOkres);
            }
            catch (Exception ex)
            {
                throw new DataException("Błąd kopiowania - ;KPPodatkiOswiadczRok", ex);
            }
        }

        /// <summary>
        /// Copies the posting-object dictionary; failures are wrapped in a DataException naming the
        /// table.
        /// </summary>
        public int KopiujTabeleXSlObiektyDekretacjiKP_VAT(int popOkres, int okres)
        {
            try
            {
                return XSlObiektyDekretacjiKP_VAT.KopiujTabeleDoNowegoOkresu(upr, okres, popOkres);
            }
            catch (Exception ex)
            {
                throw new DataException("Błąd kopiowania - ;XSlObiektyDekretacjiKP_VAT", ex);
            }
        }

        
        /// <summary>
        /// Copies the four organisational-structure tables in one transaction and returns the sum
        /// of the counts they report. aktualnaTabela is set before each step so the exception
        /// message names the table that failed.
        /// </summary>
        internal int KopiujTabeleStrukturOrganizacyjnych(int popOkres, int okres)
        {
            int rCount = 0;
            string aktualnaTabela = String.Empty;

            DostepBd db = upr.DajDostepBd();
            db.OtworzPolaczenie();
            bool trans = db.OtworzTransakcje();
            try
            {
                //wykaz struktur organizacyjnych dla modułu
                short[] wykazStrukturOrgOkresu = XSOWykaz.DajNrDefZOkresu(okres);

                aktualnaTabela = "XSOWykaz";
                rCount = XSOWykaz.KopiujTabeleDoNowegoOkresu(upr, okres, popOkres);
            
                aktualnaTabela = "XSOModel";
                rCount += XSOModel.KopiujTabeleDoNowegoOkresu(upr, okres, popOkres, wykazStrukturOrgOkresu);

                aktualnaTabela = "XSODef";
                rCount += XSODef.KopiujTabeleDoNowegoOkresu(upr, okres, popOkres, wykazStrukturOrgOkresu);

                aktualnaTabela = "XSOUser";
                rCount += XSOUser.KopiujTabeleDoNowegoOkresu(upr, okres, popOkres);

                if (trans)
                {
                    db.ZamknijTransakcje(true);
                    db.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // On failure the transaction is rolled back only if this method opened it. The
                // error is then rethrown as a DataException with the failing table name after the
                // semicolon.
                if (trans)
                {
                    db.ZamknijTransakcje(false);
                    db.ZamknijPolaczenie();
                }

                throw new DataException("Błąd kopiowania - modele struktrury organizacyjnej dla nowego okresu mogą być niekompletne;" + aktualnaTabela, ex);
            }

            return rCount;
        }

        /// <summary>
        /// Copies global parameters forward; errors become a DataException ending with the table
        /// name.
        /// </summary>
        internal int KopiujTabeleXParGlob(int popOkres, int okres)
        {
            try
            {
                return XParGlob.KopiujTabeleDoNowegoOkresu(upr, okres, popOkres);
            }
            catch (Exception ex)
            {
                throw new DataException("Błąd kopiowania - parametry globalne dla okresu mogą być niekompletne;XParGlob", ex);
            }
        }

        /// <summary>
        /// Copies the plant dictionary forward with the same error wrapping.
        /// </summary>
        internal int KopiujTabeleXZaklady(int popOkres, int okres)
        {
            try
            {
                return XZaklady.KopiujTabeleDoNowegoOkresu(upr, okres, popOkres);
            }
            catch (Exception ex)
            {
                throw new DataException("Błąd kopiowania - słownik zakładów dla nowego okresu może być niekompletny;XZaklady", ex);
            }
        }

        /// <summary>
        /// Copies the cost-position dictionary forward with the same error wrapping.
        /// </summary>
        internal int KopiujTabeleXStanKosz(int popOkres, int okres)
        {
            try
            {
                return XStanKosz.KopiujTabeleDoNowegoOkresu(upr, okres, popOkres);
            }
            catch (Exception ex)
            {
                throw new DataException("Błąd kopiowania - słownik stanowisk kosztów dla nowego okresu może być niekompletny;XStanKosz", ex);
            }
        }

        /// <summary>
        /// XMPK is an alias for CostCentreDictionaryEntry declared at the top of the namespace.
        /// </summary>
        internal int KopiujTabeleXMPK(int popOkres, int okres)
        {
            try
            {
                return XMPK.KopiujTabeleDoNowegoOkresu(upr, okres, popOkres);
            }
            catch (Exception ex)
            {
                throw new DataException("Błąd kopiowania - słownik MPK dla nowego okresu może być niekompletny;XMPK", ex);
            }
        }

        /// <summary>
        /// Copies company attributes forward with the same error wrapping.
        /// </summary>
        internal int KopiujTabeleXFirmaCechy(int popOkres, int okres)
        {
            try
            {
                return XFirmaCechy.KopiujTabeleDoNowegoOkresu(upr, okres, popOkres);
            }
            catch (Exception ex)
            {
                throw new DataException("Błąd kopiowania - dane firmy dla nowego okresu mogą być niekompletne;XFirmaCechy", ex);
            }
        }

        /// <summary>
        /// Creates one open month and its opening report in a single transaction. It throws when
        /// the module period is missing or closed, or when the user lacks OTWORZ.
        /// </summary>
        internal void OtworzMiesiacFENLANIX(int okres, int rok, int miesiac, XOkresyModuly okresFENLANIX)
        {
            if (!CzyMoznaOtworzycMiesiac(okres, okresFENLANIX))
                throw new ArgumentException("Nie można otworzyć miesiąca");

            if (!upr.CzyUprawniony("KP", "ADMIN", "OKRESO", "OTWORZ"))
                throw new InvalidOperationException("Brak uprawnień");

            KPOkresySprawozdawcze mies = new KPOkresySprawozdawcze(okres, rok, miesiac,
                                                                    XKPConst.SymbolModulu, KPOkrSprawStatusOtwartyKod,
                                                                    false, false, upr.Login, DateTime.Now,
                                                                    null, "", null, "", null, "", null, upr.Login,
                                                                    DateTime.Now);
            // The report is built before the month is written, so its sequence number is looked up
            // before the insert.
            KPOkresySprawRaporty raport = StworzRaport(okres, rok, miesiac, RaportOtwarcieEtap, 0, "Otwarcie miesiąca");

            DostepBd db = upr.DajDostepBd();
            db.OtworzPolaczenie();
            bool trans = db.OtworzTransakcje();
            try
            {
                mies.Dopisz();
                raport.Dopisz();
                if (trans) db.ZamknijTransakcje(true);
            }
            catch
            {
                if (trans) db.ZamknijTransakcje(false);
                throw;
            }
            finally
            {
                if (trans) db.ZamknijPolaczenie();
            }
        }

        /// <summary>
        /// Reloads all months of the given period and then fills their status descriptions.
        /// </summary>
        internal void DajOkresySprawozdawczeFENLANIX(DSKPOkresySprawozdawcze ds, int okresO)
        {
            ds.KPOkresySprawozdawcze.Clear();
            KPOkresySprawozdawcze.DajWszystkoOkresO(ds, okresO);

            PoprawDataSetKPOkresySprawozdawcze(ds);
        }

        /// <summary>
        /// Only the module period is checked: months may be opened or reopened while it exists and
        /// is not closed; the period number argument is not used in the test.
        /// </summary>
        internal bool CzyMoznaOtworzycMiesiac(int okres, XOkresyModuly okresFENLANIX)
        {
            return okresFENLANIX != null
                && okresFENLANIX.status != XOkrModStatusZamknietyKod;
        }

        /// <summary>
        /// A month may be reopened only if it belongs to the company's current period, is closed,
        /// and the module period is for that same period and not closed.
        /// </summary>
        internal bool CzyMoznaZmienicMiesiac(DSKPOkresySprawozdawcze.KPOkresySprawozdawczeRow okres, XOkresyModuly okresFENLANIX)
        {
            return okres != null && okresFENLANIX != null
                && okres.OkresO == CntrlXOkresy.okresFirmy.okresO
                && okres.Status == KPOkrSprawStatusZamknietyKod
                && okresFENLANIX.okresO == okres.OkresO
                && okresFENLANIX.status != XOkrModStatusZamknietyKod;
        }

        /// <summary>
        /// Decides whether a month row may be closed by comparing it with the module's current
        /// month.
        /// </summary>
        internal bool CzyMoznaZamknacMiesiac(DSKPOkresySprawozdawcze.KPOkresySprawozdawczeRow okres, KPOkresySprawozdawcze miesiacFENLANIX)
        {
            if (okres != null && miesiacFENLANIX != null
                && okres.OkresO == CntrlXOkresy.okresFirmy.okresO
                && okres.Status != KPOkrSprawStatusZamknietyKod)
            {
                // Months are compared as year*100+month. For example, year 5 month 3 gives 503 and
                // month 4 gives 504, so month 3 may be closed while the current month is 4, but
                // month 5 (505) may not.
                int dataMiesOkres = okres.Rok * 100 + okres.Mies;
                int? dataMies = miesiacFENLANIX.rok * 100 + miesiacFENLANIX.mies;

                if (dataMiesOkres <= dataMies)
                {
                    // Closing is allowed for a reopened row ("OZ") or when the current month's
                    // status is "O"; the period constant works here because both code sets use the
                    // same "O".
                    return okres.Status == KPOkrSprawStatusOtwartyPonownieKod || miesiacFENLANIX.status == XOkrModStatusOtwartyKod;
                }
            }

            return false;
        }

        /// <summary>
        /// Always produces a report through the out parameter. An open payroll list for the month
        /// yields an error report, a message naming the register, year, month and list number, and
        /// false; otherwise a success report, an empty message and true.
        /// </summary>
        internal bool CzyMoznaZamknacMiesiacWarunkiBazy(DSKPOkresySprawozdawcze.KPOkresySprawozdawczeRow okres, out KPOkresySprawRaporty raport, out string komentarz)
        {
            KPWyplatyRejestr rejL = KPWyplatyRejestr.DajDowolnyRejestrOtwartejListyPlac(okres.OkresO, okres.Rok, okres.Mies);
            bool warunkiSpelnione = true;

            if (rejL != null)
            {
                raport = StworzRaport(okres.OkresO, okres.Rok, okres.Mies, RaportZamkniecieEtap, RaportZamkniecieNrBledu, "Błąd zamknięcia");
                komentarz = String.Format("Otwarta lista płac nr {0}/{1}/{2}/{3}", rejL.rejestrLP, okres.Rok, okres.Mies, rejL.nrListy);
                warunkiSpelnione = false;
            }
            else
            {
                raport = StworzRaport(okres.OkresO, okres.Rok, okres.Mies, RaportZamkniecieEtap, 0, "Wszystkie listy płac są zamknięte");
                komentarz = String.Empty;
            }

            return warunkiSpelnione;
        }

        /// <summary>
        /// Closes a reporting month and advances the module's current month. A refusal by the
        /// database conditions is recorded and thrown before any transaction is opened.
        /// </summary>
        internal void ZamknijMiesiacSprawozdawczy(DSKPOkresySprawozdawcze.KPOkresySprawozdawczeRow okres, XOkresyModuly okresFENLANIX, KPOkresySprawozdawcze miesiacFENLANIX)
        {
            if (!CzyMoznaZamknacMiesiac(okres, miesiacFENLANIX))
                throw new ArgumentException("Nie można zamknąć miesiąca");

            string komentarz;
            KPOkresySprawRaporty raport;
            if (!CzyMoznaZamknacMiesiacWarunkiBazy(okres, out raport, out komentarz))
            {
                // The error report is written outside any transaction here, so it remains stored
                // even though the close is refused.
                raport.Dopisz();
                throw new ArgumentException(komentarz);
            }

            // The month is loaded fresh from the database rather than from the grid row before its
            // status is changed.
            KPOkresySprawozdawcze mies = KPOkresySprawozdawcze.DajObiekt(okres.OkresO, okres.Rok, okres.Mies);
            mies.status = KPOkrSprawStatusZamknietyKod;
            mies.dataZamkn = DateTime.Now;
            mies.operZamkn = upr.Login;

            DostepBd db = upr.DajDostepBd();
            db.OtworzPolaczenie();
            bool trans = db.OtworzTransakcje();
            try
            {
                raport.Dopisz();
                mies.ModyfikujZamknijOkres();

                //  akcje zbiorowe dla progów
                KPPlaStaleAkcjeZbioroweProgiPodatkowe(okres.Rok, okres.Mies);
                KPPLAOswiadczeniaZusAkcjeZbiorowePrzekroczeniePodstawyEmRen(okres.Rok, okres.Mies);

                // Called after the month is saved as closed, so it returns the next month with
                // status "O", or the last month when none is open.
                KPOkresySprawozdawcze nowyMiesiacFENLANIX = DajMiesiacObrachunkowyKP();
                // The closing report is built after the earlier report was written, so its
                // sequence number is looked up after that row was inserted.
                raport = StworzRaport(okres.OkresO, okres.Rok, okres.Mies, RaportZamkniecieEtap, 0, "Zamknięcie miesiąca");

                raport.Dopisz();
                // The module period's current year and month follow the month found above and are
                // saved in the same transaction.
                okresFENLANIX.rok = nowyMiesiacFENLANIX.rok.Value;
                okresFENLANIX.mies = nowyMiesiacFENLANIX.mies.Value;
                okresFENLANIX.Modyfikuj(upr);

                if (trans) db.ZamknijTransakcje(true);
            }
            catch
            {
                if (trans) db.ZamknijTransakcje(false);
                throw;
            }
            finally
            {
                if (trans) db.ZamknijPolaczenie();
            }
        }

        /// <summary>
        /// Reopens a closed month. The only check is that the module period exists and is not
        /// closed, since CzyMoznaZmienicMiesiac is not called here.
        /// </summary>
        internal void OtworzPonownieMiesiacSprawozdawczy(DSKPOkresySprawozdawcze.KPOkresySprawozdawczeRow okres, XOkresyModuly okresFENLANIX)
        {
            if (!CzyMoznaOtworzycMiesiac(okres.OkresO, okresFENLANIX))
                throw new ArgumentException("Nie można otworzyć ponownie miesiąca");

            KPOkresySprawozdawcze mies = KPOkresySprawozdawcze.DajObiekt(okres.OkresO, okres.Rok, okres.Mies);
            // The reopened status "OZ" lets CzyMoznaZamknacMiesiac accept the month again even
            // when the module's current month is not "O".
            mies.status = KPOkrSprawStatusOtwartyPonownieKod;
            mies.czyPonowneOtwarcie = true;
            mies.operPonowneOtw = upr.Login;
            mies.dataPonowneOtw = DateTime.Now;
            KPOkresySprawRaporty raport = StworzRaport(okres.OkresO, okres.Rok, okres.Mies, RaportOtwarcieEtap, 0, "Ponowne otwarcie miesiąca");

            DostepBd db = upr.DajDostepBd();
            db.OtworzPolaczenie();
            bool trans = db.OtworzTransakcje();
            try
            {
                mies.ModyfikujOtworzPonownieOkres();
                raport.Dopisz();
                if (trans) db.ZamknijTransakcje(true);
            }
            catch
            {
                if (trans) db.ZamknijTransakcje(false);
                throw;
            }
            finally
            {
                if (trans) db.ZamknijPolaczenie();
            }
        }

        /// <summary>
        /// Delegates to the reports form, which calls back into this controller for its data.
        /// </summary>
        internal void PokazRaportyOkresuSpraw(int okresO, int rok, int miesiac, IWin32Window oknoRodzica)
        {
            FrmKPOkresySprawRaporty frm = new FrmKPOkresySprawRaporty(upr, this);
            frm.PokazRaportZamknieciaMiesiacaObr(okresO, rok, miesiac, oknoRodzica);
        }

        /// <summary>
        /// Clears the table and loads all reports for the period, year and month.
        /// </summary>
        internal void DajRaportyZamknieciaMiesiaca(DSKPOkresySprawRaporty ds, int okresO, int rok, int miesiac)
        {
            ds.KPOkresySprawRaporty.Clear();
            KPOkresySprawRaporty.DajWszystkoFiltr(ds, okresO, rok, miesiac);
        }

        /// <summary>
        /// Same as above, further narrowed to one payroll register and list number.
        /// </summary>
        internal void DajRaportyListaPlac(DSKPOkresySprawRaporty ds, int okresO, int rok, int miesiac, char rejestrLp, int nrListy)
        {
            ds.KPOkresySprawRaporty.Clear();
            KPOkresySprawRaporty.DajWszystkoFiltr(ds, okresO, rok, miesiac, rejestrLp, nrListy);
        }

        /// <summary>
        /// Raises the rate on fixed pay components when the employee's year-to-date income reaches
        /// a higher tax-limit band. It does nothing for month 12 or when no matching components are
        /// found.
        /// </summary>
        private void KPPlaStaleAkcjeZbioroweProgiPodatkowe(int pRok, int pMc)
        {
            if (pMc == 12) return;
            const int xKOW_BazWymiarFEP = 49;

            // Parametry w celu wyłuskania wszystkich aktywnych umów na czas trwania miesiąca.
            int polUmowy = xKOW_BazWymiarFEP;

            // First day of the following month; subtracting one day below gives the last day of
            // pMc, the date at which contracts must still be valid.
            DateTime data = new DateTime(pRok,pMc,1);
            data = data.AddMonths(1);

            KPStaleSkladniki[] stmus = KPStaleSkladniki.DajSkladnikiDlaTypuUmowyWaznychUmow((char)polUmowy,
                                data.AddDays(-1), 'S', 1, "S", 'P');

            if (stmus == null || stmus.Length == 0) return;


            // stosuj progi podatkowe ...
            DataSet dsLimity = new DataSet();
            // Loads the limit rows of table 1 valid on 1 January of pRok into a fresh DataSet; the
            // loop below walks them in the order loaded.
            XKPSlowniki.KPLimityRok.DajWszystkoDlaTabeliIDaty(1, new DateTime(pRok, 1, 1), dsLimity);

            for (int i = 0; i < stmus.Length; i++)
            {
                bool flOpoznienie = false;
                // Without a declaration for the employee and year, the delay flag stays false.
                KPPodatkiOswiadczRok poBref = KPPodatkiOswiadczRok.DajObiekt(stmus[i].nrEwid.Value, pRok);
                if (poBref != null) flOpoznienie = poBref.czyOpozniacProgi.Value;

                decimal dmcBazW = KPPodatki.DajDochodRokMc(stmus[i].nrEwid.Value, pRok, pMc);
                decimal stopamnie = 0;
                decimal stopaBiez = 0;

                // wyłuskaj limit
                for (int j = 0; j < dsLimity.Tables[0].Rows.Count; j++)
                {
                    XKPSlowniki.KPLimityRok limity = XKPSlowniki.KPLimityRok.DataRow2KPLimityRok(dsLimity.Tables[0].Rows[j]);
                    if (dmcBazW >= limity.minRok) stopamnie = limity.stopa;

                    if (dmcBazW <= limity.maxRok && dmcBazW > limity.minRok)
                    {
                        stopaBiez = limity.stopa;
                        break;
                    }
                }

                // Wysokość przekroczenia progu (bieżąca stawka) dla opóźnienia o 1 miesiąc względem biezącego miesiąca obliczeń
                if (flOpoznienie)
                {
                    stopaBiez = stopamnie;

                    int ile = dsLimity.Tables[0].Rows.Count;
                    // When there is more than one row, stopamnie is capped at the second-to-last
                    // row's rate, so a lower rate reached by the income is kept.
                    if (ile > 1) stopaBiez = Math.Min(stopaBiez, XKPSlowniki.KPLimityRok.DataRow2KPLimityRok(dsLimity.Tables[0].Rows[ile-2]).stopa);
                }

                // ustawiamy podstawę przekroczenia progu (dodatkową korektę)
                if (stopaBiez > stmus[i].wartosc.Value)
                {
                    if (stopaBiez > 30)
                    {
                        stmus[i].wartosc = stopaBiez;
                        stmus[i].czyWartoscWgTabeli = false;
                    }
                }

                // Every component found is saved, including those whose value did not change.
                stmus[i].Modyfikuj();
            }
        }

        /// <summary>
        /// Runs the non-RCA variant of the collective declaration update.
        /// </summary>
        public void KPPLAOswiadczeniaZusAkcjeZbiorowePrzekroczeniePodstawyEmRen(int rok, int miesiac)
        {
            KPPLAOswiadczeniaZusAkcjeZbiorowePrzekroczeniePodstawyEmRen(rok, miesiac, false);
        }

        /// <summary>
        /// For every algorithm numbered 14 with a component code in wart_Par2, finds employees paid
        /// that component in the month and ensures a yearly declaration of type '2' exists for them
        /// with text "2". Everything runs in one transaction object from the IoC container;
        /// ZatwierdzPrzyDispose is reached only when no exception occurs.
        /// </summary>
        public void KPPLAOswiadczeniaZusAkcjeZbiorowePrzekroczeniePodstawyEmRen(int rok, int miesiac, bool czyRCA)
        {
            using (Infra.GarmeTor.Wspolne.ITransakcjaBD trans = Infra.Testy.IoC.DajObiekt<Infra.GarmeTor.Wspolne.ITransakcjaBD>())
            {
                CntrlKPAlgorytmy cntrKPAlg = new CntrlKPAlgorytmy(upr);
                foreach (KPAlgorytmy algKP in cntrKPAlg.DajAlgorytmyDlaNrAlg(14))  // podstawy wymiaru do emerytury i rent z ustawienia FENLANIX
                {
                    if (!String.IsNullOrWhiteSpace(algKP.wart_Par2))
                    {
                        string kodSkladnika = algKP.wart_Par2;

                        DataSet pds = new DataSet();
                        // czyRCA chooses which query loads the distinct employee and payment-date
                        // rows; both expect NrEwid and DataWyplaty columns.
                        if (czyRCA) KPWyplatySkladniki.DajUnikalneNrEwidIDatayWyplatyDlaRokMiesKodSkl_RCA(pds, rok, miesiac, kodSkladnika);
                        else KPWyplatySkladniki.DajUnikalneNrEwidIDatayWyplatyDlaRokMiesKodSkl(pds, rok, miesiac, kodSkladnika);

                        // Groups rows by employee and payment year and keeps the earliest payment
                        // date, so each employee gets one entry per year even when paid on several
                        // dates.
                        var x = from r in pds.Tables[0].Rows.Cast<DataRow>()
                                group r by new { NrEwid = (int)r["NrEwid"], Rok = ((DateTime)r["DataWyplaty"]).Year } into rg
                                select new
                                {
                                    NrEwid = rg.Key.NrEwid,
                                    DataWyplaty = rg.Min(g => (DateTime)g["DataWyplaty"])
                                };

                        foreach (var nrEwidDataWyplaty in x)
                        {
                            if (KPKOPOswiadczRok.CzyIstnieje(nrEwidDataWyplaty.NrEwid, '2', nrEwidDataWyplaty.DataWyplaty.Year, 1))
                            {
                                KPKOPOswiadczRok klu = KPKOPOswiadczRok.DajObiekt(nrEwidDataWyplaty.NrEwid, '2', nrEwidDataWyplaty.DataWyplaty.Year, 1);
                                // An existing declaration is changed only when its text is blank
                                // or "0"; any other text is left alone.
                                if (String.IsNullOrWhiteSpace(klu.tekst) || klu.tekst == "0")
                                {
                                    klu.tekst = "2";
                                    klu.dataOswiadczenia = nrEwidDataWyplaty.DataWyplaty;
                                    klu.Modyfikuj();
                                }
                            }
                            else
                            {
                                // When no declaration exists, a new one is inserted with text "2"
                                // and the earliest payment date as its declaration date.
                                KPKOPOswiadczRok klu = new KPKOPOswiadczRok(nrEwidDataWyplaty.NrEwid, '2', nrEwidDataWyplaty.DataWyplaty.Year
                                    , 1, nrEwidDataWyplaty.DataWyplaty, 'C'
                                    , "2", 0, false
                                    , upr.Login, DateTime.Now);
                                klu.Dopisz();
                            }
                        }
                    }
                }

                trans.ZatwierdzPrzyDispose();
            }
        }
        /// <summary>
        /// Period and month status codes share the same values ("O", "Z", "OZ"), and code above
        /// compares across the two sets. An empty code is displayed as closed.
        /// </summary>
        public const string XOkrModStatusOtwartyKod = "O";
        public const string XOkrModStatusOtwartyOpis = "Okres otwarty";
        public const string XOkrModStatusZamknietyKod = "Z";
        public const string XOkrModStatusZamknietyOpis = "Okres zamknięty";
        public const string XOkrModStatusOtwartyPonownieKod = "OZ";
        public const string XOkrModStatusOtwartyPonownieOpis = "Okres ponownie otwarty";

        public const string KPOkrSprawStatusOtwartyKod = "O";
        public const string KPOkrSprawStatusOtwartyOpis = "Miesiąc otwarty";
        public const string KPOkrSprawStatusZamknietyKod = "Z";
        public const string KPOkrSprawStatusZamknietyOpis = "Miesiąc zamknięty";
        public const string KPOkrSprawStatusOtwartyPonownieKod = "OZ";
        public const string KPOkrSprawStatusOtwartyPonownieOpis = "Miesiąc ponownie otwarty";

        /// <summary>
        /// Report stage codes: "0" is used for opening and copy reports, "4" for closing reports.
        /// </summary>
        public const string RaportOtwarcieEtap = "0";
        public const string RaportZamkniecieEtap = "4";
        /// <summary>
        /// Copy-failure reports use year 0 and month 0, the same keys as the month written by
        /// DopiszMiesiacRaportuBledow.
        /// </summary>
        public const int RaportKopiowanieTabelRok = 0;
        public const int RaportKopiowanieTabelMiesiac = 0;
        public const int RaportKopiowanieTabelNrBledu = 1;
        public const int RaportZamkniecieNrBledu = 1;

        /// <summary>
        /// Supplies the login written to every record, the permission checks and the database
        /// access used by each transaction here.
        /// </summary>
        private Uprawnienia upr;
    }
}
