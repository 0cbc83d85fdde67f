/*
 * Edits a salary report definition: a title, a private-report flag and an ordered list of columns.
 * The columns live in the local dataset ds and reach the grid dgKolumny through bds. The caller
 * fills the DaneWprowadzone properties before showing the dialog. On load, a non-null title makes
 * the form copy those values into the controls and merge the caller's columns into ds. Add and
 * change open the column dialog and write its answers into ds rows, while delete first checks
 * later formula columns for references. OK validates, then writes the title, flag and columns back
 * for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using C1.Win.C1FlexGrid;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Komunikaty;
using Infra.Standardy;
using Infra.Typy;

namespace Infra.KP.RaportyPlacowe
{
    public partial class FrmRaportyPlacoweDefinicja : Form
    {
        private Uprawnienia upr;
        private CntrlRaportyPlacowe cntrl;
        /// <summary>
        /// Maps each column type code to its description. It is filled once on Load from
        /// cntrl.DajTypyKolumn() and read by the grid's owner-draw; a repeated code makes
        /// Dictionary.Add throw.
        /// </summary>
        private Dictionary<string, string> znaczenieSyKolumnyDict = new Dictionary<string, string>();
        /// <summary>
        /// The grid column bound to SyKolumny; OwnerDrawCell compares its Index to decide which
        /// cells to decorate.
        /// </summary>
        private Column kolumnaSyKolumny;

        ///Konstruktor fomrularza
        public FrmRaportyPlacoweDefinicja(Uprawnienia upr, CntrlRaportyPlacowe cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            // Looked up after InitializeComponent, because the grid's columns exist only once the
            // designer code has run.
            this.kolumnaSyKolumny = dgKolumny.Cols[ds.KPRaportyKolumny.SyKolumnyColumn.ColumnName];
            infraFormExtender1.ExtendForm();
        }


        #region Wlasciwosci publiczne

        //Tytuł wprowadzony przez użytkownika w oknie
        public string DaneWprowadzoneTytul
        {
            get;
            set;
        }

        //Czy raport jest prywatnym raportem operatora
        public bool DaneWprowadzoneCzyPrywatny
        {
            get;
            set;
        }

        /// <summary>
        /// May be null on entry, in which case OK creates a new dataset; otherwise OK clears and
        /// refills this same instance, so the caller's reference sees the result.
        /// </summary>
        public DSRaportyPlacoweDefinicja DaneWprowadzoneKolumny
        {
            get;
            set;
        }


        #endregion

        #region Wlasciwosci prywatne
        /// <summary>
        /// The row at bds's current position, or null when bds has no current item, for example
        /// when the list is empty.
        /// </summary>
        private DSRaportyPlacoweDefinicja.KPRaportyKolumnyRow WybranaKolumna
        {
            get
            {
                DSRaportyPlacoweDefinicja.KPRaportyKolumnyRow kolumnaWyb = null;
                if (bds.Current != null)
                {
                    kolumnaWyb = (DSRaportyPlacoweDefinicja.KPRaportyKolumnyRow)((DataRowView)bds.Current).Row;
                }
                return kolumnaWyb;
            }
        }
        #endregion

        #region Metody prywatne
        private void PrzepiszDaneDoKontrolek()
        {
            txtTytul.Text = DaneWprowadzoneTytul;
            // Cuts a longer incoming title down to MaxLength (80) characters so the value fits the
            // field's limit.
            if (txtTytul.Text.Length > txtTytul.MaxLength)
                txtTytul.Text = txtTytul.Text.Substring(0, txtTytul.MaxLength);
            chkPrywatny.Checked = DaneWprowadzoneCzyPrywatny;
            if (DaneWprowadzoneKolumny != null)
            {
                // Merge brings the caller's rows into the local table; edits then change ds, and
                // only OK copies them back.
                ds.KPRaportyKolumny.Merge(DaneWprowadzoneKolumny.KPRaportyKolumny);
            }
        }
        /// <summary>
        /// Change and Delete need a selected row, so they are enabled only while bds holds rows;
        /// this runs on load and on every ListChanged.
        /// </summary>
        private void WlaczWylaczPrzyckiskiKolumn() {
            bool wlaczyc = bds.Count > 0;
            btnZmienKolumne.Enabled = wlaczyc;
            btnUsunKolumne.Enabled = wlaczyc;
        }

        /// <summary>
        /// Rewrites LpKolumny as 1..Count in bds order; after deleting row 2 of 4, the former rows
        /// 3 and 4 become 2 and 3.
        /// </summary>
        private void PrzenumerujKolumny()
        {
            for (int i = 0; i < bds.Count; i++)
            {
                ((DSRaportyPlacoweDefinicja.KPRaportyKolumnyRow)((DataRowView)bds[i]).Row).LpKolumny = (short)(i + 1);
            }
            
        }

        #endregion

        #region Zdarzenia
        private void FrmRaportyPlacoweDefinicja_Load(object sender, EventArgs e)
        {

            foreach (KodOpis kodOp in cntrl.DajTypyKolumn()) {
                znaczenieSyKolumnyDict.Add(kodOp.Kod, kodOp.Opis);
            }

			//Jeżeli przekazano wartość dla tytułu to jest to tryb modyfikacji to przepisujemy dane do kontrolek 
			if (DaneWprowadzoneTytul != null)
			{
				PrzepiszDaneDoKontrolek();
			}
			// Włączenie/wyłączenie przycisków akcji dla kolumn
			WlaczWylaczPrzyckiskiKolumn();

		}

		private void bds_ListChanged(object sender, ListChangedEventArgs e)
		{
			// Włączenie/wyłączenie przycisków akcji dla kolumn
			WlaczWylaczPrzyckiskiKolumn();
		}

		private void dgKolumny_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
		{
            // Skips the two fixed header rows (Rows.Fixed is 2) and decorates only the type
            // column, so a code is shown as "code - description".
            if (e.Row >= dgKolumny.Rows.Fixed && e.Col == kolumnaSyKolumny.Index)
            { 
                e.Text += " - " + znaczenieSyKolumnyDict[e.Text];
            }
            
		}

		private void btnDopiszKolumne_Click(object sender, EventArgs e)
		{
			try
			{
			    FrmRaportyPlacoweDefinicjaKolumny frmKol = new FrmRaportyPlacoweDefinicjaKolumny(upr, cntrl);

			    // The number offered to the column dialog is one past the current last column.
			    frmKol.LpKolumny = bds.Count + 1;

			    if (frmKol.ShowDialog(this) == DialogResult.OK)
			    {
			        // The new row is numbered Count + 1, so it goes at the end of the sequence,
			        // and it stores the operator's login and the current time.
			        DSRaportyPlacoweDefinicja.KPRaportyKolumnyRow nowaRow = ds.KPRaportyKolumny.AddKPRaportyKolumnyRow((short)(ds.KPRaportyKolumny.Count + 1), frmKol.DaneWprowadzoneTyp, frmKol.DaneWprowadzoneOpisFormula, 
			            frmKol.DaneWprowadzoneNaglowek, true, false, upr.Login, DateTime.Now);
			        dgKolumny._UstawNaWierszu(new string[] { ds.KPRaportyKolumny.LpKolumnyColumn.ColumnName, nowaRow.LpKolumny.ToString() });
			    }

			}
			catch (Exception ex)
			{
			    OknaDialogowe.ErrorSzablon("Wystąpił błąd przy dodawaniu kolumny do raportu", "Błąd", ex);
			}
		}

		private void btnZmienKolumne_Click(object sender, EventArgs e)
		{
			DSRaportyPlacoweDefinicja.KPRaportyKolumnyRow wybKolumna = WybranaKolumna;
			if (wybKolumna == null)
			{
			    OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji");
			    return;
			}
			try
			{
			    FrmRaportyPlacoweDefinicjaKolumny frmKol = new FrmRaportyPlacoweDefinicjaKolumny(upr, cntrl);

			    frmKol.DaneWprowadzoneNaglowek = wybKolumna.OpisNaglowek;
			    frmKol.DaneWprowadzoneTyp = wybKolumna.SyKolumny;
			    frmKol.DaneWprowadzoneOpisFormula = wybKolumna.OpisKolumny;
			    // bds.Position is 0-based, so adding 1 gives the column's displayed number.
			    frmKol.LpKolumny = bds.Position + 1;

			    if (frmKol.ShowDialog(this) == DialogResult.OK)
			    {
			        wybKolumna.OpisNaglowek = frmKol.DaneWprowadzoneNaglowek;
			        wybKolumna.SyKolumny = frmKol.DaneWprowadzoneTyp;
			        wybKolumna.OpisKolumny = frmKol.DaneWprowadzoneOpisFormula;

			        // Redraws the grid so the owner-drawn type description follows a changed code.
			        dgKolumny.Refresh();
			    }

			}
			catch (Exception ex)
			{
			    OknaDialogowe.ErrorSzablon("Wystąpił błąd przy dodawaniu kolumny do raportu", "Błąd", ex);
			}
		}

		private void btnUsunKolumne_Click(object sender, EventArgs e) {
            DSRaportyPlacoweDefinicja.KPRaportyKolumnyRow wybKolumna = WybranaKolumna;
            if (wybKolumna == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji");
                return;
            }
            bool bladSpojnosci = false;
            int indeksNaruszonegoWiersza = 0;
            // Matches a column reference: the letter K (either case) followed by a number with no
            // leading zero. Every such reference in a formula is examined.
            Regex refularExpStalaKolumn = new Regex(@"K[" + @"123456789" + @"]\d*", RegexOptions.IgnoreCase);
            //sprawdzenie czy wiersze po tym usuwanym wiersze sa w sposób poprawny odwolywane z pozycji wyrozeniowych
            int lpUsuwanegoWiersza=bds.Position+1;
            // Only rows after the selected one are scanned, and only those whose type is "O" in
            // either case have their OpisKolumny searched for K references.
            for (int i = bds.Position + 1; i < bds.Count; i++)
            {
                DSRaportyPlacoweDefinicja.KPRaportyKolumnyRow wiersz = (DSRaportyPlacoweDefinicja.KPRaportyKolumnyRow)((DataRowView)bds[i]).Row;
                if (wiersz.SyKolumny.ToUpper() == "O")
                {
                    Match match = refularExpStalaKolumn.Match(wiersz.OpisKolumny);
                    while (match.Success)
                    {//jezeli rozpoznajemy wyrazenie z odwolaniem do wierszy to sprawdzamy czy nie wskazuje ono na usuwany wiersz i wtedy błąd
                        // Skips the letter K, so a match "K12" yields 12.
                        int lpUzyteWyrazenie=Int32.Parse(wiersz.OpisKolumny.Substring(match.Index + 1, match.Length - 1));
                        // Renumbering after the delete would shift every number from the deleted
                        // one upward. Deleting column 3 of 5 is therefore refused if column 5's
                        // formula holds K3 or K4, while K1 or K2 are allowed.
                        if (lpUzyteWyrazenie >= lpUsuwanegoWiersza)
                        {
                            indeksNaruszonegoWiersza = i;
                            bladSpojnosci = true;
                            break;
                        }
                        match = match.NextMatch();
                    }
                    if (bladSpojnosci)
                        break;
                }
                
            }
            if (bladSpojnosci) {
                // Reports the 1-based number of the first column that failed the check.
                MessageBox.Show("Nie można usunąć kolumny, gdyż spowoduje to zminę znaczenia obliczeń zdefiniowanych w kolumnie o numerze: " + (indeksNaruszonegoWiersza + 1).ToString() + Environment.NewLine 
                    + "Aby usunąć najpierw popraw lub usuń kolumnę z wyrażeniem (" + (indeksNaruszonegoWiersza + 1).ToString() + ").", "Nie można usunąć", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            ds.KPRaportyKolumny.RemoveKPRaportyKolumnyRow(wybKolumna);
            // Renumbering right after the removal keeps the numbers contiguous, which the K
            // references in formulas rely on.
            PrzenumerujKolumny();
        }
        //zatwierdzanie wprowadzonych danych
        private void btnOK_Click(object sender, EventArgs e)
        {
			// When InfraFormExtender.Validate returns false, nothing is written back and the
			// dialog stays open.
			if (InfraFormExtender.Validate(this))
			{
			    DaneWprowadzoneTytul = txtTytul.Text;
			    DaneWprowadzoneCzyPrywatny = chkPrywatny.Checked;
			    if (DaneWprowadzoneKolumny != null)
			    {
			        DaneWprowadzoneKolumny.KPRaportyKolumny.Clear();
			    }
			    else
			    {
			        DaneWprowadzoneKolumny = new DSRaportyPlacoweDefinicja();
			    }
			    // The target table was emptied or newly created just before, so after the merge it
			    // holds exactly the local rows.
			    DaneWprowadzoneKolumny.Merge(ds.KPRaportyKolumny);
			    // Set here because btnOK, unlike btnAnuluj, has no DialogResult of its own.
			    this.DialogResult = System.Windows.Forms.DialogResult.OK;
			    this.Close();
			}
		}
		#endregion
	}
}
