using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infra.Zentenor.KartotekaSrodkowTrwalych;
using Infra.Zentenor.RozdzielnikKosztow.Wskaznik;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.DRALATIA.GeneratorPK;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.Wspolne;

namespace Infra.Zentenor.RozdzielnikKosztow
{
    [InfraExecutable("NAM", "Rozdzielnik kosztów")]
    public class CntrlRozdzielnikKosztow
    {
        Uprawnienia upr;

        public CntrlRozdzielnikKosztow(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlRozdzielnikKosztow DajUchwyt(Uprawnienia upr)
        {
            return new CntrlRozdzielnikKosztow(upr);
        }

        [InfraExecutable("NAM", "Rozdzielnik kosztów - wskaźniki dla amortyzacji")]
        [InfraPerm("NAM", "", "")]
        public RokMiesiac[] PokazWskaznikiAMDefKontPodzialAmortyzacja()
        {
            // sposób (zły lub dobry) aby wymusić zabezpieczenie tylko do wykonania funkcji
            CntrlGeneratorPK gen = new CntrlGeneratorPK(upr);

            using (FrmAMDefKontPodzial frm = new FrmAMDefKontPodzial(upr, this))
            {
                frm.TrybPracy = TrybPracyDefinicjiWskaznika.Amortyzacja;
                frm.ShowDialog();

                // The value is read before the form is disposed at the end of the using block.
                return frm.DaneWprowadzoneZaakceptowaneLataMiesiace;
            }
        }

        [InfraExecutable("NAM", "Rozdzielnik kosztów - wskaźniki dla polis")]
        [InfraPerm("NAM", "", "")]
        public RokMiesiac[] PokazWskaznikiAMDefKontPodzialPolisy()
        {
            // sposób (zły lub dobry) aby wymusić zabezpieczenie tylko do wykonania funkcji
            CntrlGeneratorPK gen = new CntrlGeneratorPK(upr);

            using (FrmAMDefKontPodzial frm = new FrmAMDefKontPodzial(upr, this))
            {
                frm.TrybPracy = TrybPracyDefinicjiWskaznika.Polisy;
                frm.ShowDialog();

                return frm.DaneWprowadzoneZaakceptowaneLataMiesiace;
            }
        }

        public bool CzySrodekTrwalyJestAmortyzowany(AMNKaSTra kastra)
        {
            // Przy przetwarzaniu amortyzacji ogarnięte zostaną tylko te środki trwałe, które nie zostaną zablokowane.
            // Dabramy te, dla których narastająca wartość umorzeń (wartość amortyzacji) jest mniejsza niż wartość brutto i albo:
            // - nie jest zablokowana amortyzacja dla bilansowej
            // - nie jest zablokowana amortyzacja dla podatkowej
            return kastra.amBilNarast.Value < kastra.wPBrutto.Value && !kastra.blokadaBil.Value
                   ||
                   kastra.amPodNarast.Value < kastra.wPBrutto.Value && !kastra.blokadaPod.Value;

        }

        public bool CzySrodekTrwalyMaPolise(AMNKaSTra kastra, RokMiesiac rokMiesiacPolisy)
        {
            return AMNKaSTraPolisy.CzyIstniejePolisaDlaST(rokMiesiacPolisy.Rok, rokMiesiacPolisy.Miesiac, kastra.kRST.Value, kastra.nrInw);
        }

        public RokMiesiac WyznaczRokMiesiacDlaKaSTra(RokMiesiac rokMiesiacWskaznika)
        {
            // wyznaczenie roku i miesiąca, jako "bilans + 1"
            // odczyt daty bilansu otwarcia, a na jej podstawie wyznaczenie roku i miesiąca

            CntrlKartotekaSrTr czyt = new CntrlKartotekaSrTr(upr);

            return czyt.WyznaczRokMiesiacDlaKaSTra(rokMiesiacWskaznika);
        }

        public decimal DajSumeWartosciAMDefKontPodzial(RokMiesiac rokMiesiac, int krst, string nrInw)
        {
            return AMDefKontPodzial.DajSumeWartosci(rokMiesiac.Rok, rokMiesiac.Miesiac, krst, nrInw);
        }

        public void DajDaneAMDefKontPodzial(RokMiesiac rokMiesiac, DSWskaznik ds)
        {
            ds.AMDefKontPodzial.Clear();

            // The asset data is read for the month worked out from the opening balance, which may
            // differ from the month of the shares.
            RokMiesiac rokMiesiacKaSTra = WyznaczRokMiesiacDlaKaSTra(rokMiesiac);

            AMDefKontPodzial.DajWszystkoRokMiesiac((int)rokMiesiac.Rok, (int)rokMiesiac.Miesiac, (int)rokMiesiacKaSTra.Rok, (int)rokMiesiacKaSTra.Miesiac, (DataSet)ds);
        }

        /// <summary>
        /// Importuje dane z programu ZENTENOR do rozdzielnika kosztów.
        /// </summary>
        /// <param name="rokMiesiac"></param>
        public void ImportujAMDefKontPodzialZZentenor(RokMiesiac rokMiesiac)
        {
            // Potrzebne parametry do połączenia z bazą Zentenor (Magic)
            XParGlob paramConStr = XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "710ConStr");

            // Ustawiam parametry połączenia do modelu Zentenor
            Bazy.DostepBd dostepBd = null;
            // Any failure while opening the ZENTENOR connection is swallowed here. It ends up as the
            // single InvalidOperationException below, and the original exception is not kept.
            if (paramConStr != null && !string.IsNullOrEmpty(paramConStr.tekstParam))
            {
                try
                {
                    dostepBd = FabrykaDostepu.DajDostepBd(paramConStr.tekstParam);
                }
                catch
                {
                    // continue
                }
            }

            if (dostepBd is null)
            {
                throw new InvalidOperationException(
                    "Nie można połączyć się z bazą ZENTENOR (Magic) - proszę sprawdzić konfiguracje połączenia z bazą ZENTENOR (Magic) w parametrach systemu INFRA");
            }

            // Ustawiam dane dla modelu danych Zentenor
            AMDefKont.SetBaza(dostepBd);
            AMDefKont.SetUprawnienia(new Uprawnienia(upr, paramConStr.tekstParam, upr.Login, upr.Opis));


            DSAMDefKont dsAMDefKont = new DSAMDefKont();

            // pobieramy z programu ZENTENOR wszystkie wiersze do rozdzielnika kosztów dla amortyzacji odpowiadające danej dacie
            AMDefKont.DajWszystkoRokMiesiac(rokMiesiac.Rok, rokMiesiac.Miesiac, dsAMDefKont.AMDefKont);

            DSWskaznik dsWsk = new DSWskaznik();

            foreach (DSAMDefKont.AMDefKontRow row in dsAMDefKont.AMDefKont)
            {
                DSWskaznik.AMDefKontPodzialRow rowKosz = dsWsk.AMDefKontPodzial.NewAMDefKontPodzialRow();

                rowKosz.Rok = row.Rok;
                rowKosz.Mies = row.Mies;
                rowKosz.KRST = row.KRST;
                rowKosz.NrInw = row.NrInw;
                rowKosz.NrKol = row.NrKol;
                rowKosz.MPKSKUP = row.MPKSKUP;
                rowKosz.MPKNSKUP = row.MPKNSKUP;
                // The ZENTENOR percentage is stored as the weight as well. The percentages are then
                // derived from the weights, so a group whose imported shares do not total 100 is
                // scaled to 100.
                rowKosz.UdzialWartosc = row.UdzialProcent; // przelicza się później, więc procent zostanie przeliczony później
                rowKosz.UdzialProcent = row.UdzialProcent;

                rowKosz.Oper = upr.Login;
                rowKosz.DataCzas = DateTime.Now;

                dsWsk.AMDefKontPodzial.AddAMDefKontPodzialRow(rowKosz);
            }



            // przeliczam udziały wszystkiego (procent w wagach favor procent - wszystko wyliczamy)
            ObliczUdzialProcent(dsWsk);


            // zapisuję i przeliczam
            using (TransakcjaBDDostepBd transakcja = new TransakcjaBDDostepBd(upr.DajDostepBd()))
            {
                foreach (DSWskaznik.AMDefKontPodzialRow rekord in dsWsk.AMDefKontPodzial)
                {
                    AMDefKontPodzial obj = (AMDefKontPodzial)AMDefKontPodzial.DataRow2AMDefKontPodzial(rekord);
                    obj.Dopisz();
                }

                // The recomputation runs after all inserts and inside the same transaction, so the
                // percentages cover every inserted row. They are committed, or rolled back,
                // together with the rows.
                AMDefKontPodzial.ObliczUdzialProcent((int)rokMiesiac.Rok, (int)rokMiesiac.Miesiac);

                transakcja.ZatwierdzPrzyDispose();
            }
        }

        /// <summary>
        /// Wykonuje ten sam import co <see cref="ImportujAMDefKontPodzialZZentenor(RokMiesiac)"/>, jednak tylko dla jednego środka trwałego.
        /// Przeznaczenie: wykorzystanie w ewidencjonowaniu miesięcznych zmian w środkach trwałych, kiedy na nowo dodany nowy środek trwały
        /// nie ma definicji w rozdzielniku kosztów (w systemie INFRA). Metoda ta dodaje przypisania do rozdzielnika.
        /// </summary>
        /// <param name="rokMiesiac"></param>
        /// <param name="krst"></param>
        /// <param name="nrInw"></param>
        internal void ImportujAMDefKontPodzialZZentenor(RokMiesiac rokMiesiac, int krst, string nrInw)
        {
            // Potrzebne parametry do połączenia z bazą Zentenor (Magic)
            XParGlob paramConStr = XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "710ConStr");

            // Ustawiam parametry połączenia do modelu Zentenor
            Bazy.DostepBd dostepBd = null;
            if (paramConStr != null && !string.IsNullOrEmpty(paramConStr.tekstParam))
            {
                try
                {
                    dostepBd = FabrykaDostepu.DajDostepBd(paramConStr.tekstParam);
                }
                catch
                {
                    // continue
                }
            }

            if (dostepBd is null)
            {
                throw new InvalidOperationException(
                    "Nie można połączyć się z bazą ZENTENOR (Magic) - proszę sprawdzić konfiguracje połączenia z bazą ZENTENOR (Magic) w parametrach systemu INFRA");
            }

            // Ustawiam dane dla modelu danych Zentenor
            AMDefKont.SetBaza(dostepBd);
            AMDefKont.SetUprawnienia(new Uprawnienia(upr, paramConStr.tekstParam, upr.Login, upr.Opis));

            DSAMDefKont dsAMDefKont = new DSAMDefKont();

            // pobieramy z programu ZENTENOR wszystkie wiersze do rozdzielnika kosztów dla amortyzacji odpowiadające danej dacie i środkowi trwałemu
            AMDefKont.DajWszystkoRokMiesiacKRSTNrInw(rokMiesiac.Rok, rokMiesiac.Miesiac, krst, nrInw, dsAMDefKont.AMDefKont);

            DSWskaznik dsWsk = new DSWskaznik();

            // The new rows are numbered after the highest NrKol already stored for this asset and
            // month. This keeps them from clashing with existing definitions, because this import
            // appends rather than replaces.
            int nrKol = AMDefKontPodzial.DajOstatniNrKol(rokMiesiac.Rok, rokMiesiac.Miesiac, krst, nrInw) + 1;

            foreach (DSAMDefKont.AMDefKontRow row in dsAMDefKont.AMDefKont)
            {
                DSWskaznik.AMDefKontPodzialRow rowKosz = dsWsk.AMDefKontPodzial.NewAMDefKontPodzialRow();

                rowKosz.Rok = row.Rok;
                rowKosz.Mies = row.Mies;
                rowKosz.KRST = row.KRST;
                rowKosz.NrInw = row.NrInw;
                rowKosz.NrKol = nrKol;
                rowKosz.MPKSKUP = row.MPKSKUP;
                rowKosz.MPKNSKUP = row.MPKNSKUP;
                rowKosz.UdzialWartosc = row.UdzialProcent; // przelicza się później, więc procent zostanie przeliczony później
                rowKosz.UdzialProcent = row.UdzialProcent;

                rowKosz.Oper = upr.Login;
                rowKosz.DataCzas = DateTime.Now;

                dsWsk.AMDefKontPodzial.AddAMDefKontPodzialRow(rowKosz);

                nrKol++;
            }

            // zapisuję i przeliczam
            using (TransakcjaBDDostepBd transakcja = new TransakcjaBDDostepBd(upr.DajDostepBd()))
            {
                foreach (DSWskaznik.AMDefKontPodzialRow rekord in dsWsk.AMDefKontPodzial)
                {
                    AMDefKontPodzial obj = (AMDefKontPodzial)AMDefKontPodzial.DataRow2AMDefKontPodzial(rekord);
                    obj.Dopisz();
                }

                // Only this asset's percentages are recomputed, so the rest of the month is left
                // as it was.
                AMDefKontPodzial.ObliczUdzialProcent((int)rokMiesiac.Rok, (int)rokMiesiac.Miesiac, krst, nrInw);

                transakcja.ZatwierdzPrzyDispose();
            }
        }

        /// <summary>
        /// Usuwa <b> WSZYSTKIE </b> definicje z rozdzielnika kosztów dla danego roku i miesiąca.
        /// </summary>
        /// <param name="rokMiesiac"></param>
        public void UsunAMDefKontPodzailWMiesiacu(RokMiesiac rokMiesiac)
        {
            // Every asset's definitions for the month are deleted, not just one asset's.
            AMDefKontPodzial.UsunWszystkoRokMiesiac(rokMiesiac.Rok, rokMiesiac.Miesiac);
        }

        public void ObliczUdzialProcent(DSWskaznik ds)
        {
            // Percentages are worked out separately for each asset, keyed by KRST and NrInw. Rows
            // from different months would fall into the same group if the data set held more than
            // one month.
            var grupy =
                from w in ds.AMDefKontPodzial
                group w by new { w.KRST, w.NrInw }
                    into grupa
                select grupa;

            foreach (var grupa in grupy)
            {
                ObliczUdzialProcent(grupa);
            }
        }

        public void ObliczUdzialProcent(IEnumerable<DSWskaznik.AMDefKontPodzialRow> wiersze)
        {
            // The sum is taken over the whole group first, because each row's percentage needs the
            // total of the group.
            decimal suma =
                (from w in wiersze
                 select w.UdzialWartosc).Sum();

            foreach (DSWskaznik.AMDefKontPodzialRow row in wiersze)
            {
                // Every row in the group is divided by the group's sum, so a group whose shares
                // total zero throws DivideByZeroException. Each share is rounded on its own to two
                // places, so the percentages can total slightly off 100. Example: three equal
                // shares give 33.33 each, 99.99 in all.
                decimal procent = row.UdzialWartosc / suma * 100m;
                procent = Math.Round(procent, 2, MidpointRounding.AwayFromZero);
                row.UdzialProcent = procent;
            }
        }

        public void DopiszAMDefKontPodzial(AMDefKontPodzial obj)
        {
            // uwaga: po dopisaniu - trzeba wykonać przeliczenie udziałów %
            using (ITransakcjaBD transakcja = new TransakcjaBDDostepBd(upr.DajDostepBd()))
            {
                // The next NrKol is read inside the transaction, just before the insert, so it
                // follows the highest number already stored for this asset and month.
                obj.nrKol = AMDefKontPodzial.DajOstatniNrKol((int)obj.rok, (int)obj.mies, (int)obj.kRST, obj.nrInw) + 1;
                obj.Dopisz();

                // Adding, changing or removing a row changes every share of the asset, so the
                // asset's percentages are recomputed in the same transaction.
                AMDefKontPodzial.ObliczUdzialProcent((int)obj.rok, (int)obj.mies, (int)obj.kRST, obj.nrInw);

                transakcja.ZatwierdzPrzyDispose();
            }
        }

        public void ZmienAMDefKontPodzial(AMDefKontPodzial obj)
        {
            // // uwaga: po dopisaniu - trzeba wykonać przeliczenie udziałów %
            using (ITransakcjaBD transakcja = new TransakcjaBDDostepBd(upr.DajDostepBd()))
            {
                obj.Modyfikuj();

                AMDefKontPodzial.ObliczUdzialProcent((int)obj.rok, (int)obj.mies, (int)obj.kRST, obj.nrInw);

                transakcja.ZatwierdzPrzyDispose();
            }
        }

        public void UsunAMDefKontPodzial(AMDefKontPodzial obj)
        {
            // uwaga: po dopisaniu - trzeba wykonać przeliczenie udziałów %
            using (ITransakcjaBD transakcja = new TransakcjaBDDostepBd(upr.DajDostepBd()))
            {
                obj.Usun();

                AMDefKontPodzial.ObliczUdzialProcent((int)obj.rok, (int)obj.mies, (int)obj.kRST, obj.nrInw);

                transakcja.ZatwierdzPrzyDispose();
            }
        }

        public void ImportujAMDefKontPodzialZInnegoMiesiaca(RokMiesiac rokMiesiacZrodlowy, RokMiesiac rokMiesiacDocelowy)
        {
            AMDefKontPodzial.KopiujDoMiesiaca(rokMiesiacZrodlowy, rokMiesiacDocelowy);
        }

        public void ZapiszAMDefKontPodzialDoAMDefKont(DSWskaznik ds)
        {
            // Potrzebne parametry do połączenia z bazą Zentenor (Magic)
            XParGlob paramConStr = XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "710ConStr");

            // Ustawiam parametry połączenia do modelu Zentenor
            Bazy.DostepBd dostepBd = null;
            if (paramConStr != null && !string.IsNullOrEmpty(paramConStr.tekstParam))
            {
                try
                {
                    dostepBd = FabrykaDostepu.DajDostepBd(paramConStr.tekstParam);
                }
                catch
                {
                    // continue
                }
            }

            if (dostepBd is null)
            {
                throw new InvalidOperationException(
                    "Nie można połączyć się z bazą ZENTENOR (Magic) - proszę sprawdzić konfiguracje połączenia z bazą ZENTENOR (Magic) w parametrach systemu INFRA");
            }

            // Ustawiam dane dla modelu danych Zentenor
            AMDefKont.SetBaza(dostepBd);
            AMDefKont.SetUprawnienia(new Uprawnienia(upr, paramConStr.tekstParam, upr.Login, upr.Opis));

            DSAMDefKont dsAMDefKont = new DSAMDefKont();

            var grupy =
                from w in ds.AMDefKontPodzial
                group w by new { w.Rok, w.Mies, w.KRST, w.NrInw }
                    into grupa
                select new { grupa.Key.Rok, grupa.Key.Mies, grupa.Key.KRST, grupa.Key.NrInw, Wiersze = grupa };

            // This transaction runs on the ZENTENOR connection, not on upr.DajDostepBd(). All groups
            // are committed together or not at all.
            using (ITransakcjaBD transakcja = new TransakcjaBDDostepBd(dostepBd))
            {
                foreach (var grupa in grupy)
                {
                    // The typed data set is reused for every group, so it must be cleared first.
                    // Otherwise the previous asset's rows would remain, and FirstOrDefault could
                    // take the print parameters from the wrong asset.
                    dsAMDefKont.AMDefKont.Clear();

                    // pobieram z Amora dane do rozkliknięcia dla konkretnej grupy (rok, mc, KRST, Nr inw.)
                    AMDefKont.DajWszystkoRokMiesiacKRSTNrInw(grupa.Rok, grupa.Mies, grupa.KRST, grupa.NrInw, dsAMDefKont.AMDefKont);

                    // odczytam obecne parametry wydruku
                    int rokS = 0;
                    string grNum = "";
                    int nrDok = 0;

                    // RokS, GrNum and NrDok are read before the delete below, because the delete
                    // removes the only place they are stored. If the asset had no rows yet, they
                    // stay 0 and "" and are written that way.
                    DSAMDefKont.AMDefKontRow prRow = dsAMDefKont.AMDefKont.FirstOrDefault();

                    if (prRow != null)
                    {
                        rokS = prRow.RokS;
                        grNum = prRow.GrNum;
                        nrDok = prRow.NrDok;
                    }

                    // usunę wszystkie definicje w amorze dla mc / roku, krst i nrInw
                    AMDefKont.UsunDlaRokMiesiacKrStNrInw(grupa.Rok, grupa.Mies, grupa.KRST, grupa.NrInw);

                    // wprowadzam definicje dla każdego rozkliknięcia
                    int nrKol = 1;
                    foreach (DSWskaznik.AMDefKontPodzialRow row in grupa.Wiersze)
                    {
                        AMDefKont obj = new AMDefKont(
                            row.Rok, row.Mies, row.KRST, row.NrInw, nrKol, row.MPKSKUP, row.MPKNSKUP, row.UdzialProcent, rokS, grNum, nrDok
                        );

                        obj.Dopisz();
                        nrKol++;
                    }
                }

                transakcja.ZatwierdzPrzyDispose();
            }
        }

        internal string[] KontrolujSumeWartosciDlaSrodkowTrwalych(decimal wartoscKontrola, DSWskaznik dataSet)
        {
            var grupy =
                from w in dataSet.AMDefKontPodzial
                group w by new { w.KRST, w.NrInw }
                    into grupa
                select new { grupa, suma = grupa.Sum(g => g.UdzialWartosc) };

            // Sums are compared exactly, so a total of 99.99 against a control of 100 is reported.
            // Each mismatch is returned as a string of the form "KRST - NrInw: sum".
            return (from e in grupy
                    where e.suma != wartoscKontrola
                    select $"{e.grupa.Key.KRST} - {e.grupa.Key.NrInw}: {e.suma:N2}").ToArray();
        }
    }
}
