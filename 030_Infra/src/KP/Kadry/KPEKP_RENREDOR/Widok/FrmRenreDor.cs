/*
 * A Windows Forms view that shows one person's KPHarmCzP rows in a C1FlexGrid and lets the user
 * edit them, while a controller object (cOkno) does the loading, saving and other logic. User
 * actions are forwarded to the controller: month and contract changes, button clicks, row
 * selection and committed cell edits. The controller calls back into the public members here to
 * update the summary boxes, messages, current row and edit mode. Month and contract change events
 * are ignored until the form is first shown, so values set during loading do not reach the
 * controller. Two hours columns share one hidden text box as their cell editor, and ValidateEdit
 * checks its value before the grid accepts it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Infra.Formy;
using Infra.Kontrolki;
using Infra.Standardy.Ramki;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Komunikaty;
using Infra.Parametry;
using Infra.GarmeTor.DaneFirmy;
using Infra.KP.Komponent;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.Typy;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok {
    /// <summary>
    /// The form passes itself to no logic of its own; every decision about data goes through cOkno,
    /// and the form only renders state and relays events.
    /// </summary>
    public class FrmRenreDor : OknoWybranaOsobaXKOP {
        /// <summary>
        /// Controller that receives every user action and calls back into this form's public
        /// members.
        /// </summary>
        private CntrlFrmRenreDor cOkno;
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Cached in the constructor; TrybEdycji compares column indexes against it so this column
        /// keeps its own colors when others are restyled.
        /// </summary>
        C1.Win.C1FlexGrid.Column kolumnaRodzajDnia;
        /// <summary>
        /// Starts true and is cleared only in Shown, so month and contract change events raised
        /// while the form is loading are dropped.
        /// </summary>
        private bool blokadaZdarzen = true;
        /// <summary>
        /// Remembers the wanted visibility of btnOtworzMc, because edit mode hides the button
        /// regardless and leaving edit mode must restore this value.
        /// </summary>
        private bool przyciskOtworzMcWidoczny = true;
        /// <summary>
        /// Cell value captured in StartEdit so AfterEdit can tell whether the edit really changed
        /// anything.
        /// </summary>
        private object wartoscPrzedEdycja;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private UCRokMiesiacKal ucRokMiesiacKal1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtGodzAbsencji;
        private System.Windows.Forms.TextBox txtDniRobNorma;
        private System.Windows.Forms.TextBox txtGodzRobNorma;
        private System.Windows.Forms.TextBox txtGodzRobocze;
        private System.Windows.Forms.TextBox txtDniRobocze;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnDrukuj;
        private System.Windows.Forms.Button btnZmien;
        private System.Windows.Forms.Button btnCykle;
        private System.Windows.Forms.Button btnPrzywrocKalendarz;
        private System.Windows.Forms.Button btnOtworzMc;
        private System.Windows.Forms.Button btnOk;
        private Infra.KP.Komponent.UCWarunkiUmowyPanel ucWarunkiUmowyPanel1;
        private System.Windows.Forms.Label lblBrakHarmonogramu;
        private Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy ds;
        private System.Windows.Forms.BindingSource bdsHarmonogramy;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.ErrorProvider erpBlad;
        /// <summary>
        /// Hidden text box that the grid uses as the cell editor for the GodzNomin and
        /// PlanGodzPrzerwy columns, wired in the constructor.
        /// </summary>
        private Infra.Formy.WymiarGodzinTextBox txtWymiarGodzin;
        private Infra.Formy.InfraFlexGrid dgHarmonogramy;

        /// <summary>
        /// InitializeComponent must run first, because it creates the grid, its columns and ds; the
        /// column lookups by name below depend on the designer's ColumnInfo.
        /// </summary>
        public FrmRenreDor(CntrlFrmRenreDor cOkno, Infra.Bezpieczenstwo.Uprawnienia upr)
            : base(cOkno) {
            InitializeComponent();
            this.infraFormExtender.ExtendForm();
            this.cOkno = cOkno;
            this.upr = upr;
            this.ucRokMiesiacKal1.Uprawnienia = upr;
            kolumnaRodzajDnia = dgHarmonogramy.Cols[ds.KPHarmCzP.RodzajDniaColumn.ColumnName];
            // The two columns given this editor are the same two that ValidateEdit checks, so the
            // validation sees a WymiarGodzinTextBox as the active editor.
            dgHarmonogramy.Cols[ds.KPHarmCzP.GodzNominColumn.ColumnName].Editor = txtWymiarGodzin;
            dgHarmonogramy.Cols[ds.KPHarmCzP.PlanGodzPrzerwyColumn.ColumnName].Editor = txtWymiarGodzin;
        }

        /// <summary>
        /// The public entry point always opens the form in EDYCJA mode.
        /// </summary>
        public override void OtworzOknoDoEdycji(Form oknowywolujace) {
            OtworzOknoDoEdycji(oknowywolujace, TrybPracyOknaEnum.EDYCJA);
        }
        /// <summary>
        /// Sets the mode and loads the person's data before showing, so the form appears with data
        /// already requested from the controller.
        /// </summary>
        private void OtworzOknoDoEdycji(Form oknowywolujace, TrybPracyOknaEnum trybpracyokna) {
            TrybPracyOkna = trybpracyokna;
            WczytanieDanychWybranejOsoby();
            if(this.MainMenuStrip != null) {
                if(this.MainMenuStrip.AllowMerge &&
                   oknowywolujace != null && oknowywolujace.MainMenuStrip != null) {
                    ToolStripManager.Merge(oknowywolujace.MainMenuStrip, this.MainMenuStrip);
                }
                // Cleared after the first pass, so opening the form again does not merge the
                // caller's menu a second time.
                this.MainMenuStrip.AllowMerge = false;
            }
            // A form that is already open is brought to the front instead of being shown again.
            if(this.Visible == true) {
                Activate();
            }
            else {
                this.Show(oknowywolujace);
            }
        }

        /// <summary>
        /// The base class loads the selected person first; only then does the controller fill its
        /// data set for that person.
        /// </summary>
        public override void WczytanieDanychWybranejOsoby() {
            base.WczytanieDanychWybranejOsoby();
            cOkno.WczytanieDanychWybranejOsobyDataSet();
        }

        public Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy DSHarmonogramy {
            get {
                return ds;
            }
        }
        /// <summary>
        /// Reads WybranaOsoba.NrEwid, so a person must already be selected.
        /// </summary>
        public void UstawOsobe() {
            ucWarunkiUmowyPanel1.WybranaOsoba = WybranaOsoba.NrEwid;
        }

        public Infra.KP.Wspolne.Model.KrotkieDaneUmowy WybranaUmowa {
            get {
                return ucWarunkiUmowyPanel1.WybranaUmowa;
            }
            set {
                ucWarunkiUmowyPanel1.WybranaUmowa = value;
            }
        }

        /// <summary>
        /// Setting goes through WybierzMiesiac; any RokMiesiacChanged it raises reaches the
        /// controller only after blokadaZdarzen has been cleared.
        /// </summary>
        public Infra.Typy.RokMiesiac? WybranyRokMiesiac {
            get {
                return ucRokMiesiacKal1.WybranyMiesiac;
            }
            set {
                ucRokMiesiacKal1.WybierzMiesiac(value);
            }
        }

        /// <summary>
        /// Backed by the Enabled state of btnZmien, which is independent of the Visible state that
        /// TrybEdycji sets on the same button.
        /// </summary>
        public bool MozliwaEdycja {
            get {
                return btnZmien.Enabled;
            }
            set {
                btnZmien.Enabled = value;
            }
        }

        public bool PrzyciskOtworzMcWidoczny {
            get {
                return przyciskOtworzMcWidoczny;
            }
            set {
                przyciskOtworzMcWidoczny = value;
                btnOtworzMc.Visible = przyciskOtworzMcWidoczny;
            }
        }

        /// <summary>
        /// Edit mode is stored in the grid's AllowEditing flag; the setter returns early when
        /// nothing changes, so the restyling and button swap run once per real switch.
        /// </summary>
        public bool TrybEdycji {
            get {
                return dgHarmonogramy.AllowEditing;
            }
            set {
                if(dgHarmonogramy.AllowEditing == value) {
                    return;
                }
                dgHarmonogramy.AllowEditing = value;
                // In edit mode, read-only columns take the Frozen style's colors so they stand
                // apart from editable ones; in browse mode they go back to the Normal colors.
                C1.Win.C1FlexGrid.CellStyle styl;
                if(value) {
                    styl = dgHarmonogramy.Styles[C1.Win.C1FlexGrid.CellStyleEnum.Frozen];
                }
                else {
                    styl = dgHarmonogramy.Styles[C1.Win.C1FlexGrid.CellStyleEnum.Normal];
                }
                // Starts at Cols.Fixed to skip the header columns, and skips the RodzajDnia
                // column, whose editability is switched separately by MozliwaEdycjaRodzajDnia.
                for(int i = dgHarmonogramy.Cols.Fixed; i < dgHarmonogramy.Cols.Count; i++) {
                    C1.Win.C1FlexGrid.Column col = dgHarmonogramy.Cols[i];
                    if(!col.AllowEditing && col.Index != kolumnaRodzajDnia.Index) {
                        col.Style.BackColor = styl.BackColor;
                        col.Style.ForeColor = styl.ForeColor;
                    }
                }
                // Edit mode shows the commit, cancel and helper buttons and hides Zmien and
                // Drukuj; browse mode does the reverse.
                btnOk.Visible = value;
                btnAnuluj.Visible = value;
                btnCykle.Visible = value;
                btnPrzywrocKalendarz.Visible = value;
                btnZmien.Visible = !value;
                btnDrukuj.Visible = !value;
                if(value) {
                    btnOtworzMc.Visible = false;
                }
                else {
                    btnOtworzMc.Visible = przyciskOtworzMcWidoczny;
                }
                // Month, contract, navigator and form key handling are disabled during editing, so
                // the selection cannot change under uncommitted edits.
                ucRokMiesiacKal1.Enabled = !value;
                ucWarunkiUmowyPanel1.Enabled = !value;
                infraFormExtender.SupressKeyEvents = value;
                bindingNavigator.Enabled = !value;
            }
        }

        public PrzedzialCzasu OkresWyboruUmow {
            get {
                return ucWarunkiUmowyPanel1.WykazUmowPrzedzialCzasu;
            }
            set {
                ucWarunkiUmowyPanel1.WykazUmowPrzedzialCzasu = value;
            }
        }

        public TypUmowyOPraceEnum? TypUmowyOPRaceWyboruUmow {
            get {
                return ucWarunkiUmowyPanel1.WykazUmowTypUmowyOPrace;
            }
            set {
                ucWarunkiUmowyPanel1.WykazUmowTypUmowyOPrace = value;
            }
        }

        public bool MozliwaEdycjaRodzajDnia {
            get {
                return dgHarmonogramy.Cols[ds.KPHarmCzP.RodzajDniaColumn.ColumnName].AllowEditing;
            }
            set {
                dgHarmonogramy.Cols[ds.KPHarmCzP.RodzajDniaColumn.ColumnName].AllowEditing = value;
            }
        }

        /// <summary>
        /// Returns null when the binding source has no current item, for example when the table is
        /// empty; otherwise casts the current view row to the typed row.
        /// </summary>
        public DSHarmonogramy.KPHarmCzPRow WybranyWierszHarmonogramu {
            get {
                if(bdsHarmonogramy.Current != null) {
                    return (DSHarmonogramy.KPHarmCzPRow)((DataRowView)bdsHarmonogramy.Current).Row;
                }
                else {
                    return null;
                }
            }
        }

        public void UstawKomunikatBrakUmowKryteria() {
            ucWarunkiUmowyPanel1.PokazKomunikatBrakUmowyKryteria();
        }

        public void UstawKomunikatBrakUmow() {
            ucWarunkiUmowyPanel1.PokazKomunikatBrakUmowy();
        }

        /// <summary>
        /// A null argument clears all five boxes. Day counts use plain ToString, while hours use
        /// two decimals; for example 168 hours shows as 168.00, with the culture's decimal
        /// separator.
        /// </summary>
        public void UstawWskazniki(WskaznikiHarmonogramu wskazniki) {
            if(wskazniki != null) {
                txtDniRobocze.Text = wskazniki.DniRobocze.ToString();
                txtGodzRobocze.Text = wskazniki.GodzRobocze.ToString("0.00");
                txtGodzAbsencji.Text = wskazniki.GodzAbsencji.ToString("0.00");
                txtDniRobNorma.Text = wskazniki.DniRobNorma.ToString();
                txtGodzRobNorma.Text = wskazniki.GodzRobNorma.ToString("0.00");
            }
            else {
                txtDniRobocze.Text = string.Empty;
                txtGodzRobocze.Text = string.Empty;
                txtGodzAbsencji.Text = string.Empty;
                txtDniRobNorma.Text = string.Empty;
                txtGodzRobNorma.Text = string.Empty;
            }
        }

        /// <summary>
        /// Find looks for an equal value in the DataDD column. Moving Position raises
        /// CurrentChanged, which goes on to the controller through bdsHarmonogramy_CurrentChanged.
        /// </summary>
        public void WybierzWiersz(DateTime dataDD) {
            int pozycja = 0;
            pozycja = bdsHarmonogramy.Find(ds.KPHarmCzP.DataDDColumn.ColumnName, dataDD);
            bdsHarmonogramy.Position = pozycja;
        }

        /// <summary>
        /// Yes maps to true and No to false; Cancel or closing the box maps to null, so callers can
        /// tell an abort apart from a refusal.
        /// </summary>
        public bool? PokazPytanie(string tytul, string tresc) {
            DialogResult wybor = MessageBox.Show(this, tresc, tytul, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if(wybor == DialogResult.Yes) {
                return true;
            }
            else if(wybor == DialogResult.No) {
                return false;
            }
            else {
                return null;
            }
        }
        public void PokazInformacje(string tytul, string tresc) {
            MessageBox.Show(this, tresc, tytul, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Uses the Warning icon rather than an error icon.
        /// </summary>
        public void PokazBlad(string tytul, string tresc) {
            MessageBox.Show(this, tresc, tytul, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Same lookup as WybierzWiersz, keyed by the row's DataDD value.
        /// </summary>
        public void ZaznaczWiersz(DSHarmonogramy.KPHarmCzPRow row) {
            int pozycja = bdsHarmonogramy.Find(ds.KPHarmCzP.DataDDColumn.ColumnName, row.DataDD);
            bdsHarmonogramy.Position = pozycja;
        }

        /// <summary>
        /// The label and the grid fill the same area, so the message replaces the grid until
        /// UkryjKomunikatBrakHarmonogramu swaps them back. The month is formatted before the year.
        /// </summary>
        public void PokazKomunikatBrakHarmonogramu(Infra.Typy.RokMiesiac rokMiesiac) {
            lblBrakHarmonogramu.Text = string.Format("Pracownik nie ma założonego harmonogramu w miesiącu {0}/{1}.", rokMiesiac.Miesiac, rokMiesiac.Rok);
            lblBrakHarmonogramu.Visible = true;
            dgHarmonogramy.Visible = false;
        }

        public void PokazKomunikatBrakHarmonogramuIInnyKalendarz(Infra.Typy.RokMiesiac rokMiesiac) {
            lblBrakHarmonogramu.Text = string.Format("Pracownik nie ma założonego harmonogramu w miesiącu {0}/{1} i pracuje wg innego kalendarza.", rokMiesiac.Miesiac, rokMiesiac.Rok);
            lblBrakHarmonogramu.Visible = true;
            dgHarmonogramy.Visible = false;
        }

        public void UkryjKomunikatBrakHarmonogramu() {
            lblBrakHarmonogramu.Visible = false;
            dgHarmonogramy.Visible = true;
        }

        public void OdswiezSiatke() {
            dgHarmonogramy.Refresh();
        }

        /// <summary>
        /// The controller initializes the view here, before Shown lifts the event block.
        /// </summary>
        private void FrmRenreDor_Load(object sender, EventArgs e) {
            cOkno.InicjalizujWidok();
        }

        private void FrmRenreDor_Shown(object sender, EventArgs e) {
            blokadaZdarzen = false;
        }

        private void ucRokMiesiacKal1_RokMiesiacChanged(object sender, EventArgs e) {
            if(!blokadaZdarzen) {
                cOkno.ZmianaRokMiesiac();
            }
        }

        private void ucWarunkiUmowyPanel1_WybranaUmowaChanged(object sender, EventArgs e) {
            if(!blokadaZdarzen) {
                cOkno.ZmianaUmowy();
            }
        }

        private void btnZmien_Click(object sender, EventArgs e) {
            cOkno.ZmianaTrybuPracy(TrybPracyDopiszModyfikujEnum.MODYFIKUJ);
        }

        /// <summary>
        /// This handler is not guarded by blokadaZdarzen, so position changes during data binding
        /// also reach the controller.
        /// </summary>
        private void bdsHarmonogramy_CurrentChanged(object sender, EventArgs e) {
            cOkno.WyborWierszaHarmonogramu();
        }

        /// <summary>
        /// The grid's KeyActionEnter is None, so Enter in the editor is handled here: it commits
        /// the edit and is marked handled so the editor does nothing more with it.
        /// </summary>
        private void txtWymiarGodzin_KeyPress(object sender, KeyPressEventArgs e) {
            if(e.KeyChar == (char)Keys.Enter) {
                dgHarmonogramy.FinishEditing();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Up and Down commit the edit and move one data row. With two fixed rows, Up at row 2 does
        /// not move, and Down stops at the last row. FinishEditing returns false when validation
        /// cancels, so the cursor stays on an invalid value. The key is marked handled even at the
        /// edges.
        /// </summary>
        private void txtWymiarGodzin_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Up) {
                if(dgHarmonogramy.Row > dgHarmonogramy.Rows.Fixed) {
                    if(dgHarmonogramy.FinishEditing()) {
                        dgHarmonogramy.Row = dgHarmonogramy.Row - 1;
                    }
                }
                e.Handled = true;
            }
            else if(e.KeyCode == Keys.Down) {
                if(dgHarmonogramy.Row < dgHarmonogramy.Rows.Count - 1) {
                    if(dgHarmonogramy.FinishEditing()) {
                        dgHarmonogramy.Row = dgHarmonogramy.Row + 1;
                    }
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only data cells of the RodzajDnia column are changed. When the calendar's kind of day is
        /// present and differs, the cell text becomes the row's value, a slash, then the calendar's
        /// value. Only the drawn text changes, not the data.
        /// </summary>
        private void dgHarmonogramy_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e) {
            if(e.Row >= dgHarmonogramy.Rows.Fixed && e.Col >= dgHarmonogramy.Cols.Fixed && dgHarmonogramy.Cols[e.Col].Name == ds.KPHarmCzP.RodzajDniaColumn.ColumnName) {
                // In bound mode each grid row's DataSource is a DataRowView, which is unwrapped to
                // the typed row.
                DSHarmonogramy.KPHarmCzPRow vrow = (DSHarmonogramy.KPHarmCzPRow)((DataRowView)dgHarmonogramy.Rows[e.Row].DataSource).Row;
                if(!vrow.IsKPKalenDatyRodzajDniaNull() && vrow.KPKalenDatyRodzajDnia != vrow.RodzajDnia) {
                    e.Text = vrow.RodzajDnia + "/" + vrow.KPKalenDatyRodzajDnia;
                }
            }
        }

        private void dgHarmonogramy_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
            wartoscPrzedEdycja = dgHarmonogramy[e.Row, e.Col];
        }

        private void dgHarmonogramy_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
            object wartoscPoEdycji = dgHarmonogramy[e.Row, e.Col];
            // object.Equals handles null on either side, so clearing an already empty cell gives
            // no call. Only the four listed columns notify the controller; edits to other columns
            // are left to the binding alone.
            if(!object.Equals(wartoscPrzedEdycja, wartoscPoEdycji)) {
                C1.Win.C1FlexGrid.Column col = dgHarmonogramy.Cols[e.Col];
                if(col.Name == ds.KPHarmCzP.GodzNominColumn.ColumnName) {
                    cOkno.EdycjaGodzNomin();
                }
                else if(col.Name == ds.KPHarmCzP.PlanNrZmianyColumn.ColumnName) {
                    cOkno.EdycjaPlanNrZmiany();
                }
                else if(col.Name == ds.KPHarmCzP.PlanRozpPracyColumn.ColumnName) {
                    cOkno.EdycjaPlanRozpPracy();
                }
                else if(col.Name == ds.KPHarmCzP.PlanGodzPrzerwyColumn.ColumnName) {
                    cOkno.EdycjaPlanGodzPrzerwy();
                }
            }
        }

        /// <summary>
        /// Runs only for data rows of the two hours columns and only when the active editor is a
        /// WymiarGodzinTextBox. The checks run in order: more than 24 hours, then 60 or more
        /// minutes, then negative hours. Setting e.Cancel keeps the editor open.
        /// </summary>
        private void dgHarmonogramy_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e) {
            C1.Win.C1FlexGrid.Column col = dgHarmonogramy.Cols[e.Col];
            if(e.Row >= dgHarmonogramy.Rows.Fixed) {
                if(col.Name == ds.KPHarmCzP.GodzNominColumn.ColumnName || col.Name == ds.KPHarmCzP.PlanGodzPrzerwyColumn.ColumnName) {
                    WymiarGodzinTextBox txtGodziny = dgHarmonogramy.Editor as WymiarGodzinTextBox;
                    if(txtGodziny != null) {
                        try {
                            // Any exception while reading or converting the editor's value falls
                            // into the catch below and is reported as text that holds no hours
                            // value.
                            WymiarCzasuHMS wc = WymiarCzasuHMS.FromInfraSqlHM(txtGodziny._Wartosc.Value);
                            // Exactly 24 hours passes this check, and a value such as 24:30 is
                            // rejected because the minutes are also checked at 24 hours.
                            if(wc.Godziny > 24 || (wc.Godziny == 24 && wc.Minuty > 0)) {
                                // The negative padding of one icon width places the error icon
                                // inside the editor's left edge, where it stays visible over the
                                // grid cell.
                                erpBlad.SetIconAlignment(txtGodziny, ErrorIconAlignment.MiddleLeft);
                                erpBlad.SetIconPadding(txtGodziny, -erpBlad.Icon.Width);
                                erpBlad.SetError(txtGodziny, "Liczba godzin musi być mniejsza lub równa 24.");
                                e.Cancel = true;
                            }
                            else if(wc.Minuty >= 60) {
                                erpBlad.SetIconAlignment(txtGodziny, ErrorIconAlignment.MiddleLeft);
                                erpBlad.SetIconPadding(txtGodziny, -erpBlad.Icon.Width);
                                erpBlad.SetError(txtGodziny, "Liczba minut musi być mniejsza niż 60.");
                                e.Cancel = true;
                            }
                            else if(wc.Godziny < 0) {
                                erpBlad.SetIconAlignment(txtGodziny, ErrorIconAlignment.MiddleLeft);
                                erpBlad.SetIconPadding(txtGodziny, -erpBlad.Icon.Width);
                                erpBlad.SetError(txtGodziny, "Liczba godzin nie może być ujemna.");
                                e.Cancel = true;
                            }
                            else {
                                // A valid value clears any error left from an earlier attempt on
                                // the same editor.
                                erpBlad.SetError(txtGodziny, null);
                            }
                        }
                        catch {
                            erpBlad.SetIconAlignment(txtGodziny, ErrorIconAlignment.MiddleLeft);
                            erpBlad.SetIconPadding(txtGodziny, -erpBlad.Icon.Width);
                            erpBlad.SetError(txtGodziny, "Podany tekst nie zawiera wymiaru godzin.");
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation first. The wait cursor is reset after the try block on both paths,
        /// because the catch handles every Exception and shows it with ErrorSzablon.
        /// </summary>
        private void btnOtworzMc_Click(object sender, EventArgs e) {
            if(MessageBox.Show("Czy otworzyć harmonogram?", "Otwieranie harmonogramu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                try {
                    this.UseWaitCursor = true;
                    cOkno.OtworzHarmonogram();
                }
                catch(Exception ex) {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas otwierania harmonogramu. Zmiany nie zostały wprowadzone.", "Błąd", this, ex);
                }
                this.UseWaitCursor = false;
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e) {
            cOkno.AnulowanieEdycji();
        }

        private void btnOk_Click(object sender, EventArgs e) {
            cOkno.ZapisZmianEdycji();
        }

        private void btnCykle_Click(object sender, EventArgs e) {
            // The form is passed to the controller, which can then use it as the owner of further
            // windows.
            cOkno.GenerujCykle(this);
        }

        private void btnPrzywrocKalendarz_Click(object sender, EventArgs e) {
            cOkno.PrzywrocKalendarz();
        }

        /// <summary>
        /// Printing needs a contract, a month and a person; without any one of them the user gets a
        /// message and nothing is printed. The titles and the legend come from the controller.
        /// </summary>
        private void btnDrukuj_Click(object sender, EventArgs e) {
            if(WybranaUmowa == null || WybranyRokMiesiac == null || WybranaOsoba == null) {
                PokazBlad("Drukowanie harmonogramu", "Nie wybrano danych wymaganych do wydruku: osoba, umowa, rok i miesiąc.");
                return;
            }
            this.UseWaitCursor = true;
            string tytul, podtytul, legenda;
            cOkno.DajDaneDoDruku(out tytul, out podtytul, out legenda);
            // Maps the hours and absence columns to the text of the matching summary boxes and
            // passes that map to DrukowanieGrida.
            Dictionary<C1.Win.C1FlexGrid.Column, object> slownikTekstow = new Dictionary<C1.Win.C1FlexGrid.Column, object>();
            slownikTekstow.Add(dgHarmonogramy.Cols[ds.KPHarmCzP.GodzNominColumn.ColumnName], txtGodzRobocze.Text);
            slownikTekstow.Add(dgHarmonogramy.Cols[ds.KPHarmCzP.GodzAbsColumn.ColumnName], txtGodzAbsencji.Text);
            // Layout is suspended while column visibility is flipped, so the grid does not redraw
            // twice.
            dgHarmonogramy.SuspendLayout();
            C1.Win.C1FlexGrid.Column[] kolumnyDoUkrycia = new C1.Win.C1FlexGrid.Column[] {
                dgHarmonogramy.Cols[ds.KPHarmCzP.KPAbsencTrybUdzieleniaColumn.ColumnName],
                dgHarmonogramy.Cols[ds.KPHarmCzP.NrKalColumn.ColumnName],
                dgHarmonogramy.Cols[ds.KPHarmCzP.CustGodzZakonczColumn.ColumnName],
                dgHarmonogramy.Cols[ds.KPHarmCzP.KPAbsencKodAbsencjiColumn.ColumnName],
                dgHarmonogramy.Cols[ds.KPHarmCzP.GodzAbsColumn.ColumnName],
                dgHarmonogramy.Cols[ds.KPHarmCzP.RodzajDniaColumn.ColumnName],
                dgHarmonogramy.Cols[ds.KPHarmCzP.ExprRodzajDniaColumn.ColumnName]};
            // Each listed column's visibility is inverted while the print object is built, so the
            // print uses the opposite visibility for these columns. The second loop inverts them
            // again, which restores the screen exactly.
            foreach(C1.Win.C1FlexGrid.Column col in kolumnyDoUkrycia) {
                col.Visible = !col.Visible;
            }
            DrukowanieGrida dg = new DrukowanieGrida(dgHarmonogramy, bdsHarmonogramy, C1.Win.C1Report.OrientationEnum.Portrait, slownikTekstow);
            foreach(C1.Win.C1FlexGrid.Column col in kolumnyDoUkrycia) {
                col.Visible = !col.Visible;
            }
            dgHarmonogramy.ResumeLayout();
            dg.Tytul = tytul;
            dg.Podtytul = podtytul;
            XFirmaCechy xFirmaCechy = CntrlDaneFirmy.DajDomyslneXFirmaCechy();
            // The company name stays null when no default company features are returned.
            dg.NazwaFirmy = xFirmaCechy != null ? xFirmaCechy.naSkrFirmy : null;
            dg.Legenda = legenda;
            dg.PokazPodgladWydruku(this);
            this.UseWaitCursor = false;
        }

        /// <summary>
        /// Disposes the designer's components container, which holds erpBlad and bdsHarmonogramy,
        /// then lets the base class dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid binds to bdsHarmonogramy, which reads the KPHarmCzP member of
        /// ds. The grid has two fixed header rows and uses OwnerDraw mode, which OwnerDrawCell
        /// needs. The edit, validation, key and form events that the handlers above depend on are
        /// also attached here.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRenreDor));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucWarunkiUmowyPanel1 = new Infra.KP.Komponent.UCWarunkiUmowyPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtGodzAbsencji = new System.Windows.Forms.TextBox();
            this.txtDniRobNorma = new System.Windows.Forms.TextBox();
            this.txtGodzRobNorma = new System.Windows.Forms.TextBox();
            this.txtGodzRobocze = new System.Windows.Forms.TextBox();
            this.txtDniRobocze = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ucRokMiesiacKal1 = new UCRokMiesiacKal();
            this.panel3 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.btnZmien = new System.Windows.Forms.Button();
            this.btnOtworzMc = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnCykle = new System.Windows.Forms.Button();
            this.btnPrzywrocKalendarz = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblBrakHarmonogramu = new System.Windows.Forms.Label();
            this.erpBlad = new System.Windows.Forms.ErrorProvider(this.components);
            this.txtWymiarGodzin = new Infra.Formy.WymiarGodzinTextBox();
            this.dgHarmonogramy = new Infra.Formy.InfraFlexGrid();
            this.bdsHarmonogramy = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy();
            this.groupNazwiskoImiona.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.panelFormularz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpBlad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHarmonogramy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsHarmonogramy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.SuspendLayout();
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Size = new System.Drawing.Size(782, 100);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(782, 507);
            this.toolStripContainer.Size = new System.Drawing.Size(782, 557);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Size = new System.Drawing.Size(782, 100);
            // 
            // panelFormularz
            // 
            this.panelFormularz.Controls.Add(this.txtWymiarGodzin);
            this.panelFormularz.Controls.Add(this.dgHarmonogramy);
            this.panelFormularz.Controls.Add(this.lblBrakHarmonogramu);
            this.panelFormularz.Controls.Add(this.panel3);
            this.panelFormularz.Controls.Add(this.panel2);
            this.panelFormularz.Controls.Add(this.panel1);
            this.panelFormularz.Size = new System.Drawing.Size(782, 407);
            this.panelFormularz.Controls.SetChildIndex(this.panel1, 0);
            this.panelFormularz.Controls.SetChildIndex(this.panel2, 0);
            this.panelFormularz.Controls.SetChildIndex(this.panel3, 0);
            this.panelFormularz.Controls.SetChildIndex(this.lblBrakHarmonogramu, 0);
            this.panelFormularz.Controls.SetChildIndex(this.dgHarmonogramy, 0);
            this.panelFormularz.Controls.SetChildIndex(this.txtWymiarGodzin, 0);
            this.panelFormularz.Controls.SetChildIndex(this.infraFormExtender, 0);
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(782, 56);
            this.panel1.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucWarunkiUmowyPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(772, 46);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Informacje o bieżącej umowie";
            // 
            // ucWarunkiUmowyPanel1
            // 
            this.ucWarunkiUmowyPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucWarunkiUmowyPanel1.Location = new System.Drawing.Point(3, 16);
            this.ucWarunkiUmowyPanel1.Name = "ucWarunkiUmowyPanel1";
            this.ucWarunkiUmowyPanel1.Size = new System.Drawing.Size(766, 26);
            this.ucWarunkiUmowyPanel1.TabIndex = 0;
            this.ucWarunkiUmowyPanel1.Uprawnienia = null;
            this.ucWarunkiUmowyPanel1.WybranaOsoba = null;
            this.ucWarunkiUmowyPanel1.WybranaUmowa = null;
            this.ucWarunkiUmowyPanel1.WybranaUmowaId = null;
            this.ucWarunkiUmowyPanel1.WybranaUmowaChanged += new System.EventHandler(this.ucWarunkiUmowyPanel1_WybranaUmowaChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtGodzAbsencji);
            this.panel2.Controls.Add(this.txtDniRobNorma);
            this.panel2.Controls.Add(this.txtGodzRobNorma);
            this.panel2.Controls.Add(this.txtGodzRobocze);
            this.panel2.Controls.Add(this.txtDniRobocze);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.ucRokMiesiacKal1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(782, 87);
            this.panel2.TabIndex = 3;
            // 
            // txtGodzAbsencji
            // 
            this.txtGodzAbsencji.Location = new System.Drawing.Point(583, 32);
            this.txtGodzAbsencji.Name = "txtGodzAbsencji";
            this.txtGodzAbsencji.ReadOnly = true;
            this.txtGodzAbsencji.Size = new System.Drawing.Size(100, 20);
            this.txtGodzAbsencji.TabIndex = 11;
            this.txtGodzAbsencji.TabStop = false;
            // 
            // txtDniRobNorma
            // 
            this.txtDniRobNorma.Location = new System.Drawing.Point(364, 32);
            this.txtDniRobNorma.Name = "txtDniRobNorma";
            this.txtDniRobNorma.ReadOnly = true;
            this.txtDniRobNorma.Size = new System.Drawing.Size(104, 20);
            this.txtDniRobNorma.TabIndex = 7;
            this.txtDniRobNorma.TabStop = false;
            // 
            // txtGodzRobNorma
            // 
            this.txtGodzRobNorma.Location = new System.Drawing.Point(364, 58);
            this.txtGodzRobNorma.Name = "txtGodzRobNorma";
            this.txtGodzRobNorma.ReadOnly = true;
            this.txtGodzRobNorma.Size = new System.Drawing.Size(104, 20);
            this.txtGodzRobNorma.TabIndex = 9;
            this.txtGodzRobNorma.TabStop = false;
            // 
            // txtGodzRobocze
            // 
            this.txtGodzRobocze.Location = new System.Drawing.Point(105, 58);
            this.txtGodzRobocze.Name = "txtGodzRobocze";
            this.txtGodzRobocze.ReadOnly = true;
            this.txtGodzRobocze.Size = new System.Drawing.Size(100, 20);
            this.txtGodzRobocze.TabIndex = 5;
            this.txtGodzRobocze.TabStop = false;
            // 
            // txtDniRobocze
            // 
            this.txtDniRobocze.Location = new System.Drawing.Point(105, 32);
            this.txtDniRobocze.Name = "txtDniRobocze";
            this.txtDniRobocze.ReadOnly = true;
            this.txtDniRobocze.Size = new System.Drawing.Size(100, 20);
            this.txtDniRobocze.TabIndex = 3;
            this.txtDniRobocze.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(497, 35);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Godz. absencji:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(256, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Godz. rob./norma:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(256, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Dni rob./norma:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Godz. nominalne:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Dni nominalne:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rok i miesiąc:";
            // 
            // ucRokMiesiacKal1
            // 
            this.ucRokMiesiacKal1._NazwaPola = null;
            this.ucRokMiesiacKal1.Location = new System.Drawing.Point(105, 6);
            this.ucRokMiesiacKal1.Name = "ucRokMiesiacKal1";
            this.ucRokMiesiacKal1.PokazujKomentarz = false;
            this.ucRokMiesiacKal1.Size = new System.Drawing.Size(259, 22);
            this.ucRokMiesiacKal1.TabIndex = 1;
            this.ucRokMiesiacKal1.Uprawnienia = null;
            this.ucRokMiesiacKal1.RokMiesiacChanged += new System.EventHandler(this.ucRokMiesiacKal1_RokMiesiacChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.flowLayoutPanel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 374);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(782, 33);
            this.panel3.TabIndex = 4;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnDrukuj);
            this.flowLayoutPanel1.Controls.Add(this.btnZmien);
            this.flowLayoutPanel1.Controls.Add(this.btnOtworzMc);
            this.flowLayoutPanel1.Controls.Add(this.btnAnuluj);
            this.flowLayoutPanel1.Controls.Add(this.btnCykle);
            this.flowLayoutPanel1.Controls.Add(this.btnPrzywrocKalendarz);
            this.flowLayoutPanel1.Controls.Add(this.btnOk);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 2, 4, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(782, 33);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Image = Infra.KP.Properties.Resources.Drukowanie;
            this.btnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrukuj.Location = new System.Drawing.Point(694, 5);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(81, 23);
            this.btnDrukuj.TabIndex = 6;
            this.btnDrukuj.Text = "&Drukuj";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // btnZmien
            // 
            this.btnZmien.Image = Infra.KP.Properties.Resources.Modyfikacja;
            this.btnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZmien.Location = new System.Drawing.Point(607, 5);
            this.btnZmien.Name = "btnZmien";
            this.btnZmien.Size = new System.Drawing.Size(81, 23);
            this.btnZmien.TabIndex = 5;
            this.btnZmien.Text = "&Zmień";
            this.btnZmien.UseVisualStyleBackColor = true;
            this.btnZmien.Click += new System.EventHandler(this.btnZmien_Click);
            // 
            // btnOtworzMc
            // 
            this.btnOtworzMc.Image = Infra.KP.Properties.Resources.miesiac;
            this.btnOtworzMc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOtworzMc.Location = new System.Drawing.Point(520, 5);
            this.btnOtworzMc.Name = "btnOtworzMc";
            this.btnOtworzMc.Size = new System.Drawing.Size(81, 23);
            this.btnOtworzMc.TabIndex = 4;
            this.btnOtworzMc.Text = "O&twórz mc";
            this.btnOtworzMc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOtworzMc.UseVisualStyleBackColor = true;
            this.btnOtworzMc.Click += new System.EventHandler(this.btnOtworzMc_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Image = Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(439, 5);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 3;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Visible = false;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnCykle
            // 
            this.btnCykle.Location = new System.Drawing.Point(352, 5);
            this.btnCykle.Name = "btnCykle";
            this.btnCykle.Size = new System.Drawing.Size(81, 23);
            this.btnCykle.TabIndex = 2;
            this.btnCykle.Text = "&Cykle";
            this.btnCykle.UseVisualStyleBackColor = true;
            this.btnCykle.Visible = false;
            this.btnCykle.Click += new System.EventHandler(this.btnCykle_Click);
            // 
            // btnPrzywrocKalendarz
            // 
            this.btnPrzywrocKalendarz.Image = Infra.KP.Properties.Resources.kalendarz;
            this.btnPrzywrocKalendarz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrzywrocKalendarz.Location = new System.Drawing.Point(226, 5);
            this.btnPrzywrocKalendarz.Name = "btnPrzywrocKalendarz";
            this.btnPrzywrocKalendarz.Size = new System.Drawing.Size(120, 23);
            this.btnPrzywrocKalendarz.TabIndex = 1;
            this.btnPrzywrocKalendarz.Text = "&Przywróć kalendarz";
            this.btnPrzywrocKalendarz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrzywrocKalendarz.UseVisualStyleBackColor = true;
            this.btnPrzywrocKalendarz.Visible = false;
            this.btnPrzywrocKalendarz.Click += new System.EventHandler(this.btnPrzywrocKalendarz_Click);
            // 
            // btnOk
            // 
            this.btnOk.Image = Infra.KP.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(139, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(81, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Visible = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblBrakHarmonogramu
            // 
            this.lblBrakHarmonogramu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBrakHarmonogramu.Location = new System.Drawing.Point(0, 143);
            this.lblBrakHarmonogramu.Name = "lblBrakHarmonogramu";
            this.lblBrakHarmonogramu.Size = new System.Drawing.Size(782, 231);
            this.lblBrakHarmonogramu.TabIndex = 5;
            this.lblBrakHarmonogramu.Text = "Pracownik nie ma założonego harmonogramu w miesiącu {0}/{1} i pracuje wg innego kalendarza.";
            this.lblBrakHarmonogramu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // erpBlad
            // 
            this.erpBlad.ContainerControl = this;
            // 
            // txtWymiarGodzin
            // 
            this.txtWymiarGodzin._MaxWymiarCzasu = new decimal(new int[] { 2400, 0, 0, 131072 });
            this.txtWymiarGodzin._NazwaPola = null;
            this.txtWymiarGodzin._PokazywacBledy = false;
            this.txtWymiarGodzin._PrzyciskWyczyscWidoczny = false;
            this.txtWymiarGodzin._WalidacjaAutomatyczna = false;
            this.txtWymiarGodzin._Wymagane = false;
            this.txtWymiarGodzin.Location = new System.Drawing.Point(16, 351);
            this.txtWymiarGodzin.Name = "txtWymiarGodzin";
            this.txtWymiarGodzin.Size = new System.Drawing.Size(117, 20);
            this.txtWymiarGodzin.TabIndex = 6;
            this.txtWymiarGodzin.Visible = false;
            this.txtWymiarGodzin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWymiarGodzin_KeyDown);
            this.txtWymiarGodzin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWymiarGodzin_KeyPress);
            // 
            // dgHarmonogramy
            // 
            this.dgHarmonogramy._EdycjaPoWejsciu = true;
            this.dgHarmonogramy._KolumnyUkryjZera = new string[] { "GodzNomin", "PlanGodzPrzerwy" };
            this.dgHarmonogramy._TabTylkoPoEdytowalnych = true;
            this.dgHarmonogramy.AutoSearchDelay = 5D;
            this.dgHarmonogramy.ColumnInfo = resources.GetString("dgHarmonogramy.ColumnInfo");
            this.dgHarmonogramy.DataSource = this.bdsHarmonogramy;
            this.dgHarmonogramy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgHarmonogramy.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.dgHarmonogramy.FiltrIgnorujKolumne = null;
            this.dgHarmonogramy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgHarmonogramy.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgHarmonogramy.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgHarmonogramy.Location = new System.Drawing.Point(0, 143);
            this.dgHarmonogramy.Name = "dgHarmonogramy";
            this.dgHarmonogramy.OriginalFilter = "";
            this.dgHarmonogramy.Rows.Count = 2;
            this.dgHarmonogramy.Rows.DefaultSize = 17;
            this.dgHarmonogramy.Rows.Fixed = 2;
            this.dgHarmonogramy.Size = new System.Drawing.Size(782, 231);
            this.dgHarmonogramy.StyleInfo = resources.GetString("dgHarmonogramy.StyleInfo");
            this.dgHarmonogramy.TabIndex = 0;
            this.dgHarmonogramy.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgHarmonogramy_StartEdit);
            this.dgHarmonogramy.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgHarmonogramy_AfterEdit);
            this.dgHarmonogramy.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.dgHarmonogramy_ValidateEdit);
            this.dgHarmonogramy.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.dgHarmonogramy_OwnerDrawCell);
            // 
            // bdsHarmonogramy
            // 
            this.bdsHarmonogramy.DataMember = "KPHarmCzP";
            this.bdsHarmonogramy.DataSource = this.ds;
            this.bdsHarmonogramy.Filter = "";
            this.bdsHarmonogramy.CurrentChanged += new System.EventHandler(this.bdsHarmonogramy_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSHarmonogramy";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FrmRenreDor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 581);
            this.Name = "FrmRenreDor";
            this.Text = "Harmonogram pracownika";
            this.Load += new System.EventHandler(this.FrmRenreDor_Load);
            this.Shown += new System.EventHandler(this.FrmRenreDor_Shown);
            this.groupNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.panelNazwiskoImiona.ResumeLayout(false);
            this.panelFormularz.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.erpBlad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHarmonogramy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsHarmonogramy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
