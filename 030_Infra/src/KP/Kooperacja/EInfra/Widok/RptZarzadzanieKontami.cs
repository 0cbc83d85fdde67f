/*
 * Turns the reports returned by account creation or deletion into printable rows and shows them in
 * a print preview. Names are looked up for all involved NrEwid in one call and matched row by row.
 * A section handler hides the page header and footer once the section named Footer begins.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Preview;
using C1.Win.C1Report;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kooperacja.EInfra.Model;
using Infra.KP.Wspolne.Logika;
using Infra.Testy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Wspolne.Model;

namespace Infra.KP.Kooperacja.EInfra.Widok
{
    public partial class RptZarzadzanieKontami : Form
    {
        public RptZarzadzanieKontami()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the main report to the built rows. For creation, the Info subreport gets its own
        /// binding to a second, separately built array; for deletion, that field is hidden.
        /// </summary>
        public void PokazRaport(KPEUslugiRaport[] raporty, Boolean pZakladanie, IWin32Window oknoRodzica)
        {
            BindingSource bds = new BindingSource();
            RaportZarzadzaniaKontami[] rD = DajDaneDoRaportu(raporty);
            bds.DataSource = rD;

            rptRaport.DataSource.Recordset = bds;
            if (pZakladanie)
            {
                BindingSource bds2 = new BindingSource();
                RaportZarzadzaniaKontami[] rD2 = DajDaneDoRaportu(raporty);
                bds2.DataSource = rD2;

                rptRaport.Fields["Info"].Subreport.DataSource.Recordset = bds2;    
            }
            else
            {
                rptRaport.Fields["Info"].Visible = false;    
            }

            // The preview is modal, and the using block disposes the preview dialog once the user
            // closes it.
            using (C1PrintPreviewDialog pD = new C1PrintPreviewDialog())
            {
                pD.Document = rptRaport.Document;

                pD.ShowDialog(oknoRodzica);
            }
        }

        private RaportZarzadzaniaKontami[] DajDaneDoRaportu(KPEUslugiRaport[] raportyDzialan)
        {
            ICntrlKPWspolne cntrlWspolne = IoC.DajObiekt<ICntrlKPWspolne>();

            RaportZarzadzaniaKontami[] raportyDoDrukowania = new RaportZarzadzaniaKontami[raportyDzialan.Length];

            // Gathers every NrEwid so that all names are fetched in a single DajNazwiskoImionaOsob
            // call instead of one call per report.
            int[] nrEwids = raportyDzialan.Select(r => r.nrEwid.Value).ToArray();
            DSXKOPNazwiskoImiona dsNazwiskoImiona = cntrlWspolne.DajNazwiskoImionaOsob(XKPConst.SymbolXNagObEw, nrEwids);

            // The output keeps the input order and length, one printable row per action report.
            for (int i = 0; i < raportyDzialan.Length; i++ )
            {
                KPEUslugiRaport raportDzialan = raportyDzialan[i];
                DSXKOPNazwiskoImiona.XKOPRow xkopRow = dsNazwiskoImiona.XKOP.FindBySySlowNrEwid(XKPConst.SymbolXNagObEw, raportDzialan.nrEwid.Value);

                raportyDoDrukowania[i] = new RaportZarzadzaniaKontami()
                                            {
                                                NrEwid = raportDzialan.nrEwid.Value,
                                                Akcja = Infra.GarmeTor.XKP.KPEnumParser.DajEUslugiRaportAkcjaEnum(raportDzialan.akcja1.Value.ToString()),
                                                DataAkcji = raportDzialan.dataAkcji.Value,
                                                HasloStartowe = raportDzialan.hasloStartowe,
                                                Nazwisko = xkopRow.Nazwisko,
                                                Imiona = (xkopRow.Imie1 + " " + xkopRow.Imie2).Trim(),
                                                URL = raportDzialan.url
                                            };
            }

            return raportyDoDrukowania;
        }

        private void rptRaport_StartSection(object sender, ReportEventArgs e)
        {
            // Once the Footer section begins rendering, the page header and page footer are
            // switched off for the rest of the output.
            if (e.Section.ToString() == "Footer")
            {
                rptRaport.Sections.PageHeader.Visible = false;
                rptRaport.Sections.PageFooter.Visible = false;
            }
        }
    }
}
