/*
 * Builds and sends the export. It fills a DSEksport through IEInfraDane, computes per-person
 * absence limits, turns each table into a TablicaEksport with FormaterTablicy and hands them all
 * to CntrlEInfraEksport. Progress goes to an optional IRaportPostepu, and cancellation arrives as
 * AnulujException.
 */
using System;
using Infra.GarmeTor.EInfra.Eksport;
using Infra.KP.Eksport.EInfra.DostepDoDanych;
using Infra.KP.Eksport.EInfra.Model;
using Infra.Standardy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.Wspolne;

namespace Infra.KP.Eksport.EInfra.Logika
{
    public class CntrlEInfra
    {
        /// <summary>
        /// Builds the default EInfraDane on the database access taken from the permissions object.
        /// </summary>
        public CntrlEInfra(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
            bazaDanych = new EInfraDane(upr.DajDostepBd()); 
        }

        /// <summary>
        /// Takes any IEInfraDane, so another data source can be supplied.
        /// </summary>
        public CntrlEInfra(Infra.Bezpieczenstwo.Uprawnienia upr, IEInfraDane bazaDanych)
        {
            this.upr = upr;
            this.bazaDanych = bazaDanych;            
        }

        public void WyslijDane()
        {
            WyslijDane(null);
        }

        /// <summary>
        /// Runs the steps in a fixed order and reports each one; a null reporter skips the start
        /// and end calls guarded here.
        /// </summary>
        public void WyslijDane(IRaportPostepu reporter)
        {
            try
            {
                if (reporter != null)
                    reporter.RaportPoczatekPracy(7);

                Pomocnicze.RaportujWiadomosc(reporter, "Tworzenie danych do wysłania");

                DSEksport ds = new DSEksport();
                bazaDanych.DajKPPersonalne(ds.KPPersonalne);
                Pomocnicze.RaportujPostepu(reporter);
                bazaDanych.DajKPKontaB(ds.KPKontaB);
                Pomocnicze.RaportujPostepu(reporter);
                bazaDanych.DajKPKUPiC(ds.KPKUPiC);
                Pomocnicze.RaportujPostepu(reporter);
                bazaDanych.DajKPAbsenc(ds.KPKAbsenc);
                Pomocnicze.RaportujPostepu(reporter);
                bazaDanych.DajXSlSkPl(ds.XSlSkPl);
                Pomocnicze.RaportujPostepu(reporter);
                // Must run after DajKPKUPiC, since the limits are computed for the contract rows
                // it loaded into ds.KPKUPiC.
                TablicaEksport teLimityAbs = DajKPLimityAbs(ds);
                Pomocnicze.RaportujPostepu(reporter);

                TablicaEksport teOsoby = formater.DajTabliceDoEksportu(ds.KPPersonalne);
                TablicaEksport teKonta = formater.DajTabliceDoEksportu(ds.KPKontaB);
                TablicaEksport teKUPIC = formater.DajTabliceDoEksportu(ds.KPKUPiC);
                TablicaEksport teAbs = formater.DajTabliceDoEksportu(ds.KPKAbsenc);
                TablicaEksport teSlAbs = formater.DajTabliceDoEksportu(ds.XSlSkPl);
                

                CntrlEInfraEksport ce = new CntrlEInfraEksport(upr);
                Pomocnicze.RaportujWiadomosc(reporter, "Wysyłanie danych");
                // Tables are sent in this order, with the limits placed between the contracts and
                // the absences.
                ce.EksportDanych(new TablicaEksport[] { teOsoby, teKonta, teKUPIC, teLimityAbs, teAbs, teSlAbs });
                Pomocnicze.RaportujPostepu(reporter);

                if (reporter != null)
                    reporter.RaportKoniecPracy();
            }
            catch (Infra.Typy.AnulujException)
            {
                reporter.AnulowaniePrzetworzone = true;
            }
        }

        /// <summary>
        /// Builds KPLimityAbsPrac for the current year by calling CntrlAbsencje.KPEKP_ABS_STAN for
        /// every pair of a 'W' absence code and a contract row, so 3 codes and 40 contracts make
        /// 120 calls. Pairs with no entitled limit add no row.
        /// </summary>
        private TablicaEksport DajKPLimityAbs(DSEksport ds)
        {
            Kadry.KPEKP.Logika.CntrlAbsencje cAbs = new Infra.KP.Kadry.KPEKP.Logika.CntrlAbsencje(upr);
            DateTime rok = DateTime.Now.Date;
            short nrRoku = Convert.ToInt16(rok.Year);
            // For year N the condition reads Rok = N or Rok < N - 4, and it goes to the formatter
            // together with the table.
            string warunekWiazania = string.Format("WHERE (Rok = {0}) OR (Rok < {0} - 4)", nrRoku);

            DSKodyAbsencji dsKodyAbs = new DSKodyAbsencji();
            bazaDanych.DajKodyAbsencjiEksport(dsKodyAbs.XSlSkPl);
            
            foreach (DSKodyAbsencji.XSlSkPlRow wierszAbs in dsKodyAbs.XSlSkPl)
            {
                foreach (DSEksport.KPKUPiCRow wierszKPKUPiC in ds.KPKUPiC)
                {
                    KPLimitAbsStan2 lstan2 = cAbs.KPEKP_ABS_STAN(nrRoku, wierszAbs.KodSkl, wierszKPKUPiC.NrEwid, wierszKPKUPiC.PodstDodat);
                    if (lstan2.LimitPrzyslugujacy != null)
                    {
                        KPLimitPrzyslugujacyRok pr = lstan2.LimitPrzyslugujacy.Value;
                        KPLimitAbsencji la = lstan2.LimitWykorzystany;
                        // Remaining equals entitled plus opening balance minus used: 26 entitled
                        // days, 4 carried in and 10 taken leave 20. Hours are combined as
                        // DecimalHM and converted back with InfraSqlHM, and the last figure
                        // subtracts LimitDniNZ from PrzysTel.
                        decimal pozDni = pr.PrzysDni + pr.BODni - la.LimitDni;
                        decimal poz = WymiarCzasuHMS.FromDecimalHM(pr.PrzysGodz.DecimalHM + pr.BOGodz.DecimalHM - la.LimitGodzin.DecimalHM).InfraSqlHM;
                        decimal pozTel = pr.PrzysTel - la.LimitDniNZ;

                        ds.KPLimityAbsPrac.AddKPLimityAbsPracRow(wierszKPKUPiC.NrEwid, nrRoku, wierszKPKUPiC.PodstDodat, wierszAbs.KodSkl, wierszAbs.NazwaSkr, pr.PrzysDni, pr.PrzysGodz.InfraSqlHM, pr.PrzysTel, pr.BODni, pr.BOGodz.InfraSqlHM, la.LimitDni, la.LimitGodzin.InfraSqlHM, la.LimitDniNZ, pozDni, poz, pozTel);
                    }
                }
            }
            return formater.DajTabliceDoEksportu(ds.KPLimityAbsPrac, warunekWiazania);
        }

        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private IEInfraDane bazaDanych;
        private FormaterTablicy formater = new FormaterTablicy();
    }
}
