/*
 * Prints the summed payroll components of one payroll list, either per component (level 'S') or,
 * for any other level character, per component and account index. PrzygotujKolumny builds four
 * column layouts: data rows, headings, column numbers and a grand-total row. The headings and
 * numbers take menDetale as the reference layout. PokazRaport binds the sorted table and creates
 * FrmWydruk. If the user does not cancel, it hooks the start of the main report, scales the
 * reports to 0.9 and fits their widths before showing the dialog. During rendering,
 * rptDetale_StartSection adds each detail row into sumaOgolem and writes the total into the
 * grand-total row at the footer.
 */
using Infra.KP.Dziedzinowa;
using Infra.KP.ListaPlac.Rejestr;
using System;
using System.Windows.Forms;

using Narzedzia;

using Infra.Formy;
using Wydruki.Prezentacja;
using Infra.Bezpieczenstwo;
using Infra.Formy.Selektory;
using System.Data;
using Infra.KonfigJG;
using System.Linq;
using Prompt = System.Windows.Forms.Form;
using System.Diagnostics.Contracts;
namespace Infra.KP.ListaPlac.Wydruki
{
	public class RptWybraneSkladnikiSumy : Prompt
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Created anew by each PokazRaport call and disposed at the end of that call, whether or
		/// not the user cancelled.
		/// </summary>
		FrmWydruk cntrlWydruk;

		Uprawnienia upr;
		private System.Windows.Forms.Label label1;
		private C1.Win.C1Report.C1Report rptDetale;
		private C1.Win.C1Report.C1Report rptNaglowki;
		private C1.Win.C1Report.C1Report rptNumery;
		private C1.Win.C1Report.C1Report rptRaportWyboru;
		/// <summary>
		/// Running total of the printed values. It is reset when the main report starts, grows with
		/// each detail row and is written out at the footer.
		/// </summary>
		private decimal sumaOgolem;
		MenedzerKolumnRaportu menDetale;
		MenedzerKolumnRaportu menSumaOgolem;


		/// <summary>
		/// Columns are laid out in percent. Level 'S' gives code 15 + name 70 + value 15 = 100. Any
		/// other level gives 15 + 35 + index 35 + 15 = 100.
		/// </summary>
		public RptWybraneSkladnikiSumy(Uprawnienia upr)
		{
			InitializeComponent();
			this.upr = upr;
		}

		private void PrzygotujKolumny(char poziomSumy, DSKPLpSzablonEdycja ds)
		{
			menDetale = new MenedzerKolumnRaportu(PoleMenedzerDetale);
			KolumnaRaportu kolumnaKodSK = new KolumnaWyliczana("kodSkl", ds.SumySkladnikow.KodSkPlColumn.ColumnName);
			kolumnaKodSK.StylKolumny.Width = 15;
			kolumnaKodSK.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
			menDetale.DodajKolumne(kolumnaKodSK);

			if (poziomSumy == 'S')
			{
				KolumnaRaportu kolumnaNazwaSK = new KolumnaWyliczana("nazwaSkl", ds.SumySkladnikow.NazwaSkPlColumn.ColumnName);
				kolumnaNazwaSK.StylKolumny.Width = 70;
				kolumnaNazwaSK.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
				menDetale.DodajKolumne(kolumnaNazwaSK);
			}
			else
			{
				KolumnaRaportu kolumnaNazwaSK = new KolumnaWyliczana("nazwaSkl", ds.SumySkladnikow.NazwaSkPlColumn.ColumnName);
				kolumnaNazwaSK.StylKolumny.Width = 35;
				kolumnaNazwaSK.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
				menDetale.DodajKolumne(kolumnaNazwaSK);

				KolumnaRaportu kolumnaIndeksK = new KolumnaWyliczana("indeksK", ds.SumySkladnikowNaKonta.IndeksKRozwColumn.ColumnName);
				kolumnaIndeksK.StylKolumny.Width = 35;
				kolumnaIndeksK.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
				menDetale.DodajKolumne(kolumnaIndeksK);
			}

			KolumnaRaportu kolumnaWartosc = new KolumnaWyliczana("wartosc", ds.SumySkladnikow.WartoscLPColumn.ColumnName);
			kolumnaWartosc.StylKolumny.Width = 15;
			kolumnaWartosc.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
			kolumnaWartosc.Format = "#,0.00##";

			menDetale.DodajKolumne(kolumnaWartosc);

			// Every detail column gets the same left and right margin of 50.
			foreach (KolumnaRaportu k in menDetale.Kolumny)
			{
				k.MarginesLewo = 50;
				k.MarginesPrawo = 50;
			}

			// The heading columns use the same keys as the detail columns, and
			// SynchronizujKolumnyWgManagera then takes menDetale as the reference.
			MenedzerKolumnRaportu menNaglowki = new MenedzerKolumnRaportu(PoleMenedzerNaglowki);
			KolumnaRaportu naglKodSkladnika = new KolumnaStala("kodSkl", "Kod składnika");
			menNaglowki.DodajKolumne(naglKodSkladnika);

			if (poziomSumy == 'S')
			{
				KolumnaRaportu naglNazwaSkladnika = new KolumnaStala("nazwaSkl", "Nazwa składnika");
				menNaglowki.DodajKolumne(naglNazwaSkladnika);
			}
			else
			{
				KolumnaRaportu naglNazwaSkladnika = new KolumnaStala("nazwaSkl", "Nazwa składnika");
				menNaglowki.DodajKolumne(naglNazwaSkladnika);

				KolumnaRaportu naglIndeksK = new KolumnaStala("indeksK", "Konto/Stanow/MPK/Zlec");
				menNaglowki.DodajKolumne(naglIndeksK);
			}

			KolumnaRaportu naglaWartosc = new KolumnaStala("wartosc", "Wartość");
			menNaglowki.DodajKolumne(naglaWartosc);

			menNaglowki.SynchronizujKolumnyWgManagera(menDetale);

			foreach (KolumnaRaportu k in menNaglowki.Kolumny)
			{
				k.MarginesLewo = 50;
				k.MarginesPrawo = 50;
			}

			MenedzerKolumnRaportu menNumery = new MenedzerKolumnRaportu(PoleMenedzerNumery);
			// Each label is the column count before the add plus one, so the columns are numbered
			// in the order added: "1".."3" for 'S' and "1".."4" otherwise.
			KolumnaRaportu num1 = new KolumnaStala("kodSkl", (menNumery.LiczbaKolumn + 1).ToString());
			menNumery.DodajKolumne(num1);
			if (poziomSumy == 'S')
			{
				KolumnaRaportu num2 = new KolumnaStala("nazwaSkl", (menNumery.LiczbaKolumn + 1).ToString());
				menNumery.DodajKolumne(num2);
			}
			else
			{
				KolumnaRaportu num2 = new KolumnaStala("nazwaSkl", (menNumery.LiczbaKolumn + 1).ToString());
				menNumery.DodajKolumne(num2);

				KolumnaRaportu num3 = new KolumnaStala("indeksK", (menNumery.LiczbaKolumn + 1).ToString());
				menNumery.DodajKolumne(num3);
			}

			KolumnaRaportu num4 = new KolumnaStala("wartosc", (menNumery.LiczbaKolumn + 1).ToString());
			menNumery.DodajKolumne(num4);

			menNumery.SynchronizujKolumnyWgManagera(menDetale);

			foreach (KolumnaRaportu k in menNumery.Kolumny)
			{
				k.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.JustMiddle;
			}

			// The grand-total row has two columns. The label spans every detail column except the
			// last, and the amount sits under the value column.
			menSumaOgolem = new MenedzerKolumnRaportu(PoleMenedzerSumaOgolem);
			KolumnaRaportu k1= new KolumnaStala("ogolem", "Razem składniki");
			// Reverse().Skip(1) drops the last, value column. Both levels give 85 (15+70 or
			// 15+35+35), so with the 15 for the amount the row covers the same 100%.
			var szerokosc = menDetale.Kolumny.Reverse().Skip(1).Sum(k => k.StylKolumny.Width);
			
			k1.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
			k1.StylKolumny.Width = szerokosc;
			menSumaOgolem.DodajKolumne(k1);

			// Starts as the text 0 formatted, which gives "0.00". The footer overwrites it with
			// the real total.
			KolumnaRaportu k2 = new KolumnaStala("ogolem", (0).ToString("#,0.00##"));
			k2.StylKolumny.SizeType = System.Windows.Forms.SizeType.Percent;
			k2.StylKolumny.Width = menDetale.Kolumny.Last().StylKolumny.Width;
			menSumaOgolem.DodajKolumne(k2);

			foreach (KolumnaRaportu k in menSumaOgolem.Kolumny)
			{
				k.MarginesLewo = 50;
				k.MarginesPrawo = 50;
			}
		}

		/// <summary>
		/// Kept so that rptDetale_StartSection can look up the value column name while rendering.
		/// </summary>
		DSKPLpSzablonEdycja ds;

		public void PokazRaport(KPWyplatyRejestr listaPlac, DSKPLpSzablonEdycja ds, char poziomSumy, IWin32Window oknoRodzica)
		{
			this.ds = ds;

			PrzygotujKolumny(poziomSumy, ds);

			// With rejestrLP "A", rokObrach 5, mcObrach 3 and nrListy 12, the text is "Lista płac:
			// A/0005/03/0012".
			PoleListaPlac.Text = string.Format("Lista płac: {0}/{1:0000}/{2:00}/{3:0000}", listaPlac.rejestrLP.Value, listaPlac.rokObrach.Value, listaPlac.mcObrach.Value, listaPlac.nrListy.Value);
			// musimy użyć innego źródła danych, aby nie wpływać na inne wydruki

			BindingSource bs;
			// Level 'S' binds SumySkladnikow sorted by component code. Every other level binds
			// SumySkladnikowNaKonta sorted by code and then by account index.
			if (poziomSumy == 'S')
			{
				bs = new BindingSource(ds, ds.SumySkladnikow.TableName);
				bs.Sort = ds.SumySkladnikow.KodSkPlColumn.ColumnName;

			}
			else
			{
				bs = new BindingSource(ds, ds.SumySkladnikowNaKonta.TableName);
				bs.Sort = ds.SumySkladnikowNaKonta.KodSkPlColumn.ColumnName + ", " + ds.SumySkladnikowNaKonta.IndeksKRozwColumn.ColumnName;
			}

			rptDetale.DataSource.Recordset = bs;

			var nazwaPlikuWydruku = "KP-LP-SKL";
			// Passes the selection, heading, number and detail reports together with bs.
			cntrlWydruk = new FrmWydruk(oknoRodzica, upr, "FENLANIX", nazwaPlikuWydruku,
				rptRaportWyboru,
				null, rptNaglowki, rptNumery, rptDetale, null, bs, null);

			
			// On cancel nothing is scaled or shown, but the form is still disposed below.
			if (!cntrlWydruk.Anuluj)
			{
				// The reset on StartReport makes each rendering of the main report begin its total
				// at zero, instead of adding to the total of an earlier run.
				cntrlWydruk.RaportGlowny.StartReport +=RaportGlowny_StartReport;

				// The same settings are applied to the detail, heading and number reports: factor
				// 0.9, with font and vertical scaling, subreports included.
				var sr = new SkalowanieRaportow();
				sr.SkalujRaport(rptDetale, new ParametrySkalowania
				{
					SkalowacPodraporty = true,
					WspolczynnikSkalowania = 0.9
					,SkalujCzcionke = true
					,SkalujWPionie = true
				});

				sr.SkalujRaport(rptNaglowki, new ParametrySkalowania()
				{
					SkalowacPodraporty = true,
					WspolczynnikSkalowania = 0.9,
					SkalujCzcionke = true,
					SkalujWPionie = true
				});

				sr.SkalujRaport(rptNumery, new ParametrySkalowania()
				{
					SkalowacPodraporty = true,
					WspolczynnikSkalowania = 0.9,
					SkalujCzcionke = true,
					SkalujWPionie = true
				});

				// First each component report is fitted to the width of the main report, then the
				// main report is fitted to the page.
				sr.DostusujSzerokoscDoRaportu(rptNaglowki, cntrlWydruk.RaportGlowny);
				sr.DostusujSzerokoscDoRaportu(rptNumery, cntrlWydruk.RaportGlowny);
				sr.DostusujSzerokoscDoRaportu(rptDetale, cntrlWydruk.RaportGlowny);
				sr.DostusujSzerokoscDoRaportu(rptRaportWyboru, cntrlWydruk.RaportGlowny);
				sr.DostusujSzerokoscDoStrony(cntrlWydruk.RaportGlowny);

				cntrlWydruk.ShowDialog(oknoRodzica);
			}
			cntrlWydruk.Dispose();
		}

		void RaportGlowny_StartReport(object sender, EventArgs e)
		{
			sumaOgolem = 0;
		}

		/// <summary>
		/// The running total depends on Detail sections arriving once per bound row, before the
		/// Footer section.
		/// </summary>
		private void rptDetale_StartSection(object sender, C1.Win.C1Report.ReportEventArgs e)
		{
			switch (e.Section)
			{
				case C1.Win.C1Report.SectionTypeEnum.Detail :
					// The current row is read from menDetale. The value column name comes from
					// SumySkladnikow for both levels, so SumySkladnikowNaKonta must use the same
					// column name. The cast to decimal throws for a null (DBNull) value.
					var zrodloDanychWiersza = (DataRowView)menDetale.BiezaceDaneWiersza;
					var wartoscWiersza =(decimal) zrodloDanychWiersza[ds.SumySkladnikow.WartoscLPColumn.ColumnName];
					sumaOgolem += wartoscWiersza;
					break;
				// Writes the total into the amount column of the grand-total row. For example,
				// rows of 100.50 and 20 give "120.50".
				case C1.Win.C1Report.SectionTypeEnum.Footer :
					((KolumnaStala)menSumaOgolem.Kolumny.Last()).Tresc = sumaOgolem.ToString("#,0.00##");
					break;
			}
		}

		/// <summary>
		/// These properties resolve fields by name in each report definition, so the names must
		/// match the definitions loaded in InitializeComponent.
		/// </summary>
		C1.Win.C1Report.Field PoleMenedzerDetale
		{
			get
			{
				return rptDetale.Fields["menDetale"];
			}
		}
		C1.Win.C1Report.Field PoleMenedzerNaglowki
		{
			get
			{
				return rptNaglowki.Fields["menNaglowki"];
			}
		}
		C1.Win.C1Report.Field PoleMenedzerNumery
		{
			get
			{
				return rptNumery.Fields["menNumery"];
			}
		}
		C1.Win.C1Report.Field PoleMenedzerSumaOgolem
		{
			get
			{
				return rptDetale.Fields["menSumaOgolem"];
			}
		}
		C1.Win.C1Report.Field PoleListaPlac
		{
			get
			{
				return rptRaportWyboru.Fields["txtListaPlac"];
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// rptDetale_StartSection is attached here, so the running total only works for reports
		/// built through this method.
		/// </summary>
		private void InitializeComponent()
		{
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptWybraneSkladnikiSumy));
         this.label1 = new System.Windows.Forms.Label();
         this.rptDetale = new C1.Win.C1Report.C1Report();
         this.rptNaglowki = new C1.Win.C1Report.C1Report();
         this.rptNumery = new C1.Win.C1Report.C1Report();
         this.rptRaportWyboru = new C1.Win.C1Report.C1Report();
         ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.rptNaglowki)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.rptNumery)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.rptRaportWyboru)).BeginInit();
         this.SuspendLayout();
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(106, 70);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(94, 13);
         this.label1.TabIndex = 0;
         this.label1.Text = "Kontener raportów";
         // 
         // rptDetale
         // 
         this.rptDetale.ReportDefinition = resources.GetString("rptDetale.ReportDefinition");
         this.rptDetale.ReportName = "rptDetale";
         this.rptDetale.StartSection += new C1.Win.C1Report.ReportEventHandler(this.rptDetale_StartSection);
         // 
         // rptNaglowki
         // 
         this.rptNaglowki.ReportDefinition = resources.GetString("rptNaglowki.ReportDefinition");
         this.rptNaglowki.ReportName = "rptNaglowki";
         // 
         // rptNumery
         // 
         this.rptNumery.ReportDefinition = resources.GetString("rptNumery.ReportDefinition");
         this.rptNumery.ReportName = "rptNumery";
         // 
         // rptRaportWyboru
         // 
         this.rptRaportWyboru.ReportDefinition = resources.GetString("rptRaportWyboru.ReportDefinition");
         this.rptRaportWyboru.ReportName = "rptRaportWyboru";
         // 
         // RptWybraneSkladnikiSumy
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(441, 156);
         this.Controls.Add(this.label1);
         this.Name = "RptWybraneSkladnikiSumy";
         this.Text = "RptWybraneSkladnikiSumy";
         ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.rptNaglowki)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.rptNumery)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.rptRaportWyboru)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

		}

		#endregion
	}
}
