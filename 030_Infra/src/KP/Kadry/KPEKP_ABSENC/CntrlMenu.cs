/*
 * Provides the absence menu commands and builds the data for the absence-limit listing. Each
 * public command first checks the caller's permissions through the Uprawnienia object given at
 * construction. It then either opens a print form or asks for a month and writes a
 * semicolon-separated CSV export. HR_WYDRUKI_ABSLIMGEN replaces the shared ds field and fills its
 * ROBAbsencjeLimit table with one row per employee whose contract is valid in the period and whose
 * organisational unit the user may select. WyznaczWartoscKolumnyLPNazImieSortIUsunNazwiska then
 * numbers the rows of a binding source over that table in its current sort order, and finally
 * leaves the source sorted by LP.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infra.Formy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Standardy;
using Infra.Dziedziny;
using Infra.Bezpieczenstwo;

using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Slowniki;
using Infra.GarmeTor;
using System.Collections.Generic;
using System.Linq;

using Infra.KP.Kadry.KPEKP_ABSENC.Model;
using Infra.KP.Kadry.KPEKP_ABSENC;





namespace Infra.KP.Kadry.KPEKP_ABSENC
{
    // Infra.KP.Bezpieczenstwo (KPUprawnienia) would hide the framework's Bezpieczenstwo.Uprawnienia here.
    using Bezpieczenstwo = global::Infra.Bezpieczenstwo;
    [InfraExecutable("Infra", "Zestawienie absencji za okres")]
    [DbVersion(1, 64)]
    public class CntrlMenu
    {
        /// <summary>
        /// Permission object used for every check here; it is also handed to the forms and to
        /// CntrlAbsencje.
        /// </summary>
        Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Holds the result of the last HR_WYDRUKI_ABSLIMGEN run; each run assigns a new instance,
        /// so references taken earlier keep the old data.
        /// </summary>
        internal DSRobAbsencje ds = new DSRobAbsencje();

        public CntrlMenu(Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Creates a new controller on every call; nothing is cached between calls.
        /// </summary>
        public static CntrlMenu DajUchwyt(Bezpieczenstwo.Uprawnienia upr)
        {
            return new CntrlMenu(upr);
        }


        [InfraExecutable("FENLANIX", "Zestawienie absencji za okres")]
        [InfraPerm("HR", "PULPITM", "WYDRUKI")]
        public void HR_WYDRUKI_ABSENCJE()
        {
            // This command requires the four-part permission ending in "POKAZ", while the other
            // two commands check only the three-part one.
            if (upr.CzyUprawniony("HR", "PULPITM", "WYDRUKI", "POKAZ"))
            {
                var frm = new FrmWydrukAbsencji(upr);
                frm.PokazWydrukAbsencji(null);
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }


        [InfraExecutable("FENLANIX", "Zestawienie stanu absencji z limitem za rok kalendarzowy")]
        [InfraPerm("HR", "PULPITM", "WYDRUKI")]
        public void HR_WYDRUKI_ABSLIM()
        {
            if (upr.CzyUprawniony("HR", "PULPITM", "WYDRUKI"))
            {
                // The limit form gets this controller instance together with the permissions.
                var frm = new FrmWydrukAbsencjiLimit(upr,  this);
                frm.PokazWydrukAbsencji(null);
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }


        [InfraExecutable("FENLANIX", "Eksport absencji do pliku")]
        [InfraPerm("HR", "PULPITM", "WYDRUKI")]
        public void FEPA_EksportAbcencji()
        {
            if (upr.CzyUprawniony("HR", "PULPITM", "WYDRUKI"))
            {
                // Month picker: the MM/yyyy format limits the choice to a month, and the dialog
                // opens on today's date.
                var dlg = new FrmWyborDaty("Eksport absencji", "Wybierz miesiąc")
                {
                    StartPosition = FormStartPosition.CenterScreen,
                    WlasnyFormat = "MM/yyyy"
                };
                DateTime? xwynik = (DateTime?)dlg.PokazOkno("Eksport absencji", "Wybierz miesiąc", DateTime.Today);
                // A null result means no month was returned, and the method ends without doing
                // anything.
                if (xwynik != null)
                {                    
                    DataTable dane = KPAbsenc.FEPA_EksportAbcencji((DateTime)xwynik);
                    // An empty result produces only an information toast; no folder dialog is
                    // shown and no file is written.
                    if (dane.Rows.Count > 0)
                    {
                        var folderDlg = new FrmFolder("Folder zapisu pliku", null, "Eksport absencji");
                        folderDlg.StartPosition = FormStartPosition.CenterScreen;
                        if (folderDlg.Pokaz() == DialogResult.OK)
                        {
                            // The file name is built from the chosen month with the month
                            // zero-padded, so month 3 gives abs_fepa_<year>_03.csv.
                            string pNazwaPliku = "abs_fepa_" + ((DateTime)xwynik).Year.ToString() + "_" +
                                                 ((DateTime)xwynik).Month.ToString().PadLeft(2, '0') + ".csv";
                            System.IO.FileInfo finfo = new System.IO.FileInfo(System.IO.Path.Combine(folderDlg.Folder, pNazwaPliku));
                            // An earlier export for the same month in that folder is deleted and
                            // written again.
                            if (finfo.Exists)
                                finfo.Delete();
                            using (System.IO.StreamWriter wr = finfo.CreateText())
                            {
                            // The header names ten columns; each row below writes columns 0 to 9
                            // in the same order. Text columns are trimmed and the values are not
                            // quoted.
                            wr.WriteLine("RodzajID; ID; KodAbsencji; Nazwisko; Imie; OdDnia; OdGodz; DoDnia; DoGodz; Anulowana");
                            foreach (DataRow row in dane.Rows)
                            {
                                // Columns 5 to 8 are cast to DateTime, so they must hold dates.
                                // They are written with the current culture's short date and short
                                // time patterns.
                                wr.WriteLine(
                                    row[0].ToString().Trim() + ";" +
                                    row[1].ToString().Trim() + ";" +
                                    row[2].ToString().Trim() + ";" +
                                    row[3].ToString().Trim() + ";" +
                                    row[4].ToString().Trim() + ";" +
                                    ((DateTime)row[5]).ToShortDateString().Trim() + ";" +
                                    ((DateTime)row[6]).ToShortTimeString().Trim() + ";" +
                                    ((DateTime)row[7]).ToShortDateString().Trim() + ";" +
                                    ((DateTime)row[8]).ToShortTimeString().Trim() + ";" +
                                    row[9].ToString().Trim()
                                    );
                            }
                            wr.Close();
                            }
                            Infra.Automaty.InfraToastNotifier.Sukces("Zapisano plik eksportu absencji", "");

                        }
                    }
                    else
                    {
                        Automaty.InfraToastNotifier.Informacja("Brak absencji w wybranym miesiącu", "");
                    }
                }
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }



        


        /// <summary>
        /// Fills ds.ROBAbsencjeLimit for the year of pDataDo. pTypUmowy and pPodstDodat must be
        /// non-empty because their first character is indexed. pPodstDodat equal to "P" selects the
        /// basic contract type, and any other value selects the additional type.
        /// </summary>
        internal void HR_WYDRUKI_ABSLIMGEN(DateTime pDataOd, DateTime pDataDo, String pTypUmowy, string pPodstDodat, string pKodAbs)
        {
            var cabs = new Infra.KP.Kadry.KPEKP.Logika.CntrlAbsencje(upr);
            ds = new DSRobAbsencje();

            CntrlXSlowOperator pCartYTablSlow = new Infra.GarmeTor.CntrlXSlowOperator(upr);

            ds.ROBAbsencjeLimit.Clear();

            // Contracts valid in the period, filtered by the first character of pPodstDodat.
            DataTable pKupicWazneWOkresie = KPKUPiC.DajWazneUmowyWOkresie(pDataOd, pDataDo, pPodstDodat[0]);

            // Maps each XSK unit symbol to its description. ToDictionary throws if a symbol occurs
            // twice.
            Dictionary<string, string> komorkiSlow = KPSlKOrg.DajObszarSlownikaSkrot("XSK").ToDictionary(kom => kom.Symbol, kom => kom.Opis);

            // The keys are copied with ToList because removing entries while enumerating Keys
            // directly would throw.
            foreach (string symb in komorkiSlow.Keys.ToList())
                if (!pCartYTablSlow.CzyUprawniony("KPSLKORG", "XKP", upr.Login, "Wybor", symb,
                    pDataDo))
                    komorkiSlow.Remove(symb);

            // Last processed employee number. Only consecutive rows for the same employee are
            // skipped, so the result depends on the order of the contract table.
            int xnrewid = 0;

            int rok = pDataDo.Year;
            KPKUPiC pkup = null;
            KPKHP ohp = null;
            XKOP ko = null;
            string komorka = "";
            string komorkaOpis = "";

            bool czyZawieszona = false;

            // Only the first contract row of each employee run is used for that employee's
            // history, limits and row.
            foreach (DataRow xr in pKupicWazneWOkresie.Rows)
            {
                pkup = KPKUPiC.DataRow2KPKUPiC(xr);

                if (xnrewid != pkup.nrEwid)
                {
                    xnrewid = pkup.nrEwid;

                    // The last history record up to pDataDo decides the unit. With no record the
                    // employee gets no row.
                    ohp = KPKHP.DajObiektOstatniPrzedDataTylkoUA(xnrewid, pTypUmowy[0], pkup.nrUmowy, pDataDo);

                    if (ohp != null)
                    {
                        komorka = ohp.komorka;
                        komorkaOpis = ohp.nzKomorka;

                        // Employees in units the user may not select were removed from komorkiSlow
                        // above, so they are left out here.
                        if (komorkiSlow.ContainsKey(komorka))
                        {
                            czyZawieszona = false;

                            // Start Sprawdzenie czy skladnik jest zawieszony
                            KPKHP[] pkhrZaw = KPKHP.DajObiektyTypZmiany(xnrewid, pTypUmowy[0], pkup.nrUmowy, "C");
                            // The row is marked suspended when pDataDo falls inclusively inside
                            // any suspension range of a "C"-type change. For example, a range from
                            // the 1st to the 30th covers a pDataDo of the 30th.
                            if (pkhrZaw != null)
                                foreach (KPKHP khr in pkhrZaw)
                                {
                                    if (khr.dZawieszOd <= pDataDo &&
                                        pDataDo <= khr.dZawieszDo)
                                    {
                                        czyZawieszona = true;
                                        break;
                                    }
                                }

                            // Limit state for the year, which supplies the used, granted and
                            // remaining values below.
                            KPLimitAbsStan2 limaswy = cabs.KPEKP_ABS_STAN(
                                rok, pKodAbs, xnrewid, pPodstDodat);


                            {
                                KPLimityAbsPrac[] pLaPrac = KPLimityAbsPrac.
                                    DajLimityAbsencjiDlaUmowySkaldnika(xnrewid, (pPodstDodat=="P" ? TypUmowyOPraceEnum.Podstawowa : TypUmowyOPraceEnum.Dodatkowa), pKodAbs);

                                // xnorma keeps the first non-zero daily norm of the year, and
                                // xstaz keeps the largest acquired entitlement.
                                decimal xnorma = 0;
                                decimal xstaz = 0;
                                
                                
                                
                                DSRobAbsencje.ROBAbsencjeLimitRow nowywiersz = ds.ROBAbsencjeLimit.NewROBAbsencjeLimitRow();
                                // The new row starts from the used limit reported by
                                // KPEKP_ABS_STAN.
                                nowywiersz.LimitWykorzDni += limaswy.LimitWykorzystany.LimitDni;
                                nowywiersz.LimitWykorzGodz = limaswy.LimitWykorzystany.LimitGodzin.InfraSqlHM;
                                nowywiersz.LimitWykorzGodzDec += limaswy.LimitWykorzystany.LimitGodzin.DecimalHM;

                                bool czywezmiedzycerwe = false;

                                

                                foreach (KPLimityAbsPrac ppl in pLaPrac)
                                {
                                    if (ppl.rok == rok)
                                    {
                                        if(ppl.normaDob != decimal.Zero)
                                            if (xnorma == 0)
                                                xnorma = ppl.normaDob;

                                        if ( ppl.wymNabytyStaz > xstaz)
                                            xstaz = ppl.wymNabytyStaz;


                                        // "WE" entries for the same absence code are added both to
                                        // the WE columns and to the used totals. For example, 5
                                        // days used plus a 2-day WE entry gives LimitWykorzDni 7
                                        // and LimitWykorzWEDni 2.
                                        if (ppl.akcja3 == "WE")
                                            if (ppl.kodSkl == pKodAbs)
                                            {
                                                nowywiersz.LimitWykorzWEDni += ppl.limitDni;
                                                nowywiersz.LimitWykorzWEGodzDec += WymiarCzasuHMS.
                                                    FromInfraSqlHM(ppl.limitGodz).DecimalHM;
                                                nowywiersz.LimitWykorzDni += ppl.limitDni;
                                                nowywiersz.LimitWykorzGodzDec += WymiarCzasuHMS.
                                                    FromInfraSqlHM(ppl.limitGodz).DecimalHM;
                                                // The hours are summed as WymiarCzasuHMS values and
                                                // converted back to the stored InfraSqlHM form,
                                                // rather than added as raw numbers.
                                                nowywiersz.LimitWykorzGodz = ((WymiarCzasuHMS.FromInfraSqlHM(ppl.limitGodz)) +
                                                    WymiarCzasuHMS.FromInfraSqlHM(nowywiersz.LimitWykorzGodz)).InfraSqlHM;
                                                czywezmiedzycerwe = true;
                                            }
                                    }
                                }



                                nowywiersz.NrEwid = (short)xnrewid;
                                nowywiersz.PodstDodat = pPodstDodat;
                                nowywiersz.KodAbsencji = pKodAbs;
                                nowywiersz.WymiarNabyty = xstaz;

                                // The granted and remaining fields are set only when the state has
                                // those values; otherwise the row keeps its defaults.
                                if (limaswy.LimitPrzyslugujacy.HasValue)
                                {
                                    nowywiersz.LimitBODni = limaswy.LimitPrzyslugujacy.Value.BODni;
                                    nowywiersz.LimitBiezacyDni = limaswy.LimitPrzyslugujacy.Value.PrzysDni;
                                    nowywiersz.LimitDniTel = limaswy.LimitPrzyslugujacy.Value.PrzysTel;
                                }

                                if (limaswy.LimitPozostaly.HasValue)
                                {
                                    nowywiersz.LimitPozostDni = limaswy.LimitPozostaly.Value.LimitDni;

                                    nowywiersz.LimitPozostGodz = limaswy.LimitPozostaly.Value.LimitGodzin.InfraSqlHM;
                                    // WE days and hours are taken off the remaining limit. For
                                    // example, 10 days remaining with 2 WE days gives 8.
                                    if (czywezmiedzycerwe)
                                    {
                                        nowywiersz.LimitPozostDni = nowywiersz.LimitPozostDni - nowywiersz.LimitWykorzWEDni;

                                        nowywiersz.LimitPozostGodz = (limaswy.LimitPozostaly.Value.LimitGodzin - WymiarCzasuHMS.FromDecimalHM(nowywiersz.LimitWykorzWEGodzDec)).InfraSqlHM;
                                    } 

                                    nowywiersz.LimitPozostTel = limaswy.LimitPozostaly.Value.LimitDniNZ;

                                    // The daily norm times the carried-over (BO) days gives the
                                    // carried-over hours. These are subtracted from the remaining
                                    // hours to get LimitPozostGodzBezBODec.
                                    WymiarCzasuHMS wf = WymiarCzasuHMS.FromInfraSqlHM(xnorma);
                                    decimal bo = (nowywiersz.LimitBODni * wf.DecimalHM);
                                    nowywiersz.LimitPozostGodzBezBODec = (WymiarCzasuHMS.FromInfraSqlHM(nowywiersz.LimitPozostGodz) - (WymiarCzasuHMS.FromDecimalHM(bo))).DecimalHM;
                                }

                                // Carried-over days not yet used. For example, 4 BO days with 1
                                // day used leaves 3 days, and the hours are 3 times the norm. When
                                // the used days reach or exceed BO, both fields stay at their
                                // defaults.
                                decimal dniPoBo = nowywiersz.LimitBODni - nowywiersz.LimitWykorzDni;
                                if (dniPoBo > decimal.Zero)
                                {
                                    nowywiersz.LimitPozostBoDni = dniPoBo;
                                    WymiarCzasuHMS wf = WymiarCzasuHMS.FromInfraSqlHM(xnorma);
                                    nowywiersz.LimitPozostBoGodzDec = wf.DecimalHM * dniPoBo;
                                }

                                nowywiersz.Komorka = komorka;
                                nowywiersz.KomorkaOpis = komorkaOpis;
                                // The name and status come from the employee record for this
                                // employee number.
                                ko = XKOP.DajObiekt("XKP", xnrewid);
                                nowywiersz.Status = ko.status;
                                nowywiersz.NazwiskoImiona = ko.DajNazweSkr();
                                nowywiersz.Zawieszona = czyZawieszona;
                                // An end date in 1900 or earlier counts as no end date. Otherwise
                                // the contract counts as ended when it ends before pDataDo.
                                nowywiersz.Zakonczona = pkup.dataZakoncz.Year > 1900 && pkup.dataZakoncz < pDataDo;

                                ds.ROBAbsencjeLimit.AddROBAbsencjeLimitRow(nowywiersz);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Numbers rows in the binding source's current order. Each name in bs.Sort must be a
        /// column of dset.ROBAbsencjeLimit.
        /// </summary>
        internal void WyznaczWartoscKolumnyLPNazImieSortIUsunNazwiska(BindingSource bs, DSRobAbsencje dset)
        {
            Type typString = typeof(string);
            string fields = bs.Sort;
            DataColumn[] groupingColumns;
            if (string.IsNullOrWhiteSpace(fields))
            {
                groupingColumns = new DataColumn[] { };
            }
            else
            {
                var cols = fields.Split(',');
                var names = new List<string>();

                for (int i = 0; i < cols.Length; i++)
                {
                    // Keeps only the column name from each sort item, so "NrEwid DESC" gives
                    // "NrEwid".
                    string name = cols[i].Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
                    names.Add(name);
                }

                groupingColumns = new DataColumn[names.Count];
                for (int i = 0; i < groupingColumns.Length; i++)
                {
                    groupingColumns[i] = dset.ROBAbsencjeLimit.Columns[names[i]];
                }
            }

            var groupingValues = new object[groupingColumns.Length];
            var newValues = new object[groupingColumns.Length];
            int rw = 0;
            int lp = 0;
            int lpSort = 0;
            int nrWiersza = 1;

            foreach (object wiersz in bs)
            {
                DSRobAbsencje.ROBAbsencjeLimitRow xww = (DSRobAbsencje.ROBAbsencjeLimitRow)(((DataRowView)(wiersz)).Row);

                
                // LPNAzImieSort is set only on the first row of each run of equal NrEwid values,
                // counting from 1. Later rows of the same run keep their existing value.
                if (xww.NrEwid != lpSort)
                {
                    lpSort = xww.NrEwid;
                    xww.LPNAzImieSort = (nrWiersza++).ToString();
                }

                if (groupingColumns.Length == 0)
                {
                    // With no sort, LP is just the position: 1, 2, 3 and so on.
                    xww.LP = rw+1;
                }
                else
                {
                    for (int i = 0; i < groupingColumns.Length; i++)
                    {
                        if (groupingColumns[i].DataType == typString)
                        {
                            // Null strings are treated as "" so that null and empty values fall
                            // into the same group.
                            if (xww.IsNull(groupingColumns[i]))
                            {
                                newValues[i] = "";                            
                            }
                            else
                            {
                                newValues[i] = xww[groupingColumns[i]];
                            }
                        }
                        else
                        {
                            newValues[i] = xww[groupingColumns[i]];
                        }
                    }
                    // LP goes up on the first row and whenever any grouping value differs from the
                    // previous row. For example, sorting by Komorka over A, A, B gives LP 1, 1, 2.
                    if (rw == 0 || !newValues.SequenceEqual(groupingValues))
                    {
                        lp++;
                    }
                    xww.LP = lp;
                    // The values are copied, not assigned by reference, because newValues is
                    // reused on the next row.
                    Array.Copy(newValues, groupingValues, newValues.Length);
                }
                rw++;
            }




            DSRobAbsencje.ROBAbsencjeLimitDataTable duplicate2 = new DSRobAbsencje.ROBAbsencjeLimitDataTable();

            // This changes the sort of the caller's binding source, so it stays ordered by LP
            // after the method returns.
            bs.Sort = "LP";
            foreach (object wierszLP in bs)
            {
                DSRobAbsencje.ROBAbsencjeLimitRow row = (DSRobAbsencje.ROBAbsencjeLimitRow)(((DataRowView)(wierszLP)).Row);
                // Each row is copied, in LP order, into a new table with the same schema.
                duplicate2.ImportRow(row);
            }

            
        }
    }
}
