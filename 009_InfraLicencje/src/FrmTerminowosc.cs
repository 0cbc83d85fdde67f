using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infra.Licencje
{
	/// <summary>
	/// Summary description for FrmTerminowosc.
	/// </summary>
	public class FrmTerminowosc : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnAnuluj;
		private System.Windows.Forms.DateTimePicker dtpDataWaznosci;
		private System.Windows.Forms.CheckBox chkBezterminowo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
	  /// <summary>
	  /// Results read by the caller after Close: anuluj, bezterminowo and the chosen dataWaznosci.
	  /// </summary>
	  internal bool bezterminowo;
	  internal System.DateTime dataWaznosci;
	  internal bool anuluj;
	  private bool zachowajDate;

		public FrmTerminowosc()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		public FrmTerminowosc(System.DateTime dataWaznosci, bool bezterminowo)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			dtpDataWaznosci.Value    = dataWaznosci;
			chkBezterminowo.Checked = bezterminowo;
			zachowajDate = !bezterminowo;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOk = new System.Windows.Forms.Button();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.dtpDataWaznosci = new System.Windows.Forms.DateTimePicker();
			this.chkBezterminowo = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOk.Location = new System.Drawing.Point(12, 60);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(100, 23);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAnuluj.Location = new System.Drawing.Point(120, 60);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(100, 23);
			this.btnAnuluj.TabIndex = 4;
			this.btnAnuluj.Text = "Anuluj";
			this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
			// 
			// dtpDataWaznosci
			// 
			this.dtpDataWaznosci.Location = new System.Drawing.Point(4, 28);
			this.dtpDataWaznosci.Name = "dtpDataWaznosci";
			this.dtpDataWaznosci.Size = new System.Drawing.Size(216, 20);
			this.dtpDataWaznosci.TabIndex = 2;
			this.dtpDataWaznosci.ValueChanged += new System.EventHandler(this.chkBezterminowo_CheckedChanged);
			// 
			// chkBezterminowo
			// 
			this.chkBezterminowo.Location = new System.Drawing.Point(4, 4);
			this.chkBezterminowo.Name = "chkBezterminowo";
			this.chkBezterminowo.Size = new System.Drawing.Size(216, 24);
			this.chkBezterminowo.TabIndex = 1;
			this.chkBezterminowo.Text = "Bezterminowo";
			this.chkBezterminowo.CheckedChanged += new System.EventHandler(this.chkBezterminowo_CheckedChanged);
			// 
			// FrmTerminowosc
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			// Title before ClientSize: Mono sizes the window for a form without a caption while the title is empty (ControlBox
			// false) and keeps that size when the title comes, so the buttons fell below the client area.
			this.Text = "Termin ważności";
			this.ClientSize = new System.Drawing.Size(222, 84);
			this.ControlBox = false;
			this.Controls.Add(this.chkBezterminowo);
			this.Controls.Add(this.dtpDataWaznosci);
			this.Controls.Add(this.btnAnuluj);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.KeyPreview = true;
			this.Name = "FrmTerminowosc";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmTerminowosc_KeyPress);
			this.Load += new System.EventHandler(this.FrmTerminowosc_Load);
			this.ResumeLayout(false);

		}
		#endregion

    /// <summary>
    /// Runs on first show. Without a given date (or for an open-ended one) the picker starts at
    /// Today.AddYears(1); on 29 February that gives 28 February of the next year.
    /// </summary>
    private void FrmTerminowosc_Load(object sender, System.EventArgs e)
    {
      if (!zachowajDate)
        dtpDataWaznosci.Value = System.DateTime.Today.AddYears(1); 
    }

		private void btnOk_Click(object sender, System.EventArgs e)
		{
		  anuluj = false;
		  bezterminowo = chkBezterminowo.Checked;
		  Close();		  
		}

		private void btnAnuluj_Click(object sender, System.EventArgs e)
		{
		  anuluj = true;
		  Close();
		}

		/// <summary>
		/// Also wired to the picker's ValueChanged, so dataWaznosci follows every date change as
		/// well as the checkbox. That includes values set in code, such as in the constructor and
		/// Load.
		/// </summary>
		private void chkBezterminowo_CheckedChanged(object sender, System.EventArgs e)
		{
      if (chkBezterminowo.Checked)
      {
        dtpDataWaznosci.Enabled = false;
        // While the box is ticked, dataWaznosci holds the picker's MinDate instead of a chosen
        // date.
        dataWaznosci = dtpDataWaznosci.MinDate;
      }
      else
      {
        dtpDataWaznosci.Enabled = true;
        dataWaznosci = dtpDataWaznosci.Value;
      }
		}

		private void FrmTerminowosc_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// KeyPreview lets the form see these keys first. Enter (13) moves focus to the next
			// control rather than confirming, and Escape (27) closes the dialog directly.
			if (e.KeyChar == 13) 
			{				
				ProcessTabKey(true);
			}
			if (e.KeyChar == 27) 
			{
				anuluj = true;
				this.Close();
			}
		}

	}
}
