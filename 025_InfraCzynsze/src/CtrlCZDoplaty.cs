/*
 * Runs the rent-subsidy functions: the subsidy register, adding and editing subsidies, a printout
 * for a date range, and posting settled subsidies to the ledger as one accounting document. Each
 * dialog gets this controller and reads or writes its public fields, so the controller is the
 * shared state between the dialogs and the posting code. Doplaty_RozliczFK opens a settlement
 * dialog and, only if vFKOK ends up true, a selection dialog. KsiegujDotacje builds the document
 * from those fields, saves it and then relinks the chosen monthly charges to the new document
 * number. okresO, vSchematFK, vNrDowFK, vRejestrFK, vKontoDotacji and vDataDowoduFK must all be
 * set before it runs.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

using Infra.Standardy;
using Infra.Standardy.KatalogKth;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Komunikaty;
using Infra.Obiekty.Kontrahenci;
using Infra.Garmetor.Mapowanie;
using Infra.Obiekty.Universal;
using Infra.NFK;
using Faktura;
using Infra.NFK.WprowadzanieDokumentow.ObslugaDowodow;
using Infra.NFK.WprowadzanieDokumentow.Funkcje;
using Infra.Wazne;


namespace Infra.Czynsze
{
    /// <summary>
    /// Entry-point controller for the subsidy module; a new instance is made per use through the
    /// constructor or DajUchwyt, and it holds no state shared between instances.
    /// </summary>
    [InfraExecutable("CZM", "Czynsze")]
    [DbVersion(2, 66)]
    class CtrlCZDoplaty
    {
        public CZDoplaty czDoplaty;
        /// <summary>
        /// Set only by DodajDlaLokatora, just before the add form is built, so that form can read
        /// the tenant through this controller; nothing here clears it, so a later Dodaj on the same
        /// instance still sees the last tenant.
        /// </summary>
        public CZLokatorzy czLokator;
        FrmCZDoplaty frmMain;

        /// <summary>
        /// Permission object used for every CzyUprawniony check and as the source of Login written
        /// to each header, decree and settlement row.
        /// </summary>
        Uprawnienia upr;
        public int vMcOd;
        public int vMcDo;
        public int vRokOd;
        public int vRokDo;
        /// <summary>
        /// vMcFK and vRokFK are used only in the settlement pair number of MA rows; both are plain
        /// int ToString, so month 3 appears as 3, not 03.
        /// </summary>
        public int vMcFK;
        public int vRokFK;
        public decimal vKwotaDotacji;
        /// <summary>
        /// Document number used as DowodNr on the header, every decree and every settlement row,
        /// and as the new number that selected charges are relinked to after saving.
        /// </summary>
        public string vNrDowFK;
        public string vRejestrFK;
        /// <summary>
        /// Scheme key passed to FKSchematyDef.DajObiekt; only that scheme's kontoObrazMA template
        /// is used, to build each MA account.
        /// </summary>
        public string vSchematFK;
        /// <summary>
        /// Account on the single WN decree; it is also the account checked for being rozrachunkowe
        /// before the WN settlement row is added.
        /// </summary>
        public string vKontoDotacji;
        /// <summary>
        /// Gives the year and month of the header and every row, the preparation and operation
        /// dates, the decree document date and the settlement payment date.
        /// </summary>
        public DateTime vDataDowoduFK;

        /// <summary>
        /// Its okresO member is the accounting period key for every row written and for every
        /// scheme, account and sequence lookup.
        /// </summary>
        public Infra.GarmeTor.XOkresy okresO;
        /// <summary>
        /// Flag that the settlement dialog is expected to raise; Doplaty_RozliczFK resets it first
        /// and reads it after that dialog closes.
        /// </summary>
        public bool vFKOK;


        public CtrlCZDoplaty(Uprawnienia pUpr)
        {
            upr = pUpr;
        }
        /// <summary>
        /// Factory that always returns a fresh controller for the given permissions; no instance is
        /// cached or reused.
        /// </summary>
        public static CtrlCZDoplaty DajUchwyt(Uprawnienia pUpr)
        {
            CtrlCZDoplaty cntrlCZDoplaty = new CtrlCZDoplaty(pUpr);
            return cntrlCZDoplaty;
        }

        /// <summary>
        /// Two-step posting flow: the settlement dialog runs first, and the selection dialog opens
        /// only if vFKOK is true afterwards. Both dialogs share this instance and its fields.
        /// </summary>
        [InfraExecutable("CZM", "Czynsze: Księgowanie dopłat do FK")]
        [InfraPerm("CZYNSZE", "SLOWNIKI", "WIDOK")]
        public void Doplaty_RozliczFK()
        {
            // Repeats at run time the same permission triple that the InfraPerm attribute
            // declares; without it, no dialog opens and the user gets the standard refusal
            // message.
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                // Reset before the dialog so that a true left over from an earlier run on this
                // instance cannot open the selection step by itself. Only code run during the
                // dialog, which holds this controller, can set it again.
                vFKOK = false;
                FrmDoplaty_RozliczFK frmRozliczFK = new FrmDoplaty_RozliczFK(upr, this);
                frmRozliczFK.ShowDialog();
                frmRozliczFK.Dispose();
                if(vFKOK)
                {
                    // Gets the same controller, so it sees the document fields exactly as the
                    // settlement dialog left them.
                    FrmWyborDlaDotacji frmWybor = new FrmWyborDlaDotacji(upr, this);
                    frmWybor.ShowDialog();
                    frmWybor.Dispose();
                }
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }

        /// <summary>
        /// Opens the register as a modal dialog. The form is kept in frmMain and is not disposed
        /// here, unlike the forms in the other entry points.
        /// </summary>
        [InfraExecutable("CZM", "Czynsze: Rejestr dopłat")]
        [InfraPerm("CZYNSZE", "SLOWNIKI", "WIDOK")]
        public void PokazSlownik()
        {
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                frmMain = new FrmCZDoplaty(upr, this);
                frmMain.ShowDialog();
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }

        /// <summary>
        /// Opens the period printout dialog directly; unlike the other two entry points it makes no
        /// CzyUprawniony call itself.
        /// </summary>
        [InfraExecutable("CZM", "Czynsze: Wydruk dopłat za okres")]
        [InfraPerm("CZYNSZE", "SLOWNIKI", "WIDOK")]
        public void WydrukDoplatZaOkres()
        {
            FrmWydrukDoplat frmWydruk = new FrmWydrukDoplat(upr, this);
            frmWydruk.ShowDialog();
            frmWydruk.Dispose();
        }

        /// <summary>
        /// Builds a new add/edit form per call and returns whatever its Dodaj returns for the given
        /// owner window.
        /// </summary>
        public CZDoplaty Dodaj(IWin32Window oknoRodzica)
        {
            FrmCZDoplatyDM frmDodajModyfikuj = new FrmCZDoplatyDM(upr, this);
            return frmDodajModyfikuj.Dodaj(oknoRodzica);
        }
        /// <summary>
        /// Stores the tenant first because the form is built afterwards and reaches it only through
        /// this controller's czLokator field.
        /// </summary>
        public CZDoplaty DodajDlaLokatora(CZLokatorzy pCZLokator, IWin32Window oknoRodzica)
        {
            czLokator = pCZLokator;
            FrmCZDoplatyDM frmDodajModyfikuj = new FrmCZDoplatyDM(upr, this);
            return frmDodajModyfikuj.Dodaj(oknoRodzica);
        }

        /// <summary>
        /// Same pattern as Dodaj but passes the existing entity to the form's Modyfikuj; the result
        /// is the form's return value.
        /// </summary>
        public CZDoplaty Modyfikuj(CZDoplaty ent, IWin32Window oknoRodzica)
        {
            FrmCZDoplatyDM frmDodajModyfikuj = new FrmCZDoplatyDM(upr, this);
            return frmDodajModyfikuj.Modyfikuj(ent, oknoRodzica);
        }

        /// <summary>
        /// Clears the whole dataset before loading, so repeated calls replace rather than append
        /// rows; returns the same instance it was given.
        /// </summary>
        public DSCZDoplaty DajDane(DSCZDoplaty ds)
        {
            ds.Clear();
            CZDoplaty.DajDoGrida(ds);
            return ds;
        }
        /// <summary>
        /// Same clear-then-fill pattern as DajDane, but loads only the subsidies of the given
        /// tenant.
        /// </summary>
        public DSCZDoplaty DajDaneLokator(CZLokatorzy pCZLokator, DSCZDoplaty ds)
        {
            ds.Clear();
            CZDoplaty.DajDoGridaLokator(pCZLokator, ds);
            return ds;
        }

        /// <summary>
        /// Fills the contractor list used for picking a payer. One blank row (empty strings, zeros,
        /// false, today's dates) is added first, so the list starts with an empty entry, and then
        /// category 'K' contractors are loaded after it. XSlKth is cleared before the load as well.
        /// </summary>
        public DSLokatorzy DajKontrahentow(DSLokatorzy ds)
        {
            ds.XNagObEw.Clear();
            ds.XNagObEw.AddXNagObEwRow("", "", "", 0, "", "", "", "", 0, 0, false, "", "", "", "", false, false, "", "", false, false, "", DateTime.Today, "", "", DateTime.Today);
            ds.XSlKth.Clear();
            Infra.GarmeTor.XNagObEw.DajWszystkoSingleTableKategoria(ds, 'K');
            return ds;
        }

        /// <summary>
        /// Looks up the tenant record by the contractor's SySlow and SyKth; returns it, or null
        /// when none exists. A null kth throws on the first property access.
        /// </summary>
        public CZLokatorzy CzyLokatorMaLokal(Kontrahent kth)
        {
            CZLokatorzy czLokator = CZLokatorzy.DajDlaNajemcy(kth.SySlow, kth.SyKth);
            if (czLokator == null)
            {
                return null;
            }
            else
            {
                return czLokator;
            }
        }

        /// <summary>
        /// Builds one balanced ledger document in a dataset. It adds a header, one WN decree for
        /// pSuma on vKontoDotacji, and one MA decree per selected row for its WartoscBrutto. A
        /// settlement row is added for each decree whose account is rozrachunkowe. The document is
        /// saved, and then each selected charge is relinked to vNrDowFK.
        /// </summary>
        public void KsiegujDotacje(decimal pSuma, DSCZDoplaty ds)
        {
            DSFKObslugaDowodu dsDowod = new DSFKObslugaDowodu();
            // Loaded up front even though only kontoObrazMA is read, inside the loop, for each
            // selected row.
            FKSchematyDef schmat = FKSchematyDef.DajObiekt(okresO.okresO, vSchematFK, 1, 1);
            DSFKObslugaDowodu.FKDowNagRow nagRow = dsDowod.FKDowNag.NewFKDowNagRow();
            nagRow.OkresO = (short)okresO.okresO;
            nagRow.Rok = (short)vDataDowoduFK.Year;
            nagRow.Mies = (short)vDataDowoduFK.Month;
            nagRow.DowodNr = vNrDowFK;
            nagRow.SyDanych = "CZYNSZ";
            nagRow.OkresStatusRej = 1;
            // The document status comes from the configured parameters, not from a fixed value.
            nagRow.DowodStatus = CntrlObslugaDowodow.DajStatusZbilansowanyWgParametrow(upr);
            nagRow.SyRejestru = vRejestrFK;
            nagRow.SyDokumentu = "INNE";
            nagRow.DowodLpDz = 0;
            // Takes the next sequential number within the period, so two postings in one period
            // get distinct values.
            nagRow.DowodLpDzKolWpr = FKDowNag.DajNastDowodLpDzKolWprOkresO(okresO.okresO);
            nagRow.DowodDtSporzadzenia = vDataDowoduFK;
            nagRow.DowodDtOperacji = vDataDowoduFK;
            nagRow.DowodDtEdycji = DateTime.Today;
            nagRow.DowodDtKsiegowania = DateTime.Today;
            nagRow.DowodDtrejestracji = DateTime.Today;
            nagRow.DowodTresc = "Rozliczenie dotacji mieszkaniowych";
            nagRow.DowodOpis = "";
            // Both totals are pSuma. The decrees match this only when pSuma equals the sum of
            // WartoscBrutto over the rows with Wybor set, and this method does not compare them.
            nagRow.DowodObWN = pSuma;
            nagRow.DowodObMA = pSuma;
            nagRow.BzBo = false;
            nagRow.DowKorDowodNr = "";
            nagRow.TrybEdycji = false;
            nagRow.Korekta = false;
            nagRow.DowodNrStos = 0;
            nagRow.Oper = upr.Login;
            nagRow.DataCzas = DateTime.Now;
            nagRow.OperEdycji = "";
            nagRow.OperKsiegujacy = "";
            nagRow.OperRejestrujacy = upr.Login;
            nagRow.OperZatwierdzajacy = "";
            try
            {
                dsDowod.FKDowNag.AddFKDowNagRow(nagRow);
            }
            catch (Exception ex)
            {
                throw;
            }

            // Shared decree counter: the WN decree gets 1, and each selected row adds one.
            // Settlement rows reuse the current value to point at their decree. Example: three
            // selected rows give decrees 1, 2, 3 and 4.
            short numer = 0;
            DSFKObslugaDowodu.FKDekretyRow rowDekretu = dsDowod.FKDekrety.NewFKDekretyRow();
            numer++;
            rowDekretu.OkresO = (short)okresO.okresO;
            rowDekretu.Rok = (short)vDataDowoduFK.Year;
            rowDekretu.Mies = (short)vDataDowoduFK.Month;
            rowDekretu.DowodNr = vNrDowFK;
            rowDekretu.NrPozycjiKs = numer;
            rowDekretu.NrDekretu = numer;
            rowDekretu.DekretLpDz = 0;
            rowDekretu.OperZaloz = upr.Login;
            rowDekretu.DataCzasZaloz = DateTime.Now;
            rowDekretu.Oper = upr.Login;
            rowDekretu.DataCzas = DateTime.Now;
            rowDekretu.DekretDokNr = "";
            rowDekretu.DekretTresc = "Rozliczenie dotacji mieszkoniowej";
            // The whole sum goes on the WN side of one decree. KontoMA is left unset on this row,
            // and the MA side is spread over the per-row decrees below.
            rowDekretu.DekretKwotaWN = pSuma;
            rowDekretu.DekretKwotaMA = 0;
            rowDekretu.KontoWN = vKontoDotacji;
            rowDekretu.DekretDokDtWys = vDataDowoduFK.Date;
            rowDekretu.DekretOpis = "";
            rowDekretu.SetDekretySySchematuNull();
            rowDekretu.SetDataZobPodWNNull();
            rowDekretu.SetDataZobPodMANull();
            rowDekretu.DoUzupDUMA = false;
            rowDekretu.DoUzupDUWN = false;
            rowDekretu.DoUzupKontoMA = false;
            rowDekretu.DoUzupKontoWN = false;
            rowDekretu.DoUzupKwotaMA = false;
            rowDekretu.DoUzupKwotaWN = false;
            rowDekretu.DoUzupParaMA = false;
            rowDekretu.DoUzupParaWN = false;
            rowDekretu.PodatekMA = '\0';
            rowDekretu.PodatekWN = '\0';
            rowDekretu.RKursowaMA = '\0';
            rowDekretu.RKursowaWN = '\0';
            rowDekretu.Oper = upr.Login;
            rowDekretu.OperZaloz = upr.Login;
            rowDekretu.DataCzas = DateTime.Now;
            rowDekretu.DataCzasZaloz = DateTime.Now;
            try
            {
                dsDowod.FKDekrety.AddFKDekretyRow(rowDekretu);
            }
            catch (Exception ex)
            {
                throw;
            }

            // If the account has no description in the period, it is saved through the account
            // control and then looked up again. If it is still missing, the WN settlement row is
            // silently skipped.
            string wkonto = vKontoDotacji;
            Infra.GarmeTor.XTPKOpis XTPKO = Infra.GarmeTor.XTPKOpis.DajObiekt(okresO.okresO, wkonto);
            if (XTPKO == null)
            {
                Infra.GarmeTor.KontrolkaKonto.KontrolkaKonto kontrloka_konta = new Infra.GarmeTor.KontrolkaKonto.KontrolkaKonto();
                kontrloka_konta.Konto = wkonto;
                kontrloka_konta.ZapiszKonta();
                XTPKO = Infra.GarmeTor.XTPKOpis.DajObiekt(okresO.okresO, wkonto);
            }
            if ((XTPKO != null))
            {
                if (XTPKO.rozrachunkowe)
                {
                    DSFKObslugaDowodu.FKRDekretyRow rowRDekretu = dsDowod.FKRDekrety.NewFKRDekretyRow();
                    rowRDekretu.OkresO = (short)okresO.okresO;
                    rowRDekretu.Rok = (short)vDataDowoduFK.Year;
                    rowRDekretu.Mies = (short)vDataDowoduFK.Month;
                    rowRDekretu.DowodNr = vNrDowFK;
                    rowRDekretu.NrPozycjiKs = numer;
                    rowRDekretu.NrDekretu = numer;
                    // WN-side settlement entry for the full sum, as position 1 of decree 1, with
                    // status N and the pair number left empty.
                    rowRDekretu.ZStrony = "WN";
                    rowRDekretu.NrPozycjiRozr = 1;
                    rowRDekretu.RodzOperRozr = "";
                    rowRDekretu.StatusR = "N";
                    rowRDekretu.SaldoRozlWN = pSuma;
                    rowRDekretu.SaldoRozlWalWN = pSuma;
                    rowRDekretu.SaldoRozlMA = 0;
                    rowRDekretu.SaldoRozlWalMA = 0;
                    rowRDekretu.StatusWalR = "N";
                    // Currency is PLN with rate and unit 1, so the currency balance equals the
                    // base balance.
                    rowRDekretu.SyWalRozl = "PLN";
                    rowRDekretu.KursRozl = 1;
                    rowRDekretu.KursJednPrzelRozl = 1;
                    rowRDekretu.SetDataKursuRozlNull();
                    rowRDekretu.SetTKursuOkresONull();
                    rowRDekretu.SetTKursuBankNull();
                    rowRDekretu.TKursuNz = "";
                    rowRDekretu.SyRozrachTran = "NA";
                    rowRDekretu.NrPary = "";
                    rowRDekretu.NrParyArchiwum = 0;
                    rowRDekretu.RozlZatwierdzone = false;
                    rowRDekretu.SetDekretTermZaplNull();
                    rowRDekretu.DekretIloscDniZapl = 0;
                    rowRDekretu.DekretDtZaplaty = vDataDowoduFK;
                    rowRDekretu.RKursowa = "";
                    rowRDekretu.WskNotyOds = false;
                    rowRDekretu.NrNoty = "";
                    rowRDekretu.WskPrzelewu = false;
                    rowRDekretu.NrPrzelewu = "";
                    rowRDekretu.Archiwum = false;
                    rowRDekretu.OstatnieKonto = vKontoDotacji;
                    rowRDekretu.SetArchiwumDataOdNull();
                    rowRDekretu.OstatniOkresO = rowRDekretu.OkresO;
                    // The account validity ends on 31 December of the document's own year, taken
                    // from Rok set above.
                    rowRDekretu.KontoDataDo = new DateTime(rowRDekretu.Rok, 12, 31);
                    rowRDekretu.OperZaloz = upr.Login;
                    rowRDekretu.DataCzasZaloz = DateTime.Now;
                    rowRDekretu.Oper = upr.Login;
                    rowRDekretu.DataCzas = DateTime.Now;
                    try
                    {
                        dsDowod.FKRDekrety.AddFKRDekretyRow(rowRDekretu);
                    }
                    catch (Exception ex)
                    {
                        throw;
                    }
                }
            }


            // Walks every row of the charges table. The tenant is fetched even for rows that are
            // not selected, but it is used only for the pair number. If it is null while the MA
            // account is rozrachunkowe, building that pair number throws.
            foreach (DSCZDoplaty.CZNaliczeniaMcRow przelew in ds.CZNaliczeniaMc.Rows)
            {
                CZLokatorzy lokator = CZLokatorzy.DajObiekt(przelew.KodBudynku, przelew.NrDomu, przelew.NrLokalu, przelew.LpLokatora);
                // Only rows ticked in Wybor produce a decree; other rows add nothing and do not
                // advance numer.
                if (przelew.Wybor)
                {
                    numer++;
                    DSFKObslugaDowodu.FKDekretyRow rowDekretuMA = dsDowod.FKDekrety.NewFKDekretyRow();
                    rowDekretuMA.OkresO = (short)okresO.okresO;
                    rowDekretuMA.Rok = (short)vDataDowoduFK.Year;
                    rowDekretuMA.Mies = (short)vDataDowoduFK.Month;
                    rowDekretuMA.DowodNr = vNrDowFK;
                    rowDekretuMA.NrPozycjiKs = numer;
                    rowDekretuMA.NrDekretu = numer;
                    rowDekretuMA.DekretLpDz = 0;
                    rowDekretuMA.OperZaloz = upr.Login;
                    rowDekretuMA.DataCzasZaloz = DateTime.Now;
                    rowDekretuMA.Oper = upr.Login;
                    rowDekretuMA.DataCzas = DateTime.Now;
                    rowDekretuMA.DekretDokNr = "";
                    rowDekretuMA.DekretTresc = "Dotacja do czynszu";
                    rowDekretuMA.DekretKwotaWN = 0;
                    // Each selected charge is credited on the MA side for its gross value.
                    rowDekretuMA.DekretKwotaMA = przelew.WartoscBrutto;
                    // The payer account comes from the scheme template, with every occurrence of
                    // SySlowPlatnika replaced by SyKthPlatnika. Example: template 201-AB with AB
                    // and 0042 gives 201-0042. String.Replace throws if SySlowPlatnika is empty or
                    // null.
                    rowDekretuMA.KontoMA = schmat.kontoObrazMA.Replace(przelew.SySlowPlatnika, przelew.SyKthPlatnika);
                    rowDekretuMA.DekretDokDtWys = vDataDowoduFK.Date;
                    rowDekretuMA.DekretOpis = "";
                    rowDekretuMA.SetDekretySySchematuNull();
                    rowDekretuMA.SetDataZobPodWNNull();
                    rowDekretuMA.SetDataZobPodMANull();
                    rowDekretuMA.DoUzupDUMA = false;
                    rowDekretuMA.DoUzupDUWN = false;
                    rowDekretuMA.DoUzupKontoMA = false;
                    rowDekretuMA.DoUzupKontoWN = false;
                    rowDekretuMA.DoUzupKwotaMA = false;
                    rowDekretuMA.DoUzupKwotaWN = false;
                    rowDekretuMA.DoUzupParaMA = false;
                    rowDekretuMA.DoUzupParaWN = false;
                    rowDekretuMA.PodatekMA = '\0';
                    rowDekretuMA.PodatekWN = '\0';
                    rowDekretuMA.RKursowaMA = '\0';
                    rowDekretuMA.RKursowaWN = '\0';
                    rowDekretuMA.Oper = upr.Login;
                    rowDekretuMA.OperZaloz = upr.Login;
                    rowDekretuMA.DataCzas = DateTime.Now;
                    rowDekretuMA.DataCzasZaloz = DateTime.Now;

                    try
                    {
                        dsDowod.FKDekrety.AddFKDekretyRow(rowDekretuMA);
                    }
                    catch (Exception ex)
                    {
                        throw;
                    }

                    // The same describe-or-create check as for the WN account, now for the account
                    // resolved for this row; it is repeated per row because payers differ.
                    wkonto = rowDekretuMA.KontoMA;
                    XTPKO = Infra.GarmeTor.XTPKOpis.DajObiekt(okresO.okresO, wkonto);
                    if (XTPKO == null)
                    {
                        Infra.GarmeTor.KontrolkaKonto.KontrolkaKonto kontrloka_konta = new Infra.GarmeTor.KontrolkaKonto.KontrolkaKonto();
                        kontrloka_konta.Konto = wkonto;
                        kontrloka_konta.ZapiszKonta();
                        XTPKO = Infra.GarmeTor.XTPKOpis.DajObiekt(okresO.okresO, wkonto);
                    }
                    if ((XTPKO != null))
                    {
                        if (XTPKO.rozrachunkowe)
                        {
                            DSFKObslugaDowodu.FKRDekretyRow rowRDekretu = dsDowod.FKRDekrety.NewFKRDekretyRow();
                            rowRDekretu.OkresO = (short)okresO.okresO;
                            rowRDekretu.Rok = (short)vDataDowoduFK.Year;
                            rowRDekretu.Mies = (short)vDataDowoduFK.Month;
                            rowRDekretu.DowodNr = vNrDowFK;
                            rowRDekretu.NrPozycjiKs = numer;
                            rowRDekretu.NrDekretu = numer;
                            // MA-side settlement entry for the row's gross value, linked to this
                            // row's decree through numer.
                            rowRDekretu.ZStrony = "MA";
                            rowRDekretu.NrPozycjiRozr = 1;
                            rowRDekretu.RodzOperRozr = "";
                            rowRDekretu.StatusR = "N";
                            rowRDekretu.SaldoRozlWN = 0;
                            rowRDekretu.SaldoRozlWalWN = 0;
                            rowRDekretu.SaldoRozlMA = przelew.WartoscBrutto;
                            rowRDekretu.SaldoRozlWalMA = przelew.WartoscBrutto;
                            rowRDekretu.StatusWalR = "N";
                            rowRDekretu.SyWalRozl = "PLN";
                            rowRDekretu.KursRozl = 1;
                            rowRDekretu.KursJednPrzelRozl = 1;
                            rowRDekretu.SetDataKursuRozlNull();
                            rowRDekretu.SetTKursuOkresONull();
                            rowRDekretu.SetTKursuBankNull();
                            rowRDekretu.TKursuNz = "";
                            rowRDekretu.SyRozrachTran = "ZR";
                            // Pair number made of contract number, FK year and FK month, for
                            // example U1/…/3. It joins this credit to the tenant's matching
                            // settlement entries.
                            rowRDekretu.NrPary = lokator.nrUmowy + "/" + vRokFK.ToString() + "/" + vMcFK.ToString();
                            rowRDekretu.NrParyArchiwum = 0;
                            rowRDekretu.RozlZatwierdzone = false;
                            rowRDekretu.SetDekretTermZaplNull();
                            rowRDekretu.DekretIloscDniZapl = 0;
                            rowRDekretu.DekretDtZaplaty = vDataDowoduFK;
                            rowRDekretu.RKursowa = "";
                            rowRDekretu.WskNotyOds = false;
                            rowRDekretu.NrNoty = "";
                            rowRDekretu.WskPrzelewu = false;
                            rowRDekretu.NrPrzelewu = "";
                            rowRDekretu.Archiwum = false;
                            // Records the resolved payer account, not the template, as the last
                            // account of the settlement entry.
                            rowRDekretu.OstatnieKonto = rowDekretuMA.KontoMA;
                            rowRDekretu.SetArchiwumDataOdNull();
                            rowRDekretu.OstatniOkresO = rowRDekretu.OkresO;
                            rowRDekretu.KontoDataDo = new DateTime(rowRDekretu.Rok, 12, 31);
                            rowRDekretu.OperZaloz = upr.Login;
                            rowRDekretu.DataCzasZaloz = DateTime.Now;
                            rowRDekretu.Oper = upr.Login;
                            rowRDekretu.DataCzas = DateTime.Now;
                            try
                            {
                                dsDowod.FKRDekrety.AddFKRDekretyRow(rowRDekretu);
                            }
                            catch (Exception ex)
                            {
                                throw;
                            }
                        }
                    }
                }
            }
            // The document is saved once, after all decrees are built, and only the selected
            // rows are renumbered.
            CntrlObslugaDowodow cntrlObslugaDowodow = new CntrlObslugaDowodow(upr);
            // The complete dataset is handed over in one call. Relinking runs only after it
            // returns, so an exception while saving leaves every charge on its old document
            // number.
            cntrlObslugaDowodow.ZapiszDowod(dsDowod, false, null, null);
            // A second pass over the same rows, filtered again by Wybor; the table must be
            // unchanged between the two passes, or the relinked charges would differ from the
            // posted ones.
            foreach (DSCZDoplaty.CZNaliczeniaMcRow przelew in ds.CZNaliczeniaMc.Rows)
            {
                if (przelew.Wybor)
                {
                    // Each selected monthly charge is relinked from its previous document number to
                    // vNrDowFK, so the charge points at the ledger document that settled it.
                    CZNaliczeniaMc.ZmienNrDowodu(przelew.Rok,przelew.Mc,przelew.KodBudynku,przelew.NrDomu,przelew.NrLokalu,przelew.LpLokatora,przelew.NrDowodu,vNrDowFK);
                }
            }
        }

        /// <summary>
        /// Clears only the CZDoplaty table before loading subsidies for the given date range; other
        /// tables in the dataset keep their rows.
        /// </summary>
        public DSCZDoplaty DajDaneWydrukDoplat(DateTime pDataOD, DateTime pDataDO,DSCZDoplaty ds)
        {
            ds.CZDoplaty.Clear();
            CZDoplaty.DajDoWydrukZaOkres(pDataOD, pDataDO, ds);
            return ds;
        }
    }
}
