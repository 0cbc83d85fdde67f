/*
 * Builds a tax printout from stored tax records over a date range, working in calendar-month
 * slices and, within each slice, per income type, with an optional workplace filter that drops
 * records whose contract belongs elsewhere. The rows it keeps become WydrukZaliczka rows, which
 * are sorted and numbered within each group. One of four header, number and detail report sets is
 * then picked from the tax type and variant. TworzWydruk fills the dataset and stores the chosen
 * reports and binding source in fields. PokazWydruk must be called afterwards, because it hands
 * those fields to the preview window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Formy;
using Infra.KP.Slowniki;
using C1.Win.C1FlexGrid;
using Wydruki.Prezentacja;
using Infra.KP.Dziedzinowa;
using Infra.Biblioteki;
using Narzedzia;
using Infra.GarmeTor.XKP;
using XKP = Infra.GarmeTor.XKP;

namespace Infra.KP.Kadry.KPPLA_PODATKI
{
    public partial class FrmKPPLA_Podatki_DRUK_01_Wydruk : Form
    {
        /// <summary>
        /// Header, numbers and detail reports chosen by TworzWydruk; they stay null until it has
        /// run, and PokazWydruk reads them.
        /// </summary>
        private C1.Win.C1Report.C1Report repNag;
        private C1.Win.C1Report.C1Report repNum;
        private C1.Win.C1Report.C1Report repDet;

        /// <summary>
        /// Source over WydrukZaliczka, sorted and numbered by TworzWydruk; PokazWydruk binds all
        /// three chosen reports to it.
        /// </summary>
        private BindingSource bdsrc;
        private Infra.Bezpieczenstwo.Uprawnienia upr = null;

        public FrmKPPLA_Podatki_DRUK_01_Wydruk()
        {
            InitializeComponent();
        }

        /// <summary>
        /// typPodatku 'Z' and 'R' each select their own report set, and wariant 1 or 2 chooses
        /// between them within it. Any other combination leaves bdsTemp null, so the Sort step
        /// needs one of these four. Returns true whenever it reaches the end.
        /// </summary>
        public bool TworzWydruk(char typPodatku, int wariant, string kod, DateTime okresOd, DateTime okresDo, string zaklad, Uprawnienia upr)
        {
            this.upr = upr;
            // Counts months from the year and month numbers, so the range may cross years.
            // For example, 2024-03-10 to 2024-05-20 gives 5 - 3 + 1 = 3 passes.
            int iloscMiesiecy = (okresDo.Year - okresOd.Year) * 12 + okresDo.Month - okresOd.Month + 1;
            DateTime okresOdTemp = okresOd;
            // The first slice ends on the last day of okresOd's month, for example 2024-03-10
            // gives 2024-03-31. It is clamped to okresDo so that a range inside one month stays
            // inside it.
            DateTime okresDoTemp = new DateTime(okresOdTemp.Year, okresOdTemp.Month, 1).AddMonths(1).AddDays(-1);
            if (okresDoTemp > okresDo)
                okresDoTemp = okresDo;

            // The header range uses the culture's short date format, while detail rows below use
            // yyyy-MM-dd.
            string okres = okresOd.ToShortDateString() + " - " + okresDo.ToShortDateString();
            string typPodatkuOb = typPodatku == 'Z' ? "Zaliczka" : "Ryczałt";
            // This label is completed with the income name below, before the Params row is added.
            string rodzPrzychTemp = kod == "" ? "Wszystkie" : kod;
            string wariantOb = wariant == 1 ? "Imienny" : "Zbiorczy";
            DSKPPLA_Podatki_DRUK_01_Wydruk ds = new DSKPPLA_Podatki_DRUK_01_Wydruk();
            // The Params table feeds repOpis and receives its single row only after the income
            // label is known.
            BindingSource bdsParym = new BindingSource(ds, ds.Params.TableName);
            repOpis.DataSource.Recordset = bdsParym;

            string rodzPrzych = "";
            string nazwaPrzych = "Wszystkie";

            // With a code, only that income type goes into KPSlRodzPrzy; otherwise DajWszystko
            // fills every type, and the loop below visits each one.
            if (kod != "")
            {
                Infra.KP.Slowniki.KPSlRodzPrzy temp = Infra.KP.Slowniki.KPSlRodzPrzy.DajObiekt(kod);
                ds.KPSlRodzPrzy.AddKPSlRodzPrzyRow(temp.kodPrzych, temp.nazwa, temp.rejestrLP.Value.ToString(), temp.typKUP.Value.ToString(), temp.typPodatku.Value.ToString(), temp.sklProcKUP, temp.sklProcPodatku, temp.kodSklKUP, temp.kodSklPodatku, (short)temp.nrTablicyKPPodR.Value, temp.oper, temp.dataCzas.Value);
                rodzPrzychTemp = kod + " " + temp.nazwa;
            }
            else
            {
                KPSlRodzPrzy.DajWszystko(ds);
            }
            ds.Params.AddParamsRow(okres, typPodatkuOb, rodzPrzychTemp, zaklad, wariantOb);

            // KPPodatki is cleared and reloaded for each income type in each slice, so records
            // from the previous pass never reach this pass's rows.
            for (int i = 0; i < iloscMiesiecy; i++)
            {
                foreach (DSKPPLA_Podatki_DRUK_01_Wydruk.KPSlRodzPrzyRow rwRodzPrzych in ds.KPSlRodzPrzy.Rows)
                {
                    ds.KPPodatki.Clear();
                    Infra.KP.Dziedzinowa.KPPodatki.DajWszystkoTypPodatkuOkresOdOkresDoRodzPrzych(ds, typPodatku, okresOdTemp, okresDoTemp, rwRodzPrzych.KodPrzych);
                    rodzPrzych = rwRodzPrzych.KodPrzych;
                    nazwaPrzych = rwRodzPrzych.Nazwa;

                    // The walk goes from the last index down so that RemoveKPPodatkiRow does not
                    // shift rows still to be visited. A record is kept only when the latest KPKHP
                    // entry before the slice end has the requested zaklad. Records without a list
                    // number that are neither "P" nor "C" are removed outright.
                    if (zaklad != "")
                    {
                        for (int j = ds.KPPodatki.Rows.Count - 1; j >= 0; j--)
                        {

                            if (ds.KPPodatki[j].NrListy != 0)
                            {
                                // The payout is the first match, found by the slice's period, the
                                // first character of RejestrLp, the accounting year and month, the
                                // list and the person.
                                var wyplata = KPWyplatyOsoby.DajObiektBezTypuUmowyiNrUmowyWyplaty(Infra.GarmeTor.XOkresy.DajOkresDlaDaty(okresOdTemp, true).okresO, ds.KPPodatki[j].RejestrLp[0], ds.KPPodatki[j].RokObrach, ds.KPPodatki[j].McObrach, ds.KPPodatki[j].NrListy, ds.KPPodatki[j].NrEwid)[0];
                                if (Infra.KP.Dziedzinowa.KPKHP.DajObiektOstatniPrzedDataTylkoUA(wyplata.nrEwid.Value, wyplata.typUmowy.Value, wyplata.nrUmowyWyplaty, okresDoTemp).zaklad != zaklad)
                                {
                                    ds.KPPodatki.RemoveKPPodatkiRow(ds.KPPodatki[j]);
                                }
                            }
                            else if (ds.KPPodatki[j].RejestrLp == "P")
                            {
                                var przychod = KPKUPiC.DajObiektDlaDatyNrEwid(true, ds.KPPodatki[j].NrEwid, ds.KPPodatki[j].DataPrzychodu);
                                if (Infra.KP.Dziedzinowa.KPKHP.DajObiektOstatniPrzedDataTylkoUA(przychod.nrEwid, przychod.typUmowy, przychod.nrUmowy, okresDoTemp).zaklad != zaklad)
                                {
                                    ds.KPPodatki.RemoveKPPodatkiRow(ds.KPPodatki[j]);
                                }
                            }
                            else if (ds.KPPodatki[j].RejestrLp == "C")
                            {
                                var przychod = KPKUPiC.DajObiektDlaDatyNrEwid(false, ds.KPPodatki[j].NrEwid, ds.KPPodatki[j].DataPrzychodu);
                                if (Infra.KP.Dziedzinowa.KPKHP.DajObiektOstatniPrzedDataTylkoUA(przychod.nrEwid, przychod.typUmowy, przychod.nrUmowy, okresDoTemp).zaklad != zaklad)
                                {
                                    ds.KPPodatki.RemoveKPPodatkiRow(ds.KPPodatki[j]);
                                }
                            }
                            else
                            {
                                ds.KPPodatki.RemoveKPPodatkiRow(ds.KPPodatki[j]);
                            }
                        }

                    }

                    // Rows whose McObrach is 13 are left out. Lp starts at 0 and is filled during
                    // numbering, and Mies is the slice's starting month.
                    foreach (DSKPPLA_Podatki_DRUK_01_Wydruk.KPPodatkiRow rwb in ds.KPPodatki)
                    {
                        if (rwb.McObrach != 13)
                        {
                            var xKop = XKP.XKOP.DajObiekt("XKP", rwb.NrEwid);
                            ds.WydrukZaliczka.AddWydrukZaliczkaRow(0, xKop.nazwisko + " " + xKop.imie1, rwb.NrListy, rwb.DataPrzychodu, rwb.Przychod, rwb.KosztyUzyskania, rwb.SkladkiZUS, rwb.SumaOdliczOdPrzych, rwb.Ulga, rwb.SkladkiUZOdlicz, rwb.PodatekPobrany, rwb.PodatekZaniechany, rwb.KosztyKorekta, rwb.UlgaKorekta, rodzPrzych, nazwaPrzych, okresOdTemp.Month, okresOdTemp.ToString("yyyy-MM-dd") + " - " + okresDoTemp.ToString("yyyy-MM-dd"));
                        }
                    }
                }
                // The next slice starts the day after the current one ends, for example 2024-03-31
                // leads to 2024-04-01 through 2024-04-30, and the last slice is clamped to
                // okresDo.
                okresOdTemp = okresDoTemp.AddDays(1);
                okresDoTemp = new DateTime(okresOdTemp.Year, okresOdTemp.Month, 1).AddMonths(1).AddDays(-1);
                if (okresDoTemp > okresDo)
                    okresDoTemp = okresDo;
            }

            C1Report repNagTemp = null, repNumTemp = null, repDetTemp = null;
            BindingSource bdsTemp = null;

            // 'Z' uses repDetale1 and 'R' uses repDetale2. Variant 2 hides the detail section and
            // the RodzPrzych group header on that same component, and the change stays on it for
            // later calls.
            if (typPodatku == 'Z')
            {
                if (wariant == 1)
                {
                    repNagTemp = repNaglowki11;
                    repNumTemp = repNumery11;
                    repDetTemp = repDetale1;
                    bdsTemp = new BindingSource(ds, ds.WydrukZaliczka.TableName);
                }
                else if (wariant == 2)
                {
                    repNagTemp = repNaglowki12;
                    repNumTemp = repNumery12;
                    repDetTemp = repDetale1;
                    repDetTemp.Sections.Detail.Visible = false;
                    repDetTemp.Groups["RodzPrzych"].SectionHeader.Visible = false;
                    bdsTemp = new BindingSource(ds, ds.WydrukZaliczka.TableName);
                }
            }
            else if (typPodatku == 'R')
            {
                if (wariant == 1)
                {
                    repNagTemp = repNaglowki21;
                    repNumTemp = repNumery21;
                    repDetTemp = repDetale2;
                    bdsTemp = new BindingSource(ds, ds.WydrukZaliczka.TableName);
                }
                else if (wariant == 2)
                {
                    repNagTemp = repNaglowki22;
                    repNumTemp = repNumery22;
                    repDetTemp = repDetale2;
                    repDetTemp.Sections.Detail.Visible = false;
                    repDetTemp.Groups["RodzPrzych"].SectionHeader.Visible = false;
                    bdsTemp = new BindingSource(ds, ds.WydrukZaliczka.TableName);
                }
            }

            // The numbering below relies on this order, which puts rows with equal Okres, Mies and
            // RodzPrzych next to each other.
            bdsTemp.Sort = "Okres asc, Mies asc, RodzPrzych asc, NazwiskoImie asc";

            // Lp restarts at 1 whenever the (Okres, Mies, RodzPrzych) triple changes; the -1 month
            // in prev makes the first row open a group. Three rows of type A followed by two of
            // type B in one slice get 1, 2, 3, 1, 2.
            var licznik = 1;
            var prev = new Tuple<string, int, string>("", -1, "");
            foreach (var o in bdsTemp)
            {
                var row = ((System.Data.DataRowView)o).Row as DSKPPLA_Podatki_DRUK_01_Wydruk.WydrukZaliczkaRow;
                var current = new Tuple<string, int, string>(row.Okres, row.Mies, row.RodzPrzych);
                if (!prev.Equals(current))
                {
                    licznik = 1;
                    prev = current;

                }
                row.Lp = licznik;
                licznik++;
            }



            // The fields are set only after the dataset is complete, because PokazWydruk uses them
            // as they stand.
            repNag = repNagTemp;
            repNum = repNumTemp;
            repDet = repDetTemp;
            bdsrc = bdsTemp;

            return true;
        }

        public bool PokazWydruk()
        {
            Dictionary<string, string> listaRaportowEkstra = new Dictionary<string, string>();
            // The preview receives repOpis as the description report, together with the chosen
            // reports and bdsrc.
            FrmWydruk frmRap = new FrmWydruk(this, upr, "FENLANIX", "KP-US-PIT-01", repOpis, null, repNag, repNum, repDet, null, null, true, null, bdsrc, listaRaportowEkstra);

            // The three reports are bound to bdsrc and the modal preview is shown only when the
            // window was not cancelled; true is returned either way.
            if (!frmRap.Anuluj)
            {
                repNag.DataSource.Recordset = bdsrc;
                repNum.DataSource.Recordset = bdsrc;
                repDet.DataSource.Recordset = bdsrc;

                frmRap.ShowDialog(this);
            }
            return true;
        }
    }
}
