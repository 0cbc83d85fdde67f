/*
 * Builds the ZUS RZA declaration for one report month from the payroll and contract data loaded
 * into the shared dataset `ds`. KPEkspZUS_Form_RZA clears and reloads the `ds` tables, then walks
 * every contract row. A row is kept only if its insurance-component dictionary entries pass all
 * five checks. For each kept row it writes one RobRCZA working row through UzupelnijRobRCZA and
 * collects one form item. The form is created only if at least one item was collected.
 */
using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Runtime.Caching;
using System.Windows.Forms;
using Infra.GarmeTor.XKP;
using Infra.Formy;
using Infra.Hermes;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.Narzedzia;
using Infra.Typy;
using System.Linq;
namespace Infra.KP.ExportZUS
{
    partial class CntrlExpZus
    {
        #region RCA2
        /// <summary>
        /// Returns true only when at least one person was added to the form, and only then calls
        /// TworzFormularz; vNrRaportu and vDataDok are passed through to the form unchanged.
        /// </summary>
        private bool KPEkspZUS_Form_RZA(int vMcRaportu, int vRokRaportu, string vNrRaportu, DateTime vDataDok)
        {
            bool DaneZnalezione = false;
            FormularzeZUS_2_1.ZUS_RZA Form = new FormularzeZUS_2_1.ZUS_RZA();
            FormularzeZUS_2_1.ZUS_RZA_Item it;
            List<FormularzeZUS_2_1.ZUS_RZA_Item> lista_it = new List<FormularzeZUS_2_1.ZUS_RZA_Item>();
            XKOP xo = null;
            int NrEwid;
            int wVal1;
            string KodUbZUS, StatusUb, TypUmowy, NrUmowy;
            // The report month spans pierwszyDzienRaportu to ostatniDzienRaportu, found by going
            // to the first day of the next month and stepping back one day; for month 2 of a leap
            // year that lands on day 29, and for month 12 AddMonths rolls into the next year
            // before stepping back.
            DateTime pierwszyDzienRaportu = new DateTime(vRokRaportu, vMcRaportu, 1);
            DateTime ostatniDzienRaportu;
            DateTime d = new DateTime(vRokRaportu, vMcRaportu, 1);
            d = d.AddMonths(1);
            ostatniDzienRaportu = d.AddDays(-1);

            try
            {
                // The tables are cleared and changes accepted before reloading, so rows from an
                // earlier export run cannot leak into this one or into the RobRCZA duplicate
                // check.
                this.ds.KPKUPiCUZUS.Clear();
                this.ds.RobRCZA.Clear();

                this.ds.KPWyplatyRejestr.Clear();

                this.ds.AcceptChanges();
                // Payroll lists of both register kinds, 'P' and 'C', are loaded into
                // KPWyplatyRejestr; the ended-contract test below searches them.
                KPWyplatyRejestr.DajListyPlacDlaRejestruMcaWyplatyBezListy0RCA('P', new RokMiesiac(vRokRaportu, vMcRaportu), this.ds.KPWyplatyRejestr);
                KPWyplatyRejestr.DajListyPlacDlaRejestruMcaWyplatyBezListy0RCA('C', new RokMiesiac(vRokRaportu, vMcRaportu), this.ds.KPWyplatyRejestr);

                // Loads the contracts up to the last day of the month, so contracts that start
                // later in the month are included too.
                KPKUPiCUZUS.DajUmowyZaOkresDo_ExportZusRaportyRCA2(ds, ostatniDzienRaportu, true);

                KPSlSklZUS lKPSlSklZUS_OZ = new KPSlSklZUS();
                KPSlSklZUS lKPSlSklZUS_OC = new KPSlSklZUS();
                KPSlSklZUS lKPSlSklZUS_OE = new KPSlSklZUS();
                KPSlSklZUS lKPSlSklZUS_OR = new KPSlSklZUS();
                KPSlSklZUS lKPSlSklZUS_OW = new KPSlSklZUS();
                KPKUPiCSklZUS lKPKUPiCSklZUS = new KPKUPiCSklZUS();

                DopiszBrakujaceOsobyWystepujaceNaListach(true);
                // These flags are declared outside the loop, but each one is fully reassigned for
                // every row, so no value carries over from the previous contract.
                bool ObowiazekEmerytalny = false;
                bool ObowiazekRentowy = false;
                bool ObowiazekZdrowotny = false;
                bool ObowiazekWypadkowy = false;
                foreach (DSExportZus.KPKUPiCUZUSRow r in this.ds.KPKUPiCUZUS)
                {
                    NrEwid = r.NrEwid;
                    KodUbZUS = r.KodUbZUS;
                    StatusUb = r.StatusUb;
                    TypUmowy = r.TypUmowy;
                    NrUmowy = r.NrUmowy;

                    // A contract that ended before the month starts is still reported if this
                    // person appears on a payroll list of the matching kind: TypUmowy "1" is
                    // matched to register "P" and any other type to "C". The search stops at the
                    // first list that has rows for the person.
                    if (!r.IsOkresDoNull() && r.OkresDo < pierwszyDzienRaportu)
                    {
                        bool czyJestListaPłacyAleNieMaKoduUbezpieczeniaWSkladnikach = false;
                        foreach (DSExportZus.KPWyplatyRejestrRow r_rejestr in ds.KPWyplatyRejestr)
                        {
                            string wskazanyRodzajListyPlacowy = r.TypUmowy == "1" ? "P" : "C";
                            if (r_rejestr.RejestrLP != wskazanyRodzajListyPlacowy)
                                continue;

                            czyJestListaPłacyAleNieMaKoduUbezpieczeniaWSkladnikach = KPWyplatyOsoby.DajWierszeRejestrRokMcNrEwidNrListy(r_rejestr.RejestrLP[0], r_rejestr.RokObrach, r_rejestr.McObrach, r.NrEwid, r_rejestr.NrListy).Rows.Count > 0;
                            if (czyJestListaPłacyAleNieMaKoduUbezpieczeniaWSkladnikach)
                                break;
                        }
                        if (!czyJestListaPłacyAleNieMaKoduUbezpieczeniaWSkladnikach)//nie spelnia warunkow
                            continue;
                    }


                    // Each dictionary lookup below uses the entry valid at the month's first day;
                    // StatusUb must be non-empty because its first character is read.
                    KPKUPiCUZUS lKPKUPiCUZUS_curr = KPKUPiCUZUS.DataRow2KPKUPiCUZUS(r);
                    lKPSlSklZUS_OZ = KPSlSklZUS.DajObiektDataZmianyMax(r.KodUbZUS, r.StatusUb[0], "OZ", pierwszyDzienRaportu);
                    // ObowiazekOZ needs an existing OZ entry whose obowUbezp is not 'N', so
                    // lKPSlSklZUS_OZ is never null when it is passed to UzupelnijRobRCZA below.
                    bool ObowiazekOZ = (lKPSlSklZUS_OZ != null) && (lKPSlSklZUS_OZ.obowUbezp != 'N');

                    lKPSlSklZUS_OC = KPSlSklZUS.DajObiektDataZmianyMax(r.KodUbZUS, r.StatusUb[0], "OC", pierwszyDzienRaportu);
                    // For OC, and in the same way for OE, OR and OW, the flag is true when no
                    // dictionary entry exists or when both obowUbezp and obowPlatnik are 'N'.
                    if (lKPSlSklZUS_OC != null)
                        ObowiazekEmerytalny = (lKPSlSklZUS_OC.obowUbezp == 'N') && (lKPSlSklZUS_OC.obowPlatnik == 'N');
                    else
                        ObowiazekEmerytalny = true;//sklzus pusty

                    // When the dictionary gives false, a per-contract component entry for the same
                    // code can still set the flag true if both of its fields are 'N'. A missing
                    // per-contract entry leaves the flag false.
                    if (!ObowiazekEmerytalny)
                    {
                        lKPKUPiCSklZUS = KPKUPiCSklZUS.DajObiekt_EksportZus(NrEwid, TypUmowy[0], NrUmowy, KodUbZUS, lKPKUPiCUZUS_curr.okresOd, "OC", pierwszyDzienRaportu);
                        if ((lKPKUPiCSklZUS != null) && (lKPKUPiCSklZUS.obowPlatnik == 'N') && (lKPKUPiCSklZUS.obowUbezp == 'N'))
                            ObowiazekEmerytalny = true;
                    }

                    //RENTOWE
                    lKPSlSklZUS_OE = KPSlSklZUS.DajObiektDataZmianyMax(r.KodUbZUS, r.StatusUb[0], "OE", pierwszyDzienRaportu);

                    if (lKPSlSklZUS_OE != null)
                        ObowiazekRentowy = (lKPSlSklZUS_OE.obowUbezp == 'N') && (lKPSlSklZUS_OE.obowPlatnik == 'N');
                    else
                        ObowiazekRentowy = true;

                    if (!ObowiazekRentowy)
                    {
                        lKPKUPiCSklZUS = KPKUPiCSklZUS.DajObiekt_EksportZus(NrEwid, TypUmowy[0], NrUmowy, KodUbZUS, lKPKUPiCUZUS_curr.okresOd, "OE", pierwszyDzienRaportu);
                        if ((lKPKUPiCSklZUS != null) && (lKPKUPiCSklZUS.obowPlatnik == 'N') && (lKPKUPiCSklZUS.obowUbezp == 'N'))
                            ObowiazekRentowy = true;
                    }

                    //wypadkowa
                    lKPSlSklZUS_OR = KPSlSklZUS.DajObiektDataZmianyMax(r.KodUbZUS, r.StatusUb[0], "OR", pierwszyDzienRaportu);

                    if (lKPSlSklZUS_OR != null)
                        ObowiazekWypadkowy = (lKPSlSklZUS_OR.obowUbezp == 'N') && (lKPSlSklZUS_OR.obowPlatnik == 'N');
                    else
                        ObowiazekWypadkowy = true;

                    if (!ObowiazekWypadkowy)
                    {
                        lKPKUPiCSklZUS = KPKUPiCSklZUS.DajObiekt_EksportZus(NrEwid, TypUmowy[0], NrUmowy, KodUbZUS, lKPKUPiCUZUS_curr.okresOd, "OR", pierwszyDzienRaportu);
                        if ((lKPKUPiCSklZUS != null) && (lKPKUPiCSklZUS.obowPlatnik == 'N') && (lKPKUPiCSklZUS.obowUbezp == 'N'))
                            ObowiazekWypadkowy = true;
                    }

                    //zdrowotne
                    lKPSlSklZUS_OW = KPSlSklZUS.DajObiektDataZmianyMax(r.KodUbZUS, r.StatusUb[0], "OW", pierwszyDzienRaportu);

                    if (lKPSlSklZUS_OW != null)
                        ObowiazekZdrowotny = (lKPSlSklZUS_OW.obowUbezp == 'N') && (lKPSlSklZUS_OW.obowPlatnik == 'N');
                    else
                        ObowiazekZdrowotny = true;

                    if (!ObowiazekZdrowotny)
                    {
                        lKPKUPiCSklZUS = KPKUPiCSklZUS.DajObiekt_EksportZus(NrEwid, TypUmowy[0], NrUmowy, KodUbZUS, lKPKUPiCUZUS_curr.okresOd, "OW", pierwszyDzienRaportu);
                        if ((lKPKUPiCSklZUS != null) && (lKPKUPiCSklZUS.obowPlatnik == 'N') && (lKPKUPiCSklZUS.obowUbezp == 'N'))
                            ObowiazekZdrowotny = true;
                    }
                    // A contract qualifies only when all five flags are true; if any one is false,
                    // the row is skipped silently.
                    if (ObowiazekOZ && ObowiazekEmerytalny)
                    {
                        if (ObowiazekRentowy)
                        {
                            if (ObowiazekWypadkowy)
                            {
                                if (ObowiazekZdrowotny)
                                {
                                    // The lookup key uses an empty register and zero year, month
                                    // and list number. This gives one RobRCZA row per person and
                                    // insurance code, so a second contract with the same code adds
                                    // nothing.
                                    if (this.ds.RobRCZA.FindByNrEwidKodUbZUSRejestrLPRokObrachMcObrachNrListy(NrEwid, KodUbZUS, "", 0, 0, 0) == null)
                                    {
                                        DSExportZus.RobRCZARow rr = ds.RobRCZA.NewRobRCZARow();
                                        rr.NrEwid = NrEwid;
                                        rr.KodUbZUS = KodUbZUS;
                                       
                                        // The row is filled before AddRobRCZARow, so the table
                                        // receives it complete; the final true marks the RZA
                                        // variant of the fill.
                                        this.UzupelnijRobRCZA(lKPSlSklZUS_OZ, rr, NrEwid, TypUmowy, NrUmowy, KodUbZUS, StatusUb, pierwszyDzienRaportu, lKPKUPiCUZUS_curr, true);

                                        ds.RobRCZA.AddRobRCZARow(rr);

                                        // The item uses the upper-cased surname and first name
                                        // from the person record, the fixed marker "P", the PESEL,
                                        // and the OZ_Podst and OZ_Ub values that UzupelnijRobRCZA
                                        // has just set on the row.
                                        xo = XKOP.DajObiekt("XKP", r.NrEwid);
                                        DaneZnalezione = true;
                                        it = new FormularzeZUS_2_1.ZUS_RZA_Item(xo.nazwisko.ToUpper(), xo.imie1.ToUpper(), "P", xo.pESEL,
                                            rr.KodUbZUS, rr.OZ_Podst, rr.OZ_Ub);
                                        lista_it.Add(it);
                                    }
                                }
                            }
                        }

                    }

                }//foreach (DSExportZus.KPKUPiCUZUSRow r in ds.KPKUPiCUZUS)

                // Month and year are passed to the form as plain strings, so a month below 10 has
                // no leading zero.
                if (DaneZnalezione)
                    Form.TworzFormularz(lista_it.ToArray(), vNrRaportu, vMcRaportu.ToString(), vRokRaportu.ToString(), vDataDok);
            }
            catch
            {
                throw;
            }
            return DaneZnalezione;
        }

        //obsluga kodu ubezp     
        private bool UzupelnijRobRCZA(KPSlSklZUS parKpslsklzus, DSExportZus.RobRCZARow parRowRobRCZA, int parNrEwid, string parTypUmowy, string parNrUmowy,
        string parKodUbZus, string parStatusUb, DateTime parOkresOdRaportuWczytany, KPKUPiCUZUS parKpKupicuZUS, bool parRZA)
        {
            // Forwards to the wider overload with every extra boolean set to false and the final
            // argument set to 3, and returns that overload's result; KPEkspZUS_Form_RZA ignores
            // this return value.
            return this.UzupelnijRobRCZA(parKpslsklzus, parRowRobRCZA, parNrEwid, parTypUmowy, parNrUmowy,
            parKodUbZus, parStatusUb, parOkresOdRaportuWczytany, parKpKupicuZUS, parRZA, false, false, false, false, false, 3);


        }
        #endregion
    }
}
