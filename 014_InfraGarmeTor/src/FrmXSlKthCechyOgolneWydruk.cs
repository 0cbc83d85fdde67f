/*
 * Prints a landscape list of counterparty records with eight columns, using five report
 * definitions that the form holds and a print dialog from the Wydruki library. Calls must come in
 * order: PokazWyborParamtrow creates the print dialog with four of the report definitions and the
 * grid filter, then PokazWydruk uses that dialog, and throws if the first call was skipped.
 * PokazWydruk defines the columns in four column managers, each bound to a named field in one
 * report. It copies the header layout into the other three managers, binds the data, scales the
 * reports and shows the dialog modally. The nested KolumnaXslKth class turns each XSlKth row into
 * the multi-line text of a detail cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Infra.Formy;
using Infra.DokNumers;
using Narzedzia;
using System.Linq;
using System.ServiceModel;

namespace Infra.GarmeTor
{
    public partial class FrmXSlKthCechyOgolneWydruk : Form
    {
        /// <summary>
        /// Permission object from the constructor, passed to the print dialog when
        /// PokazWyborParamtrow creates it.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Null until PokazWyborParamtrow runs; PokazWydruk checks it before doing any work and
        /// uses its RaportGlowny as the width and page reference for scaling.
        /// </summary>
        private global::Wydruki.Prezentacja.FrmWydruk cWydruk;

        /// <summary>
        /// Each manager fills the field that one of the PoleMen* properties returns, so its columns
        /// appear in that report.
        /// </summary>
        private MenedzerKolumnRaportu menNaglowki;
        private MenedzerKolumnRaportu menNumery;
        private MenedzerKolumnRaportu menFiltr;
        private MenedzerKolumnRaportu menDetale;

        /// <summary>
        /// Binding source given to PokazWydruk; it becomes the recordset of the detail report
        /// rptRaport.
        /// </summary>
        private BindingSource bds;
        
        private string dodatkowyFiltrZGrida;

        /// <summary>
        /// Only keeps the permission object; no report is built until the two public methods are
        /// called in order.
        /// </summary>
        public FrmXSlKthCechyOgolneWydruk(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            InitializeComponent();
            this.upr = upr;
        }


        /// <summary>
        /// Computed detail column whose name picks how WypelnijWartosc formats a counterparty row.
        /// The name is passed as both base constructor arguments, and a name that matches no
        /// constant leaves the cell text unset.
        /// </summary>
        private class KolumnaXslKth : KolumnaWyliczana 
        { 
            public const string KolumnSySlowSyKth = "SySlowSyKth";
            public const string KolumnNaSkrNaPel = "NaSkrNaPel";
            public const string KolumnaAdres = "Adres";
            public const string KolumnaNipRegonPesel = "NRP";
            public const string KolumnaOsobaPrawna = "OsobaPrawna";
            public const string KolumnaTelefonFax = "TelefonFax";
            public const string KolumnaBank = "Bank";

            string nazwaKolumny;

            /// <summary>
            /// Lookup datasets are filled only for the column kind that needs them and stay null
            /// for every other kind.
            /// </summary>
            private DSXSlKth dsKth;

            private DSXMedia dsMedia;
            private DSXMediaInstal dsMediaInstal;

            private DSXKontaBankowe dsKontaBank;
            private DSXSlBank dsSlBank;
            
            public KolumnaXslKth(string nazwaKolumny)
                : base(nazwaKolumny, nazwaKolumny)
            {
                this.nazwaKolumny = nazwaKolumny;
                // The text is assigned directly in WypelnijWartosc, so the field must not be
                // treated as a calculated expression by the report engine.
                poleWartosci.Calculated = false;

                // Each lookup table is loaded whole, once per column instance, so that filling
                // each row needs only in-memory searches.
                if (nazwaKolumny == KolumnaOsobaPrawna)
                {
                    dsKth = new DSXSlKth();
                    XFormyPrawne.DajWszystko(dsKth);
                }
                else if (nazwaKolumny == KolumnaTelefonFax)
                {
                    dsMedia = new DSXMedia();
                    dsMediaInstal = new DSXMediaInstal();
                    XMedia.DajWszystko(dsMedia);
                    XMediaInstal.DajWszystko(dsMediaInstal);
                }
                else if (nazwaKolumny == KolumnaBank)
                {
                    dsKontaBank = new DSXKontaBankowe();
                    dsSlBank = new DSXSlBank();

                    XKontaBankowe.DajWszystko(dsKontaBank);
                    XSlBank.DajWszystko(dsSlBank);
                }
            }

            /// <summary>
            /// Expects a DataRowView whose Row is a DSXSlKth.XSlKthRow, and sets poleWartosci.Text
            /// from it. A null source leaves the text as it was.
            /// </summary>
            public override void WypelnijWartosc(object zrodloDanych)
            {   
                DataRowView dataRow = zrodloDanych as DataRowView;
                if (zrodloDanych != null)
                {
                    DSXSlKth.XSlKthRow row = (DSXSlKth.XSlKthRow)dataRow.Row;
                    if (nazwaKolumny == KolumnSySlowSyKth)
                    {
                        // Two lines, SySlow above SyKth, matching the two-line header of the first
                        // column.
                        poleWartosci.Text = row.SySlow + Environment.NewLine + row.SyKth;
                    }
                    else if (nazwaKolumny == KolumnNaSkrNaPel)
                    { 
                        // A null short name becomes an empty first line, so the full name always
                        // stays on the second line.
                        poleWartosci.Text = (!row.IsNaSkrKthNull() ? row.NaSkrKth : "") + Environment.NewLine + row.NaKthPelna;
                    }
                    else if (nazwaKolumny == KolumnaAdres)
                    {
                        // Three lines: town, street with number, then postal code and post town. A
                        // code of "12-345" and a post town of "Abc" give "12-345 Abc", and a
                        // missing code drops its trailing space as well.
                        poleWartosci.Text = (!row.IsMiejscowoscNull() ? row.Miejscowosc : "") + Environment.NewLine +
                                            (!row.IsUlicaNrDomuNull() ? row.UlicaNrDomu : "") + Environment.NewLine +
                                            (!row.IsKodPocztNull() ? row.KodPoczt + " " : "") + (!row.IsPocztaMiejscNull() ? row.PocztaMiejsc : "");
                    }
                    else if (nazwaKolumny == KolumnaNipRegonPesel)
                    {
                        // Tax number by priority: NIP, else NIPKlucz, else NIPUE, else empty.
                        var nip = row.IsNIPNull() ? (row.IsNIPKluczNull() ? (row.IsNIPUENull() ? "" : row.NIPUE) : row.NIPKlucz) : row.NIP;
                        var sb = new StringBuilder();

                        // Each value that is present gets its own line and the letter prefix used
                        // in the header. A line break is added only when something came before, so
                        // a NIP and a PESEL with no REGON give "N: …" and then "P: …" on two
                        // lines.
                        if (!String.IsNullOrWhiteSpace(nip))
                        {
                            sb.Append("N: ").Append(nip);
                        }

                        if (!row.IsRegonNull() && !String.IsNullOrWhiteSpace(row.Regon))
                        {
                            if (sb.Length > 0)
                                sb.AppendLine();
                            sb.Append("R: ").Append(row.Regon);
                        }

                        if (!row.IsPeselNull() && !String.IsNullOrWhiteSpace(row.Pesel))
                        {
                            if (sb.Length > 0)
                                sb.AppendLine();
                            sb.Append("P: ").Append(row.Pesel);
                        }

                        poleWartosci.Text = sb.ToString();

                    }
                    else if (nazwaKolumny == KolumnaOsobaPrawna)
                    {
                        // "T" when the legal form is marked OsobaPrawna and "N" when it is not.
                        // The text stays empty if the row has no form code or the code is not
                        // found in the lookup.
                        string czyOsobaPrawna = "";
                        if (!row.IsSyFormyPrawNull())
                        {
                            DSXSlKth.XFormyPrawneRow formaPrawna = dsKth.XFormyPrawne.FindBySyFormyPraw(row.SyFormyPraw);
                            if (formaPrawna != null)
                            {
                                if (formaPrawna.OsobaPrawna)
                                    czyOsobaPrawna = "T";
                                else
                                    czyOsobaPrawna = "N";
                            }
                        }
                        poleWartosci.Text = czyOsobaPrawna;
                    }
                    else if (nazwaKolumny == KolumnaTelefonFax)
                    {
                        // Media entries belong to the counterparty when both SySlow and SyKlucz
                        // (compared with SyKth) match.
                        var mediaKth = dsMedia.XMedia.Where(m => m.SySlow == row.SySlow && m.SyKlucz == row.SyKth);

                        var sb = new StringBuilder();

                        foreach (var media in mediaKth)
                        {
                            // The media type comes from the entry's media group. Types T, K and S
                            // are all printed with the "T: " prefix, F with "F: ", and any other
                            // type is left out.
                            DSXMediaInstal.XMediaInstalRow mediaInstal = dsMediaInstal.XMediaInstal.FindByGrMedia(media.GrMedia);
                            if (mediaInstal.TypMedia == "T" || mediaInstal.TypMedia == "K" || mediaInstal.TypMedia == "S")
                            {
                                if (sb.Length > 0)
                                    sb.AppendLine();
                                sb.Append("T: ").Append(media.Zawartosc);
                            }
                            else if (mediaInstal.TypMedia == "F")
                            {
                                if (sb.Length > 0)
                                    sb.AppendLine();
                                sb.Append("F: ").Append(media.Zawartosc);
                            }
                        }
                        poleWartosci.Text = sb.ToString();
                    }
                    else if (nazwaKolumny == KolumnaBank)
                    {
                        // Accounts with a null SyKth are excluded before the key comparison.
                        var kontaKth = dsKontaBank.XKontaBankowe.Where(b => b.SySlow == row.SySlow && !b.IsSyKthNull() && b.SyKth == row.SyKth);

                        var sb = new StringBuilder();

                        // Each account block is the bank name line followed by the account number,
                        // with a line break between blocks.
                        foreach (var konto in kontaKth)
                        {
                            if (sb.Length > 0)
                                sb.AppendLine();

                            DSXSlBank.XSlBankRow bankRow = dsSlBank.XSlBank.FindByNrBanku(konto.NrBanku);
                            if (bankRow != null)
                            {
                                // Bank name line is NzBank1, plus " " and NzBank2 when that is
                                // present, falling back to NazwaSkr. When no name is available the
                                // block holds only the account number.
                                if (!string.IsNullOrWhiteSpace(bankRow.NzBank1))
                                {
                                    sb.Append(bankRow.NzBank1);
                                    if (!string.IsNullOrWhiteSpace(bankRow.NzBank2))
                                    {
                                        sb.Append(" ");
                                        sb.Append(bankRow.NzBank2);
                                        sb.AppendLine();
                                    }
                                    else
                                        sb.AppendLine();
                                }
                                else if (!string.IsNullOrWhiteSpace(bankRow.NazwaSkr))
                                {
                                    sb.Append(bankRow.NazwaSkr);
                                    sb.AppendLine();
                                }
                            }

                            sb.Append(konto.NrKonta);
                        }

                        poleWartosci.Text = sb.ToString();
                    }
                }
            }
        }


        /// <summary>
        /// Stores the grid filter and builds a BindingSource that carries only that filter string.
        /// That source, the translation table and the legend, header, number and detail reports are
        /// passed to the print dialog. Returns true unless the dialog's Anuluj flag is set once it
        /// has been constructed.
        /// </summary>
        public bool PokazWyborParamtrow(string dodatkowyFiltrZGrida, Dictionary<string, string> tabelaTranslacjiDoFiltra, IWin32Window oknoRodzica)
        {
            this.dodatkowyFiltrZGrida = dodatkowyFiltrZGrida;

            var grid = new BindingSource();
            grid.Filter = dodatkowyFiltrZGrida;
            
            cWydruk = new global::Wydruki.Prezentacja.FrmWydruk(oknoRodzica, this.upr, "XAD", "XX-SL-KTH", null,
                                                        rptLegenda, rptNaglowki, rptNumery, rptRaport, null,
                                                        grid, tabelaTranslacjiDoFiltra);

            return !cWydruk.Anuluj;
        }


        /// <summary>
        /// Requires PokazWyborParamtrow to have run first. Builds every column set, then binds
        /// dsDane's view through bds, scales, and shows the dialog modally over oknoRodzica.
        /// </summary>
        public void PokazWydruk(DSXSlKth dsDane, BindingSource bds, IWin32Window oknoRodzica)
        {
            if (cWydruk == null)
                throw new InvalidOperationException("Przed wydrukowaniem trzeba wywołać PokazWyborParametrow!");

            // Managers are created new on each call, each attached to a named field of its report.
            menNaglowki = new MenedzerKolumnRaportu(this.PoleMenNaglowki);
            menDetale = new MenedzerKolumnRaportu(this.PoleMenDetale);
            menNumery = new MenedzerKolumnRaportu(this.PoleMenNumery);
            menFiltr = new MenedzerKolumnRaportu(this.PoleMenFiltr);

            // Header widths are percentages that add up to 100: 5+3+30+23+10+3+10+16. Multi-line
            // headers use Environment.NewLine to match the stacked detail cells below them.
            var kol1 = new KolumnaStala("SySlowSyKthN", "SySlow" + Environment.NewLine + "SyKth");
            kol1.StylKolumny.SizeType = SizeType.Percent;
            kol1.StylKolumny.Width = 5;
            menNaglowki.DodajKolumne(kol1);

            var kol2 = new KolumnaStala("TypKthN", "Typ");
            kol2.StylKolumny.SizeType = SizeType.Percent;
            kol2.StylKolumny.Width = 3;
            kol2.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.CenterTop;
            menNaglowki.DodajKolumne(kol2);

            var kol3 = new KolumnaStala("NazwaN", "Nazwa skrócona" + Environment.NewLine + "Nazwa pełna");
            kol3.StylKolumny.SizeType = SizeType.Percent;
            kol3.StylKolumny.Width = 30;
            menNaglowki.DodajKolumne(kol3);

            var kol4 = new KolumnaStala("AdresN", "Adres" + Environment.NewLine + "Miejscowosc, Ulica, Poczta");
            kol4.StylKolumny.SizeType = SizeType.Percent;
            kol4.StylKolumny.Width = 23;
            menNaglowki.DodajKolumne(kol4);

            var kol5 = new KolumnaStala("NRPN", "NIP (N)" + Environment.NewLine + "REGON (R)" + Environment.NewLine + "PESEL (P)");
            kol5.StylKolumny.SizeType = SizeType.Percent;
            kol5.StylKolumny.Width = 10;
            menNaglowki.DodajKolumne(kol5);

            var kol6 = new KolumnaStala("OsPrawnaN", "Os prawna");
            kol6.StylKolumny.SizeType = SizeType.Percent;
            kol6.StylKolumny.Width = 3;
            kol6.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.CenterTop;
            menNaglowki.DodajKolumne(kol6);

            var kol7 = new KolumnaStala("TelFaxN", "Telefon (T)" + Environment.NewLine+ "Fax (F)");
            kol7.StylKolumny.SizeType = SizeType.Percent;
            kol7.StylKolumny.Width = 10;
            menNaglowki.DodajKolumne(kol7);

            var kol8 = new KolumnaStala("BankN", "Bank");
            kol8.StylKolumny.SizeType = SizeType.Percent;
            kol8.StylKolumny.Width = 16;
            menNaglowki.DodajKolumne(kol8);


            // Bold is applied only to the eight header columns.
            foreach (var kol in menNaglowki.Kolumny)
            {
                kol.Czcionka.Bold = true;
            }


            // Detail columns are added in the same order as the headers, so each column lines up
            // with its header. TypKth is the one plain column, bound directly to the dataset's
            // column name.
            var kolDet1 = new KolumnaXslKth(KolumnaXslKth.KolumnSySlowSyKth);
            menDetale.DodajKolumne(kolDet1);

            var kolDet2 = new KolumnaWyliczana(dsDane.XSlKth.TypKthColumn.ColumnName, dsDane.XSlKth.TypKthColumn.ColumnName);
            kolDet2.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.CenterTop;
            menDetale.DodajKolumne(kolDet2);

            var kolDet3 = new KolumnaXslKth(KolumnaXslKth.KolumnNaSkrNaPel);
            menDetale.DodajKolumne(kolDet3);

            var kolDet4 = new KolumnaXslKth(KolumnaXslKth.KolumnaAdres);
            menDetale.DodajKolumne(kolDet4);

            var kolDet5 = new KolumnaXslKth(KolumnaXslKth.KolumnaNipRegonPesel);
            menDetale.DodajKolumne(kolDet5);

            var kolDet6 = new KolumnaXslKth(KolumnaXslKth.KolumnaOsobaPrawna);
            kolDet6.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.CenterTop;
            menDetale.DodajKolumne(kolDet6);

            var kolDet7 = new KolumnaXslKth(KolumnaXslKth.KolumnaTelefonFax);
            menDetale.DodajKolumne(kolDet7);

            var kolDet8 = new KolumnaXslKth(KolumnaXslKth.KolumnaBank);
            menDetale.DodajKolumne(kolDet8);


            // Numbers 1 to 8 label the header columns in the same order.
            var kolNum1 = new KolumnaStala("SySlowSyKthNum", "1");
            menNumery.DodajKolumne(kolNum1);

            var kolNum2 = new KolumnaStala("TypKthNum", "2");
            menNumery.DodajKolumne(kolNum2);

            var kolNum3 = new KolumnaStala("NazwaNum", "3");
            menNumery.DodajKolumne(kolNum3);

            var kolNum4 = new KolumnaStala("AdresNum", "4");
            menNumery.DodajKolumne(kolNum4);

            var kolNum5 = new KolumnaStala("NRPNum", "5");
            menNumery.DodajKolumne(kolNum5);

            var kolNum6 = new KolumnaStala("OsPrawnaNum", "6");
            menNumery.DodajKolumne(kolNum6);

            var kolNum7 = new KolumnaStala("TelFaxNum", "7");
            menNumery.DodajKolumne(kolNum7);

            var kolNum8 = new KolumnaStala("BankNum", "8");
            menNumery.DodajKolumne(kolNum8);

            foreach (KolumnaRaportu kol in menNumery.Kolumny)
            {
                kol.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.JustMiddle;
            }


            // Same numbering again for the rptFiltr report, which fits to the main report width
            // below.
            var kolF1 = new KolumnaStala("SySlowSyKthF", "1");
            menFiltr.DodajKolumne(kolF1);

            var kolF2 = new KolumnaStala("TypKthF", "2");
            menFiltr.DodajKolumne(kolF2);

            var kolF3 = new KolumnaStala("NazwaF", "3");
            menFiltr.DodajKolumne(kolF3);

            var kolF4 = new KolumnaStala("AdresF", "4");
            menFiltr.DodajKolumne(kolF4);

            var kolF5 = new KolumnaStala("NRPF", "5");
            menFiltr.DodajKolumne(kolF5);

            var kolF6 = new KolumnaStala("OsPrawnaF", "6");
            menFiltr.DodajKolumne(kolF6);

            var kolF7 = new KolumnaStala("TelFaxF", "7");
            menFiltr.DodajKolumne(kolF7);

            var kolF8 = new KolumnaStala("BankF", "8");
            menFiltr.DodajKolumne(kolF8);

            foreach (KolumnaRaportu kol in menFiltr.Kolumny)
            {
                kol.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.JustMiddle;
            }

            // Numbers, details and the rptFiltr report copy their column layout from the header
            // manager, which is why widths are set only on the header columns. This must run after
            // every column has been added.
            menNumery.SynchronizujKolumnyWgManagera(menNaglowki);
            menDetale.SynchronizujKolumnyWgManagera(menNaglowki);
            menFiltr.SynchronizujKolumnyWgManagera(menNaglowki);

            this.bds = bds;

            // The detail report reads its rows from the binding source supplied by the caller.
            rptRaport.DataSource.Recordset = this.bds;

            var skal = new SkalowanieRaportow();

            // The main report is fitted to the page first. Each of the five reports is then fitted
            // to the main report's width, and finally the main report is rotated.
            skal.DostusujSzerokoscDoStrony(cWydruk.RaportGlowny);
            skal.DostusujSzerokoscDoRaportu(this.rptNaglowki, cWydruk.RaportGlowny);
            skal.DostusujSzerokoscDoRaportu(this.rptNumery, cWydruk.RaportGlowny);
            skal.DostusujSzerokoscDoRaportu(this.rptFiltr, cWydruk.RaportGlowny);
            skal.DostusujSzerokoscDoRaportu(this.rptRaport, cWydruk.RaportGlowny);
            skal.DostusujSzerokoscDoRaportu(this.rptLegenda, cWydruk.RaportGlowny);
            skal.ObrocRaport(cWydruk.RaportGlowny);

            skal.MinimalizujMarginesy(cWydruk.RaportGlowny, 200.0);

            // Shrinks the detail report, its font and its subreports to 90 percent, vertically as
            // well.
            var parametry = new ParametrySkalowania();
            parametry.SkalujWPionie = true;
            parametry.SkalujCzcionke = true;
            parametry.SkalowacPodraporty = true;
            parametry.WspolczynnikSkalowania = 0.90f;
            skal.SkalujRaport(this.rptRaport, parametry);
            
            // Modal, so this method returns only once the print dialog has been closed.
            cWydruk.ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// Each of the four properties looks up a field by name in a report definition loaded from
        /// resources. Those field names must exist there for the managers to have a target.
        /// </summary>
        private C1.Win.C1Report.Field PoleMenNaglowki
        {
            get
            {
                return this.rptNaglowki.Fields["menNaglowki"];
            }
        }

        private C1.Win.C1Report.Field PoleMenNumery
        {
            get { return this.rptNumery.Fields["menNumery"]; }
        }

        private C1.Win.C1Report.Field PoleMenFiltr
        {
            get
            {
                return this.rptFiltr.Fields["menFiltr"];
            }
        }

        private C1.Win.C1Report.Field PoleMenDetale
        {
            get
            {
                return this.rptRaport.Fields["menDetale"];
            }
        }
    }
}
