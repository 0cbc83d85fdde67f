/*
 * Lets the user edit translations of report titles into a non-Polish language. Load fills the
 * language combo from CntrlXJezyki; choosing a language reloads the KPRaportyTytulyJez rows
 * through cntrl into dsTlumacz and raises ZmianaJezyka. Each finished grid edit is saved, or
 * deleted when the title is empty, and the grid is then reloaded. Jezyk holds any value set before
 * the form is created until Load applies it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Enumeratory.Konwersja;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.Wspolne;
using Infra.Formy;
using Infra.Narzedzia;
using System.Drawing.Printing;
using Infra;

namespace Infra.KP.RaportyOZatrudnionych
{
	public partial class FrmTlumaczTytuly : Form, IFormaTlumaczenia
	{
		/// <summary>
		/// Holds the language given to Jezyk before the form exists; Load passes it to
		/// OdswiezJezyki.
		/// </summary>
		private string jezykPoczatkowy = string.Empty;
		public event EventHandler ZmianaListyJezykow;
		public event EventHandler ZmianaJezyka;
		Infra.Bezpieczenstwo.Uprawnienia upr;
		CntrlRaportyOZatrudnionych cntrl;

		public FrmTlumaczTytuly(CntrlRaportyOZatrudnionych cntrl, Infra.Bezpieczenstwo.Uprawnienia upr)
		{
			InitializeComponent();
			Formy.Narzedzia.PoprawUlozenieToolStrip(toolStripContainer1.TopToolStripPanel);

			this.upr = upr;
			this.cntrl = cntrl;
		}

		/// <summary>
		/// Before creation this reads and writes jezykPoczatkowy; afterwards it uses the combo, and
		/// reads null when the combo has no items.
		/// </summary>
		public string Jezyk
		{
			get
			{
				string ret = null;
				if (Created)
				{
					if (cmbJezyki.Items.Count > 0)
						ret = (string)cmbJezyki.SelectedItem;
				}
				else
					ret = jezykPoczatkowy;
				return ret;
			}
			set
			{
				if (Created)
				{
					if (value != this.Jezyk)
						try
						{
							// Any exception from setting the combo text is swallowed.
							cmbJezyki.Text = value;
						}
						catch
						{ }
				}
				else
					jezykPoczatkowy = value;
			}
		}

		private void OdswiezDane()
		{
			// Restores the position index, not the same record, after the reload.
			int pozycja = bdsFunkcjeJez.Position;
			this.cntrl.DajTytulyDoTlumaczeniaWJezyku(this.Jezyk, this.dsTlumacz);
			bdsFunkcjeJez.Position = pozycja;
		}

		/// <summary>
		/// Languages are filtered case-insensitively; with PL, EN, DE the combo lists EN and DE,
		/// and a request for "pl" is ignored.
		/// </summary>
		public void OdswiezJezyki(string wybranyJezyk)
		{
			// zapamiętaj aktualną listę języków
			dsxJezyki.XJezyki.Clear();
			CntrlXJezyki ctrl = new CntrlXJezyki(upr);
			ctrl.GetData(dsxJezyki);
			// uaktualnij listę języków
			cmbJezyki.Items.Clear();
			for (int i = 0; i < dsxJezyki.XJezyki.Rows.Count; i++)
				if (dsxJezyki.XJezyki[i].SyJezyka.ToUpper() != "PL")
					cmbJezyki.Items.Add(dsxJezyki.XJezyki[i].SyJezyka);
			// spróbuj wybrać język z poprzedniej listy (jeżeli nie to wybierz inny)
			if (!string.IsNullOrEmpty(wybranyJezyk) && wybranyJezyk.ToUpper() != "PL")
				cmbJezyki.Text = wybranyJezyk;
			// Falls back to the first item when the requested language was not found or none was
			// requested.
			if (cmbJezyki.SelectedIndex < 0 && cmbJezyki.Items.Count > 0)
				cmbJezyki.SelectedIndex = 0;
		}

		protected virtual void OnZmianaJezyka(EventArgs e)
		{
			if (ZmianaJezyka != null) ZmianaJezyka(this, e);
		}

		protected virtual void OnZmianaListyJezykow(EventArgs e)
		{
			if (ZmianaListyJezykow != null) ZmianaListyJezykow(this, e);
		}

		private void FrmTlumaczTytuly_Load(object sender, EventArgs e)
		{
			if (TopLevel)
			{
				Formy.InfraFormExtender ifx = new Infra.Formy.InfraFormExtender(components);
				Controls.Add(ifx);
				ifx.ExtendForm();
			}

			// Selecting a combo item here raises SelectedIndexChanged, which loads the data; the
			// status label is then updated by hand for the first current row.
			OdswiezJezyki(jezykPoczatkowy);
            bdsFunkcjeJez_CurrentChanged(null, null);

		}

		private void cmbJezyki_SelectedIndexChanged(object sender, EventArgs e)
		{
			OdswiezDane();
			OnZmianaJezyka(EventArgs.Empty);
		}

        private void bdsFunkcjeJez_CurrentChanged(object sender, EventArgs e)
        {
            DSTlumacz.KPRaportyTytulyJezRow wiersz = null;
            if (bdsFunkcjeJez.Current != null)
                wiersz = (DSTlumacz.KPRaportyTytulyJezRow)((DataRowView)bdsFunkcjeJez.Current).Row;	
			// uaktualnij panel operatora
			if (wiersz!=null && !wiersz.IsDataCzasNull() && !wiersz.IsOperNull())
				lblAktualizacjaOperatorDataCzas.Text = upr.DajOpisUzytkownika(wiersz.Oper)+" "+wiersz.DataCzas.ToString();
			else
				lblAktualizacjaOperatorDataCzas.Text = "(brak)";
        }

		private void dgFunkcjeJez_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Saved so AfterEdit can tell whether the cell really changed.
			staryTekst = dgFunkcjeJez[e.Row, e.Col] as string;

			if (staryTekst == null)
				staryTekst = string.Empty;
		}

		private void dgFunkcjeJez_SetupEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			TextBox te = dgFunkcjeJez.Editor as TextBox;
			if (te != null)
			{
				// Caps typed titles at 80 characters.
				te.MaxLength = 80;
			}
		}

		private string staryTekst = "";

		private void dgFunkcjeJez_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// A cell left unchanged causes no save or delete. A null or DBNull cell reads as empty
			// text, as in BeforeEdit.
			if ((dgFunkcjeJez[e.Row, e.Col] as string ?? string.Empty) != staryTekst)
			{
				DSTlumacz.KPRaportyTytulyJezRow wiersz = (DSTlumacz.KPRaportyTytulyJezRow)((DataRowView) dgFunkcjeJez.Rows[e.Row].DataSource).Row;
				KPRaportyTytulyJez funkcjeJez = KPRaportyTytulyJez.DataRow2KPRaportyTytulyJez(wiersz);
				// An emptied title removes the translation; any other title is saved. A failure is
				// shown in a dialog, and the grid is reloaded either way.
				if (string.IsNullOrEmpty(funkcjeJez.tytulRaportu))
				{
					try
					{
						this.cntrl.UsunTlumaczenieTytulu(funkcjeJez);
					}
					catch (Exception ex)
					{
						OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
					}
				}
				else
				{
					try
					{
						this.cntrl.ZapiszTlumaczenieTytuly(funkcjeJez);
					}
					catch (Exception ex)
					{
						OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
					}
				}

				OdswiezDane();
			}

		}

		/// <summary>
		/// Reloads the rows, then the language list, keeping the current combo text when it is
		/// still listed.
		/// </summary>
		private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
		{
			OdswiezDane();
			string nowyJezyk = cmbJezyki.Text;
			OdswiezJezyki(nowyJezyk);
		}

		private void btnJezyki_Click(object sender, EventArgs e)
		{
			CntrlXJezyki ctrlx = CntrlXJezyki.DajUchwyt(upr);
			XJezyki nowyJezyk = ctrlx.Szukaj(this);
			// Raised after every dictionary search, even when nothing was chosen.
			this.OnZmianaListyJezykow(EventArgs.Empty);

			string wybranyJezyk;
			if (nowyJezyk != null) wybranyJezyk = nowyJezyk.syJezyka;
			else wybranyJezyk = this.Jezyk;

			OdswiezJezyki(wybranyJezyk);

			// The extra reload runs only when the combo did not end up on the chosen language, for
			// example when that language is PL and so not listed.
			if (nowyJezyk != null && nowyJezyk.syJezyka != this.Jezyk)
				OdswiezDane();
		}

	}
}
