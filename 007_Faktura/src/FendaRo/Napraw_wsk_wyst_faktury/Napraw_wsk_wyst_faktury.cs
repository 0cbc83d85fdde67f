/*
 * Shows a modal dialog that asks for a year and keeps it in vRok for the control object's
 * NaprawWskWystFakt, which TaskFinalize calls. Run builds the execution control and routes its GUI
 * flow to PerformGUI. It then fills the year with today's year through TaskInitialize, registers
 * the form as the main form and blocks in ShowDialog. Wykonaj copies the edited year into vRok
 * before closing, while Przerwij closes without touching vRok. Nothing in this class calls
 * TaskFinalize.
 */
using Infra;
using QuabeVo.Flow;
using QuabeVo.Lang;
using QuabeVo.UI;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;


namespace Faktura.FendaRo.Napraw_wsk_wyst_faktury
{
    public class Napraw_wsk_wyst_faktury : System.Windows.Forms.Form
    {
        // ***********************************
        // ***** Inicjalizacja             ***** 
        // ***********************************

        private Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Receives the chosen year in TaskFinalize; it is set once, in the constructor.
        /// </summary>
        private CntrlGazety cntrl;

        public QuabeVo.Flow.ExecutionControl executionControl;
        public QuabeVo.Lang.FieldStack reflect;
        /// <summary>
        /// Starts as the current year and is overwritten only by the Wykonaj handler.
        /// </summary>
        public int vRok;
        private IContainer components;

        public QuabeVo.UI.WideLabel LabelFunkcja_na_podstawie_wystawionych_faktur_ustawia_l;
        public QuabeVo.UI.WideLabel LabelRok;
        public QuabeVo.UI.NumberEditor EditvRokOd_Rok;
        public QuabeVo.UI.WideButton ButtonWykonaj;
        public QuabeVo.UI.WideButton ButtonPrzerwij;
        /// <summary>
        /// Both park controls sit off-screen at (-500, -500); PerformGUI compares incoming tab
        /// indexes with recordFinalizeControl's index, which is 7.
        /// </summary>
        public QuabeVo.UI.CursorParkControl recordInitControl;
        public QuabeVo.UI.CursorParkControl recordFinalizeControl;

        public Napraw_wsk_wyst_faktury(Infra.Bezpieczenstwo.Uprawnienia pUpr, CntrlGazety pCntrl)
        {
            this.InitializeComponent();
            this.cntrl = pCntrl;
            upr = pUpr;
        }

        // ***********************************
        // ***** Procedura TaskInitialize  ***** 
        // ***********************************
        private void TaskInitialize()
        {

            // begin Inicjalizacja zadania.
            executionControl.BindControls = false;

            // The editor starts at the same value as vRok, so closing with Przerwij leaves vRok
            // equal to the year that was displayed.
            vRok = DateTime.Today.Year;
            this.EditvRokOd_Rok.Value = vRok;
            // end Inicjalizacja zadania.

            executionControl.BindControls = true;

        }

        // ***********************************
        // ***** Procedura TaskFinalize    ***** 
        // ***********************************
        public virtual void TaskFinalize()
        {
            // begin Finalizacja zadania.
            cntrl.NaprawWskWystFakt(vRok, true);
            
            // end Finalizacja zadania.
        }

        // ***********************************
        // ***** Procedura RowInitialize   ***** 
        // ***********************************
        public virtual void RowInitialize()
        {
            // begin Inicjalizacja rekordu.
            // end Inicjalizacja rekordu.
        }

        // ***********************************
        // ***** Procedura RowFinalizize   ***** 
        // ***********************************
        public virtual void RowFinalize()
        {
            // begin Finalizacja rekordu.
            // end Finalizacja rekordu.
        }

        public virtual void Run()
        {
            // The execution control has to exist before InitializeForm, because TaskInitialize
            // switches its BindControls flag.
            executionControl = new QuabeVo.Flow.ExecutionControl('M', true, true, true, true);
            executionControl.Flow = new QuabeVo.Flow.GUIFlowControl(PerformGUI);
            InitializeForm();
            QuabeVo.Flow.FormStack.Stack.MainForm = this;
            // Blocks until the form is closed, for example by either button.
            this.ShowDialog(null);
        }

        private void InitializeForm()
        {
            this.TaskInitialize();

            // Starts the flow from the active control only after the initial year is in place.
            executionControl.ExecuteFlow(this, null, this.ActiveControl);
        }

        private void Napraw_wsk_wyst_faktury_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Always returns true. When the index is 7, it calls itself with 0, which does not match
        /// and returns at once, and then moves focus forward from the form with wrap-around.
        /// </summary>
        public virtual bool PerformGUI(int tabIndex, bool direction, bool keyboard)
        {
            if (tabIndex == this.recordFinalizeControl.TabIndex)
            {
                this.PerformGUI(0, true, true);
                this.SelectNextControl(this, true, true, true, true);
            }
            return true;
        }

        private void ButtonWykonaj_Click(object sender, EventArgs e)
        {
            // Parses the editor value through its string form, so an editor showing 2023 gives
            // vRok = 2023; a string that is not a plain integer makes int.Parse throw.
            vRok = int.Parse (EditvRokOd_Rok.Value.ToString ());
            Close();
        }

        private void ButtonPrzerwij_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy Windows

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelFunkcja_na_podstawie_wystawionych_faktur_ustawia_l = new QuabeVo.UI.WideLabel();
            this.LabelRok = new QuabeVo.UI.WideLabel();
            this.EditvRokOd_Rok = new QuabeVo.UI.NumberEditor();
            this.ButtonWykonaj = new QuabeVo.UI.WideButton();
            this.ButtonPrzerwij = new QuabeVo.UI.WideButton();
            this.recordFinalizeControl = new QuabeVo.UI.CursorParkControl();
            this.recordInitControl = new QuabeVo.UI.CursorParkControl();
            this.SuspendLayout();
            // 
            // LabelFunkcja_na_podstawie_wystawionych_faktur_ustawia_l
            // 
            this.LabelFunkcja_na_podstawie_wystawionych_faktur_ustawia_l.AllowBreak = true;
            this.LabelFunkcja_na_podstawie_wystawionych_faktur_ustawia_l.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.LabelFunkcja_na_podstawie_wystawionych_faktur_ustawia_l.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LabelFunkcja_na_podstawie_wystawionych_faktur_ustawia_l.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LabelFunkcja_na_podstawie_wystawionych_faktur_ustawia_l.Location = new System.Drawing.Point(20, 3);
            this.LabelFunkcja_na_podstawie_wystawionych_faktur_ustawia_l.Name = "LabelFunkcja_na_podstawie_wystawionych_faktur_ustawia_l";
            this.LabelFunkcja_na_podstawie_wystawionych_faktur_ustawia_l.Size = new System.Drawing.Size(399, 56);
            this.LabelFunkcja_na_podstawie_wystawionych_faktur_ustawia_l.TabIndex = 0;
            this.LabelFunkcja_na_podstawie_wystawionych_faktur_ustawia_l.Text = "Funkcja na podstawie wystawionych faktur ustawia \r\nlub gasi wskaźnik wystawienia fa" +
    "ktury w dokumentach WZ";
            // 
            // LabelRok
            // 
            this.LabelRok.AllowBreak = true;
            this.LabelRok.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.LabelRok.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.LabelRok.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LabelRok.Location = new System.Drawing.Point(135, 78);
            this.LabelRok.Name = "LabelRok";
            this.LabelRok.Size = new System.Drawing.Size(31, 13);
            this.LabelRok.TabIndex = 0;
            this.LabelRok.Text = "Rok:";
            // 
            // EditvRokOd_Rok
            // 
            this.EditvRokOd_Rok.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.EditvRokOd_Rok.Border3DStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.EditvRokOd_Rok.Location = new System.Drawing.Point(172, 78);
            this.EditvRokOd_Rok.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.EditvRokOd_Rok.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.EditvRokOd_Rok.Name = "EditvRokOd_Rok";
            this.EditvRokOd_Rok.Padding = new System.Windows.Forms.Padding(2);
            this.EditvRokOd_Rok.Size = new System.Drawing.Size(42, 13);
            this.EditvRokOd_Rok.TabIndex = 1;
            this.EditvRokOd_Rok.TabStop = true;
            this.EditvRokOd_Rok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ButtonWykonaj
            // 
            this.ButtonWykonaj.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonWykonaj.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.ButtonWykonaj.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ButtonWykonaj.Location = new System.Drawing.Point(221, 111);
            this.ButtonWykonaj.Name = "ButtonWykonaj";
            this.ButtonWykonaj.Size = new System.Drawing.Size(96, 23);
            this.ButtonWykonaj.TabIndex = 0;
            this.ButtonWykonaj.TabStop = false;
            this.ButtonWykonaj.Text = "&Wykonaj";
            this.ButtonWykonaj.UseVisualStyleBackColor = false;
            this.ButtonWykonaj.Click += new System.EventHandler(this.ButtonWykonaj_Click);
            // 
            // ButtonPrzerwij
            // 
            this.ButtonPrzerwij.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonPrzerwij.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.ButtonPrzerwij.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ButtonPrzerwij.Location = new System.Drawing.Point(323, 111);
            this.ButtonPrzerwij.Name = "ButtonPrzerwij";
            this.ButtonPrzerwij.Size = new System.Drawing.Size(96, 23);
            this.ButtonPrzerwij.TabIndex = 0;
            this.ButtonPrzerwij.TabStop = false;
            this.ButtonPrzerwij.Text = "&Przerwij";
            this.ButtonPrzerwij.UseVisualStyleBackColor = false;
            this.ButtonPrzerwij.Click += new System.EventHandler(this.ButtonPrzerwij_Click);
            // 
            // recordFinalizeControl
            // 
            this.recordFinalizeControl.Location = new System.Drawing.Point(-500, -500);
            this.recordFinalizeControl.Name = "recordFinalizeControl";
            this.recordFinalizeControl.Size = new System.Drawing.Size(10, 20);
            this.recordFinalizeControl.TabIndex = 7;
            // 
            // recordInitControl
            // 
            this.recordInitControl.Location = new System.Drawing.Point(-500, -500);
            this.recordInitControl.Name = "recordInitControl";
            this.recordInitControl.Size = new System.Drawing.Size(10, 20);
            this.recordInitControl.TabIndex = 0;
            // 
            // Napraw_wsk_wyst_faktury
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(431, 146);
            this.Controls.Add(this.ButtonPrzerwij);
            this.Controls.Add(this.ButtonWykonaj);
            this.Controls.Add(this.EditvRokOd_Rok);
            this.Controls.Add(this.LabelRok);
            this.Controls.Add(this.LabelFunkcja_na_podstawie_wystawionych_faktur_ustawia_l);
            this.Controls.Add(this.recordFinalizeControl);
            this.Controls.Add(this.recordInitControl);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(122, 50);
            this.MinimumSize = new System.Drawing.Size(1, 1);
            this.Name = "Napraw_wsk_wyst_faktury";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Napraw wskaźnik wyst. faktury";
            this.Shown += new System.EventHandler(this.Napraw_wsk_wyst_faktury_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
