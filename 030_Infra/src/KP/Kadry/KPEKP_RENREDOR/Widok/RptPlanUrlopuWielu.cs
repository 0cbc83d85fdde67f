/*
 * Produces a printout of employees' planned leave for a range of months, limited to the
 * organisational units the operator is allowed to see. PokazWyborParamtrow must run first: it
 * creates the print dialog, which holds the title, header, numbering and detail subreports.
 * PokazWydruk then checks permissions and fills the dataset through OdswiezDaneDoWydruku. It also
 * writes the title through WypelnijRaportWyboru, lays out matching columns in the three table
 * subreports, scales them and shows the dialog. The range, unit filter and permitted units are
 * kept in fields, so the helper methods depend on PokazWydruk setting them first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Slowniki;
using Infra.KP.Wspolne.Logika;
using Infra.Typy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP.Wspolne.Model;
using Wydruki.Prezentacja;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    /// <summary>
    /// Acts only as a host for the report definitions and the column-building logic; the form
    /// itself holds a single label.
    /// </summary>
    public class RptPlanUrlopuWielu : Form
    {
        private Uprawnienia upr;
        private FrmWydruk cWydruk;
        /// <summary>
        /// The month range and unit filter are set by PokazWydruk and read later by
        /// OdswiezDaneDoWydruku and WypelnijRaportWyboru.
        /// </summary>
        private RokMiesiac rokMiesiacOd;
        private RokMiesiac rokMiesiacDo;
        private string filtrKomorkaOrg;
        private BindingSource bds;
        private DSPlanUrlopuWieluWydruk ds;
        /// <summary>
        /// Holds the units left after permission filtering; it is used for the filter check, the
        /// row filter and the title lookup.
        /// </summary>
        private KPSlKOrg[] komorkiOrgWgUprawnien;
        /// <summary>
        /// One column manager per table subreport; numbers and details are later aligned to the
        /// header manager.
        /// </summary>
        private MenedzerKolumnRaportu menNaglowki;
        private MenedzerKolumnRaportu menNumery;
        private MenedzerKolumnRaportu menDetale;
        private IContainer components;
        private System.Windows.Forms.Label label1;
        private C1.Win.C1Report.C1Report rptTabelaNumerow;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkow;
        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptRaportWyboru;

        public RptPlanUrlopuWielu(Uprawnienia upr)
        {
            InitializeComponent();
            this.upr = upr;
        }

        /// <summary>
        /// Opens the parameter dialog with the four subreports and an empty binding source. It
        /// returns false only when the dialog's Anuluj flag is set. It must precede PokazWydruk,
        /// which throws while cWydruk is null.
        /// </summary>
        public bool PokazWyborParamtrow(IWin32Window oknoRodzica)
        {
            cWydruk = new FrmWydruk(oknoRodzica, upr, "FENLANIX", "KP-RK-PUR", rptRaportWyboru, null, rptTabelaNaglowkow,
                                    rptTabelaNumerow, rptDetale, null, new BindingSource(), null);
            return !cWydruk.Anuluj;
        }

        public void PokazWydruk(RokMiesiac rokMiesiacOd, RokMiesiac rokMiesiacDo, string filtrKomorkaOrg, IWin32Window oknoRodzica)
        {
            // The fields are assigned before the null check below, so they are already overwritten
            // if the call throws.
            this.rokMiesiacOd = rokMiesiacOd;
            this.rokMiesiacDo = rokMiesiacDo;
            this.filtrKomorkaOrg = filtrKomorkaOrg;
            if (cWydruk == null)
            {
                throw new InvalidOperationException("Przed wydrukowaniem trzeba wywołać PokazWyborParametrow!");
            }

            var cntrlWspolne = new CntrlKPWspolne(upr);

            // Ogranicznie do komórek wg prawwa dostępu
            var komorki = new List<KPSlKOrg>(cntrlWspolne.DajKomorkiOrganizacyjne(XKPConst.SymbolSlKOrg));
            // Drops the units the operator has no rights to, judged as of today's date.
            cntrlWspolne.UsunKomorkiBezUprawnien(XKPConst.SymbolSlKOrg, DateTime.Today, komorki);
            komorkiOrgWgUprawnien = komorki.ToArray();

            // Komórka dla której mogą drzukować
            if (!string.IsNullOrEmpty(filtrKomorkaOrg) && !komorkiOrgWgUprawnien.Any(k => k.kod == filtrKomorkaOrg))
            {
                throw new InvalidOperationException(
                    "Operator nie posiada uprawnień do komórki dla której generowany jest raport: " + filtrKomorkaOrg);
            }

            // The dataset must exist before OdswiezDaneDoWydruku, which clears and refills it.
            ds = new DSPlanUrlopuWieluWydruk();
            OdswiezDaneDoWydruku();

            bds = new BindingSource(ds, ds.KPPlanUrlopu.TableName);
            // Rows are ordered by name, then employee number, then leave start date.
            bds.Sort = ds.KPPlanUrlopu.CustNazwiskoImieColumn.ColumnName + ", " + ds.KPPlanUrlopu.NrEwidColumn.ColumnName +
                ", " + ds.KPPlanUrlopu.OkresOdColumn.ColumnName;

            // This relies on komorkiOrgWgUprawnien, which was set above.
            WypelnijRaportWyboru();

            // Each manager is bound to the "menedzerKolumn" field of its subreport. Headers and
            // numbers go in the header section; details go in the detail section.
            menNaglowki = new MenedzerKolumnRaportu(rptTabelaNaglowkow, SectionTypeEnum.Header,
                RptNaglowekPoleManedzerKolumn);
            menNumery = new MenedzerKolumnRaportu(rptTabelaNumerow, SectionTypeEnum.Header,
                RptNumeryPoleManedzerKolumn);
            menDetale = new MenedzerKolumnRaportu(rptDetale, SectionTypeEnum.Detail, RptDetalePoleMenedzerKolumn);

            // Column widths are percentages. With the unit column they total 10+35+10+35+10 = 100;
            // without it they total 65.
            KolumnaRaportu kol = new KolumnaStala("nagMc", "Mc/Rok rozp.");
            kol.KolorTla = Color.LightGray;
            kol.Anchor = AnchorEnum.Both;
            kol.StylKolumny.SizeType = SizeType.Percent;
            kol.StylKolumny.Width = 10;
            kol.MarginesLewo = 50;
            kol.MarginesPrawo = 50;
            kol.Wyrownanie = FieldAlignEnum.GeneralCenter;
            menNaglowki.DodajKolumne(kol);
            // Each number label is the count of columns already in menNumery plus one. The columns
            // are therefore numbered 1 to 5 without a unit filter, or 1 to 4 with one.
            var kolNrMc = new KolumnaStala("nrMc", (menNumery.Kolumny.Count()+1).ToString());
            kolNrMc.MarginesLewo = 50;
            kolNrMc.MarginesPrawo = 50;
            kolNrMc.Wyrownanie = FieldAlignEnum.RightBottom;
            menNumery.DodajKolumne(kolNrMc);
            // The detail column shows only the month and year of the leave start date.
            KolumnaRaportu kolWyl = new KolumnaWyliczana(ds.KPPlanUrlopu.OkresOdColumn.ColumnName, ds.KPPlanUrlopu.OkresOdColumn.ColumnName); 
            kolWyl.Format = "MM/yyyy";
            kolWyl.MarginesLewo = 50;
            kolWyl.MarginesPrawo = 50;
            menDetale.DodajKolumne(kolWyl);

            // The unit column appears only without a filter, because a filtered report holds a
            // single unit.
            if (string.IsNullOrEmpty(filtrKomorkaOrg))
            {
                kol = new KolumnaStala("nagKOrg", "Komórka org.");
                kol.KolorTla = Color.LightGray;
                kol.Anchor = AnchorEnum.Both;
                kol.StylKolumny.SizeType = SizeType.Percent;
                kol.StylKolumny.Width = 35;
                kol.MarginesLewo = 50;
                kol.MarginesPrawo = 50;
                kol.Wyrownanie = FieldAlignEnum.GeneralCenter;
                menNaglowki.DodajKolumne(kol);
                kolNrMc = new KolumnaStala("nrKOrg", (menNumery.Kolumny.Count() + 1).ToString());
                kolNrMc.MarginesLewo = 50;
                kolNrMc.MarginesPrawo = 50;
                kolNrMc.Wyrownanie = FieldAlignEnum.RightBottom;
                menNumery.DodajKolumne(kolNrMc);
                kolWyl = new KolumnaWyliczana(ds.KPPlanUrlopu.CustKomorkaOrgColumn.ColumnName, ds.KPPlanUrlopu.CustKomorkaOrgColumn.ColumnName);
                kolWyl.MarginesLewo = 50;
                kolWyl.MarginesPrawo = 50;
                menDetale.DodajKolumne(kolWyl);
            }

            kol = new KolumnaStala("nagKodUrlopu", "Kod urlopu");
            kol.KolorTla = Color.LightGray;
            kol.Anchor = AnchorEnum.Both;
            kol.StylKolumny.SizeType = SizeType.Percent;
            kol.StylKolumny.Width = 10;
            kol.MarginesLewo = 50;
            kol.MarginesPrawo = 50;
            kol.Wyrownanie = FieldAlignEnum.GeneralCenter;
            menNaglowki.DodajKolumne(kol);
            kolNrMc = new KolumnaStala("nrkodUrlopu", (menNumery.Kolumny.Count() + 1).ToString());
            kolNrMc.MarginesLewo = 50;
            kolNrMc.MarginesPrawo = 50;
            kolNrMc.Wyrownanie = FieldAlignEnum.RightBottom;
            menNumery.DodajKolumne(kolNrMc);
            kolWyl = new KolumnaWyliczana(ds.KPPlanUrlopu.KodAbsencjiColumn.ColumnName, ds.KPPlanUrlopu.KodAbsencjiColumn.ColumnName);
            kolWyl.MarginesLewo = 50;
            kolWyl.MarginesPrawo = 50;
            menDetale.DodajKolumne(kolWyl);

            kol = new KolumnaStala("nagOkres", "Okres urlopu");
            kol.KolorTla = Color.LightGray;
            kol.Anchor = AnchorEnum.Both;
            kol.StylKolumny.SizeType = SizeType.Percent;
            kol.StylKolumny.Width = 35;
            kol.MarginesLewo = 50;
            kol.MarginesPrawo = 50;
            kol.Wyrownanie = FieldAlignEnum.GeneralCenter;
            menNaglowki.DodajKolumne(kol);
            kolNrMc = new KolumnaStala("nrOkres", (menNumery.Kolumny.Count() + 1).ToString());
            kolNrMc.MarginesLewo = 50;
            kolNrMc.MarginesPrawo = 50;
            kolNrMc.Wyrownanie = FieldAlignEnum.RightBottom;
            menNumery.DodajKolumne(kolNrMc);
            kolWyl = new KolumnaWyliczana(ds.KPPlanUrlopu.CustOkresUrlopuColumn.ColumnName, ds.KPPlanUrlopu.CustOkresUrlopuColumn.ColumnName);
            kolWyl.MarginesLewo = 50;
            kolWyl.MarginesPrawo = 50;
            menDetale.DodajKolumne(kolWyl);

            kol = new KolumnaStala("nagZarejestrowany", "Zarejestrowany");
            kol.KolorTla = Color.LightGray;
            kol.Anchor = AnchorEnum.Both;
            kol.StylKolumny.SizeType = SizeType.Percent;
            kol.StylKolumny.Width = 10;
            kol.MarginesLewo = 50;
            kol.MarginesPrawo = 50;
            kol.Wyrownanie = FieldAlignEnum.GeneralCenter;
            menNaglowki.DodajKolumne(kol);
            kolNrMc = new KolumnaStala("nrZarejestrowany", (menNumery.Kolumny.Count() + 1).ToString());
            kolNrMc.MarginesLewo = 50;
            kolNrMc.MarginesPrawo = 50;
            kolNrMc.Wyrownanie = FieldAlignEnum.RightBottom;
            menNumery.DodajKolumne(kolNrMc);
            kolWyl = new KolumnaWyliczana(ds.KPPlanUrlopu.CustZarejestrowanyColumn.ColumnName, ds.KPPlanUrlopu.CustZarejestrowanyColumn.ColumnName);
            kolWyl.MarginesLewo = 50;
            kolWyl.MarginesPrawo = 50;
            menDetale.DodajKolumne(kolWyl);

            // This must run after all columns are added, so that the number and detail columns
            // follow the header layout.
            menNumery.SynchronizujKolumnyWgManagera(menNaglowki);
            menDetale.SynchronizujKolumnyWgManagera(menNaglowki);

            // Przypisanie źródeł danych do kontenera raportów
            rptDetale.DataSource.Recordset = bds;

            // skalowanie
            var skalowanie = new SkalowanieRaportow();
            // The main report is fitted to the page first, and then every subreport is fitted to
            // the main report.
            skalowanie.DostusujSzerokoscDoStrony(cWydruk.RaportGlowny);
            skalowanie.DostusujSzerokoscDoRaportu(rptRaportWyboru, cWydruk.RaportGlowny);
            skalowanie.DostusujSzerokoscDoRaportu(rptTabelaNaglowkow, cWydruk.RaportGlowny);
            skalowanie.DostusujSzerokoscDoRaportu(rptTabelaNumerow, cWydruk.RaportGlowny);
            skalowanie.DostusujSzerokoscDoRaportu(rptDetale, cWydruk.RaportGlowny);

            // wyświetlenie w oknie
            cWydruk.ShowDialog(oknoRodzica);           
        }

        /// <summary>
        /// Fetches the leave plans from the start of the first month to the end of the last month.
        /// For each plan it resolves the employee's unit and copies the rows that pass the unit and
        /// permission checks into ds.
        /// </summary>
        private void OdswiezDaneDoWydruku()
        {
            var harmonogramy = new DSHarmonogramy();

            // Pobranie danych
            var cntrlHarm = new CntrlHarmonogramy(upr);
            cntrlHarm.DajPlanyUrlopow(harmonogramy.KPPlanUrlopu, rokMiesiacOd.PoczatekMiesiaca,
                                      rokMiesiacDo.KoniecMiesiaca);

            // dane pomocnicze
            var cntrlKPWsp = new CntrlKPWspolne(upr);
            // Loads names once for the whole loop instead of once per row.
            var nazwiska = cntrlKPWsp.DajNazwiskoImionaOsob(XKPConst.SymbolXNagObEw);

            ds.Clear();
            foreach (var pu in harmonogramy.KPPlanUrlopu)
            {
                // Komórka pracownika
                SymbolOpis komorkaPracownika = null;
                // The unit is resolved only when the contract type and number are both present and
                // the type is non-empty. The first character of the type and the leave start date
                // identify the contract.
                if (!pu.IsTypUmowyNull() && !pu.IsNrUmowyNull() && !string.IsNullOrEmpty(pu.TypUmowy))
                {
                    komorkaPracownika = Dziedzinowa.KPKHP.DajKomorkePracownika(new UmowaIdentyfikator(pu.NrEwid, pu.TypUmowy[0], pu.NrUmowy), pu.OkresOd);
                }

                // Without a filter, a row is kept if its unit is unknown or its Symbol matches a
                // permitted kod case-sensitively. With filter "A1", only rows whose unit Symbol
                // equals "a1" or "A1" are kept, and rows with no resolved unit are dropped.
                if ((string.IsNullOrEmpty(filtrKomorkaOrg) || (komorkaPracownika != null &&
                     string.Equals(komorkaPracownika.Symbol, filtrKomorkaOrg, StringComparison.CurrentCultureIgnoreCase)))
                    &&
                    (komorkaPracownika == null || !string.IsNullOrEmpty(filtrKomorkaOrg) ||
                     komorkiOrgWgUprawnien.Any(k => string.Equals(k.kod, komorkaPracownika.Symbol))))
                {
                    // Looks up the name by the fixed symbol and employee number; the result is
                    // read directly on the next lines.
                    DSXKOPNazwiskoImiona.XKOPRow nazwisko = nazwiska.XKOP.FindBySySlowNrEwid(XKPConst.SymbolXNagObEw,
                                                                                             pu.NrEwid);

                    DSPlanUrlopuWieluWydruk.KPPlanUrlopuRow wre = ds.KPPlanUrlopu.NewKPPlanUrlopuRow();
                    wre.NrEwid = pu.NrEwid;
                    wre.CustNazwiskoImie = nazwisko.NazwiskoIImie1;
                    wre.PodstDodat = pu.PodstDodat;
                    wre.OkresOd = pu.OkresOd;
                    wre.OkresDo = pu.OkresDo;
                    wre.KodAbsencji = pu.KodAbsencji;
                    // Optional source values are copied only when present, so the target columns
                    // otherwise stay null.
                    if (!pu.IsTypUmowyNull())
                    {
                        wre.TypUmowy = pu.TypUmowy;
                    }
                    if (!pu.IsNrUmowyNull())
                    {
                        wre.NrUmowy = pu.NrUmowy;
                    }
                    if (!pu.IsNrAbsencjiNull())
                    {
                        wre.NrAbsencji = pu.NrAbsencji;
                    }
                    // Both dates use the current culture's short date format.
                    wre.CustOkresUrlopu = pu.OkresOd.ToShortDateString() + " - " + pu.OkresDo.ToShortDateString();
                    // NrAbsencji 0 or missing gives "NIE"; any positive value gives "TAK".
                    wre.CustZarejestrowany = (!pu.IsNrAbsencjiNull() && pu.NrAbsencji > 0) ? "TAK" : "NIE";
                    if (komorkaPracownika != null)
                    {
                        // The unit description stays null when no unit was resolved.
                        wre.CustKomorkaOrg = komorkaPracownika.Opis;
                    }
                    ds.KPPlanUrlopu.AddKPPlanUrlopuRow(wre);
                }
            }
        }

        /// <summary>
        /// Builds the title text from the month range and either the chosen unit or a note that all
        /// permitted units are included.
        /// </summary>
        private void WypelnijRaportWyboru()
        {
            StringBuilder bld = new StringBuilder();

            bld.Append("w okresie ").Append(rokMiesiacOd.ToString()).Append(" do ").Append(rokMiesiacDo.ToString()).AppendLine();
            if (!string.IsNullOrEmpty(filtrKomorkaOrg))
            {                
                // Shows the unit's name, falling back to the raw code when it is not among the
                // permitted units.
                var kObj = komorkiOrgWgUprawnien.FirstOrDefault(k => k.kod == filtrKomorkaOrg);
                bld.Append("Komórka organizacyjna: ").Append(kObj != null ? kObj.nazwa : filtrKomorkaOrg);

            }
            else
            {
                bld.Append("wszystkie komórki orgranizacyjne wg uprawnień");
            }
            RaportWyboruPoleTytul.Text = bld.ToString().Trim();
        }

        /// <summary>
        /// Returns the "lblRaportWyboru" field of the selection report, which holds the title text.
        /// </summary>
        private C1.Win.C1Report.Field RaportWyboruPoleTytul { get { return rptRaportWyboru.Fields["lblRaportWyboru"]; } }

        /// <summary>
        /// Returns the "menedzerKolumn" field of each table subreport, which is the anchor passed
        /// to its column manager.
        /// </summary>
        public C1.Win.C1Report.Field RptNaglowekPoleManedzerKolumn
        {
            get { return rptTabelaNaglowkow.Fields["menedzerKolumn"]; }
        }

        public C1.Win.C1Report.Field RptNumeryPoleManedzerKolumn
        {
            get { return rptTabelaNumerow.Fields["menedzerKolumn"]; }
        }

        public C1.Win.C1Report.Field RptDetalePoleMenedzerKolumn
        {
            get { return rptDetale.Fields["menedzerKolumn"]; }
        }

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup that loads each report's definition from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptPlanUrlopuWielu));
            this.label1 = new System.Windows.Forms.Label();
            this.rptTabelaNumerow = new C1.Win.C1Report.C1Report();
            this.rptTabelaNaglowkow = new C1.Win.C1Report.C1Report();
            this.rptDetale = new C1.Win.C1Report.C1Report();
            this.rptRaportWyboru = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptRaportWyboru)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(181, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kontener raportów";
            // 
            // rptTabelaNumerow
            // 
            this.rptTabelaNumerow.ReportDefinition = resources.GetString("rptTabelaNumerow.ReportDefinition");
            this.rptTabelaNumerow.ReportName = "New Report";
            // 
            // rptTabelaNaglowkow
            // 
            this.rptTabelaNaglowkow.ReportDefinition = resources.GetString("rptTabelaNaglowkow.ReportDefinition");
            this.rptTabelaNaglowkow.ReportName = "New Report";
            // 
            // rptDetale
            // 
            this.rptDetale.ReportDefinition = resources.GetString("rptDetale.ReportDefinition");
            this.rptDetale.ReportName = "Plan urlopu";
            // 
            // rptRaportWyboru
            // 
            this.rptRaportWyboru.ReportDefinition = resources.GetString("rptRaportWyboru.ReportDefinition");
            this.rptRaportWyboru.ReportName = "New Report";
            // 
            // RptPlanUrlopuWielu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 160);
            this.Controls.Add(this.label1);
            this.Name = "RptPlanUrlopuWielu";
            this.Text = "RptPlanUrlopuWielu";
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptRaportWyboru)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
