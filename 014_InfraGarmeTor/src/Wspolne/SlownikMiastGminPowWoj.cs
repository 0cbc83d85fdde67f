/*
 * Loads four whole dictionary tables into typed DataSets held in memory and answers key lookups
 * from them without further queries. Inicjalizacja chooses which tables to fill and records each
 * in a Pobrano flag. Each single lookup throws InvalidOperationException if its own table was not
 * loaded, and DajDaneDlaMiasta needs all four. The parameterless constructor loads everything;
 * when passed false, Inicjalizacja must be called before any lookup. Lookups return null for an
 * unknown key.
 */
using System;

namespace Infra.GarmeTor.Wspolne
{
    public class SlownikMiastGminPowWoj
    {
        /// <summary>
        /// Each flag is true only after the matching table was filled by the most recent
        /// Inicjalizacja call, and every lookup checks its flag first.
        /// </summary>
        public bool PobranoWojewodztwa { get; private set; }
        public bool PobranoPowiaty { get; private set; }
        public bool PobranoGminy { get; private set; }
        public bool PobranoMiasta { get; private set; }

        /// <summary>
        /// Per-table caches; Inicjalizacja replaces all four, so data loaded earlier is dropped
        /// even for tables not requested again.
        /// </summary>
        DSXSlWoj dsWoj;
        DSXSlPow dsPow;
        DSXSlGmin dsGmin;
        DSXSlMiast dsMiast;

        public SlownikMiastGminPowWoj() : this(true) { }

        /// <summary>
        /// With false nothing is loaded and all flags stay false, so every lookup throws until
        /// Inicjalizacja runs.
        /// </summary>
        public SlownikMiastGminPowWoj(bool inicjalizuj)
        {
            if (inicjalizuj)
                Inicjalizacja();
        }

        public void Inicjalizacja()
        {
            Inicjalizacja(true, true, true, true);
        }

        public void Inicjalizacja(bool pobierzWojewodztwa, bool pobierzPowiaty, bool pobierzGminy, bool pobierzMiasta)
        {
            // Flags are cleared before reloading, so if a load throws, the only flags left true
            // belong to tables filled earlier in this same call.
            PobranoWojewodztwa = false;
            PobranoPowiaty = false;
            PobranoGminy = false;
            PobranoMiasta = false;

            dsWoj = new DSXSlWoj();
            dsPow = new DSXSlPow();
            dsGmin = new DSXSlGmin();
            dsMiast = new DSXSlMiast();

            if (pobierzWojewodztwa)
            {
                XSlWoj.DajWszystko(dsWoj);
                PobranoWojewodztwa = true;
            }

            if (pobierzPowiaty)
            {
                XSlPow.GetAll(dsPow);
                PobranoPowiaty = true;
            }

            if (pobierzGminy)
            {
                XSlGmin.DajWszystko(dsGmin);
                PobranoGminy = true;
            }

            if (pobierzMiasta)
            {
                XSlMiast.GetAll(dsMiast);
                PobranoMiasta = true;
            }
        }

        public XSlWoj DajWojewodztwo(string syWoj)
        {
            if (!PobranoWojewodztwa)
                throw new InvalidOperationException("Nie można wykonać, ponieważ nie pobrano województw. Zobacz metodę Inicjalizacja.");

            XSlWoj r = null;
            // FindBySyWoj searches the table's key and yields null when no row matches, which
            // becomes the null result.
            DSXSlWoj.XSlWojRow wier = dsWoj.XSlWoj.FindBySyWoj(syWoj);
            if (wier != null)
                r = XSlWoj.DataRow2XSlWoj(wier);
            return r;
        }

        public XSlPow DajPowiat(short lpPow)
        {
            if (!PobranoPowiaty)
                throw new InvalidOperationException("Nie można wykonać, ponieważ nie pobrano powiatów. Zobacz metodę Inicjalizacja.");

            XSlPow r = null;
            DSXSlPow.XSlPowRow wier = dsPow.XSlPow.FindByLpPow(lpPow);
            if (wier != null)
                r = XSlPow.DataRow2XSlPow(wier);
            return r;
        }

        public XSlGmin DajGmine(short lpGmina)
        {
            if (!PobranoGminy)
                throw new InvalidOperationException("Nie można wykonać, ponieważ nie pobrano gmin. Zobacz metodę Inicjalizacja.");

            XSlGmin r = null;
            DSXSlGmin.XSlGminRow wier = dsGmin.XSlGmin.FindByLpGmina(lpGmina);
            if (wier != null)
                r = XSlGmin.DataRow2XSlGmin(wier);
            return r;
        }

        public XSlMiast DajMiast(short nrMiasta)
        {
            if (!PobranoMiasta)
                throw new InvalidOperationException("Nie można wykonać, ponieważ nie pobrano miast. Zobacz metodę Inicjalizacja.");

            XSlMiast r = null;
            DSXSlMiast.XSlMiastRow wier = dsMiast.XSlMiast.FindByNrMiasta(nrMiasta);
            if (wier != null)
                r = XSlMiast.DataRow2XSlMiast(wier);
            return r;
        }

        /// <summary>
        /// Follows the chain from the city row to the Gmina row by LpGmina, then to the Powiat row
        /// by LpPow, then to the Wojewodztwo row by SyWoj, stopping at the first missing link. For
        /// example, a city whose LpGmina is DBNull yields an object with only NrMiasta and NzMiasta
        /// set.
        /// </summary>
        public MiastoGminaPowiatWoj DajDaneDlaMiasta(short nrMiasta)
        {
            if (!PobranoMiasta || !PobranoGminy || !PobranoPowiaty || !PobranoWojewodztwa)
                throw new InvalidOperationException("Nie można wykonać, ponieważ nie pobrano miast, gmin, powiatów lub województw. Zobacz metodę Inicjalizacja.");

            MiastoGminaPowiatWoj r = null;
            DSXSlMiast.XSlMiastRow wierMiasto = dsMiast.XSlMiast.FindByNrMiasta(nrMiasta);

            if (wierMiasto != null)
            {
                r = new MiastoGminaPowiatWoj();
                r.NrMiasta = wierMiasto.NrMiasta;
                r.NzMiasta = wierMiasto.NMiasta;

                // IsLpGminaNull guards the typed accessor, which throws on a DBNull column.
                if (!wierMiasto.IsLpGminaNull())
                {
                    DSXSlGmin.XSlGminRow wierGmina = dsGmin.XSlGmin.FindByLpGmina(wierMiasto.LpGmina);
                    if (wierGmina != null)
                    {
                        r.LpGmina = wierGmina.LpGmina;
                        r.NzGmina = wierGmina.NGmina;

                        DSXSlPow.XSlPowRow wierPowiat = dsPow.XSlPow.FindByLpPow(wierGmina.LpPow);
                        if (wierPowiat != null)
                        {
                            r.LpPowiat = wierPowiat.LpPow;
                            r.NzPowiat = wierPowiat.NPowiat;

                            DSXSlWoj.XSlWojRow wierWoj = dsWoj.XSlWoj.FindBySyWoj(wierPowiat.SyWoj);
                            if (wierWoj != null)
                            {
                                r.SyWoj = wierWoj.SyWoj;
                                r.NzWojewodztwo = wierWoj.NWojew;
                            }
                        }
                    }
                }
            }
            // The result is null only when the city number is unknown; a partly filled object
            // means a later link was missing.
            return r;
        }
    }
}
