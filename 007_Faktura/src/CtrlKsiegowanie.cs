/*
 * Posts invoices and corrections to the NFK staging tables. Each public Ksiegowanie* method loads
 * headers for a date, register and number range into a new DataSet and hands that table to
 * Ksieguj. Ksieguj reads each header's positions, ZapiszDokument writes one XIDokNagDoD header
 * with three XIPozDoD lines, and then the source header is flagged. One Ksieguj serves both
 * document kinds because table and column names come from kolFaktury or kolKorekty. The cleanup,
 * text export and register mapping methods use the same connection, baza.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Faktura
{
    /// <summary>
    /// Przekazanie faktur i korekt do dekretacji w NFK (okna FrmKsiegowanie, FrmKsiegowanieCzynsz, FrmRejNrSyst):
    /// każda niezaksięgowana faktura/korekta okresu staje się dokumentem XIDokNagDoD z pozycjami XIPozDoD
    /// (brutto, netto, VAT; CzyZaksFK = 0), które dekretacja NFK zapisuje jako dowody, a faktura dostaje
    /// PrzetranDoFK = 1. Rejestry czynszowe (parametry FAKT REJCZYNSZ i KORCZYNSZ) księguje się osobno.
    /// </summary>
    public class CtrlKsiegowanie
    {
        Uprawnienia upr;
        DostepBd baza;

        /// <summary>Rejestr faktur czynszowych (parametr REJCZYNSZ), pusty gdy go brak.</summary>
        public string vRejCzynsz = "";
        /// <summary>Rejestr korekt czynszowych (parametr KORCZYNSZ), pusty gdy go brak.</summary>
        public string vKorCzynsz = "";
        /// <summary>Parametr PASDROGI_KK, ustawiany przez okno księgowania.</summary>
        public bool pasDrogi = false;

        public CtrlKsiegowanie(Uprawnienia pUpr)
        {
            upr = pUpr;
            // The connection taken once here serves every query and update in the class.
            baza = upr.DajDostepBd();
            FAParGlob p = FAParGlob.DajObiekt("REJCZYNSZ");
            // A missing parameter or a null value leaves the register field at its initial empty
            // string.
            if (p != null && p.wartoscParam != null)
                vRejCzynsz = p.wartoscParam.Trim();
            p = FAParGlob.DajObiekt("KORCZYNSZ");
            if (p != null && p.wartoscParam != null)
                vKorCzynsz = p.wartoscParam.Trim();
        }

        public static CtrlKsiegowanie DajUchwyt(Uprawnienia pUpr)
        {
            return new CtrlKsiegowanie(pUpr);
        }

        public int KsiegowanieFaktur(DateTime pOd, DateTime pDo, string pRejOd, string pRejDo, int pNrOd, int pNrDo, Label lblSlad)
        {
            DataSet ds = new DataSet();
            // vRejCzynsz is handed to the query so the czynsz register is handled apart, by
            // KsiegowanieFakturCzynsze.
            FAFaktNag.DajNiezaksiegowaneBezCzynszu(pOd, pDo, pRejOd, pRejDo, pNrOd, pNrDo, ds, vRejCzynsz);
            return Ksieguj(ds.Tables["FAFaktNag"], "FAKT", "Faktura", kolFaktury, lblSlad);
        }

        public int KsiegowanieKorekt(DateTime pOd, DateTime pDo, string pRejOd, string pRejDo, int pNrOd, int pNrDo, Label lblSlad)
        {
            DataSet ds = new DataSet();
            FAKorNag.DajNiezaksiegowaneBezCzynszu(pOd, pDo, pRejOd, pRejDo, pNrOd, pNrDo, ds, vKorCzynsz);
            return Ksieguj(ds.Tables["FAKorNag"], "KOR", "Korekta", kolKorekty, lblSlad);
        }

        public int KsiegowanieFakturCzynsze(DateTime pOd, DateTime pDo, int pNrOd, int pNrDo, Label lblSlad)
        {
            DataSet ds = new DataSet();
            // Reads only the one register held in vRejCzynsz, through the same Ksieguj path and
            // column layout as ordinary invoices.
            FAFaktNag.DajNiezaksiegowaneDlaRejestru(pOd, pDo, vRejCzynsz, pNrOd, pNrDo, ds);
            return Ksieguj(ds.Tables["FAFaktNag"], "FAKT", "Faktura", kolFaktury, lblSlad);
        }

        public int KsiegowanieKorektCzynsze(DateTime pOd, DateTime pDo, int pNrOd, int pNrDo, Label lblSlad)
        {
            DataSet ds = new DataSet();
            FAKorNag.DajNiezaksiegowaneDlaRejestru(pOd, pDo, vKorCzynsz, pNrOd, pNrDo, ds);
            return Ksieguj(ds.Tables["FAKorNag"], "KOR", "Korekta", kolKorekty, lblSlad);
        }

        // Kolumny klucza faktury i korekty (rejestr, numer, rok, miesiąc) oraz data dokumentu.
        static readonly string[] kolFaktury = { "FAFaktNag", "FAFaktPoz", "RejestrFaktur", "NrFaktury", "RokSprzedazy", "MiesiacSprzedazy", "DataWystawienia" };
        /// <summary>
        /// Ksieguj relies on this index layout: 0 is the header table, 1 the position table, 2 to 5
        /// the register, number, year and month key columns, and 6 the document date. Both arrays
        /// must keep this order.
        /// </summary>
        static readonly string[] kolKorekty = { "FAKorNag", "FAKorPoz", "RejestrKorekt", "NrKorekty", "RokKorekty", "MiesiacKorekty", "DataKorekty" };

        int Ksieguj(DataTable nag, string syDok, string nazwa, string[] k, Label lblSlad)
        {
            int ile = 0;
            // The four key columns become @0 to @3. The same clause filters both the position
            // query and the flag update, so parameters must always be passed as rej, nr, rok,
            // mies.
            string warunek = " where " + k[2] + "=@0 and " + k[3] + "=@1 and " + k[4] + "=@2 and " + k[5] + "=@3";
            foreach (DataRow r in nag.Rows)
            {
                string rej = r[k[2]].ToString();
                int nr = Convert.ToInt32(r[k[3]]), rok = Convert.ToInt32(r[k[4]]), mies = Convert.ToInt32(r[k[5]]);
                // The month is padded to two digits. For example, register FV, number 7 and month
                // 3 give "FV/7/03/" followed by the year. This string is the document and voucher
                // number and the position key.
                string dokNr = rej + "/" + nr + "/" + mies.ToString("00") + "/" + rok;
                Slad(lblSlad, nazwa + " " + dokNr);
                // Only net and VAT values are read; gross is derived later as their sum. The
                // register's length is used as the AnsiString parameter size.
                DataTable poz = baza.PolDajDT_DA("select NettoWartosc, VatWartosc from " + k[1] + warunek,
                    rej, DbType.AnsiString, rej.Length, nr, DbType.Int32, 4, rok, DbType.Int32, 4, mies, DbType.Int32, 4);
                // The loaded header table must contain PlatnikSySlow and PlatnikSyKth columns. A
                // DBNull in either becomes an empty string in ZapiszDokument.
                ZapiszDokument(syDok, rej, rok, mies, dokNr, r[k[6]], nazwa + " " + dokNr, r["PlatnikSySlow"], r["PlatnikSyKth"], poz);
                // The flag is set only after the document is written. If a call throws, the
                // exception leaves the loop, and headers handled before it stay written and
                // flagged.
                baza.PolBezW("update " + k[0] + " set PrzetranDoFK=1" + warunek,
                    new object[] { rej, DbType.AnsiString, rej.Length, nr, DbType.Int32, 4, rok, DbType.Int32, 4, mies, DbType.Int32, 4 });
                ile++;
            }
            // Returns the number of headers processed.
            return ile;
        }

        /// <summary>
        /// Nagłówek XIDokNagDoD dokumentu i jego pozycje XIPozDoD: 1 brutto, 2 netto, 3 VAT (sumy pozycji faktury).
        /// </summary>
        void ZapiszDokument(string syDok, string rej, int rok, int mies, string dokNr, object dataWys, string tresc, object sySlow, object syKth, DataTable poz)
        {
            // Null amounts count as zero, so a header with no positions still gets three lines
            // with zero amounts.
            decimal netto = 0, vat = 0;
            foreach (DataRow p in poz.Rows)
            {
                netto += p.IsNull("NettoWartosc") ? 0 : Convert.ToDecimal(p["NettoWartosc"]);
                vat += p.IsNull("VatWartosc") ? 0 : Convert.ToDecimal(p["VatWartosc"]);
            }
            XIDokNagDoD d = new XIDokNagDoD();
            // The period comes from the company's current period, not from the document's own year
            // and month set next.
            d.okresO = CntrlXOkresy.okresFirmy.okresO;
            d.rok = rok;
            d.mies = mies;
            d.syDokumentu = syDok;
            // Register symbols longer than 6 characters are cut to their first 6, so "ABCDEFGH"
            // becomes "ABCDEF".
            d.syRejestru = rej.Length > 6 ? rej.Substring(0, 6) : rej;
            d.dokNr = dokNr;
            d.dowodNr = dokNr;
            d.dokDtWys = dataWys == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dataWys);
            d.tresc = tresc;
            d.sySlow = sySlow == DBNull.Value ? "" : sySlow.ToString();
            d.analityka = syKth == DBNull.Value ? "" : syKth.ToString();
            d.oper = upr.Login;
            // The header is written before its positions, which reference it by year and document
            // number.
            d.Dopisz();
            string[] opis = { "Brutto", "Netto", "VAT" };
            // For netto 100.00 and vat 23.00, the lines are Brutto 123.00 (LpPozDok 1), Netto
            // 100.00 (2) and VAT 23.00 (3).
            decimal[] kwota = { netto + vat, netto, vat };
            // Rok is sent as Int16. Each amount is rounded to 2 decimals and wrapped in Paczka
            // with precision 18 and scale 2. CzyZaksFK 0 marks the line as not yet taken, which
            // the cleanup and export queries select on.
            for (int i = 0; i < 3; i++)
                baza.PolBezW("insert into XIPozDoD(Rok, NrDokumentu, LpPozDok, CzyZaksFK, Kwota1, Tresc1, KontoWN, KontoMA) values (@0, @1, @2, 0, @3, @4, '', '')",
                    new object[] { rok, DbType.Int16, 2, dokNr, DbType.AnsiString, dokNr.Length, i + 1, DbType.Int32, 4,
                        new Paczka(Math.Round(kwota[i], 2), 18, 2), DbType.Decimal, 5, opis[i], DbType.AnsiString, opis[i].Length });
        }

        void Slad(Label lblSlad, string tekst)
        {
            // A null label lets callers run without a progress display.
            if (lblSlad == null)
                return;
            lblSlad.Text = tekst;
            // Refresh repaints at once so the text changes while the loop is still running.
            lblSlad.Refresh();
        }

        /// <summary>
        /// Usuwa dokumenty faktur i korekt jeszcze nie zadekretowane w NFK, by eksport tekstowy po księgowaniu
        /// zawierał tylko dokumenty tego przebiegu.
        /// </summary>
        public void WyczyscXIDokDoDXIPozDoD()
        {
            // Positions are deleted first. The second statement then removes FAKT and KOR headers
            // left with no positions at all. A header that still has lines with CzyZaksFK other
            // than 0 keeps those lines and itself.
            baza.PolBezW("delete from XIPozDoD where CzyZaksFK=0 and exists (select 1 from XIDokNagDoD n where n.Rok=XIPozDoD.Rok and n.DokNr=XIPozDoD.NrDokumentu and n.SyDokumentu in ('FAKT', 'KOR'))", new object[0]);
            baza.PolBezW("delete from XIDokNagDoD where SyDokumentu in ('FAKT', 'KOR') and not exists (select 1 from XIPozDoD p where p.Rok=XIDokNagDoD.Rok and p.NrDokumentu=XIDokNagDoD.DokNr)", new object[0]);
        }

        /// <summary>
        /// Eksport niezadekretowanych dokumentów faktur i korekt do pliku tekstowego (rozdzielanego tabulatorem)
        /// XIDokDoD.txt w katalogu programu: wiersz N nagłówka, po nim wiersze P jego pozycji.
        /// </summary>
        public void WysylkaDoTxt()
        {
            // A header qualifies only if at least one of its lines still has CzyZaksFK=0. The
            // position query below applies the same filter, so lines with another flag are not
            // exported.
            DataTable nag = baza.PolDajDT_DA("select Rok, Mies, SyDokumentu, SyRejestru, DokNr, DokDtWys, Tresc, SySlow, Analityka from XIDokNagDoD n where SyDokumentu in ('FAKT', 'KOR')"
                + " and exists (select 1 from XIPozDoD p where p.Rok=n.Rok and p.NrDokumentu=n.DokNr and p.CzyZaksFK=0)", new object[0]);
            StringBuilder sb = new StringBuilder();
            foreach (DataRow n in nag.Rows)
            {
                // The date is written as yyyy-MM-dd and left empty when null. The other fields go
                // out through their default string form, joined with tabs.
                sb.AppendLine(string.Join("\t", "N", n["Rok"], n["Mies"], n["SyDokumentu"], n["SyRejestru"], n["DokNr"],
                    n.IsNull("DokDtWys") ? "" : Convert.ToDateTime(n["DokDtWys"]).ToString("yyyy-MM-dd"), n["Tresc"], n["SySlow"], n["Analityka"]));
                DataTable poz = baza.PolDajDT_DA("select LpPozDok, Kwota1, Tresc1 from XIPozDoD where Rok=@0 and NrDokumentu=@1 and CzyZaksFK=0 order by LpPozDok",
                    Convert.ToInt16(n["Rok"]), DbType.Int16, 2, n["DokNr"].ToString(), DbType.AnsiString, n["DokNr"].ToString().Length + 1);
                // Amounts use invariant culture with two decimals, so 1234.5 becomes "1234.50"
                // with a dot separator.
                foreach (DataRow p in poz.Rows)
                    sb.AppendLine(string.Join("\t", "P", p["LpPozDok"], Convert.ToDecimal(p["Kwota1"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), p["Tresc1"]));
            }
            // The file is overwritten on each run. Encoding.UTF8 writes a byte order mark at its
            // start.
            File.WriteAllText(Path.Combine(Application.StartupPath, "XIDokDoD.txt"), sb.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// Zapisuje przypisanie rejestrów faktur do numerów systemu (tabela FARejNrSyst okna FrmRejNrSyst):
        /// wiersz z numerem dopisuje lub zmienia przypisanie, wiersz bez numeru usuwa istniejące.
        /// </summary>
        public void RejNrFakt(DataTable dt)
        {
            foreach (DataRow r in dt.Rows)
            {
                string rej = r["RejestrFaktur"].ToString();
                // Trimming makes a blank cell count as no number.
                string nr = r["NrSystemu"].ToString().Trim();
                FARejNrSyst rns = FARejNrSyst.DajObiekt(rej);
                if (nr.Length == 0)
                {
                    // Clearing a register that has no stored mapping does nothing.
                    if (rns != null)
                        rns.Usun();
                    continue;
                }
                if (rns == null)
                {
                    rns = new FARejNrSyst();
                    rns.rejestrFaktur = rej;
                    // Only the first character is stored, so "12" saves '1'.
                    rns.nrSystemu = nr[0];
                    rns.Dopisz();
                }
                else if (rns.nrSystemu != nr[0])
                {
                    // A write happens only when the stored character differs, so unchanged rows
                    // cause no update.
                    rns.nrSystemu = nr[0];
                    rns.Modyfikuj();
                }
            }
        }
    }
}
