/*
 * Turns overtime balance rows from a data table into records for an overtime balance printout. The
 * three public report methods each filter the rows the same way: by calendar number, by employment
 * status, by organisational unit, and to rows with at least one non-zero hour column. They then
 * group the rows by unit, by person, or by both, and then by year, month and settlement period.
 * SumujDaneBilGodzNadlWydruk adds each row's hours into one record per group.
 * SumujZbiorDanychBilGodzNadlWydruk totals a set of these records, and the last two methods pass
 * lookups through to the data layer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infra.Miary.Logika;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Miary;
using c = Infra.Miary.Logika.C1Filtry;
using KO = Infra.Miary.Logika.C1KonfOpcje;
using cT = Infra.Miary.MTypy;
using cC = Infra.Miary.MConsta;
using s1 = Infra.SIImiany.MDaneStaleAnalityki;
using tmiary = Infra.Miary.MTypy.Miary;
using m = Infra.KP.Kadry.KPEKP.Model;


using Infra.Bil.DostepDoDanych;
using Infra.Bil.Logika;
using Infra.Bil.Model;
using Infra.Admin.DostepDoDanychWspolne;
using Infra.Admin.Logika;
using Infra.Admin.Model;
using Infra.KP.Wspolne.Logika;
using Infra.KP.Wspolne.Model;
using Infra.KP.Kadry.KPEKP;
using Infra.KP.Kadry.KPEKP.DostepDoDanych;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP.Model;

using mKPSl = Infra.KP.Slowniki;
using XSt = Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPEKP.Logika
{
    public partial class CntrlHarmonogramy : ICntrlHarmonogramy
    {
        #region Bilans godzin nadliczbowych

        /// <summary>
        /// Wylicza Sume godzin nadliczbowych, wykorzystanych fragmentów w komórkach organizacyjnych w kolejnych okresach rozliczeniowych
        /// filtr wyliczenia <paramref name="parametry"/> dane wejściowe <paramref name="dane"/>
        /// </summary>
        public Model.BilGodzNadlWydrukKomorkaDane[] WyliczDaneOBilansieGodzNadlWydrukWgKomStat(ParametryWydrukuBilansu parametry, m.DSHarmonogramy.KPCzPBilansDataTable dane)
        {
            List<BilGodzNadlWydrukKomorkaDane> daneBilNadlWydruk = new List<BilGodzNadlWydrukKomorkaDane>();

            // The Where chain is deferred, so no row is read until GroupBy is enumerated below.
            // Because of that, parametry.StatusOsob.DajKod() is evaluated again for every row it
            // tests.
            var daneBilans = dane.Cast<m.DSHarmonogramy.KPCzPBilansRow>().Where(row => row.NrKal == parametry.NrKal);
            // StatusUmowyEnum.Wszyscy disables the employment status filter. Any other value keeps
            // only rows whose status equals its code.
            if (parametry.StatusOsob != StatusUmowyEnum.Wszyscy)
                daneBilans = daneBilans.Where(d => d.KPKUPiCStatusZatrudn == parametry.StatusOsob.DajKod());
            // A null Komorka leaves all units in the report, and each unit becomes its own group
            // below.
            if (parametry.Komorka != null)
                daneBilans = daneBilans.Where(d => d.KPKHPKomorka == parametry.Komorka.Symbol);
            // A row is dropped only when all four hour columns are zero. A row with only
            // GodzWolneZaNadl set is kept, and it adds a negative amount to Bilans.
            daneBilans = daneBilans.Where(d => d.GodzNadlZaWolneWnPrac != 0 || d.GodzNadlZaWolneWnZak != 0 || d.GodzNadlZaWolnePrzel != 0 || d.GodzWolneZaNadl != 0);

            // The dictionary is keyed by unit code and holds the code and short name. ToDictionary
            // throws if the service returns the same code twice.
            Dictionary<string, SymbolOpis> komorki = Testy.IoC.DajObiekt<ICntrlKPWspolne>().DajKomorkiOrganizacyjne(XKPConst.SymbolSlKOrg).ToDictionary(k => k.kod, k => new SymbolOpis(k.kod, k.nazwaSkr));
            foreach (var komorkaGrupa in daneBilans.GroupBy(d => d.KPKHPKomorka))
            {
                BilGodzNadlWydrukKomorkaDane daneKom = new BilGodzNadlWydrukKomorkaDane();
                // Every unit symbol left in the filtered rows must exist in the dictionary,
                // otherwise the indexer throws KeyNotFoundException.
                daneKom.Komorka = komorki[komorkaGrupa.Key];

                List<BilGodzNadlWydrukDane> daneBilOkrRozliczenioweWKomorce = new List<BilGodzNadlWydrukDane>();
                // The anonymous-type key compares Rok, Miesiac and OkresR by value. GroupBy keeps
                // groups in the order their first row appears, so the printout follows the order
                // of the input table.
                foreach (var okresReGrupa in komorkaGrupa.GroupBy(d => new { d.Rok, d.Miesiac, d.OkresR }))
                {
                    BilGodzNadlWydrukDane daneBilOkr = new BilGodzNadlWydrukDane();
                    daneBilOkr.RokMiesiac = new Infra.Typy.RokMiesiac() { Rok = okresReGrupa.Key.Rok, Miesiac = okresReGrupa.Key.Miesiac };
                    daneBilOkr.OkresR = okresReGrupa.Key.OkresR;
                    // A period shows as open if any of its rows is not closed. For example, three
                    // rows with two closed and one open give "Otw.", and the label is "Zamkn."
                    // only when every row is closed.
                    daneBilOkr.OkresRStatus = (okresReGrupa.Any(r => r.Zamkniety == false ) ? "Otw." : "Zamkn.");
                    foreach (var bilansRow in okresReGrupa)
                    {
                        SumujDaneBilGodzNadlWydruk(daneBilOkr, bilansRow);
                    }
                    daneBilOkrRozliczenioweWKomorce.Add(daneBilOkr);
                }
                daneKom.DaneWKomorce = daneBilOkrRozliczenioweWKomorce.ToArray();
                daneBilNadlWydruk.Add(daneKom);
            }
            return daneBilNadlWydruk.ToArray();

        }


        /// <summary>
        /// Builds a flat list of period records per person, with no grouping by unit. The same
        /// filtering applies as in the unit-based methods.
        /// </summary>
        public Model.BilGodzNadlWydrukDane[] WyliczDaneOBilansieGodzNadlWydrukOgolemImienny(ParametryWydrukuBilansu parametry, m.DSHarmonogramy.KPCzPBilansDataTable dane)
        {
            List<Model.BilGodzNadlWydrukDane> daneBilNadlWydruk = new List<Model.BilGodzNadlWydrukDane>();

            var daneBilans = dane.Cast<m.DSHarmonogramy.KPCzPBilansRow>().Where(row => row.NrKal == parametry.NrKal);
            if (parametry.StatusOsob != StatusUmowyEnum.Wszyscy)
                daneBilans = daneBilans.Where(d => d.KPKUPiCStatusZatrudn == parametry.StatusOsob.DajKod());
            if(parametry.Komorka != null)
                daneBilans = daneBilans.Where(d=>d.KPKHPKomorka == parametry.Komorka.Symbol);
            daneBilans = daneBilans.Where(d => d.GodzNadlZaWolneWnPrac != 0 || d.GodzNadlZaWolneWnZak != 0 || d.GodzNadlZaWolnePrzel != 0 || d.GodzWolneZaNadl != 0);

            // NrEwid is part of the key, so two people with identical names stay apart. Rows of
            // one person that differ in any name part form separate groups.
            foreach (var osobaImienniak in daneBilans.GroupBy(d => new { d.XKOPNazwisko, d.XKOPImie1, d.XKOPImie2, d.NrEwid }))
            {
                // Null name parts concatenate as empty strings, and Trim removes only outer
                // spaces. For example, surname "A", first name "B" and an empty second name give
                // "A B " and then "A B", but an empty first name leaves a double space in the
                // middle.
                string nazwiskoImie = (osobaImienniak.Key.XKOPNazwisko + " " + osobaImienniak.Key.XKOPImie1 + " " + osobaImienniak.Key.XKOPImie2).Trim();
                int nrEwid = osobaImienniak.Key.NrEwid;

                foreach (var okresReGrupa in osobaImienniak.GroupBy(d => new { d.Rok, d.Miesiac, d.OkresR }))
                {
                    BilGodzNadlWydrukDane daneBilOkr = new BilGodzNadlWydrukDane();
                    daneBilOkr.RokMiesiac = new Infra.Typy.RokMiesiac() { Rok = okresReGrupa.Key.Rok, Miesiac = okresReGrupa.Key.Miesiac };
                    daneBilOkr.OkresR = okresReGrupa.Key.OkresR;
                    daneBilOkr.OkresRStatus = (okresReGrupa.Any(r => r.Zamkniety == false) ? "Otw." : "Zamkn.");
                    daneBilOkr.NrEwid = nrEwid;
                    daneBilOkr.NazwiskoImie = nazwiskoImie;
                    foreach (var bilansOkresuRow in okresReGrupa)
                    {
                        SumujDaneBilGodzNadlWydruk(daneBilOkr, bilansOkresuRow);
                    }
                    // Each person contributes one record per settlement period, and these records
                    // are appended directly to the result.
                    daneBilNadlWydruk.Add(daneBilOkr);
                }
            }
            return daneBilNadlWydruk.ToArray();

        }

        /// <summary>
        /// Combines the two other layouts: rows are grouped by unit, then by person, then by
        /// period. Each person's period records are flattened into a single DaneWKomorce array for
        /// their unit.
        /// </summary>
        public Model.BilGodzNadlWydrukKomorkaDane[] WyliczDaneOBilansieGodzNadlWydrukWgKomImienny(ParametryWydrukuBilansu parametry, m.DSHarmonogramy.KPCzPBilansDataTable dane)
        {
            List<BilGodzNadlWydrukKomorkaDane> daneBilNadlWydruk = new List<BilGodzNadlWydrukKomorkaDane>();

            var daneBilans = dane.Cast<m.DSHarmonogramy.KPCzPBilansRow>().Where(row => row.NrKal == parametry.NrKal);
            if (parametry.StatusOsob != StatusUmowyEnum.Wszyscy)
                daneBilans = daneBilans.Where(d => d.KPKUPiCStatusZatrudn == parametry.StatusOsob.DajKod());
            if (parametry.Komorka != null)
                daneBilans = daneBilans.Where(d => d.KPKHPKomorka == parametry.Komorka.Symbol);
            daneBilans = daneBilans.Where(d => d.GodzNadlZaWolneWnPrac != 0 || d.GodzNadlZaWolneWnZak != 0 || d.GodzNadlZaWolnePrzel != 0 || d.GodzWolneZaNadl != 0);

            Dictionary<string, SymbolOpis> komorki = Testy.IoC.DajObiekt<ICntrlKPWspolne>().DajKomorkiOrganizacyjne(XKPConst.SymbolSlKOrg).ToDictionary(k => k.kod, k => new SymbolOpis(k.kod, k.nazwaSkr));
            foreach (var komorkaGrupa in daneBilans.GroupBy(d => d.KPKHPKomorka))
            {
                BilGodzNadlWydrukKomorkaDane daneKom = new BilGodzNadlWydrukKomorkaDane();
                daneKom.Komorka = komorki[komorkaGrupa.Key];

                List<BilGodzNadlWydrukDane> daneBilOkrRozliczenioweWKomorce = new List<BilGodzNadlWydrukDane>();

                // Grouping by person happens inside each unit group, so someone with rows in two
                // units appears under both units.
                foreach (var osobaImienniak in komorkaGrupa.GroupBy(d => new { d.XKOPNazwisko, d.XKOPImie1, d.XKOPImie2, d.NrEwid }))
                {

                    string nazwiskoImie = (osobaImienniak.Key.XKOPNazwisko + " " + osobaImienniak.Key.XKOPImie1 + " " + osobaImienniak.Key.XKOPImie2).Trim();
                    int nrEwid = osobaImienniak.Key.NrEwid;

                    foreach (var okresReGrupa in osobaImienniak.GroupBy(d => new { d.Rok, d.Miesiac, d.OkresR }))
                    {
                        BilGodzNadlWydrukDane daneBilOkr = new BilGodzNadlWydrukDane();
                        daneBilOkr.RokMiesiac = new Infra.Typy.RokMiesiac() { Rok = okresReGrupa.Key.Rok, Miesiac = okresReGrupa.Key.Miesiac };
                        daneBilOkr.OkresR = okresReGrupa.Key.OkresR;
                        daneBilOkr.OkresRStatus = (okresReGrupa.Any(r => r.Zamkniety == false) ? "Otw." : "Zamkn.");
                        daneBilOkr.NrEwid = nrEwid;
                        daneBilOkr.NazwiskoImie = nazwiskoImie;
                        foreach (var bilansRow in okresReGrupa)
                        {
                            SumujDaneBilGodzNadlWydruk(daneBilOkr, bilansRow);
                        }
                        // The records are added in person-then-period order, which is the order
                        // the unit's array is printed in.
                        daneBilOkrRozliczenioweWKomorce.Add(daneBilOkr);
                    }
                }
                daneKom.DaneWKomorce = daneBilOkrRozliczenioweWKomorce.ToArray();
                daneBilNadlWydruk.Add(daneKom);
            }
            return daneBilNadlWydruk.ToArray();

        }

        /// <summary>
        /// Mutates the target record in place so that repeated calls accumulate every row of a
        /// group. Each column is converted with FromInfraSqlHM before it is added.
        /// </summary>
        private void SumujDaneBilGodzNadlWydruk(Model.BilGodzNadlWydrukDane daneBilGodzNadl, Model.DSHarmonogramy.KPCzPBilansRow bilansRow)
        {
            daneBilGodzNadl.GodzNadlZaWolneWnPrac += XSt.WymiarCzasuHMS.FromInfraSqlHM(bilansRow.GodzNadlZaWolneWnPrac);
            daneBilGodzNadl.GodzNadlZaWolneWnZak += XSt.WymiarCzasuHMS.FromInfraSqlHM(bilansRow.GodzNadlZaWolneWnZak);
            daneBilGodzNadl.GodzWolneZaNadl += XSt.WymiarCzasuHMS.FromInfraSqlHM(bilansRow.GodzWolneZaNadl);
            // Bilans uses only the transferred hours minus the hours taken off, and the two
            // requested-overtime columns do not affect it. For example, 10 hours transferred and 4
            // hours taken off add +6 hours, while 0 transferred and 3 taken off add −3.
            daneBilGodzNadl.Bilans += XSt.WymiarCzasuHMS.FromInfraSqlHM(bilansRow.GodzNadlZaWolnePrzel) - XSt.WymiarCzasuHMS.FromInfraSqlHM(bilansRow.GodzWolneZaNadl);

        }
        /// <summary>
        /// Adds the four hour totals of the given records into a new record and returns it. An
        /// empty sequence returns a record with default values. RokMiesiac, OkresR, NrEwid and the
        /// name are never set on the result.
        /// </summary>
        public Model.BilGodzNadlWydrukDane SumujZbiorDanychBilGodzNadlWydruk(IEnumerable<Model.BilGodzNadlWydrukDane> dane)
        {
            Model.BilGodzNadlWydrukDane suma = new Model.BilGodzNadlWydrukDane();
            foreach (Model.BilGodzNadlWydrukDane godziny in dane)
            {
                suma.GodzNadlZaWolneWnPrac += godziny.GodzNadlZaWolneWnPrac;
                suma.GodzNadlZaWolneWnZak += godziny.GodzNadlZaWolneWnZak;
                suma.GodzWolneZaNadl += godziny.GodzWolneZaNadl;
                suma.Bilans += godziny.Bilans;
            }
            return suma;
        }

      


        #endregion





        

        #region Dostęp do danych BD

        /// <summary>
        /// Resolves IDaneHarmonogramy through Testy.IoC on every call and returns the result of its
        /// DajSkladnikPlac unchanged.
        /// </summary>
        public GarmeTor.XSlSkPl DajSkladnikPlac(string kodSkl)
        {
            return Testy.IoC.DajObiekt<IDaneHarmonogramy>().DajSkladnikPlac(kodSkl);
        }

        /// <summary>
        /// Delegates to DajKPKalenNorOkresNaDzien for the given calendar number and date, and
        /// returns that calendar norm period entry unchanged.
        /// </summary>
        public Infra.GarmeTor.XKPSlowniki.KPKalenNorOkres DajNormeDobowaNaDzien(int nrKal, DateTime data)
        {
            return Testy.IoC.DajObiekt<IDaneHarmonogramy>().DajKPKalenNorOkresNaDzien(nrKal, data);
        }
        

        #endregion


    }
}
