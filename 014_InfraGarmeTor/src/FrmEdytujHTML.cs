using System;
using System.Windows.Forms;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Modal HTML editor dialog. The caller sets textHTML before showing it and reads it back after
    /// the dialog closes.
    /// </summary>
    public class FrmEdytujHTML : Form
    {
        private System.ComponentModel.IContainer components = null;
        private MSDN.Html.Editor.HtmlEditorControl htmlEditorControl;
        public string textHTML = "";
        public FrmEdytujHTML(string tytul)
        {
            InitializeComponent();
            this.Text = tytul;
        }

        private void FrmEdytujHTML_Shown(object sender, EventArgs e)
        {
            // The editor only receives content once the form is shown. Any text assigned to
            // textHTML before Shown is loaded as the body.
            htmlEditorControl.BodyHtml = textHTML;
        }

        private void FrmEdytujHTML_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close writes the editor's body HTML back into textHTML, whether or
            // not anything was edited. The result is the body, matching what was loaded.
            textHTML = htmlEditorControl.BodyHtml;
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.htmlEditorControl = new MSDN.Html.Editor.HtmlEditorControl();
            this.SuspendLayout();
            // 
            // htmlEditorControl
            // 
            this.htmlEditorControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlEditorControl.InnerText = null;
            this.htmlEditorControl.Location = new System.Drawing.Point(0, 0);
            this.htmlEditorControl.Name = "htmlEditorControl";
            this.htmlEditorControl.Size = new System.Drawing.Size(1001, 648);
            this.htmlEditorControl.TabIndex = 0;
            // 
            // FrmEdytujHTML
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1001, 648);
            this.Controls.Add(this.htmlEditorControl);
            this.Name = "FrmEdytujHTML";
            this.Text = "Edycja HTML";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEdytujHTML_FormClosing);
            this.Shown += new System.EventHandler(this.FrmEdytujHTML_Shown);
            this.ResumeLayout(false);

        }
        #endregion
    }

}
