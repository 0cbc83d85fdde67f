using System;
using System.Data;
using Infra.GarmeTor.XKPSlowniki;
using Infra.KP.Dziedzinowa;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /// <summary>
    /// The person editor's DataSet: the person (XKOP, KPKOP), the contacts, the bank accounts and the
    /// records of the tabs are read per person from the database (PobierzRekord/PobierzRekordy, which,
    /// but for the XKOP row, first drop what the table holds for that person) and are written back from the saved objects
    /// (AktualizujRekord); the dictionaries (XSlUS, XPanstwa, XSlBank) are loaded whole.
    /// </summary>
    public partial class XKOPEWOSDataSet
    {
        /// <summary>Empties the dictionaries WczytanieDanychXKOPEWOSDataSet loads again.</summary>
        public void CzyszczeniePrzedWczytaniemDanych()
        {
            XSlUS.Clear();
            XPanstwa.Clear();
            XSlBank.Clear();
        }

        static void UsunWiersze(DataTable tabela, string filtr)
        {
            foreach (DataRow wiersz in tabela.Select(filtr))
                tabela.Rows.Remove(wiersz);
        }

        static string FiltrOsoby(string sySlow, int nrEwid)
        {
            return "SySlow='" + sySlow.Replace("'", "''") + "' AND NrEwid=" + nrEwid;
        }

        public partial class XKOPDataTable
        {
            /// <summary>
            /// The person read again from XKOP into its row (merged by key, so the row and its flags such as
            /// _XKONTAB_Loaded stay, and the windows bound to it keep their relations); null when there is no such person.
            /// </summary>
            public XKOPRow PobierzRekord(string sySlow, int nrEwid)
            {
                Infra.GarmeTor.XKP.XKOP.DajWszystko(this.DataSet, nrEwid, sySlow);
                AcceptChanges();
                return FindBySySlowNrEwid(sySlow, nrEwid);
            }

            public void AktualizujRekord(XKOP xkop)
            {
                WierszeSlownika.Aktualizuj(this, xkop).AcceptChanges();
            }
        }

        public partial class KPKOPDataTable
        {
            /// <summary>The HR data of the person read again from KPKOP; null when it has none.</summary>
            public KPKOPRow PobierzRekord(string sySlow, int nrEwid)
            {
                UsunWiersze(this, FiltrOsoby(sySlow, nrEwid));
                KPKOP kpkop = Infra.GarmeTor.XKP.KPKOP.DajObiekt(sySlow, nrEwid);
                if (kpkop == null)
                    return null;
                AktualizujRekord(kpkop);
                return FindBySySlowNrEwid(sySlow, nrEwid);
            }

            public void AktualizujRekord(KPKOP kpkop)
            {
                WierszeSlownika.Aktualizuj(this, kpkop).AcceptChanges();
            }
        }

        public partial class KPKOPRow
        {
            /// <summary>The education summary (KodWykszt, TytulNauk, KodZawoduWyucz) of the saved KPKOP.</summary>
            public void AktualizujWyksztalcenie(KPKOP kpkop)
            {
                KodWykszt = kpkop.kodWykszt;
                TytulNauk = kpkop.tytulNauk;
                KodZawoduWyucz = kpkop.kodZawoduWyucz;
                AcceptChanges();
            }
        }

        public partial class XMediaDataTable
        {
            public void PobierzRekordy(string sySlow, int nrEwid)
            {
                WyczyscDaneOsoby(sySlow, nrEwid);
                Infra.GarmeTor.XMedia.DajWszystkoXKOP(this.DataSet, sySlow, nrEwid.ToString());
                AcceptChanges();
            }

            public void WyczyscDaneOsoby(string sySlow, int nrEwid)
            {
                UsunWiersze(this, FiltrOsoby(sySlow, nrEwid));
            }
        }

        public partial class XPanstwaDataTable
        {
            public void PobierzRekordy()
            {
                Infra.GarmeTor.XPanstwa.DajWszystko(this.DataSet);
            }
        }

        public partial class XKOPBankDataTable
        {
            public void UsunZapisyOsoby(string sySlow, int nrEwid)
            {
                UsunWiersze(this, FiltrOsoby(sySlow, nrEwid));
            }

            public void UsunRachunekOsoby(string sySlow, int nrEwid, string rachunek)
            {
                UsunWiersze(this, FiltrOsoby(sySlow, nrEwid) + " AND Rachunek='" + rachunek.Replace("'", "''") + "'");
            }

            /// <summary>
            /// The account's row found by its number before editing (rachunekPocz), or a new row.
            /// </summary>
            public void AktualizujRekord(string rachunekPocz, XKOPBank xkopbank)
            {
                XKOPBankRow wiersz = FindBySySlowNrEwidRachunek(xkopbank.sySlow, xkopbank.nrEwid, rachunekPocz ?? "");
                if (wiersz == null)
                    wiersz = FindBySySlowNrEwidRachunek(xkopbank.sySlow, xkopbank.nrEwid, xkopbank.rachunek);
                bool nowy = wiersz == null;
                if (nowy)
                    wiersz = NewXKOPBankRow();
                wiersz.NrEwid = xkopbank.nrEwid;
                wiersz.SySlow = xkopbank.sySlow;
                wiersz.Rachunek = xkopbank.rachunek;
                wiersz["NrBanku"] = (object)xkopbank.nrBanku ?? DBNull.Value;
                wiersz["OdDnia"] = xkopbank.odDnia <= XKPConst.DataMinimalna ? (object)DBNull.Value : xkopbank.odDnia;
                wiersz["DoDnia"] = xkopbank.doDnia <= XKPConst.DataMinimalna ? (object)DBNull.Value : xkopbank.doDnia;
                wiersz["SyWaluty"] = (object)xkopbank.syWaluty ?? DBNull.Value;
                wiersz["SyKraj"] = (object)xkopbank.syKraj ?? DBNull.Value;
                wiersz.Priorytet = xkopbank.priorytet;
                wiersz.ZLStKwota = xkopbank.zLStKwota;
                wiersz.ZlStProc = xkopbank.zlStProc;
                wiersz.KodSklad = xkopbank.kodSklad;
                wiersz.NazwaRach = xkopbank.nazwaRach;
                wiersz.Oper = xkopbank.oper;
                wiersz.DataCzas = xkopbank.dataCzas;
                if (nowy)
                    AddXKOPBankRow(wiersz);
                wiersz.AcceptChanges();
            }

            /// <summary>
            /// The priorities the database gave the person's accounts after one was moved: each row of
            /// the result (SySlow, NrEwid, Rachunek, Priorytet) sets the priority of its account.
            /// </summary>
            public void AktualizujPriorytetNumer(DataTable tabl)
            {
                if (tabl == null)
                    return;
                foreach (DataRow r in tabl.Rows)
                {
                    XKOPBankRow wiersz = FindBySySlowNrEwidRachunek(r["SySlow"].ToString(), Convert.ToInt32(r["NrEwid"]), r["Rachunek"].ToString());
                    if (wiersz == null)
                        continue;
                    wiersz.Priorytet = Convert.ToInt32(r["Priorytet"]);
                    wiersz.AcceptChanges();
                }
            }
        }

        public partial class KPKOPInwalDataTable
        {
            public void PobierzRekordy(int nrEwid)
            {
                WyczyscDaneOsoby(nrEwid);
                Infra.KP.Dziedzinowa.KPKOPInwal.DajWszystkoXKOPEWOSDataSet((XKOPEWOSDataSet)DataSet, nrEwid);
                AcceptChanges();
            }

            public void WyczyscDaneOsoby(int nrEwid) { UsunWiersze(this, "NrEwid=" + nrEwid); }
        }

        public partial class KPKOPJezykiDataTable
        {
            public void PobierzRekordy(int nrEwid)
            {
                WyczyscDaneOsoby(nrEwid);
                Infra.KP.Dziedzinowa.KPKOPJezyki.DajWszystkoXKOPEWOSDataSet((XKOPEWOSDataSet)DataSet, nrEwid);
                AcceptChanges();
            }

            public void WyczyscDaneOsoby(int nrEwid) { UsunWiersze(this, "NrEwid=" + nrEwid); }
        }

        public partial class KPKOPKursyDataTable
        {
            public void PobierzRekordy(int nrEwid)
            {
                WyczyscDaneOsoby(nrEwid);
                Infra.KP.Dziedzinowa.KPKOPKursy.DajWszystkoXKOPEWOSDataSet((XKOPEWOSDataSet)DataSet, nrEwid);
                AcceptChanges();
            }

            public void WyczyscDaneOsoby(int nrEwid) { UsunWiersze(this, "NrEwid=" + nrEwid); }
        }

        public partial class KPKOPUprZawodDataTable
        {
            public void PobierzRekordy(int nrEwid)
            {
                WyczyscDaneOsoby(nrEwid);
                Infra.KP.Dziedzinowa.KPKOPUprZawod.DajWszystkoXKOPEWOSDataSet((XKOPEWOSDataSet)DataSet, nrEwid);
                AcceptChanges();
            }

            public void WyczyscDaneOsoby(int nrEwid) { UsunWiersze(this, "NrEwid=" + nrEwid); }
        }

        public partial class KPKOPWyksztDataTable
        {
            public void PobierzRekordy(int nrEwid)
            {
                WyczyscDaneOsoby(nrEwid);
                Infra.KP.Dziedzinowa.KPKOPWykszt.DajWszystkoXKOPEWOSDataSet((XKOPEWOSDataSet)DataSet, nrEwid);
                AcceptChanges();
            }

            public void WyczyscDaneOsoby(int nrEwid) { UsunWiersze(this, "NrEwid=" + nrEwid); }
        }

        public partial class KPObcyPracDataTable
        {
            public void PobierzRekordy(int nrEwid)
            {
                WyczyscDaneOsoby(nrEwid);
                Infra.KP.Dziedzinowa.KPObcyPrac.DajWszystkoXKOPEWOSDataSet((XKOPEWOSDataSet)DataSet, nrEwid);
                AcceptChanges();
            }

            public void WyczyscDaneOsoby(int nrEwid) { UsunWiersze(this, "NrEwid=" + nrEwid); }
        }
    }
}
