/*
 * A user control that holds four right-anchored buttons labelled holidays, generate, cycles and
 * recalculate, laid out in one row. It wires no click handlers itself.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.C1Preview;
using C1.Win.C1TrueDBGrid;
using ICSharpCode.SharpZipLib.Zip;
using Infra.Formy;
using Infra.GarmeTor.XKPSlowniki;


namespace Infra.GarmeTor.XKP.Kalendarze.KPSlKalendarze
{
	public class KPKalenRozkladViewButtons : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The buttons are public fields, so any action for them has to be attached from outside
		/// the control.
		/// </summary>
		public System.Windows.Forms.Button buttonSwieta;
		public System.Windows.Forms.Button buttonPrzelicz;
		public System.Windows.Forms.Button buttonCykle;
		public System.Windows.Forms.Button buttonGeneruj;
		
		#region warstwa zdarzeniowa (graficzna)
		
		public KPKalenRozkladViewButtons()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#endregion
		
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
this.buttonPrzelicz = new System.Windows.Forms.Button();
this.buttonCykle = new System.Windows.Forms.Button();
this.buttonGeneruj = new System.Windows.Forms.Button();
this.buttonSwieta = new System.Windows.Forms.Button();
this.SuspendLayout();
// 
// buttonPrzelicz
// 
this.buttonPrzelicz.Anchor = System.Windows.Forms.AnchorStyles.Right;
this.buttonPrzelicz.Location = new System.Drawing.Point(249, 3);
this.buttonPrzelicz.Name = "buttonPrzelicz";
this.buttonPrzelicz.Size = new System.Drawing.Size(75, 23);
this.buttonPrzelicz.TabIndex = 4;
this.buttonPrzelicz.Text = "&Przelicz";
this.buttonPrzelicz.UseVisualStyleBackColor = true;
// 
// buttonCykle
// 
this.buttonCykle.Anchor = System.Windows.Forms.AnchorStyles.Right;
this.buttonCykle.Location = new System.Drawing.Point(168, 3);
this.buttonCykle.Name = "buttonCykle";
this.buttonCykle.Size = new System.Drawing.Size(75, 23);
this.buttonCykle.TabIndex = 3;
this.buttonCykle.Text = "&Cykle";
this.buttonCykle.UseVisualStyleBackColor = true;
// 
// buttonGeneruj
// 
this.buttonGeneruj.Anchor = System.Windows.Forms.AnchorStyles.Right;
this.buttonGeneruj.Location = new System.Drawing.Point(87, 3);
this.buttonGeneruj.Name = "buttonGeneruj";
this.buttonGeneruj.Size = new System.Drawing.Size(75, 23);
this.buttonGeneruj.TabIndex = 2;
this.buttonGeneruj.Text = "&Generuj";
this.buttonGeneruj.UseVisualStyleBackColor = true;
// 
// buttonSwieta
// 
this.buttonSwieta.Anchor = System.Windows.Forms.AnchorStyles.Right;
this.buttonSwieta.Location = new System.Drawing.Point(6, 3);
this.buttonSwieta.Name = "buttonSwieta";
this.buttonSwieta.Size = new System.Drawing.Size(75, 23);
this.buttonSwieta.TabIndex = 1;
this.buttonSwieta.Text = "Ś&więta";
this.buttonSwieta.UseVisualStyleBackColor = true;
// 
// KPKalenRozkladViewButtons
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.Controls.Add(this.buttonSwieta);
this.Controls.Add(this.buttonGeneruj);
this.Controls.Add(this.buttonCykle);
this.Controls.Add(this.buttonPrzelicz);
this.MinimumSize = new System.Drawing.Size(324, 29);
this.Name = "KPKalenRozkladViewButtons";
this.Size = new System.Drawing.Size(330, 29);
this.ResumeLayout(false);

		}
		#endregion
		
	}
}
