/*
 * Builds an export of the XKPRozdKo rows and linked documents for one year, month, list number and
 * register, and writes it to the folder held in the DIR_FK_txt parameter. The format depends on
 * the version read from parGlobWersja: version 0 collects semicolon-separated text lines in two
 * lists (WN and MA) and writes a .TXT file, while version 1 fills the INFRA_do_SAP table and saves
 * it as an .XLS sheet. The user is asked for a posting date first. Next the list's own rows are
 * processed, then the documents found by register and invoice-style key. The target folder is
 * checked only at the end.
 */
using System;
using System.Linq;
using System.Text;
using C1.Win.C1Preview;
using Infra.Standardy;
using Infra.GarmeTor.XKPSlowniki;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using C1.C1Excel;
using Infra.Bezpieczenstwo;
using Infra.FRPar;
using Infra.Ogolne;
using Infra.Formy;
using Infra.Narzedzia.Logika;
using Infra.Narzedzia;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.FrameworkExtensions.StringExtensions;

namespace Infra.KP.Eksport.SAP.Logika
{
    using Infra.KP.Dziedzinowa;
    using Infra.KP.Eksport.SAP.Model;
    using Infra.GarmeTor.XKP;

    public class CntrlSAP
    {
        Uprawnienia upr;

        public CntrlSAP(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Version 1 needs parGlobKod to be non-null, because every row it builds reads its value.
        /// A null or unparsable parGlobWersja means version 0. Any other version builds no rows and
        /// writes no file, though the folder check still runs.
        /// </summary>
        public void EksportXKPRozdKo(Int32 rok, Int32 mies, Int32 nrListy, Char rejestrLP, IWin32Window owner = null, Infra.Formy.SplashDialog sd = null, KPParGlob parGlobKod = null, KPParGlob parGlobWersja = null)
        {
            // The splash dialog is hidden while the date dialog is open and shown again
            // afterwards.
            if (sd != null) sd.Hide();
            DateTime? dataKsiegowania = null;
            using (FrmWyborDaty dialog = new FrmWyborDaty())
            {
                // A null result means no posting date was chosen. In that case the last day of the
                // list's month is used later.
                dataKsiegowania = dialog.PokazOkno("Data księgowania", "Proszę wprowadzić datę księgowania", System.DateTime.Today, DateTime.MinValue, DateTime.MaxValue, owner);
            }
            if (sd != null) sd.UnHide();
            // The parameter is fetched before the data. Its folder is only checked after all rows
            // are built.
            var parGlobKatalogDocelowy = KPParGlob.DajObiekt(0, "DIR_FK_txt");
            var ds = new DSEksport();
            // The freshly created DSEksport is passed in, and the object returned is cast back and
            // used from here on.
            ds = (DSEksport)GarmeTor.XKPRozdKo.DajdaneDoEksportuSAP(ds, rok, mies, nrListy, rejestrLP);
            var dataDokumentu = "";
            var lstIksiegiWN = new List<string>();
            var lstIksiegiMA = new List<string>();
            var pozVat = "  ";
            // This starts as the company's current period. Version 0 overwrites it with the OkresO
            // of each matching row, so the document VAT lookups further down use the last such
            // period.
            var okres_obrachunkowy = CntrlXOkresy.okresFirmy.okresO;
            var wersja = 0;
            if (parGlobWersja != null)
            {
                try
                {
                    // A parse failure is swallowed and leaves wersja at 0.
                    wersja = int.Parse(parGlobWersja.DajWartosc());
                }
                catch { };
            }


            if (wersja == 0)
            {
                foreach (var drListy in ds.XKPRozdKo.Rows.OfType<DSEksport.XKPRozdKoRow>())
                {
                    // Only rows whose register letter equals rejestrLP are exported in version 0.
                    if (drListy.rejestrLP[0] == rejestrLP)
                    {
                        okres_obrachunkowy = drListy.OkresO;
                        var wdel1 = KPWyplatyRejestr.DajObiekt(drListy.OkresO, drListy.rejestrLP[0], drListy.rok, drListy.miesiac, drListy.listaPlac);
                        var dataDok = wdel1.dataWyplaty.Value.ToString("dd/MM/yyyy");
                        var wdel = XSlObiektyDekretacjiKP.DajObiektKluczRozdzielnik(drListy.OkresO, drListy.rejestrLP[0], drListy.RodzajKosztow);
                        var kategKosztu = KPSlKlZal.DajObiekt(drListy.RodzajKosztow);
                        // Without a posting date, this uses the month's last day. For month 2 of a
                        // leap year, the first day plus one month minus one day gives day 29. The
                        // value from the last matching row is the one kept for the document lines.
                        dataDokumentu = dataKsiegowania != null ? dataKsiegowania.Value.ToString("dd/MM/yyyy") : new DateTime(drListy.rok, drListy.miesiac, 1).AddMonths(1).AddDays(-1).ToString("dd/MM/yyyy");
                        // The default is reset for each row, so a VAT position found for one row
                        // does not carry over to the next.
                        pozVat = "  ";
                        var pozKodVat = XSlObiektyDekretacjiKP_VAT.DajObiekt(drListy.OkresO, drListy.RodzajKosztow, null);
                        if (pozKodVat != null) { pozVat = pozKodVat.pozVAT; }
                        // An empty kontoFKMa puts the entry in the WN list with code 40, using the
                        // account part of kontoKosztow. Otherwise the entry goes to the MA list
                        // with code 50 and kontoFKMa as the account.
                        if (wdel.kontoFKMa == null || wdel.kontoFKMa == "")
                        {
                            // kontoKosztow is split on '-': part 1 fills the first 10-wide field
                            // and part 0 the account field. For example, "A-B" gives B then A.
                            var kursyKosztow = drListy.kontoKosztow.Split('-');
                            lstIksiegiWN.Add("PAYR;PL20;" + dataDokumentu + ";" + dataDokumentu + ";" + kursyKosztow[1].PadRight(10, ' ') + ";10010     ;" + kursyKosztow[0].PadRight(10, ' ') + ";" + drListy.Wartosc.ToString("f2").PadRight(15, ' ') + ";40;" + pozVat + ";" + kategKosztu.nazwaSkr.PadRight(40, ' ') + ";          ;   ");
                        }
                        else
                        {
                            var kursyKosztow = drListy.kontoKosztow.Split('-');
                            lstIksiegiMA.Add("PAYR;PL20;" + dataDokumentu + ";" + dataDokumentu + ";" + kursyKosztow[1].PadRight(10, ' ') + ";10010     ;" + wdel.kontoFKMa.PadRight(10, ' ') + ";" + drListy.Wartosc.ToString("f2").PadRight(15, ' ') + ";50;" + pozVat + ";" + kategKosztu.nazwaSkr.PadRight(40, ' ') + ";          ;   ");
                        }
                    }
                }
            }

            // This fallback applies when no version 0 row matched, or when the version is not 0.
            if (string.IsNullOrEmpty(dataDokumentu))
            {
                dataDokumentu = new DateTime(rok, mies, 1).AddMonths(1).AddDays(-1).ToString("dd/MM/yyyy");
            }

            // Ta sekcja jest wspólna dla wersji 0 i 1

            decimal lst40 = 0;
            decimal lst50 = 0;
            // Register 'C' looks documents up under '6', and every other register under '8'.
            var rejestrDoFaktury = rejestrLP == 'C' ? '6' : '8';
            // Key pattern year/month/list. For example, month 3 and list 7 give ".../03/0007"
            // after the year.
            var fakturaobca = rok.ToString() + "/" + mies.ToString().PadLeft(2, '0') + "/" + nrListy.ToString().PadLeft(4, '0');

            if(wersja == 1)
            {
                foreach(var rekord in ds.XKPRozdKo.Rows.OfType<DSEksport.XKPRozdKoRow>())
                {
                    var rekSap = ds.INFRA_do_SAP.NewINFRA_do_SAPRow();
                    rekSap.Numer_dokumentu = nrListy.ToString().PadLeft(4, '0');
                    rekSap.Jednostka_gospodarcza = parGlobKod.DajWartosc();
                    rekSap.Data_księgowania = dataKsiegowania != null ? dataKsiegowania.Value.ToString("dd.MM.yyyy") : new DateTime(rok, mies, 1).AddMonths(1).AddDays(-1).ToString("dd.MM.yyyy");
                    rekSap.Data_dokumentu = rekSap.Data_księgowania;
                    rekSap._Referencja__np__nr_faktury_ = rejestrLP.ToString() + "/" + fakturaobca;
                    rekSap.Rodzaj_dokumentu = "PK";
                    rekSap.Tekst_nagłówka_dokumentu = mies.ToString("00") + "." + rok.ToString();
                    rekSap.Waluta = "PLN";
                    // A positive value gets code 40, while zero or a negative value gets 50. The
                    // amount is stored as its absolute value, so -120.50 becomes code 50 with
                    // 120.50.
                    rekSap.Kod_ksiegowania = (rekord.Wartosc - decimal.Zero) > 0 ? "40" : "50";
                    rekSap.Typ_operacji_specjalnej = "  ";

                    // If kontoKosztow has no '-', the exception is swallowed and Konto and MPK
                    // stay unset.
                    try
                    {
                        var kursyKosztow = rekord.kontoKosztow.Split('-');
                        // The account part is left-padded to 10 characters with spaces.
                        kursyKosztow[0] = kursyKosztow[0].PadLeft(10);
                        rekSap.Konto = kursyKosztow[0];
                        rekSap.MPK = kursyKosztow[1];
                    } catch { }
                    rekSap.Kwota_w_walucie_dokumentu = Math.Abs(rekord.Wartosc);

                    // The rows' absolute amounts are totalled separately for code 40 and code 50.
                    if(rekSap.Kod_ksiegowania == "40")
                    {
                        lst40 = lst40 + rekSap.Kwota_w_walucie_dokumentu;
                    } else
                    {
                        lst50 = lst50 + rekSap.Kwota_w_walucie_dokumentu;
                    }

                    rekSap.Kwota_w_walucie_lokalnej = 0;
                    rekSap.Przypisanie = "          ";
                    rekSap.Tekst = Infra.GarmeTor.XKPSlowniki.KPSlKlZal.DajObiekt(rekord.RodzajKosztow).nazwaSkr;
                    rekSap.Centrum_zysku = "          ";
                    
                    ds.INFRA_do_SAP.AddINFRA_do_SAPRow(rekSap);

                }
            }

            // These are the documents stored under the mapped register and the key built above.
            // Each one can add entries on top of the list's own rows.
            var lstIdokr = XIDokDoD.DajObiektyI_6_8(rok, rejestrDoFaktury, fakturaobca);

            foreach (var dok in lstIdokr)
            {
                pozVat = "  ";
                // The text after "K:" in info1 is the VAT key, looked up in okres_obrachunkowy.
                // For example, "x K:123" gives "123".
                if (dok.info1.Contains("K:"))
                {
                    var k = dok.info1.Substring(dok.info1.IndexOf("K:") + 2);
                    var pozKodVat = XSlObiektyDekretacjiKP_VAT.DajObiekt(okres_obrachunkowy, k, null);
                    if (pozKodVat != null) { pozVat = pozKodVat.pozVAT; }
                }
                if (wersja == 0)
                {
                    // A document with both info5 and info6 set adds one WN line with code 40 and
                    // one MA line with code 50. Each line has its "WN: " or "MA: " prefix removed
                    // and a blank first field.
                    if (!string.IsNullOrEmpty(dok.info5))
                        lstIksiegiWN.Add("PAYR;PL20;" + dataDokumentu + ";" + dataDokumentu + ";" + "".PadRight(10) + ";10010     ;" + dok.info5.Replace("WN: ", "").PadRight(10, ' ') + ";" + dok.kwotaBrutto.Value.ToString("f2").PadRight(15, ' ') + ";40;" + pozVat + ";" + dok.tresc.PadRight(40, ' ') + ";          ;   ");
                    if (!string.IsNullOrEmpty(dok.info6))
                        lstIksiegiMA.Add("PAYR;PL20;" + dataDokumentu + ";" + dataDokumentu + ";" + "".PadRight(10) + ";10010     ;" + dok.info6.Replace("MA: ", "").PadRight(10, ' ') + ";" + dok.kwotaBrutto.Value.ToString("f2").PadRight(15, ' ') + ";50;" + pozVat + ";" + dok.tresc.PadRight(40, ' ') + ";          ;   ");
                }

                if (wersja == 1)
                {
                    // Documents with both info5 and info6 blank after trimming produce no rows.
                    if (!(string.IsNullOrEmpty(dok.info5.Trim()) && string.IsNullOrEmpty(dok.info6.Trim())))
                    {
                        var rekSap = ds.INFRA_do_SAP.NewINFRA_do_SAPRow();
                        rekSap.Numer_dokumentu = nrListy.ToString().PadLeft(4, '0');
                        rekSap.Jednostka_gospodarcza = parGlobKod.DajWartosc();
                        rekSap.Data_księgowania = dataKsiegowania != null ? dataKsiegowania.Value.ToString("dd.MM.yyyy") : new DateTime(rok, mies, 1).AddMonths(1).AddDays(-1).ToString("dd.MM.yyyy");
                        rekSap.Data_dokumentu = rekSap.Data_księgowania;
                        rekSap._Referencja__np__nr_faktury_ = rejestrLP.ToString() + "/" + fakturaobca;
                        rekSap.Rodzaj_dokumentu = "PK";
                        rekSap.Tekst_nagłówka_dokumentu = mies.ToString("00") + "." + rok.ToString();
                        rekSap.Waluta = "PLN";
                        // A positive gross amount gets code 40 for the info5 side. The info6 side
                        // below gets the opposite code.
                        rekSap.Kod_ksiegowania = (dok.kwotaBrutto.Value - decimal.Zero) > 0 ? "40" : "50";
                        if (!string.IsNullOrEmpty(dok.info5.Trim()))
                        {
                            rekSap.Konto = dok.info5.Substr(4, 10).Trim().PadLeft(10);
                        }
                        rekSap.Typ_operacji_specjalnej = "  ";
                        rekSap.Kwota_w_walucie_dokumentu = Math.Abs(dok.kwotaBrutto.Value);
                        rekSap.Kwota_w_walucie_lokalnej = 0;
                        rekSap.Przypisanie = "          ";
                        rekSap.Tekst = dok.tresc;
                        rekSap.Centrum_zysku = "          ";
                        rekSap.MPK = "          ";
                        // When only info6 is set, the same row is reused with the swapped code and
                        // the info6 account, and the document is done.
                        if (!string.IsNullOrEmpty(dok.info5.Trim()))
                        {
                            ds.INFRA_do_SAP.AddINFRA_do_SAPRow(rekSap);
                            lst40 = lst40 + rekSap.Kwota_w_walucie_dokumentu;
                        } else
                        {
                            rekSap.Kod_ksiegowania = (dok.kwotaBrutto.Value - decimal.Zero) > 0 ? "50" : "40";
                            rekSap.Konto = dok.info6.Substr(4, 10).Trim().PadLeft(10);
                            ds.INFRA_do_SAP.AddINFRA_do_SAPRow(rekSap);
                            lst50 = lst50 + rekSap.Kwota_w_walucie_dokumentu;
                            continue;
                        }
                        if (!string.IsNullOrEmpty(dok.info6.Trim()))
                        {
                            var rekSap1 = ds.INFRA_do_SAP.NewINFRA_do_SAPRow();
                            // The info6 row starts as a copy of every column of the info5 row.
                            // Only the code and account are changed.
                            rekSap1.ItemArray = rekSap.ItemArray.Clone() as object[];
                            rekSap1.Kod_ksiegowania = (dok.kwotaBrutto.Value - decimal.Zero) > 0 ? "50" : "40";
                            rekSap1.Konto = dok.info6.Substr(4, 10).Trim().PadLeft(10);
                            ds.INFRA_do_SAP.AddINFRA_do_SAPRow(rekSap1);
                            lst50 = lst50 + rekSap1.Kwota_w_walucie_dokumentu;
                        }
                    }


                }

            }

            // The folder is checked only after all rows are built, so a missing folder discards
            // that work; an unset tekstParam is reported like a missing folder.
            var parDIR_FK = string.IsNullOrWhiteSpace(parGlobKatalogDocelowy.tekstParam) ? null : new DirectoryInfo(parGlobKatalogDocelowy.tekstParam);
            // When the folder is missing or unset, the error is shown with the splash hidden, and
            // nothing is written.
            if (parDIR_FK == null || !parDIR_FK.Exists)
            {
                if (sd != null) sd.Hide();
                OknaDialogowe.ErrorSzablon("Katalog eksportu nie istnieje lub nie jest ustawiony. Proszę ustawić w parametrach systemu KP");
                if (sd != null) sd.UnHide();
                return;
            }

            if (wersja == 0)
            {
                // For register 'C' and list 5 the name ends in "C05.TXT". List numbers above 99
                // keep all their digits.
                var nazwaPliku = "KP2SAP" + System.DateTime.Today.ToString("ddMMyyyy") + rejestrLP.ToString() + nrListy.ToString("00") + ".TXT";
                // A backslash is added only if the folder path lacks one.
                var infoPlik = new FileInfo(parDIR_FK.FullName + (parDIR_FK.FullName.EndsWith("\\") ? "" : "\\") + nazwaPliku);
                // FileMode.Create replaces an existing file of the same name. Text is written in
                // code page 852.
                var zapisSekwencji = new StreamWriter(infoPlik.Open(FileMode.Create, FileAccess.Write), Encoding.GetEncoding(852));
                // All WN lines come before all MA lines in the file.
                for (var i = 0; i < lstIksiegiWN.Count; i++)
                {
                    zapisSekwencji.WriteLine(lstIksiegiWN[i]);
                }

                for (var i = 0; i < lstIksiegiMA.Count; i++)
                {
                    zapisSekwencji.WriteLine(lstIksiegiMA[i]);
                }

                zapisSekwencji.Close();

            }

            if (wersja == 1)
            {
                var nazwaPlikuDoSAP = "KP2SAP_{0}_{1}{2}{3}{4}.XLS";
                // The name is made from today's date, register, year, two-digit month and list
                // number.
                var nazwaPlikuDoSAPargs = new object[5] { System.DateTime.Today.ToString("ddMMyyyy"), rejestrLP, rok, mies.ToString("00"), nrListy.ToString("00") };
                var nazwaPliku = string.Format(nazwaPlikuDoSAP, nazwaPlikuDoSAPargs);
                var sciezkaplikuDoSAP = Path.Combine(parDIR_FK.FullName, nazwaPliku);
                // An existing export with the same name is deleted before the new one is built.
                if (File.Exists(sciezkaplikuDoSAP))
                {
                    File.Delete(sciezkaplikuDoSAP);
                }
                var xlsBook = new C1XLBook();
                xlsBook.Sheets[0].Name = ds.INFRA_do_SAP.TableName;
                var styleKwNum = new XLStyle(xlsBook);
                styleKwNum.Format = XLStyle.FormatDotNetToXL("N2");
                var styleWWrap = new XLStyle(xlsBook);
                styleWWrap.WordWrap = true;

                int rowNr = 1;
                var colCount = ds.INFRA_do_SAP.Columns.Count;
                // Row 0 holds the table's column names with word wrap. The data rows start at row
                // 1 in the same column order.
                for (int colN = 0; colN < colCount; colN++)
                {
                    xlsBook.Sheets[0][0, colN].Value = ds.INFRA_do_SAP.Columns[colN].ColumnName;
                    xlsBook.Sheets[0][0, colN].Style = styleWWrap;
                }
                foreach (DSEksport.INFRA_do_SAPRow rDok in ds.INFRA_do_SAP)
                {
                    for(var i= 0; i < colCount; i++)
                    {
                        xlsBook.Sheets[0][rowNr, i].Value = rDok[i];
                    }
                    // Column index 11 of each data row gets the two-decimal number format.
                    xlsBook.Sheets[0][rowNr, 11].Style = styleKwNum;
                    rowNr++;
                }
                // The workbook is saved to a temporary file first and then copied over the target.
                // The temporary file is removed even if saving or copying fails.
                var tempPath = Path.GetTempFileName();
                try
                {
                    xlsBook.Save(tempPath);
                    File.Copy(tempPath, sciezkaplikuDoSAP, true);
                }
                finally
                {
                    File.Delete(tempPath);
                }
            }
        }

    }

}
