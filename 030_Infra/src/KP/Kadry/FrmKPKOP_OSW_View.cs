/*
 * Dialog that lists declarations from the KPKOPOswiadczRok table of an OswiadczeniaDataSet. The
 * caller sets DataSetOsw, okresO and okresOtwarty, then calls PokazOkno, which picks the title and
 * shows the form modally. Zmień turns on editing and reveals OK, which closes the form with
 * DialogResult.OK. BeforeEdit stores the cell value, and AfterEdit uses it to undo edits whose
 * date falls outside okresO.
 */
using System;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using Infra.Formy;
using Infra.GarmeTor;


namespace Infra.KP.Kadry
{
    using XOkresy = Infra.GarmeTor.XOkresy;
	public partial class FrmKPKOP_OSW_View : Form
	{
		public OswiadczeniaDataSet DataSetOsw
		{
			get { return dsosw; }
			set { dsosw = value;
				  // Binds the grid straight to the dataset, replacing the designer's bsOswiadcz
				  // source, then restyles the cells for the new rows.
				  fxGridOswiadczenia.DataSource = dsosw;
				  fxGridOswiadczenia.DataMember = "KPKOPOswiadczRok";
				  UstawGrid();
				}
		}
		private OswiadczeniaDataSet dsosw;
		public GarmeTor.XOkresy okresO;
		public bool okresOtwarty;
		// The value of the cell being edited as it was before the edit, put back when the edit is rejected.
		private object wartoscPrzedEdycja;
		public FrmKPKOP_OSW_View()
		{
			InitializeComponent();
			okresOtwarty = false;
		}
		/// <summary>
		/// '1' and '2' put the year into the title, '3' does not, and any other code leaves the
		/// title unchanged. The return value is the form's DialogResult after ShowDialog ends.
		/// </summary>
		public DialogResult PokazOkno(char parKogoDotyczy, int parRok, IWin32Window oknoRodzica)
		{
			switch (parKogoDotyczy)
			{
				case '1':
					this.Text = "Lista oświadczeń dla US na rok :" + parRok.ToString();
					break;
				case '2':
					this.Text = "Lista oświadczeń dla ZUS na rok :" + parRok.ToString();
					break;
				case '3':
					this.Text = "Lista oświadczeń dla pracodawcy";
					break;
			}
			// Read only when the form is shown, so okresOtwarty must be set before this call.
			btnZmien.Enabled = okresOtwarty;
			ShowDialog(oknoRodzica);
			return DialogResult;
		}
		private void UstawGrid()
		{
			// bool
			CellStyle boolStyle = fxGridOswiadczenia.Styles.Add("bool");
			boolStyle.DataType = typeof(bool);
			boolStyle.ImageAlign = ImageAlignEnum.CenterCenter;
			// char
			CellStyle charStyle = fxGridOswiadczenia.Styles.Add("char");
			charStyle.DataType = typeof(char);
			charStyle.Format = "C";
			charStyle.ComboList = "";
			Formy.CellNoteManager cell = new CellNoteManager(fxGridOswiadczenia,"ListaWartosci","WartoscRob");
			// For each row, FormatInf "L" gives column 3 the checkbox style. "C" gives it its own
			// copy of the char style with that row's ListaWartosci as the combo list, so row 4
			// gets the style "char4". Any row whose lookup throws is skipped.
			for (int i = 0; i < fxGridOswiadczenia.Rows.Count; i++)
			{
				try
				{
					if (fxGridOswiadczenia.Cols["FormatInf"][i].ToString() == "L")
					{
						CellRange cr = fxGridOswiadczenia.GetCellRange(i, 3);
						cr.Style = fxGridOswiadczenia.Styles["bool"];
					}
					if (fxGridOswiadczenia.Cols["FormatInf"][i].ToString() == "C")
					{
						CellRange cr = fxGridOswiadczenia.GetCellRange(i, 3);
						cr.Style = fxGridOswiadczenia.Styles.Add("char" + i.ToString(), fxGridOswiadczenia.Styles["char"]);
						cr.Style.ComboList = fxGridOswiadczenia.Cols["ListaWartosci"][i].ToString();
					}
				}
				catch { }

			}
				
		}

		#region Zdarzenia
		private void fxGridOswiadczenia_AfterEdit( object sender, RowColEventArgs e )
		{
			if(	this.fxGridOswiadczenia._BiezacyRekord != null && 
				this.okresO != null )
			{
				// An edit is rejected, the cell getting back its value from before the edit, when the
				// declaration date falls in a different period from okresO; the check is skipped when
				// okresO is null.
				if( XOkresy.DajOkresDlaDaty( (DateTime)this.fxGridOswiadczenia._BiezacyRekord["DataOswiadczenia"], true ).okresO != this.okresO.okresO )
				{
					this.fxGridOswiadczenia[e.Row, e.Col] = wartoscPrzedEdycja;
					MessageBox.Show( "Data spoza wybranego okresu", "Błąd", 
										MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
				// Restyled after every edit on a current record, accepted or undone.
				UstawGrid();
			}
		}

		private void btnZmien_Click(object sender, EventArgs e)
		{
			fxGridOswiadczenia.AllowEditing = true;
			btnOK.Visible = true;
			btnZmien.Visible = false;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();

		}

		private void fxGridOswiadczenia_BeforeEdit(object sender, RowColEventArgs e)
		{
			wartoscPrzedEdycja = fxGridOswiadczenia[e.Row, e.Col];
			if (fxGridOswiadczenia._BiezacyRekord != null)
			if (fxGridOswiadczenia._BiezacyRekord["FormatInf"].ToString() == "C")
			{
				int wybr = fxGridOswiadczenia._BiezacyRekordIndeks;
			}
		}
		#endregion

    }
}
