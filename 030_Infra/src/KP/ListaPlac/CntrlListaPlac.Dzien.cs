/*
 * Helper types for the payroll list control. Two classes compare by value, so they can serve as
 * keys: one pairs a contract with its validity period, and the other joins employee number,
 * accounting year, month and list number. The iz methods map contracts to periods, data rows to
 * register objects, and payout items to their key fields. ji and jj filter contract–period pairs
 * by the day held in their field. jm and jn gather items coded S0PPK1 into lists they hold, and jn
 * reads its month from the jm it links to. ListaIdentyfikator gives a list a text key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Infra.Typy;
using Infra.KP.Dziedzinowa;
using Infra.KP.ListaPlac.Przelewy;
using Infra.KPOkresy;
using Infra.GarmeTor;
using Infra.XOkresy;
using Infra.KP.Wspolne.Model;
using Narzedzia;
using Infra.Utils;

namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {
        // The anonymous types the closures below build: { umowa, okresUmowy } and the grouping key
        // { nrEwid, rokObrach, mcObrach, nrListy }; equal when their values are equal, as anonymous types are.
        sealed class bk<TUmowa, TOkres>
        {
            public readonly TUmowa umowa;
            public readonly TOkres okresUmowy;

            public bk(TUmowa umowa, TOkres okresUmowy)
            {
                this.umowa = umowa;
                this.okresUmowy = okresUmowy;
            }

            /// <summary>
            /// Two pairs are equal only when the other object is a bk with the same type arguments
            /// and both parts match under object.Equals, which also treats two nulls as equal.
            /// </summary>
            public override bool Equals(object obj)
            {
                bk<TUmowa, TOkres> b = obj as bk<TUmowa, TOkres>;
                return b != null && Equals(umowa, b.umowa) && Equals(okresUmowy, b.okresUmowy);
            }

            /// <summary>
            /// Combines the parts as h(umowa)*31 + h(okresUmowy), with a null part counting as 0,
            /// so equal pairs always hash alike, as Equals requires.
            /// </summary>
            public override int GetHashCode()
            {
                return (umowa == null ? 0 : umowa.GetHashCode()) * 31 + (okresUmowy == null ? 0 : okresUmowy.GetHashCode());
            }
        }

        sealed class bl<TNrEwid, TRok, TMies, TNrListy>
        {
            public readonly TNrEwid nrEwid;
            public readonly TRok rokObrach;
            public readonly TMies mcObrach;
            public readonly TNrListy nrListy;

            public bl(TNrEwid nrEwid, TRok rokObrach, TMies mcObrach, TNrListy nrListy)
            {
                this.nrEwid = nrEwid;
                this.rokObrach = rokObrach;
                this.mcObrach = mcObrach;
                this.nrListy = nrListy;
            }

            /// <summary>
            /// Same rule as in bk: all four parts must match, and a null matches only a null.
            /// </summary>
            public override bool Equals(object obj)
            {
                bl<TNrEwid, TRok, TMies, TNrListy> b = obj as bl<TNrEwid, TRok, TMies, TNrListy>;
                return b != null && Equals(nrEwid, b.nrEwid) && Equals(rokObrach, b.rokObrach) && Equals(mcObrach, b.mcObrach) && Equals(nrListy, b.nrListy);
            }

            /// <summary>
            /// Folds the four hashes from left to right, multiplying the running value by 31 before
            /// adding each next part. For values 1, 2, 3 and 4 this gives ((1*31+2)*31+3)*31+4 =
            /// 31810.
            /// </summary>
            public override int GetHashCode()
            {
                return ((((nrEwid == null ? 0 : nrEwid.GetHashCode()) * 31 + (rokObrach == null ? 0 : rokObrach.GetHashCode())) * 31
                    + (mcObrach == null ? 0 : mcObrach.GetHashCode())) * 31) + (nrListy == null ? 0 : nrListy.GetHashCode());
            }
        }

        sealed partial class iz
        {
            /// <summary>
            /// The period runs from the contract start to its termination date, or else its planned
            /// end date, or else DateTime.MaxValue. A contract with neither end date is therefore
            /// open-ended. bmg, bmi and bmj build the same period.
            /// </summary>
            internal PrzedzialCzasu bmf(KrotkieDaneUmowy umowa)
            {
                return new PrzedzialCzasu(umowa.DataUmowyOd, umowa.DataZakoncz ?? umowa.DataUmowyDo ?? DateTime.MaxValue);
            }

            internal bk<KrotkieDaneUmowy, PrzedzialCzasu> bmg(KrotkieDaneUmowy umowa)
            {
                return new bk<KrotkieDaneUmowy, PrzedzialCzasu>(umowa, new PrzedzialCzasu(umowa.DataUmowyOd, umowa.DataZakoncz ?? umowa.DataUmowyDo ?? DateTime.MaxValue));
            }

            internal KrotkieDaneUmowy bmh(bk<KrotkieDaneUmowy, PrzedzialCzasu> a)
            {
                return a.umowa;
            }

            internal PrzedzialCzasu bmi(KrotkieDaneUmowy umowa)
            {
                return new PrzedzialCzasu(umowa.DataUmowyOd, umowa.DataZakoncz ?? umowa.DataUmowyDo ?? DateTime.MaxValue);
            }

            internal bk<KrotkieDaneUmowy, PrzedzialCzasu> bmj(KrotkieDaneUmowy umowa)
            {
                return new bk<KrotkieDaneUmowy, PrzedzialCzasu>(umowa, new PrzedzialCzasu(umowa.DataUmowyOd, umowa.DataZakoncz ?? umowa.DataUmowyDo ?? DateTime.MaxValue));
            }

            internal KrotkieDaneUmowy bmk(bk<KrotkieDaneUmowy, PrzedzialCzasu> a)
            {
                return a.umowa;
            }

            /// <summary>
            /// Converts a data row to a register object through the static KPWyplatyRejestr
            /// converter.
            /// </summary>
            internal KPWyplatyRejestr bmm(DataRow r)
            {
                return KPWyplatyRejestr.DataRow2KPWyplatyRejestr(r);
            }

            internal int? bmn(KPWyplatySkladniki ws)
            {
                return ws.nrEwid;
            }

            internal int? bmo(KPWyplatySkladniki ws)
            {
                return ws.nrEwid;
            }

            internal KPWyplatyRejestr bmp(DataRow r)
            {
                return KPWyplatyRejestr.DataRow2KPWyplatyRejestr(r);
            }

            internal int? bmq(KPWyplatySkladniki ws)
            {
                return ws.nrEwid;
            }

            internal int? bmr(KPWyplatySkladniki ws)
            {
                return ws.rokObrach;
            }

            internal int? bms(KPWyplatySkladniki ws)
            {
                return ws.mcObrach;
            }

            internal int? bmt(KPWyplatySkladniki ws)
            {
                return ws.nrListy;
            }

            /// <summary>
            /// Builds the grouping key from the four fields of a payout item, so items with the
            /// same employee, year, month and list fall into one group.
            /// </summary>
            internal bl<int?, int?, int?, int?> bmu(KPWyplatySkladniki ws)
            {
                return new bl<int?, int?, int?, int?>(ws.nrEwid, ws.rokObrach, ws.mcObrach, ws.nrListy);
            }

            /// <summary>
            /// Accepts a transfer row only when it is selected and PrzekazanyDoHB is false.
            /// </summary>
            internal bool bmv(DSKPLpPrzelewy.KPWyplatyPrzelewyRow r)
            {
                return (!r.PrzekazanyDoHB && r.Wybor);
            }
        }

        sealed class ji
        {
            public DateTime dzienDoKal;

            /// <summary>
            /// True when dzienDoKal falls inside the pair's period, as PrzedzialCzasu.Zawiera
            /// decides. dzienDoKal must be set first, or the default DateTime is tested.
            /// </summary>
            internal bool bno(bk<KrotkieDaneUmowy, PrzedzialCzasu> a)
            {
                return a.okresUmowy.Zawiera(dzienDoKal);
            }
        }

        sealed class jj
        {
            public DateTime dzienDoKal;

            /// <summary>
            /// Same test as ji.bno, using this instance's own dzienDoKal.
            /// </summary>
            internal bool bnp(bk<KrotkieDaneUmowy, PrzedzialCzasu> a)
            {
                return a.okresUmowy.Zawiera(dzienDoKal);
            }
        }

        sealed class jm
        {
            public List<KPWyplatySkladniki> wyplatySkladniki;
            public RokMiesiac rm;

            /// <summary>
            /// Fetches kind 'P' items with code S0PPK1 for the entry's own year, month and list,
            /// and appends them to the shared wyplatySkladniki list, which must already exist. A
            /// missing rokObrach, mcObrach or nrListy makes .Value throw, and a null or empty
            /// result adds nothing.
            /// </summary>
            internal void bnt(KPWyplatyRejestr wr)
            {
                var wyplatySkladnikiS = KPWyplatySkladniki.DajObiektyDlaSkladnika(CntrlXOkresy.okresFirmy.okresO, 'P', new RokMiesiac(wr.rokObrach.Value, wr.mcObrach.Value), wr.nrListy.Value, "S0PPK1");
                if (wyplatySkladnikiS != null && wyplatySkladnikiS.Length > 0)
                    wyplatySkladniki.AddRange(wyplatySkladnikiS);
            }
        }

        sealed class jn
        {
            public int ne;
            public List<KPWyplatySkladniki> wyplatySkladnikiC;
            public jm bnu;
            /// <summary>
            /// Works like jm.bnt but for kind 'C' items. It passes ne and takes the year and month
            /// from bnu.rm rather than from the entry, so bnu and its rm must be set first.
            /// </summary>
            internal void bnv(KPWyplatyRejestr wr)
            {
                var wyplatySkladnikiC = KPWyplatySkladniki.DajObiektyDlaSkladnika(CntrlXOkresy.okresFirmy.okresO, 'C', bnu.rm, wr.nrListy.Value, ne, "S0PPK1");
                // The local variable has the same name as the field, so the field is reached
                // through this.
                if (wyplatySkladnikiC != null && wyplatySkladnikiC.Length > 0)
                    this.wyplatySkladnikiC.AddRange(wyplatySkladnikiC);
            }
        }

        sealed class jp
        {
            public string pRachunek;
            /// <summary>
            /// Matches an account only when its number equals pRachunek exactly (ordinal,
            /// case-sensitive string comparison) and the account is active.
            /// </summary>
            internal bool bny(Infra.GarmeTor.DSXKontaBankowe.XKontaBankoweRow k)
            {
                return k.NrKonta == pRachunek && k.Aktywny;
            }
        }
    }

    class ListaIdentyfikator 
    {
       public int RokOb { get; set; }
       public int McOb { get; set; }
       public int NrListy {get;set;}

       /// <summary>
       /// Joins year, month and list number with '|', and pads only the list number on the left to
       /// ten characters. List 12 becomes eight spaces followed by 12, while a one-digit month
       /// gives a shorter string than a two-digit one.
       /// </summary>
       public override string ToString()
       {
          return RokOb.ToString() + "|" + McOb.ToString() + "|" + NrListy.ToString().PadLeft(10);
       }
    }
}
