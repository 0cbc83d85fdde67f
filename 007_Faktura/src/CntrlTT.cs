/*
 * Links an invoice (the FAFaktNag header and its position table) to warehouse issue notes held in
 * a second database reached through DostepBd. It lists a payer's notes that are not yet on any
 * invoice, and it creates, edits and deletes note headers (DokOper) and note lines (Tran). Each
 * line change also moves the reserved quantity iloDysR on the stock card KaMa by the same amount.
 * The constructor must run first: it loads the parameters, picks the note symbol and binds the
 * shared static baza to every record class. The other methods then share instance state: syzak,
 * syMag, nrDok, syDokWZ and MELVONIARok/MELVONIAMies.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infra;
using Infra.Bazy;

namespace Faktura
{
    /// <summary>
    /// One instance serves one invoice; most methods read faFaktNag and the key fields instead of
    /// taking them as arguments.
    /// </summary>
    public class CntrlTT
    {
        /// <summary>
        /// Static, so every instance shares it, and each constructor call replaces it for all
        /// record classes at once.
        /// </summary>
        public static DostepBd baza;
        /// <summary>
        /// Cleared at the start of the transactional methods and filled with the exception message
        /// when they return false.
        /// </summary>
        public string errorMessage = "";

        /// <summary>
        /// The par fields are overwritten by DajParametry in the constructor, so their initial
        /// values only last until then.
        /// </summary>
        public bool parFaktNrWZ;
        public string parSyDokPZ = "PZ";
        public int parMagazynSp;
        public string parEMATSQL = "";
        public bool parWZNaMinus;
        public bool parBezTermSlAnal;
        public bool parWZNarzut;
        public bool parTworzNoweWZ;
        public decimal parProcMarzyWZ;
        public string parSyDokWZ = "WZ";
        /// <summary>
        /// Used instead of parSyDokWZ when the invoice's register is flagged fiscal.
        /// </summary>
        public string parSyDokWZFis = "WZ"; 

        /// <summary>
        /// Set only when the constructor receives a non-null header; DajDokumentyWZKth,
        /// PobraniePozycjiWZ and the Dopisz methods read it unconditionally.
        /// </summary>
        public FAFaktNag faFaktNag;
        /// <summary>
        /// Invoice positions used to detect notes that are already invoiced; when null, that
        /// filtering is skipped.
        /// </summary>
        public DataTable faPozFakt;

        public Tran tran;

        /// <summary>
        /// Single dataset reused by PobraniePozycjiWZ; DajDokumentyWZKth clears and refills its
        /// DokOper table on each call.
        /// </summary>
        public DSMelvoniaFakt dsMelvoNiaFakt = new DSMelvoniaFakt();
        /// <summary>
        /// Note symbol used for every lookup and insert below; the constructor chooses it from the
        /// fiscal flag of the invoice register.
        /// </summary>
        public string syDokWZ = "WZ";

        /// <summary>
        /// Start as the constructor's year and month; DopiszDokOperWZFakt and UsunPozycjeFaktury
        /// overwrite them with the year and month of the note they touch.
        /// </summary>
        public int MELVONIARok;
        public int MELVONIAMies;
        public ParMELVONIA parMelvonia;
        public string startIndex = "";
        public string wynikIndex = "";

        /// <summary>
        /// When true, DajDokumentyWZKth also drops notes that already appear in CRMZlecPoz.
        /// </summary>
        public bool CRM;
        public DSCRMZleceniaMELVONIA dSCRMZLeceniaMELVONIA = new DSCRMZleceniaMELVONIA();

        /// <summary>
        /// Key of the note being built or deleted; this class never assigns these, so they must be
        /// set before DopiszDokOperWZFakt, DopiszTranWZFakt, EdytujTranWZFakt or
        /// UsunWZFaktBezPozycjiTran.
        /// </summary>
        public int syzak;
        public int syMag;
        public int nrDok;

        public int wynikWyrCen;

        public bool tylkoPokaz;
        public bool bezUprawnien;

        Infra.Bezpieczenstwo.Uprawnienia upr;

        /// <summary>
        /// Order matters: parameters are read first because the connection string and the note
        /// symbols come from them. The database is opened and handed to each record class before
        /// ParMELVONIA.DajObiekt runs.
        /// </summary>
        public CntrlTT(FAFaktNag fn, DataTable pFaPozFakt, int pRok, int pMies, Infra.Bezpieczenstwo.Uprawnienia pUpr)
        {
            upr = pUpr;

            DajParametry();

            if (fn != null)
            {
                this.faFaktNag = fn;
                this.faPozFakt = pFaPozFakt;

                try
                {
                    // If the register lookup throws, for example because no register object is
                    // returned, the catch falls back to the non-fiscal symbol.
                    if ((FARejFakt.DajObiekt(fn.rejestrFaktur)).rejFiskal == true)
                    {
                        syDokWZ = parSyDokWZFis;
                    }
                    else
                    {
                        syDokWZ = parSyDokWZ;
                    }
                }
                catch
                {
                    syDokWZ = parSyDokWZ;
                }

            }
            errorMessage = "";

            // Every SetBaza call below must follow this assignment, or the record classes would
            // keep a previous instance's connection.
            CntrlTT.baza = FabrykaDostepu.DajDostepBd(parEMATSQL);
            Stosy.SetBaza(baza);
            DokOper.SetBaza(baza);
            Tran.SetBaza(baza);
            KaMa.SetBaza(baza);
            KaIM.SetBaza(baza);
            DefPK.SetBaza(baza);
            SZakl.SetBaza(baza);
            SMag.SetBaza(baza);
            ParMELVONIA.SetBaza(baza);
            SDokM.SetBaza(baza);
            ParMELVONIA.SetBaza(baza);
            SGrup.SetBaza(baza);
            SRoAs.SetBaza(baza);

            parMelvonia = ParMELVONIA.DajObiekt();

            MELVONIARok = pRok;
            MELVONIAMies = pMies;

        }

        /// <summary>
        /// Flags are stored as text, and only "T" counts as true, so "t", "Y" or "1" all read as
        /// false. The numeric values go through int.Parse and decimal.Parse with the current
        /// culture and throw if the stored text does not parse.
        /// </summary>
        public void DajParametry()
        {
            parEMATSQL = DajParametrFakt("EMATSQL", "Ścieżka dostępu do bazy MELVONIA Magic", 500,
                @"Data Source=db.example\sqlexpress;Password=<password>;Persist Security Info=True;User ID=sa;Initial Catalog=EM_SQL_Firma_Centr");

            parFaktNrWZ = DajParametrFakt("FAKTNRWZ", "CzyNrWZ=nr faktury, czyli 1. f-ra = 1. wz-tka", 501, "N") == "T";
            parSyDokPZ = DajParametrFakt("SYDOKPZ", "Symbol dokumentu PZ", 502, "PZ");
            parMagazynSp = int.Parse(DajParametrFakt("MAGAZYNSP", "Domyślny symbol magazynu sprzedazy", 503, "0"));
            parWZNaMinus = DajParametrFakt("WZNAMINUS", "Czy WZ-tka moze doprowadzać do stanu ujemnego", 504, "N") == "T";
            parBezTermSlAnal = DajParametrFakt("BEZTERMSLANAL", "Czy przy wystawianiu faktur pomijać wartość w SlAnal 'Termin zaplaty'", 505, "N") == "T";
            parWZNarzut = DajParametrFakt("WZNARZUT", "Czy przy pobieraniu WZtek z EMATu pytać o wielkość % narzutu do cen ewidencyjnych", 506, "N") == "T";
            parProcMarzyWZ = decimal.Parse(DajParametrFakt("PROCMARZYWZ", "Wartość w % narzutu do cen ewidencyjnych gdy nie tworzymy nowych WZ", 510, "0"));
            parTworzNoweWZ = DajParametrFakt("TWORZNOWEWZ", "Czy przy fakturowaniu można wystawiać nowe dokumenty WZ", 507, "N") == "T";
            parSyDokWZ = DajParametrFakt("SYDOKWZ", "Symbol dokumentu WZ", 508, "WZ");
            parSyDokWZFis = DajParametrFakt("SYDOKWZFIS", "Symbol dokumentu WZ dla rejestru fiskalnego", 509, "WZ");
            // Only makes sure the FAKTSQL parameter record exists with a value; the returned text
            // is not kept.
            DajParametrFakt("FAKTSQL", "Ścieżka dostępu do bazy FAKT Magic", 520,
                @"Data Source=db.example\SQLExpress;User ID=sa;Password=<password>;Persist Security Info=True;Initial Catalog=FA_SQL_Firma");


        }

        /// <summary>
        /// Gets a global parameter by symbol and returns its text. A missing record is created with
        /// the default value. A blank or whitespace value is replaced by the default and saved, so
        /// a stored "  " for FAKTNRWZ comes back as "N". The description is cut to 80 characters
        /// before any insert.
        /// </summary>
        private string DajParametrFakt(string pSymbol, string pOpis, int pLpPrezentacji, string pWartDomyslna)
        {
            if (pOpis.Length > 80)
                pOpis = pOpis.Substring(0, 80);

            FAParGlob par = FAParGlob.DajObiekt(pSymbol);
            if (par == null)
            {
                par = new FAParGlob();
                par.lpPrezentacji = pLpPrezentacji;
                par.naParam = pOpis;
                par.syParam = pSymbol;
                par.wartoscParam = pWartDomyslna;
                par.Dopisz();
            }
            if ((par.wartoscParam == null) || (par.wartoscParam.Trim() == ""))
            {
                par.wartoscParam = pWartDomyslna;
                par.Modyfikuj();
            }
            return par.wartoscParam;
        }

        /// <summary>
        /// Removes one note line in one transaction. The card's reserved quantity drops by the
        /// line's quantity, the line is deleted, and the header is deleted too if no lines remain.
        /// The note key is then written to Stosy. On any exception everything is rolled back and
        /// false is returned with errorMessage set. The card and the line are loaded before the
        /// connection is opened.
        /// </summary>
        public bool UsunWZ(int pSyZak, int pSyMag, string pSyDok, int pRok, int pMies, long pNrDok, string pSyMat, int pWyrCen)
        {
            errorMessage = "";


            KaMa kaMa = KaMa.DajObiekt(pSyZak, pSyMag, pSyMat, pWyrCen);
            Tran tranpoz = Tran.DajObiekt(pSyZak, pSyMag, pSyDok, pNrDok, pRok, pMies, pSyMat, pWyrCen);

            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                //skoryguj stany w KaMat
                kaMa.iloDysR = kaMa.iloDysR - tranpoz.ilo.Value;
                kaMa.Modyfikuj();

                tranpoz.Usun();

                // Checked after the line is deleted, so a note whose last line was just removed
                // loses its header in the same transaction.
                if (!Tran.CzyJestDokument(pSyZak, pSyMag, pSyDok, pNrDok, pRok, pMies))
                    DokOper.DajObiekt(pSyZak, pSyMag, pSyDok, pNrDok, pRok, pMies).Usun();

                // Stosy receives the symbol, number and year of the removed note, but not its
                // month.
                Stosy stosy = new Stosy();
                stosy.nrDok = pNrDok;
                stosy.rok = pRok;
                stosy.syDok = pSyDok;
                stosy.syMag = pSyMag;
                stosy.syZak = pSyZak;
                stosy.Dopisz();

                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets a note line to a new quantity. The card moves by the difference: with iloDysR 20,
        /// an old quantity of 5 and a new one of 8, the card becomes 20 - 5 + 8 = 23. Card and line
        /// are saved in one transaction and rolled back together on failure.
        /// </summary>
        public bool ZmienIloscWZ(int pSyZak, int pSyMag, string pSyDok, int pRok, int pMies, long pNrDok, string pSyMat, int pWyrCen, decimal pIlosc)
        {
            errorMessage = "";

            KaMa kaMa = KaMa.DajObiekt(pSyZak, pSyMag, pSyMat, pWyrCen);
            Tran tranpoz = Tran.DajObiekt(pSyZak, pSyMag, pSyDok, pNrDok, pRok, pMies, pSyMat, pWyrCen);

            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();

            try
            {
                kaMa.iloDysR = kaMa.iloDysR - tranpoz.ilo.Value + pIlosc;
                kaMa.Modyfikuj();

                tranpoz.ilo = pIlosc;
                // Value at the evidential price, rounded half away from zero: a price of 2.345
                // times 3 gives 7.035, which is stored as 7.04.
                tranpoz.warEw = Math.Round(tranpoz.cenaEw.Value * pIlosc, 2, MidpointRounding.AwayFromZero);
                tranpoz.Modyfikuj();

                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills dsMelvoNiaFakt with candidate notes and opens the picking form modally. A warning
        /// is shown instead only when nothing is found and parTworzNoweWZ does not allow new notes.
        /// Returns true on every path.
        /// </summary>
        public bool PobraniePozycjiWZ(IWin32Window oknoRodzica)
        {
            string symDokWZ;
            try
            {
                if ((FARejFakt.DajObiekt(faFaktNag.rejestrFaktur)).rejFiskal == true)
                {
                    symDokWZ = parSyDokWZFis;
                }
                else
                {
                    symDokWZ = parSyDokWZ;
                }
            }
            catch
            {
                // In this fallback the symbol is read straight from the SYDOKWZ parameter record.
                // symDokWZ is used only in the warning text.
                symDokWZ = FAParGlob.DajObiekt("SYDOKWZ").wartoscParam;
            }


            // The dataset is filled in place, so the returned reference is the same object.
            DajDokumentyWZKth(dsMelvoNiaFakt);

            if ((dsMelvoNiaFakt.DokOper.Rows.Count <= 0) && (!parTworzNoweWZ))
            {
                MessageBox.Show("W systemie MELVONIA brak dokumentów " + symDokWZ + " dla tego kontrahenta", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }

            // The form gets this controller, so it works with the same dataset, invoice and key
            // fields.
            using (FrmPobraniePozycjiWZ fr = new FrmPobraniePozycjiWZ(this))
            {
                fr.ShowDialog(oknoRodzica);
            }

            return true;

        }

        /// <summary>
        /// Lists the payer's notes for the invoice's sale year and month that no invoice position
        /// references yet, and returns the dataset it was given. The payer kind is the second
        /// character of platnikSySlow, and the payer code is platnikSyKth parsed as an integer.
        /// Rows that survive are marked selected and get a parsed issue date and an Lp.
        /// </summary>
        public DSMelvoniaFakt DajDokumentyWZKth(DSMelvoniaFakt ds)
        {
            string rodzMaKontr = faFaktNag.platnikSySlow.Substring(1, 1);
            int kodMaKonrt = int.Parse(faFaktNag.platnikSyKth);

            // With parFaktNrWZ, the note number is derived from the invoice: month 3 and invoice
            // 45 give 3 * 1000 + 45 = 3045. Notes under that number that no position references
            // have bylaFaktura reset to false in the database, so the payer query below can offer
            // them again.
            if (parFaktNrWZ)
            {
                ds.DokOper.Clear();
                int migawka = faFaktNag.miesiacSprzedazy.Value * 1000;
                int? iNrWZ = faFaktNag.nrFaktury;
                string sNrWz = (migawka + iNrWZ).ToString();

                DokOper.DajDokWZPobrane(syDokWZ, faFaktNag.rokSprzedazy.Value, faFaktNag.miesiacSprzedazy.Value, long.Parse(sNrWz), ds);

                if (faPozFakt != null)
                {
                    for (int i = ds.DokOper.Rows.Count - 1; i >= 0; i--)
                    {
                        bool zapisz = true;
                        DSMelvoniaFakt.DokOperRow dr = (DSMelvoniaFakt.DokOperRow)ds.DokOper.Rows[i];

                        // The loop stops on the first matching position, both through zapisz in
                        // the condition and through break.
                        for (int n = 0; n < faPozFakt.Rows.Count & zapisz; n++)
                        {
                            FAFaktPoz poz = FAFaktPoz.DataRow2FAFaktPoz(faPozFakt.Rows[n]);
                            // The first 8 characters of an MELVONIA price-list code are the note
                            // symbol padded to 3 and the number as 5 digits, for example "WZ " +
                            // "00123". The company and warehouse must also match.
                            if (poz.kodCennika == "MELVONIA" && ((poz.kodPozycjiCennikowej.Substring(0, 8) == dr.SyDok.PadRight(3, ' ') + dr.NrDok.ToString("00000")) && (poz.syZak == dr.SyZak && poz.syMag == dr.SyMag)))
                            {
                                zapisz = false;
                                break;
                            }
                        }
                        // Only the database record is changed here; the rows loaded by this block
                        // are discarded by the Clear that follows.
                        if (zapisz)
                        {
                            DokOper d = DokOper.DajObiekt(dr.SyZak, dr.SyMag, dr.SyDok, dr.NrDok, dr.Rok, dr.Mies);
                            d.bylaFaktura = false;
                            d.Modyfikuj();
                        }
                    }
                }


            }

            ds.DokOper.Clear();

            DokOper.DajDokKontrah(syDokWZ, faFaktNag.rokSprzedazy.Value, faFaktNag.miesiacSprzedazy.Value, rodzMaKontr, kodMaKonrt, ds);

            // Runs backwards so that RemoveDokOperRow does not shift rows that are still to be
            // visited.
            for (int i = ds.DokOper.Rows.Count - 1; i >= 0; i--)
            {
                bool wybierz = false;
                DSMelvoniaFakt.DokOperRow dr = (DSMelvoniaFakt.DokOperRow)ds.DokOper.Rows[i];

                if (faPozFakt != null)
                {
                    for (int n = 0; n < faPozFakt.Rows.Count; n++)
                    {
                        FAFaktPoz poz = FAFaktPoz.DataRow2FAFaktPoz(faPozFakt.Rows[n]);
                        // Same eight-character match on symbol and number, together with company
                        // and warehouse, as in the block above.
                        if (poz.kodCennika == "MELVONIA" && ((poz.kodPozycjiCennikowej.Substring(0, 8) == dr.SyDok.PadRight(3, ' ') + dr.NrDok.ToString("00000")) && (poz.syZak == dr.SyZak && poz.syMag == dr.SyMag)))
                        {
                            ds.DokOper.RemoveDokOperRow(dr);
                            wybierz = true;
                            break;
                        }
                    }
                }

                if (!wybierz)
                {
                    dr.Zaznacz = true;
                    // DzWyst must be exactly eight digits in yyyyMMdd form, otherwise ParseExact
                    // throws. Lp is the row's index plus one at the moment it is visited.
                    dr.DataWyst = DateTime.ParseExact(dr.DzWyst, "yyyyMMdd", null);
                    dr.Lp = (short)(i + 1);
                }
            }

            #region odznaczenie dokumentów załączonych  do zlecenia CRM

            if (CRM)
            {
                // Uses the connection from the permissions object rather than the static baza, so
                // CRMZlecPoz is read from that database.
                DostepBd baza = upr.DajDostepBd();
                for (int i = ds.DokOper.Rows.Count - 1; i >= 0; i--)
                {
                    DSMelvoniaFakt.DokOperRow dr = (DSMelvoniaFakt.DokOperRow)ds.DokOper.Rows[i];
                    // A note counts as attached when any CRMZlecPoz row matches its company,
                    // warehouse, symbol, number, year and month.
                    bool poz = baza.PolDajInt("select count(*) from CRMZlecPoz where SyZak=@0 and SyMag=@1 and SyDok=@2 and NrDok=@3 and RokMELVONIA=@4 and MiesMELVONIA=@5",
                        dr.SyZak, DbType.Int32, 32,
                        dr.SyMag, DbType.Int32, 32,
                        dr.SyDok, DbType.String, dr.SyDok.Length,
                        dr.NrDok, DbType.Int32, 32,
                        dr.Rok, DbType.Int32, 32,
                        dr.Mies, DbType.Int32, 32) > 0;
                    if (poz)
                        ds.DokOper.RemoveDokOperRow(dr);

                    // Rows that are kept are marked again, so their Lp is recomputed against the
                    // table as it stands after the removals above.
                    if (!poz)
                    {
                        dr.Zaznacz = true;
                        dr.DataWyst = DateTime.ParseExact(dr.DzWyst, "yyyyMMdd", null);
                        dr.Lp = (short)(i + 1);
                    }
                }
            }
            #endregion


            return ds;
        }

        /// <summary>
        /// Inserts the note header for syzak, syMag, syDokWZ and nrDok in the invoice's sale year
        /// and month, unless it already exists. If platnikSyKth does not parse, the partner code
        /// stays 0. Dates are stored as yyyyMMdd text: the issue and realisation dates come from
        /// the sale date, and the system date is today.
        /// </summary>
        public void DopiszDokOperWZFakt()
        {
            if (!DokOper.CzyIstnieje(syzak, syMag, syDokWZ, nrDok, faFaktNag.rokSprzedazy.Value, faFaktNag.miesiacSprzedazy.Value))
            {
                int kod = 0;
                try
                {
                    kod = int.Parse(faFaktNag.platnikSyKth);
                }
                catch { }

                DokOper dok = new DokOper();
                dok.akcept = true;
                dok.auto_Zwrot = false;
                dok.bylaFaktura = false;
                dok.dowodFk = "";
                dok.dowodKth = faFaktNag.DajNrFaktText();
                dok.dzReal = faFaktNag.dataSprzedazy.Value.ToString("yyyyMMdd");
                dok.dzSyst = DateTime.Today.ToString("yyyyMMdd");
                dok.dzWyst = faFaktNag.dataSprzedazy.Value.ToString("yyyyMMdd");
                dok.gdyTPPto1 = 0;
                dok.gRZ_MPK = "";
                dok.iloPrzekIDokDod = 0;
                dok.koment = "Z systemu Faktura C#";
                dok.konto1 = 0;
                dok.konto2 = 0;
                dok.konto3 = 0;
                dok.mies = faFaktNag.miesiacSprzedazy.Value;
                dok.mPK1 = 0;
                dok.mPK2 = 0;
                dok.mPK3 = 0;
                dok.nrDok = nrDok;
                dok.nrzam = "";
                dok.opis1 = "";
                dok.partner = kod;
                dok.partSyDok = "";
                dok.potw = true;
                dok.przeTran = false;
                // Takes the second character of platnikSySlow, the same character
                // DajDokumentyWZKth uses as the payer kind.
                dok.rD_Analityki = faFaktNag.platnikSySlow[1];
                dok.rok = faFaktNag.rokSprzedazy.Value;
                dok.syBranz = 0;
                dok.syBranż = "";
                dok.syDok = syDokWZ;
                dok.syMag = syMag;
                dok.symb_GRZ = "";
                dok.symb_Zdarzenia = "";
                dok.syMOd = 0;
                dok.syStan = 0;
                dok.systemFakt = true;
                dok.syZak = syzak;
                dok.syZlec = "";
                dok.temperatura = 0;
                dok.treść = "Z systemu Faktura (c#)";
                dok.wedycji = false;
                dok.zapData = "00010101";
                dok.zdarz_MPK = "";
                dok.Dopisz();
                // Only set when a header is inserted; if the note already existed, these fields
                // keep their earlier values.
                MELVONIARok = dok.rok.Value;
                MELVONIAMies = dok.mies.Value;

            }



        }

        /// <summary>
        /// Adds one line to the current note. Existing lines are first deleted and reinserted with
        /// lpDow renumbered from 1 and with the sale date restamped; the new line then takes the
        /// next number, so three existing lines become 1, 2 and 3 and the new one gets 4. Existing
        /// lines are looked up by MELVONIARok/MELVONIAMies, while the new line is stamped with the
        /// invoice's sale year and month.
        /// </summary>
        public void DopiszTranWZFakt(string pIndeks, int pWyrCen, string pKaimRoAs, decimal pCenaSpPrzedUp, decimal pCenaSp, decimal pIlosc, decimal pUpustWart, decimal pNettoWart, decimal pVATWart, decimal pProcUpust, decimal pStawkaVAT)
        {
            DataSet ds = new DataSet();
            Tran.DajPozycjeDokumentu(syzak, syMag, syDokWZ, nrDok, MELVONIARok, MELVONIAMies, ds);
            int lp = 0;

            foreach (DataRow dr in ds.Tables["Tran"].Rows)
            {
                lp++;

                Tran t1 = Tran.DataRow2Tran(dr);
                t1.Usun();
                t1.lpDow = lp;
                t1.dzReal = faFaktNag.dataSprzedazy.Value.ToString("yyyyMMdd");
                t1.dzWyst = faFaktNag.dataSprzedazy.Value.ToString("yyyyMMdd");
                t1.Dopisz();
                dr["LpDow"] = lp;
            }

            // Next value of the warehouse's lpDz counter from SMag, read before the line is built.
            long lpDz = SMag.DajObiekt(syzak, syMag).DajNastLpDz();
            // Account codes for this symbol and posting kind; when no definition is found, all
            // three are 0.
            DefPK defpk = DefPK.DajObiekt(syzak, syMag, syDokWZ, pKaimRoAs);

            KaMa kaMa = KaMa.DajObiekt(syzak, syMag, pIndeks, pWyrCen);
            // The card is saved with the higher reserve before the line is inserted.
            kaMa.iloDysR = kaMa.iloDysR.Value + pIlosc;
            kaMa.Modyfikuj();
            decimal dcenaEw = kaMa.cenaEw.Value;
            // With valuation method 2 the price is a weighted average as of today. When that
            // average is zero or less, it falls back to wBZOO / iBZOO, and the result is written
            // back to the card; 100 / 8 gives 12.50. A null value or a zero divisor makes the
            // catch set the price to 0.
            if (parMelvonia.metodyWyc.Value == 2)
            {
                dcenaEw = kaMa.DajCeneEwidSrednioWazona(DateTime.Today.ToString("yyyyMMdd"));
                if (dcenaEw <= 0)
                {
                    try
                    {
                        dcenaEw = Math.Round(kaMa.wBZOO.Value / kaMa.iBZOO.Value, 2, MidpointRounding.AwayFromZero);
                        kaMa.cenaEw = dcenaEw;
                        kaMa.Modyfikuj();
                    }
                    catch
                    {
                        dcenaEw = 0;
                    }
                }
            }
            Tran t = new Tran();
            t.alpha_64 = "";
            t.cenaEw = dcenaEw;
            t.cenaPrz = 0;
            t.cenaPrzedUp = pCenaSpPrzedUp;
            t.cenaSp = pCenaSp;
            t.data1 = "00010101";
            t.date_63 = "00010101";
            t.dSP = "";
            t.dzPartii = "00010101";
            t.dzReal = faFaktNag.dataSprzedazy.Value.ToString("yyyyMMdd");
            t.dzWyst = faFaktNag.dataSprzedazy.Value.ToString("yyyyMMdd");
            t.fifoLifoPrzepisz = false;
            t.gestosc15ST = 0;
            t.gestoscTempNalewu = 0;
            t.gRZ = "";
            t.ilo = pIlosc;
            t.iloRzeczywPETROL = 0;
            t.konto1 = (defpk == null ? 0 : defpk.konto1);
            t.konto2 = (defpk == null ? 0 : defpk.konto2);
            t.konto3 = (defpk == null ? 0 : defpk.konto3);
            t.kRST = 0;
            t.kursNab = 0;
            t.log3 = false;
            t.logical_61 = false;
            t.logical_62 = false;
            t.lpDow = ++lp;
            t.lpDowBHP = 0;
            t.lpDz = lpDz;
            t.mies = faFaktNag.miesiacSprzedazy.Value;
            t.mPK_1 = 0;
            t.mPK_2 = 0;
            t.mPK_3 = 0;
            t.nrDok = nrDok;
            t.nrKolPartii = 0;
            t.numeric_57 = 0;
            t.odchKurs = 0;
            t.opis = "";
            t.proMarD = 0;
            t.proMarH = 0;
            t.proRab = pProcUpust;
            t.proVat = pStawkaVAT;
            t.przeliczonoNa15ST = false;
            t.przeTran = false;
            t.roAs = pKaimRoAs;
            t.rok = faFaktNag.rokSprzedazy.Value;
            t.rozlKurs = 0;
            t.roznKurs = false;
            t.stoVat = 0;
            t.syBranz = 0;
            t.syDok = syDokWZ;
            t.syMag = syMag;
            t.syMat = pIndeks;
            t.syWal = "";
            t.syZak = syzak;
            t.tPP = false;
            // Same rounding rule as the other methods: quantity times evidential price, to two
            // places, half away from zero.
            t.warEw = Math.Round(pIlosc * dcenaEw, 2, MidpointRounding.AwayFromZero);
            t.warPrz = 0;
            t.warRab = pUpustWart;
            t.warSprz = pNettoWart;
            t.warVAT = pVATWart;
            t.wKoZak = 0;
            t.wMarD = 0;
            t.wyrCen = pWyrCen;
            t.zD = "";
            t.Dopisz();
        }

        /// <summary>
        /// Rewrites a line's sale values and quantity, then moves the reserve on the syzak/syMag
        /// card by the difference. The old quantity is captured first, so an old 10 and a new 7
        /// lower iloDysR by 3. The card is chosen by the instance fields, not by the line's own
        /// company and warehouse.
        /// </summary>
        public void EdytujTranWZFakt(Tran tran, decimal pCenaSp, decimal pIlosc, decimal pUpustWart, decimal pNettoWart, decimal pVATWart, decimal pProcUpust)
        {
            decimal starailosc = tran.ilo.Value;

            tran.cenaSp = pCenaSp;
            tran.ilo = pIlosc;
            tran.warEw = Math.Round(tran.cenaEw.Value * pIlosc, 2, MidpointRounding.AwayFromZero);
            tran.proRab = pProcUpust;
            tran.warRab = pUpustWart;
            tran.warSprz = pNettoWart;
            tran.warVAT = pVATWart;
            tran.Modyfikuj();

            KaMa kaMa = KaMa.DajObiekt(syzak, syMag, tran.syMat, tran.wyrCen.Value);
            kaMa.iloDysR = kaMa.iloDysR.Value + pIlosc - starailosc;
            kaMa.Modyfikuj();
        }

        /// <summary>
        /// Deletes the current note header only when it has no lines left, and writes its key to
        /// Stosy in the same transaction. When lines still exist, it returns false with an empty
        /// errorMessage; a failed delete returns false with the message set.
        /// </summary>
        public bool UsunWZFaktBezPozycjiTran()
        {
            errorMessage = "";

            if (Tran.CzyJestDokument(syzak, syMag, syDokWZ, nrDok, MELVONIARok, MELVONIAMies)) return false;

            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                DokOper.DajObiekt(syzak, syMag, syDokWZ, nrDok, MELVONIARok, MELVONIAMies).Usun();

                Stosy stosy = new Stosy();
                stosy.nrDok = nrDok;
                stosy.rok = MELVONIARok;
                stosy.syDok = syDokWZ;
                stosy.syMag = syMag;
                stosy.syZak = syzak;
                stosy.Dopisz();

                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes an invoice position together with its note. The price-list code holds the note
        /// symbol in characters 0–2 and the number in 3–7, then the year in 9–12 and the month in
        /// 14–15. Returns 1 when nothing is removed: the note is missing, already posted, or the
        /// user declines. Otherwise it returns the number of positions left in ds.
        /// </summary>
        public int UsunPozycjeFaktury(FAFaktPoz p, DSFaktNagPoz ds)
        {
            int rokMELVONIA;
            int miesMELVONIA;
            try
            {
                rokMELVONIA = int.Parse(p.kodPozycjiCennikowej.Substring(9, 4));
                miesMELVONIA = int.Parse(p.kodPozycjiCennikowej.Substring(14, 2));
            }
            catch // na wypadek starych faktur gdy nie byla wyksztalcona data WZ
            {
                rokMELVONIA = p.rokSprzedazy.Value;
                miesMELVONIA = p.miesiacSprzedazy.Value;
            }

            DokOper doper = DokOper.DajObiekt(p.syZak.Value, p.syMag.Value, p.kodPozycjiCennikowej.Substring(0, 3),
                long.Parse(p.kodPozycjiCennikowej.Substring(3, 5)), rokMELVONIA, miesMELVONIA);
            if (doper == null) return 1;

            MELVONIARok = doper.rok.Value;
            MELVONIAMies = doper.mies.Value;


            //sprawdzić czy czasem taki dokument magazynowy nie został już zaksięgowany
            DataSet ds1 = new DataSet();
            // Loaded before the posted check so that the line count can drive the first question.
            Tran.DajPozycjeDokumentu(p.syZak.Value, p.syMag.Value,
                doper.syDok, doper.nrDok.Value, doper.rok.Value, doper.mies.Value, ds1);
            // A posted note has already updated the stock records, so it is never changed here.
            if (doper.przeTran.Value)
            {
                MessageBox.Show("Dokument magazynowy zaktualizował kartoteki." + Environment.NewLine + "Usuwanie niemożliwe.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 1;
            }

            if ((ds1.Tables[0].Rows.Count > 1) && (MessageBox.Show("Usunąć wszystkie pozycje z tego dokumentu magazynowego?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes))
                return 1;

            // Answering no keeps the note but resets bylaFaktura, so DajDokumentyWZKth can offer
            // it for invoicing again.
            if (MessageBox.Show("Usunąć także dokument magazynowy?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                doper.Usun();

                for (int i = 0; i < ds1.Tables[0].Rows.Count; i++)
                {
                    Tran tranpoz = Tran.DataRow2Tran(ds1.Tables[0].Rows[i]);
                    tranpoz.Usun();

                    KaMa kaMa = KaMa.DajObiekt(tranpoz.syZak.Value, tranpoz.syMag.Value, tranpoz.syMat, tranpoz.wyrCen.Value);
                    // Each deleted line gives back its quantity to the reserve on its own card.
                    kaMa.iloDysR = kaMa.iloDysR.Value - tranpoz.ilo.Value;
                    kaMa.Modyfikuj();
                }
            }
            else
            {
                doper.bylaFaktura = false;
                doper.Modyfikuj();
            }
            // Runs backwards so that removing a row does not skip the next one; every row with the
            // same MELVONIA code is removed.
            for (int i = ds.FAFaktPoz.Rows.Count - 1; i >= 0; i--)
            {
                var pozFakt = (DSFaktNagPoz.FAFaktPozRow)ds.FAFaktPoz.Rows[i];
                if (pozFakt.KodCennika == "MELVONIA" && pozFakt.KodPozycjiCennikowej == p.kodPozycjiCennikowej)
                {
                    ds.FAFaktPoz.RemoveFAFaktPozRow(pozFakt);
                    continue;
                }
            }
            return ds.FAFaktPoz.Rows.Count;
        }
        /// <summary>
        /// Deletes a whole note without asking. It returns silently when the header is missing, and
        /// shows a message and stops when the note is already posted. Otherwise it deletes the
        /// header, then each line, lowering each card's reserve by that line's quantity. The lines
        /// are loaded with pRok/pMies, the same values used for the header lookup.
        /// </summary>
        public void UsunWZ(int pSyZak, int pSyMag, int pRok, int pMies, string pSyDok, int pNrDok)
        {
            int rokMELVONIA = pRok;
            int miesMELVONIA = pMies;



            DokOper doper = DokOper.DajObiekt(pSyZak, pSyMag, pSyDok, pNrDok, rokMELVONIA, miesMELVONIA);
            if (doper == null) return;

            if (doper.przeTran.Value)
            {
                MessageBox.Show("Dokument magazynowy zaktualizował kartoteki." + Environment.NewLine + "Usuwanie niemożliwe.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }

            DataSet ds = new DataSet();
            Tran.DajPozycjeDokumentu(pSyZak, pSyMag,
                pSyDok, pNrDok, pRok, pMies, ds);

            doper.Usun();

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                Tran tranpoz = Tran.DataRow2Tran(ds.Tables[0].Rows[i]);
                tranpoz.Usun();

                KaMa kaMa = KaMa.DajObiekt(tranpoz.syZak.Value, tranpoz.syMag.Value, tranpoz.syMat, tranpoz.wyrCen.Value);
                kaMa.iloDysR = kaMa.iloDysR.Value - tranpoz.ilo.Value;
                kaMa.Modyfikuj();
            }
        }
    }
}
