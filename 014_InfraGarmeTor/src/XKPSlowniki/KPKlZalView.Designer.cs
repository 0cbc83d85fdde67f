using Infra.Formy;
using System;
using System.Windows.Forms;

namespace Infra.GarmeTor.XKPSlowniki
{
    public class KPKlZalView : System.Windows.Forms.UserControl
    {
        public readonly CtrlKPKlZal refCtrlKPKlZal;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        string kodskl = "";

        public string KodSkl
        {
            get { return this.kodskl; }
            set
            {
                this.kodskl = value == null ? string.Empty : value.Trim();
                ustawWidokKontrolki();
            }
        }

        public string DataMember
        {
            get { return this.bindingsource.DataMember;  }
            set { this.bindingsource.DataMember = value;  }
        }

        public object DataSource
        {
            get { return this.bindingsource.DataSource;  }
            set { this.bindingsource.DataSource = value;  }
        }
        

        private KPKlZalView()
        {
            this.InitializeComponent();
        }

        public KPKlZalView(CtrlKPKlZal ctrlkpklzal)
        {
            this.InitializeComponent();
            this.groupboxKluczeZaliczenia.Text = "Wykaz kluczy zaliczenia zawierających wybrany składnik płacy";
            this.refCtrlKPKlZal = ctrlkpklzal;
            this.panelButtons.Visible = false;
            this.Load += new System.EventHandler(this.KPKlZalView_Load);
        }

        void KPKlZalView_Load(object sender, EventArgs e)
        {
            this.grid.SetDataBinding(this.bindingsource, "");
        }

        private void ustawWidokKontrolki()
        {
            this.SuspendLayout();
            this.bindingsource.Filter = "KodSkl='" + this.kodskl.Replace("'", "''") + "'";
            this.ResumeLayout();
        }

        public delegate void DisableAddModifyDeleteHandler();
        public delegate void EnableAddModifyDeleteHandler();

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPKlZalView));
            this.groupboxKluczeZaliczenia = new System.Windows.Forms.GroupBox();
            this.grid = new Infra.Formy.InfraFlexGrid();
            this.bindingsource = new System.Windows.Forms.BindingSource(this.components);
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttons = new Infra.Formy.InfraForm4Buttons();
            this.infraFlexGrid1 = new Infra.Formy.InfraFlexGrid();
            this.groupboxKluczeZaliczenia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsource)).BeginInit();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupboxKluczeZaliczenia
            // 
            this.groupboxKluczeZaliczenia.Controls.Add(this.grid);
            this.groupboxKluczeZaliczenia.Controls.Add(this.panelButtons);
            this.groupboxKluczeZaliczenia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupboxKluczeZaliczenia.Location = new System.Drawing.Point(0, 0);
            this.groupboxKluczeZaliczenia.Name = "groupboxKluczeZaliczenia";
            this.groupboxKluczeZaliczenia.Padding = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.groupboxKluczeZaliczenia.Size = new System.Drawing.Size(344, 354);
            this.groupboxKluczeZaliczenia.TabIndex = 0;
            this.groupboxKluczeZaliczenia.TabStop = false;
            this.groupboxKluczeZaliczenia.Text = "Wykaz kluczy zaliczenia zawierających wybrany składnik";
            // 
            // grid
            // 
            this.grid.AutoSearchDelay = 5;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.Cursor = System.Windows.Forms.Cursors.Default;
            this.grid.DataSource = this.bindingsource;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grid.Location = new System.Drawing.Point(3, 23);
            this.grid.Name = "grid";
            this.grid.Rows.Count = 2;
            this.grid.Rows.DefaultSize = 17;
            this.grid.Rows.Fixed = 2;
            this.grid.Size = new System.Drawing.Size(338, 285);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 6;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttons);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(3, 308);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(338, 43);
            this.panelButtons.TabIndex = 2;
            // 
            // buttons
            // 
            this.buttons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttons.BtnOkVisible = false;
            this.buttons.Location = new System.Drawing.Point(56, 10);
            this.buttons.Name = "buttons";
            this.buttons.Size = new System.Drawing.Size(279, 24);
            this.buttons.TabIndex = 0;
            // 
            // infraFlexGrid1
            // 
            this.infraFlexGrid1.AutoSearchDelay = 5;
            this.infraFlexGrid1.ColumnInfo = "10,1,0,0,0,85,Columns:0{Width:20;AllowEditing:False;}\t";
            this.infraFlexGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.infraFlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraFlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.infraFlexGrid1.Location = new System.Drawing.Point(3, 56);
            this.infraFlexGrid1.Name = "infraFlexGrid1";
            this.infraFlexGrid1.Rows.DefaultSize = 17;
            this.infraFlexGrid1.Rows.Fixed = 2;
            this.infraFlexGrid1.Size = new System.Drawing.Size(297, 252);
            this.infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
            this.infraFlexGrid1.TabIndex = 4;
            // 
            // KPKlZalView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupboxKluczeZaliczenia);
            this.Name = "KPKlZalView";
            this.Size = new System.Drawing.Size(344, 354);
            this.groupboxKluczeZaliczenia.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsource)).EndInit();
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupboxKluczeZaliczenia;
        private System.Windows.Forms.Panel panelButtons;
        private Infra.Formy.InfraForm4Buttons buttons;
        private Infra.Formy.InfraFlexGrid infraFlexGrid1;
        private System.Windows.Forms.BindingSource bindingsource;
        private InfraFlexGrid grid;
    }
}
