/*
 * Provides the person-selection window for the employment area. It builds on the shared selection
 * window by adding toolbar buttons for contracts, absence limits, safety courses, medical checks,
 * awards, penalties, insurance periods and seniority, and a menu entry for recalculating overdue
 * leave. Each button handler checks that at least one person is selected in the grid and then
 * hands control to the context controller `RefCtrlKontekstowa`, passing this window. The grid
 * selection and that controller are the state all handlers share. Refreshing the grid also makes
 * the controller reload its employment dataset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Komponent.KPZATR;
using Infra.KP.Wydruki;
using Infra.KP.Kadry.KPUC.Widok;

namespace Infra.KP.Kadry.KPZATR
{
   public class OknoWyborOsobKPZATR:Infra.GarmeTor.XKP.OknoWyborOsobXKOP
   {
      private Infra.KP.Komponent.KPZATR.UmowyCywilnoprToolStripButton toolstripbuttonUmowyCywilnopr;
      private Infra.KP.Komponent.KPZATR.UmowyOPraceToolStripButton toolstripbuttonUmowyOPrace;
      private Infra.KP.Komponent.KPZATR.LimityAbsencjiToolStripButton toolstripbuttonLimityAbsencji;
      private Infra.KP.Komponent.KPZATR.KursyBHPToolStripButton toolstripbuttonKursyBHP;
      private Infra.KP.Komponent.KPZATR.BadaniaToolStripButton toolstripbuttonBadania;
      private Infra.KP.Komponent.KPZATR.NagrodyToolStripButton toolstripbuttonNagrody;
      private Infra.KP.Komponent.KPZATR.KaryToolStripButton toolstripbuttonKary;
      private Infra.KP.Komponent.KPZATR.OkresyUbToolStripButton toolstripbuttonOkresyUb;
      private Infra.KP.Komponent.KPZATR.StazToolStripButton toolstripbuttonStaz;

      /// <summary>
      /// Readonly, so it is set once in the constructor, after the base constructor and
      /// `InitializeComponent` have run; code running before that assignment sees null.
      /// </summary>
      public readonly CtrlKPZATR RefCtrlKontekstowa;
      private System.ComponentModel.IContainer components = null;

      public OknoWyborOsobKPZATR(CtrlKPZATR ctrlkontekstowa)
         : base(ctrlkontekstowa)
      {
         InitializeComponent();
         this.RefCtrlKontekstowa = ctrlkontekstowa;
         // Runs after `InitializeComponent`, which sets `Text` to the form name, so this line wins
         // and the window shows the employment title.
         Text = "Zatrudnienie";
      }
      /// <summary>
      /// Creates and wires the nine buttons before calling the base, so they are already in `Items`
      /// when `base.InitToolStrip` runs. The width and permission steps come after that call.
      /// </summary>
      protected override void InitToolStrip()
      {
         this.toolOknoWyboruKP.ImageScalingSize = new System.Drawing.Size(32, 32);

         this.toolstripbuttonUmowyCywilnopr = new UmowyCywilnoprToolStripButton();
         this.toolstripbuttonUmowyOPrace = new UmowyOPraceToolStripButton();
         this.toolstripbuttonLimityAbsencji = new LimityAbsencjiToolStripButton();
         this.toolstripbuttonKursyBHP = new KursyBHPToolStripButton();
         this.toolstripbuttonBadania = new BadaniaToolStripButton();
         this.toolstripbuttonNagrody = new NagrodyToolStripButton();
         this.toolstripbuttonKary = new KaryToolStripButton();
         this.toolstripbuttonOkresyUb = new OkresyUbToolStripButton();
         this.toolstripbuttonStaz= new StazToolStripButton();
         this.toolstripbuttonUmowyCywilnopr.Click += new System.EventHandler(this.toolstripbuttonUmowyCywilnopr_Click);
         this.toolstripbuttonUmowyOPrace.Click += new System.EventHandler(this.toolstripbuttonUmowyOPrace_Click);
         this.toolstripbuttonLimityAbsencji.Click += new System.EventHandler(this.toolstripbuttonLimityAbsencji_Click);
         this.toolstripbuttonKursyBHP.Click += new System.EventHandler(this.toolstripbuttonKursyBHP_Click);
         this.toolstripbuttonBadania.Click += new System.EventHandler(this.toolstripbuttonBadania_Click);
         this.toolstripbuttonNagrody.Click += new System.EventHandler(this.toolstripbuttonNagrody_Click);
         this.toolstripbuttonKary.Click += new System.EventHandler(this.toolstripbuttonKary_Click);
         this.toolstripbuttonOkresyUb.Click += new System.EventHandler(this.toolstripbuttonOkresyUb_Click);
         this.toolstripbuttonStaz.Click += new System.EventHandler(this.toolstripbuttonStaz_Click);
         // The order of this array is the order the buttons appear on the toolbar.
         this.toolOknoWyboruKP.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
            this.toolstripbuttonUmowyCywilnopr,
            this.toolstripbuttonUmowyOPrace,
            this.toolstripbuttonLimityAbsencji,
            this.toolstripbuttonKursyBHP,
            this.toolstripbuttonBadania,
            this.toolstripbuttonNagrody,
            this.toolstripbuttonKary,
            this.toolstripbuttonOkresyUb,
            this.toolstripbuttonStaz});

         base.InitToolStrip();
         // Applied after the base call, so the preferred width of 72 reaches every item present on
         // the toolbar at that point, including any the base call adds.
         Infra.Formy.Narzedzia.UstawPreferowanaSzerokoscToolStripItems(this.toolOknoWyboruKP.Items, 72);
         // Adds a menu "Aktualizacje kartotek" holding one entry, which starts the overdue-leave
         // calculation.
         ToolStripMenuItem mnuAkceZbiorowe = new ToolStripMenuItem("Aktualizacje kartotek");
         ToolStripMenuItem mnuWyliczUrlopZalegly = new ToolStripMenuItem("Wyliczenie urlopu zaległego");
         mnuWyliczUrlopZalegly.Click += mnuKPZATRUrlopAkceZbioroweWylicz_Click;
         mnuAkceZbiorowe.DropDownItems.Add(mnuWyliczUrlopZalegly);
         this.menuOknoWyboruKP.Items.Add(mnuAkceZbiorowe);
         // Five buttons are shown only when the operator holds the matching KP/ZATR right. The
         // absence-limit, safety-course, medical-check and insurance-period buttons keep their
         // default visibility here.
         toolstripbuttonUmowyCywilnopr.Visible = UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "UC");
         toolstripbuttonUmowyOPrace.Visible = UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "UP");
         toolstripbuttonNagrody.Visible = UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "NAGRODY");
         toolstripbuttonKary.Visible = UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "KARY");
         toolstripbuttonStaz.Visible = UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "STAZ");
      }
      public override void OdswiezenieGrida()
      {
         // Loads structures from the controller's XSO definition before the base refresh, so the
         // base grid reload uses them. The controller then reloads the employment dataset for the
         // refreshed selection.
         this.WczytanieStrukturXSO(RefCtrlKontekstowa.RefCtrlXSODef);

         base.OdswiezenieGrida();


         RefCtrlKontekstowa.WczytanieDanychKPZATRDataSet();
      }
      //zatrudnienie umowy o prace
      private void toolstripbuttonUmowyOPrace_Click(object sender, EventArgs e)
      {
         try
         {
            // Every toolbar handler uses this guard: with no selected rows it shows warning KP009
            // and stops. Any exception from the called module is caught and shown as a plain
            // message box.
            if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
            {
               Infra.Standardy.OknaDialogowe.WarningSzablon(KomunikatyKP.KP.KP009);//ZAZNACZYĆ WIERSZE W TABELI (WYBRAĆ OSOBY)
               return;
            }
            RefCtrlKontekstowa.WywolanieKPZATR_UP(this);
         }
         catch(Exception ex)
         {
            System.Windows.Forms.MessageBox.Show(ex.Message);
         }
      }
      //zatrudnienie umowy cywilnopraw
      private void toolstripbuttonUmowyCywilnopr_Click(object sender, EventArgs e)
      {
         try
         {
            if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
            {
               Infra.Standardy.OknaDialogowe.WarningSzablon(KomunikatyKP.KP.KP009);//ZAZNACZYĆ WIERSZE W TABELI (WYBRAĆ OSOBY)
               return;
            }
            // Unlike the other buttons, this one does not call a `Wywolanie` method. It first
            // fills the controller's chosen-person collection from the context dataset's selected
            // people and then opens the civil-contract window owned by this form.
            RefCtrlKontekstowa.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(RefCtrlKontekstowa.WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            new CntrlFrmUC(RefCtrlKontekstowa).OtwarcieOknaDoEdycji(this);
         }
         catch(Exception ex)
         {
            System.Windows.Forms.MessageBox.Show(ex.Message);
         }
      }
      /// <summary>
      /// Needs no grid selection and has no try/catch. It builds the leave calculation with the
      /// operator's permissions and runs it with this window as owner.
      /// </summary>
      private void mnuKPZATRUrlopAkceZbioroweWylicz_Click(object sender, EventArgs e)
      {
         CtrlWyliczUrlop wyliczUrlop = new CtrlWyliczUrlop(UprawnieniaOperatora);
         wyliczUrlop.WywolajObliczenia(this);
      }

      private void toolstripbuttonLimityAbsencji_Click(object sender, EventArgs e)
      {
         try
         {
            if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
            {
               Infra.Standardy.OknaDialogowe.WarningSzablon(KomunikatyKP.KP.KP009);//ZAZNACZYĆ WIERSZE W TABELI (WYBRAĆ OSOBY)
               return;
            }
            RefCtrlKontekstowa.WywolanieKPZATR_LIMITYABS(this);
         }
         catch(Exception ex)
         {
            System.Windows.Forms.MessageBox.Show(ex.Message);
         }
      }

      private void toolstripbuttonKursyBHP_Click(object sender, EventArgs e)
      {
         try
         {
            if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
            {
               Infra.Standardy.OknaDialogowe.WarningSzablon(KomunikatyKP.KP.KP009);//ZAZNACZYĆ WIERSZE W TABELI (WYBRAĆ OSOBY)
               return;
            }
            // Clears any contract chosen by an earlier action, so the called module gets no
            // leftover contract. The remaining buttons do the same before opening their modules.
            RefCtrlKontekstowa.WybranaUmowa = null;
            RefCtrlKontekstowa.WywolanieKPZATR_KURSYBHP(this);
         }
         catch(Exception ex)
         {
            System.Windows.Forms.MessageBox.Show(ex.Message);
         }
      }

      private void toolstripbuttonBadania_Click(object sender, EventArgs e)
      {
         try
         {
            if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
            {
               Infra.Standardy.OknaDialogowe.WarningSzablon(KomunikatyKP.KP.KP009);//ZAZNACZYĆ WIERSZE W TABELI (WYBRAĆ OSOBY)
               return;
            }
            RefCtrlKontekstowa.WybranaUmowa = null;
            RefCtrlKontekstowa.WywolanieKPZATR_BADANIA(this);
         }
         catch(Exception ex)
         {
            System.Windows.Forms.MessageBox.Show(ex.Message);
         }
      }

      private void toolstripbuttonNagrody_Click(object sender, EventArgs e)
      {
         try
         {
            if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
            {
               Infra.Standardy.OknaDialogowe.WarningSzablon(KomunikatyKP.KP.KP009);//ZAZNACZYĆ WIERSZE W TABELI (WYBRAĆ OSOBY)
               return;
            }
            RefCtrlKontekstowa.WybranaUmowa = null;
            RefCtrlKontekstowa.WywolanieKPZATR_NAGRODY(this);
         }
         catch(Exception ex)
         {
            System.Windows.Forms.MessageBox.Show(ex.Message);
         }
      }

      private void toolstripbuttonKary_Click(object sender, EventArgs e)
      {
         try
         {
            if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
            {
               Infra.Standardy.OknaDialogowe.WarningSzablon(KomunikatyKP.KP.KP009);//ZAZNACZYĆ WIERSZE W TABELI (WYBRAĆ OSOBY)
               return;
            }
            RefCtrlKontekstowa.WybranaUmowa = null;
            RefCtrlKontekstowa.WywolanieKPZATR_KARY(this);
         }
         catch(Exception ex)
         {
            System.Windows.Forms.MessageBox.Show(ex.Message);
         }
      }

      private void toolstripbuttonOkresyUb_Click(object sender, EventArgs e)
      {
         try
         {
            if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
            {
               Infra.Standardy.OknaDialogowe.WarningSzablon(KomunikatyKP.KP.KP009);//ZAZNACZYĆ WIERSZE W TABELI (WYBRAĆ OSOBY)
               return;
            }
            RefCtrlKontekstowa.WybranaUmowa = null;
            // This is the only button here that calls a `KPZUS` entry point instead of a `KPZATR`
            // one.
            RefCtrlKontekstowa.WywolanieKPZUS_OKUB(this);
         }
         catch(Exception ex)
         {
            System.Windows.Forms.MessageBox.Show(ex.Message);
         }
      }

      private void toolstripbuttonStaz_Click(object sender, EventArgs e)
      {
         try
         {
            if (RefWYBOROSOBDataSet.WybraneOsoby(gridOknoWyboruKP).Count < 1)
            {
               Infra.Standardy.OknaDialogowe.WarningSzablon(KomunikatyKP.KP.KP009);//ZAZNACZYĆ WIERSZE W TABELI (WYBRAĆ OSOBY)
               return;
            }
            RefCtrlKontekstowa.WybranaUmowa = null;
            RefCtrlKontekstowa.WywolanieKPZATR_STAZ(this);
         }
         catch(Exception ex)
         {
            System.Windows.Forms.MessageBox.Show(ex.Message);
         }
      }

      /// <summary>
      /// Disposes the designer container only when disposing from code and when it exists, then
      /// lets the base release the inherited controls.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Only adjusts controls inherited from the base window. The BeginInit/SuspendLayout calls
      /// are paired with EndInit/ResumeLayout, so layout is computed once at the end. The grid
      /// keeps 2 fixed header rows with a default row height of 17.
      /// </summary>
      private void InitializeComponent()
      {
         ((System.ComponentModel.ISupportInitialize)(this.wyborosobDataSet)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.wyborosobBindingSource)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).BeginInit();
         this.tabOknoWyboruKP.SuspendLayout();
         this.tabpageStruktOrg.SuspendLayout();
         this.tabpageStatus.SuspendLayout();
         this.paneltab.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.splitOknoWyboruKP)).BeginInit();
         this.splitOknoWyboruKP.Panel1.SuspendLayout();
         this.splitOknoWyboruKP.Panel2.SuspendLayout();
         this.splitOknoWyboruKP.SuspendLayout();
         this.panel2toolbuttons.SuspendLayout();
         this.SuspendLayout();
         // 
         // gridOknoWyboruKP
         // 
         this.gridOknoWyboruKP.Rows.DefaultSize = 17;
         this.gridOknoWyboruKP.Rows.Fixed = 2;
         this.gridOknoWyboruKP.Size = new System.Drawing.Size(674, 417);
         // 
         // panelStatusStrip
         // 
         this.panelStatusStrip.Size = new System.Drawing.Size(895, 23);
         // 
         // splitOknoWyboruKP
         // 
         this.splitOknoWyboruKP.Size = new System.Drawing.Size(895, 442);
         // 
         // panel2toolbuttons
         // 
         this.panel2toolbuttons.Size = new System.Drawing.Size(674, 25);
         // 
         // OknoWyborOsobKPZATR
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.ClientSize = new System.Drawing.Size(895, 514);
         this.Name = "OknoWyborOsobKPZATR";
         this.Text = "OknoWyborOsobKPZATR";
         ((System.ComponentModel.ISupportInitialize)(this.wyborosobDataSet)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.wyborosobBindingSource)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridOknoWyboruKP)).EndInit();
         this.tabOknoWyboruKP.ResumeLayout(false);
         this.tabpageStruktOrg.ResumeLayout(false);
         this.tabpageStatus.ResumeLayout(false);
         this.paneltab.ResumeLayout(false);
         this.splitOknoWyboruKP.Panel1.ResumeLayout(false);
         this.splitOknoWyboruKP.Panel2.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.splitOknoWyboruKP)).EndInit();
         this.splitOknoWyboruKP.ResumeLayout(false);
         this.panel2toolbuttons.ResumeLayout(false);
         this.panel2toolbuttons.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
