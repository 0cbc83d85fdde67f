namespace Infra.KP.RaportyPlacowe
{
    partial class UcWydrukSiatka
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcWydrukSiatka));
            this.dgSiatka = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.KP.RaportyPlacowe.DSRaportyPlacoweWydruk();
            ((System.ComponentModel.ISupportInitialize)(this.dgSiatka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.SuspendLayout();
            // 
            // dgSiatka
            // 
            this.dgSiatka.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.dgSiatka.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.dgSiatka.AutoSearchDelay = 5D;
            this.dgSiatka.ColumnInfo = resources.GetString("dgSiatka.ColumnInfo");
            this.dgSiatka.DataSource = this.bds;
            this.dgSiatka.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSiatka.ExtendLastCol = false;
            this.dgSiatka.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgSiatka.Location = new System.Drawing.Point(0, 0);
            this.dgSiatka.Name = "dgSiatka";
            this.dgSiatka.OriginalFilter = "";
            this.dgSiatka.Rows.Count = 2;
            this.dgSiatka.Rows.DefaultSize = 17;
            this.dgSiatka.Rows.Fixed = 2;
            this.dgSiatka.Size = new System.Drawing.Size(417, 342);
            this.dgSiatka.StyleInfo = resources.GetString("dgSiatka.StyleInfo");
            this.dgSiatka.TabIndex = 2;
            this.dgSiatka.GetUnboundValue += new C1.Win.C1FlexGrid.UnboundValueEventHandler(this.dgSiatka_GetUnboundValue);
            // 
            // bds
            // 
            this.bds.DataSource = typeof(Infra.KP.RaportyPlacowe.WierszWydrukuDane);
            this.bds.Filter = "";
            // 
            // ds
            // 
            this.ds.DataSetName = "DSRaportyPlacoweWydruk";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // UcWydrukSiatka
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgSiatka);
            this.Name = "UcWydrukSiatka";
            this.Size = new System.Drawing.Size(417, 342);
            ((System.ComponentModel.ISupportInitialize)(this.dgSiatka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Infra.Formy.InfraFlexGrid dgSiatka;
        private System.Windows.Forms.BindingSource bds;
        private DSRaportyPlacoweWydruk ds;
    }
}
