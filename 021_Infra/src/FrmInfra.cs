/*
 * Main window and entry point of a WinForms launcher: Main reads key=value switches, sets the
 * pl-PL culture and global exception logging, then runs this form. On Load,
 * LogowanieIInicjalizacjaModulow rebuilds the licence table from Logowanie.PobierzLicencje, logs
 * in to the Infra system, optionally compares the assembly version with the remote one and
 * prepares SystemPrepare. InicjalizacjaMenu then fills trvAll from XML files in the startup folder
 * and trvFav from the user's .fav file, pruning entries whose target method fails the attribute,
 * permission, period or licence checks. Running an entry goes through Execute, which serialises on
 * blokada, enforces the Singleton and DbSingleton rules, logs in to the entry's system and starts
 * a MethodInvoker kept in the static procesy list until EndWork undoes those steps. The licencje
 * table keyed by system name, upr and the static flags are shared by the menu, login, timer and
 * external Run paths.
 */
#region Using directives
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using Infra.FormatyWydruku.XLB;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo.Dane;
using Infra.Xml;
using System.Diagnostics;
using System.Net;
using Infra.FrameworkExtensions.StringExtensions;
#endregion

namespace Infra
{
    public class FrmInfra : System.Windows.Forms.Form, ExternalConnector.IRunMethodInvoker, IApplicationLoginProvider
    {
        /// <summary>
        /// Stores the startup options parsed by Main; any of them may be null. The three extra
        /// arguments go into static fields of CntrlXOkresyRefleksja rather than onto this instance,
        /// so code started later through Execute reads them from there, and Run overwrites them for
        /// each external request. The network subscription is process-wide; its handler only raises
        /// the neterror flag that tmrDiagnostics_Tick reports.
        /// </summary>
        public FrmInfra(bool silent, bool sprawdzWersje,
            string login, string haslo,
            string dll, string klasa, string metoda,
            string arg1, string arg2, string arg3)
        {
            InitializeComponent();

            this.poZalogowaniuSprawdzWersjePliku = sprawdzWersje;
            this.logujAutomatycznieLogin = login;
            this.logujAutomatycznieHaslo = haslo;
            this.poZalogowaniuUruchomDLL = dll;
            this.poZalogowaniuUruchomKlasa = klasa;
            this.poZalogowaniuUruchomMetoda = metoda;
            this.silent = silent;

            // In silent mode FrmInfra_Shown parses arg1 with int.Parse for
            // ExternalInterfaceLocalObject.Init, so a silent start needs a numeric arg1= switch.
            CntrlXOkresyRefleksja.poZalogowaniuUruchomArg1 = arg1;
            CntrlXOkresyRefleksja.poZalogowaniuUruchomArg2 = arg2;
            CntrlXOkresyRefleksja.poZalogowaniuUruchomArg3 = arg3;

            NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(NetworkChange_NetworkAvailabilityChanged);
        }

        /// <summary>
        /// NetworkChange raises this event outside the UI thread, so the handler only writes a
        /// static bool and leaves all reporting to the timer running on the UI thread.
        /// </summary>
        void NetworkChange_NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            // Only a transition to unavailable is recorded; nothing in this class sets neterror
            // back to false, so one outage keeps it set for the rest of the process.
            if (!e.IsAvailable)
            {
                neterror = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both trees share cmnContextMenu and the same DoubleClick, KeyPress, MouseDown and
        /// MouseMove handlers, so those handlers choose the tree by focus or sender; only trvAll
        /// has AfterSelect, so background images appear only there. tmrDiagnostics starts enabled
        /// with a 10000 ms interval, one check every 10 seconds, while tmrWiadomosci and tmrOkres
        /// stay disabled until a successful login enables them. The Zaloguj and Wyloguj submenus
        /// are empty here and are filled per licence by StworzMenuGlowne.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInfra));
            this.tbcTabs = new System.Windows.Forms.TabControl();
            this.tbpAll = new System.Windows.Forms.TabPage();
            this.trvAll = new Infra.BackgroundImageTreeView();
            this.cmnContextMenu = new System.Windows.Forms.ContextMenu();
            this.mitCntxWykonaj = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.mitCntxDodajDoMoichFunkcji = new System.Windows.Forms.MenuItem();
            this.mitCntxUsunZMoichFunkcji = new System.Windows.Forms.MenuItem();
            this.mitCntxDodajWezel = new System.Windows.Forms.MenuItem();
            this.mitCntxZmienOpis = new System.Windows.Forms.MenuItem();
            this.tbpFav = new System.Windows.Forms.TabPage();
            this.trvFav = new Infra.Formy.DragNDropTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tltTip = new System.Windows.Forms.ToolTip(this.components);
            this.ntiTrayStandard = new System.Windows.Forms.NotifyIcon(this.components);
            this.ntiTrayMessage = new System.Windows.Forms.NotifyIcon(this.components);
            this.tmrWiadomosci = new System.Windows.Forms.Timer(this.components);
            this.tmrOkres = new System.Windows.Forms.Timer(this.components);
            this.tmrDiagnostics = new System.Windows.Forms.Timer(this.components);
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.stsStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.mitLogowanie = new System.Windows.Forms.MenuStrip();
            this.logowanieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mitLogowanieZaloguj = new System.Windows.Forms.ToolStripMenuItem();
            this.mitLogowanieWyloguj = new System.Windows.Forms.ToolStripMenuItem();
            this.ustawieniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zapiszMojeFunkcjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mitUstawieniaWidoczneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mitIntegracje = new System.Windows.Forms.ToolStripMenuItem();
            this.rSAquaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zalbeTroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.oProgramieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mitSerwis = new System.Windows.Forms.ToolStripMenuItem();
            this.mitConnString = new System.Windows.Forms.ToolStripMenuItem();
            this.ątekToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.księgujMAGICToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mitKopiaBazyDanych = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrIcon = new System.Windows.Forms.Timer(this.components);
            this.mitStanUslugLM = new System.Windows.Forms.ToolStripMenuItem();
            this.tbcTabs.SuspendLayout();
            this.tbpAll.SuspendLayout();
            this.tbpFav.SuspendLayout();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.mitLogowanie.SuspendLayout();
            this.SuspendLayout();
            //
            // tbcTabs
            //
            this.tbcTabs.Controls.Add(this.tbpAll);
            this.tbcTabs.Controls.Add(this.tbpFav);
            this.tbcTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcTabs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbcTabs.HotTrack = true;
            this.tbcTabs.ImageList = this.imageList1;
            this.tbcTabs.Location = new System.Drawing.Point(0, 0);
            this.tbcTabs.Name = "tbcTabs";
            this.tbcTabs.SelectedIndex = 0;
            this.tbcTabs.Size = new System.Drawing.Size(347, 217);
            this.tbcTabs.TabIndex = 0;
            //
            // tbpAll
            //
            this.tbpAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tbpAll.Controls.Add(this.trvAll);
            this.tbpAll.ImageIndex = 0;
            this.tbpAll.Location = new System.Drawing.Point(4, 23);
            this.tbpAll.Name = "tbpAll";
            this.tbpAll.Size = new System.Drawing.Size(339, 190);
            this.tbpAll.TabIndex = 0;
            this.tbpAll.Text = "Wszystkie funkcje";
            //
            // trvAll
            //
            this.trvAll.ContextMenu = this.cmnContextMenu;
            this.trvAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.trvAll.FullRowSelect = true;
            this.trvAll.Location = new System.Drawing.Point(0, 0);
            this.trvAll.Name = "trvAll";
            this.trvAll.Size = new System.Drawing.Size(339, 190);
            this.trvAll.TabIndex = 0;
            this.trvAll.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvAll_AfterSelect);
            this.trvAll.DoubleClick += new System.EventHandler(this.trvAll_DoubleClick);
            this.trvAll.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.trvAll_KeyPress);
            this.trvAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trvAll_MouseDown);
            this.trvAll.MouseMove += new System.Windows.Forms.MouseEventHandler(this.trvAll_MouseMove);

            //
            // cmnContextMenu
            //
            this.cmnContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.mitCntxWykonaj, this.menuItem10, this.mitCntxDodajDoMoichFunkcji, this.mitCntxUsunZMoichFunkcji, this.mitCntxDodajWezel, this.mitCntxZmienOpis });
            this.cmnContextMenu.Popup += new System.EventHandler(this.cmnContextMenu_Popup);
            //
            // mitCntxWykonaj
            //
            this.mitCntxWykonaj.Index = 0;
            this.mitCntxWykonaj.Text = "Wykonaj";
            this.mitCntxWykonaj.Click += new System.EventHandler(this.mitCntxWykonaj_Click);
            //
            // menuItem10
            //
            this.menuItem10.Index = 1;
            this.menuItem10.Text = "-";
            //
            // mitCntxDodajDoMoichFunkcji
            //
            this.mitCntxDodajDoMoichFunkcji.Index = 2;
            this.mitCntxDodajDoMoichFunkcji.Text = "Dodaj do moich funkcji";
            this.mitCntxDodajDoMoichFunkcji.Click += new System.EventHandler(this.mitCntxDodajDoMoichFunkcji_Click);
            //
            // mitCntxUsunZMoichFunkcji
            //
            this.mitCntxUsunZMoichFunkcji.Index = 3;
            this.mitCntxUsunZMoichFunkcji.Text = "Usuń z moich funkcji";
            this.mitCntxUsunZMoichFunkcji.Click += new System.EventHandler(this.mitCntxUsunZMoichFunkcji_Click);
            //
            // mitCntxDodajWezel
            //
            this.mitCntxDodajWezel.Index = 4;
            this.mitCntxDodajWezel.Text = "Dodaj węzeł";
            this.mitCntxDodajWezel.Click += new System.EventHandler(this.mitCntxDodajWezel_Click);
            //
            // mitCntxZmienOpis
            //
            this.mitCntxZmienOpis.Index = 5;
            this.mitCntxZmienOpis.Text = "Zmień opis";
            this.mitCntxZmienOpis.Click += new System.EventHandler(this.mitCntxZmienOpis_Click);
            //
            // tbpFav
            //
            this.tbpFav.Controls.Add(this.trvFav);
            this.tbpFav.ImageIndex = 1;
            this.tbpFav.Location = new System.Drawing.Point(4, 23);
            this.tbpFav.Name = "tbpFav";
            this.tbpFav.Size = new System.Drawing.Size(339, 190);
            this.tbpFav.TabIndex = 1;
            this.tbpFav.Text = "Moje funkcje";
            //
            // trvFav
            //
            this.trvFav.AllowDrop = true;
            this.trvFav.ContextMenu = this.cmnContextMenu;
            this.trvFav.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvFav.DozwolonePrzeciaganie = true;
            this.trvFav.DozwolonePrzenoszenie = true;
            this.trvFav.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.trvFav.Location = new System.Drawing.Point(0, 0);
            this.trvFav.Name = "trvFav";
            this.trvFav.Size = new System.Drawing.Size(339, 190);
            this.trvFav.TabIndex = 0;
            this.trvFav.TrybPrzenoszenia = Infra.Formy.TrybyPrzenoszenia.Wszystkie;
            this.trvFav.DoubleClick += new System.EventHandler(this.trvAll_DoubleClick);
            this.trvFav.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.trvAll_KeyPress);
            this.trvFav.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trvAll_MouseDown);
            this.trvFav.MouseMove += new System.Windows.Forms.MouseEventHandler(this.trvAll_MouseMove);

            //
            // imageList1
            //
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "full_menu.png");
            this.imageList1.Images.SetKeyName(1, "Ulubione.png");
            //
            // ntiTrayStandard
            //
            this.ntiTrayStandard.Icon = ((System.Drawing.Icon)(resources.GetObject("ntiTrayStandard.Icon")));
            this.ntiTrayStandard.Text = "System startowy INFRA";
            //
            // ntiTrayMessage
            //
            this.ntiTrayMessage.Icon = ((System.Drawing.Icon)(resources.GetObject("ntiTrayMessage.Icon")));
            this.ntiTrayMessage.Text = "Są nowe wiadomości od Administratora";
            this.tmrWiadomosci.Tick += new System.EventHandler(this.tmrWiadomosci_Tick);
            //
            // tmrOkres
            //
            this.tmrOkres.Tick += new System.EventHandler(this.tmrOkres_Tick);
            //
            // tmrDiagnostics
            //
            this.tmrDiagnostics.Enabled = true;
            this.tmrDiagnostics.Interval = 10000;
            this.tmrDiagnostics.Tick += new System.EventHandler(this.tmrDiagnostics_Tick);
            //
            // toolStripContainer1
            //
            //
            // toolStripContainer1.BottomToolStripPanel
            //
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            //
            // toolStripContainer1.ContentPanel
            //
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tbcTabs);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(347, 217);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(347, 263);
            this.toolStripContainer1.TabIndex = 2;
            this.toolStripContainer1.Text = "toolStripContainer1";
            //
            // toolStripContainer1.TopToolStripPanel
            //
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.mitLogowanie);
            //
            // statusStrip1
            //
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stsStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(347, 22);
            this.statusStrip1.TabIndex = 0;
            //
            // stsStatus
            //
            this.stsStatus.Name = "stsStatus";
            this.stsStatus.Size = new System.Drawing.Size(0, 17);
            //
            // mitLogowanie
            //
            this.mitLogowanie.Dock = System.Windows.Forms.DockStyle.None;
            this.mitLogowanie.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.logowanieToolStripMenuItem,
            this.ustawieniaToolStripMenuItem,
            this.mitIntegracje,
            this.pomocToolStripMenuItem,
            this.mitSerwis});
            this.mitLogowanie.Location = new System.Drawing.Point(0, 0);
            this.mitLogowanie.Name = "mitLogowanie";
            this.mitLogowanie.Size = new System.Drawing.Size(347, 24);
            this.mitLogowanie.TabIndex = 0;
            this.mitLogowanie.Text = "menuStrip1";
            //
            // logowanieToolStripMenuItem
            //
            this.logowanieToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitLogowanieZaloguj,
            this.mitLogowanieWyloguj});
            this.logowanieToolStripMenuItem.Name = "logowanieToolStripMenuItem";
            this.logowanieToolStripMenuItem.Size = new System.Drawing.Size(77, 20);
            this.logowanieToolStripMenuItem.Text = "Logowanie";
            //
            // mitLogowanieZaloguj
            //
            this.mitLogowanieZaloguj.Image = ((System.Drawing.Image)(resources.GetObject("mitLogowanieZaloguj.Image")));
            this.mitLogowanieZaloguj.Name = "mitLogowanieZaloguj";
            this.mitLogowanieZaloguj.Size = new System.Drawing.Size(118, 22);
            this.mitLogowanieZaloguj.Text = "Zaloguj";
            //
            // mitLogowanieWyloguj
            //
            this.mitLogowanieWyloguj.Image = ((System.Drawing.Image)(resources.GetObject("mitLogowanieWyloguj.Image")));
            this.mitLogowanieWyloguj.Name = "mitLogowanieWyloguj";
            this.mitLogowanieWyloguj.Size = new System.Drawing.Size(118, 22);
            this.mitLogowanieWyloguj.Text = "Wyloguj";
            //
            // ustawieniaToolStripMenuItem
            //
            this.ustawieniaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zapiszMojeFunkcjeToolStripMenuItem,
            this.mitUstawieniaWidoczneToolStripMenuItem});
            this.ustawieniaToolStripMenuItem.Name = "ustawieniaToolStripMenuItem";
            this.ustawieniaToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.ustawieniaToolStripMenuItem.Text = "Ustawienia";
            //
            // zapiszMojeFunkcjeToolStripMenuItem
            //
            this.zapiszMojeFunkcjeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zapiszMojeFunkcjeToolStripMenuItem.Image")));
            this.zapiszMojeFunkcjeToolStripMenuItem.Name = "zapiszMojeFunkcjeToolStripMenuItem";
            this.zapiszMojeFunkcjeToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.zapiszMojeFunkcjeToolStripMenuItem.Text = "Zapisz moje funkcje";
            this.zapiszMojeFunkcjeToolStripMenuItem.Click += new System.EventHandler(this.mitUstawieniaZapisz_Click);
            //
            // mitUstawieniaWidoczneToolStripMenuItem
            //
            this.mitUstawieniaWidoczneToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mitUstawieniaWidoczneToolStripMenuItem.Image")));
            this.mitUstawieniaWidoczneToolStripMenuItem.Name = "mitUstawieniaWidoczneToolStripMenuItem";
            this.mitUstawieniaWidoczneToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.mitUstawieniaWidoczneToolStripMenuItem.Text = "Zawsze widoczne";
            this.mitUstawieniaWidoczneToolStripMenuItem.Click += new System.EventHandler(this.mitUstawieniaWidoczne_Click);
            //
            // mitIntegracje
            //
            this.mitIntegracje.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rSAquaToolStripMenuItem1});
            this.mitIntegracje.Name = "mitIntegracje";
            this.mitIntegracje.Size = new System.Drawing.Size(71, 20);
            this.mitIntegracje.Text = "Integracje";
            //
            // rSAquaToolStripMenuItem1
            //
            this.rSAquaToolStripMenuItem1.Name = "rSAquaToolStripMenuItem1";
            this.rSAquaToolStripMenuItem1.Size = new System.Drawing.Size(115, 22);
            this.rSAquaToolStripMenuItem1.Text = "RSAqua";
            this.rSAquaToolStripMenuItem1.Click += new System.EventHandler(this.rSAquaToolStripMenuItem1_Click);
            //
            // pomocToolStripMenuItem
            //
            this.pomocToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zalbeTroToolStripMenuItem,
            this.toolStripMenuItem1,
            this.oProgramieToolStripMenuItem});
            this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
            this.pomocToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.pomocToolStripMenuItem.Text = "Pomoc";
            //
            // zalbeTroToolStripMenuItem
            //
            this.zalbeTroToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zalbeTroToolStripMenuItem.Image")));
            this.zalbeTroToolStripMenuItem.Name = "zalbeTroToolStripMenuItem";
            this.zalbeTroToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.zalbeTroToolStripMenuItem.Text = "ZalbeTro";
            this.zalbeTroToolStripMenuItem.Click += new System.EventHandler(this.zalbeTroToolStripMenuItem_Click);
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(138, 6);
            //
            // oProgramieToolStripMenuItem
            //
            this.oProgramieToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("oProgramieToolStripMenuItem.Image")));
            this.oProgramieToolStripMenuItem.Name = "oProgramieToolStripMenuItem";
            this.oProgramieToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.oProgramieToolStripMenuItem.Text = "O programie";
            this.oProgramieToolStripMenuItem.Click += new System.EventHandler(this.mitPomocOProgramie_Click);
            //
            // mitSerwis
            //
            this.mitSerwis.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitConnString,
            this.ątekToolStripMenuItem,
            this.księgujMAGICToolStripMenuItem,
            this.mitStanUslugLM,
            this.mitKopiaBazyDanych});
            this.mitSerwis.Name = "mitSerwis";
            this.mitSerwis.Size = new System.Drawing.Size(58, 20);
            this.mitSerwis.Text = "SERWIS";
            //
            // mitConnString
            //
            this.mitConnString.Name = "mitConnString";
            this.mitConnString.Size = new System.Drawing.Size(209, 22);
            this.mitConnString.Text = "Connection string";
            this.mitConnString.Click += new System.EventHandler(this.mitConnString_Click);
            //
            // ątekToolStripMenuItem
            //
            this.ątekToolStripMenuItem.Name = "ątekToolStripMenuItem";
            this.ątekToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.ątekToolStripMenuItem.Text = "Wyjątek";
            this.ątekToolStripMenuItem.Click += new System.EventHandler(this.ątekToolStripMenuItem_Click);
            //
            // księgujMAGICToolStripMenuItem
            //
            this.księgujMAGICToolStripMenuItem.Name = "księgujMAGICToolStripMenuItem";
            this.księgujMAGICToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.księgujMAGICToolStripMenuItem.Text = "Księguj MAGIC";
            this.księgujMAGICToolStripMenuItem.Click += new System.EventHandler(this.księgujMAGICToolStripMenuItem_Click);
            //
            // mitKopiaBazyDanych
            //
            this.mitKopiaBazyDanych.Name = "mitKopiaBazyDanych";
            this.mitKopiaBazyDanych.Size = new System.Drawing.Size(209, 22);
            this.mitKopiaBazyDanych.Text = "Kopia bazy danych";
            this.mitKopiaBazyDanych.Click += new System.EventHandler(this.mitKopiaBazyDanych_Click);
            //
            // tmrIcon
            //
            this.tmrIcon.Enabled = true;
            this.tmrIcon.Tick += new System.EventHandler(this.tmrIcon_Tick);
            //
            // mitStanUslugLM
            //
            this.mitStanUslugLM.Name = "mitStanUslugLM";
            this.mitStanUslugLM.Size = new System.Drawing.Size(209, 22);
            this.mitStanUslugLM.Text = "Stan usług LoginManager";
            this.mitStanUslugLM.Click += new System.EventHandler(this.mitStanUslugLM_Click);
            //
            // FrmInfra
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(347, 263);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mitLogowanie;
            this.MaximizeBox = false;
            this.Name = "FrmInfra";
            this.Text = "`";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmInfra_FormClosing);
            this.Load += new System.EventHandler(this.FrmInfra_Load);
            this.Shown += new System.EventHandler(this.FrmInfra_Shown);
            this.tbcTabs.ResumeLayout(false);
            this.tbpAll.ResumeLayout(false);
            this.tbpFav.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.mitLogowanie.ResumeLayout(false);
            this.mitLogowanie.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The four upper-case flags latch diagnostic reports: tmrDiagnostics_Tick sets one before
        /// posting, so each condition is reported once per process, and clears it again when the
        /// post throws so a later tick retries. neterror is the separate condition flag raised by
        /// the network handler and checked against NETERROR.
        /// </summary>
        static bool GDIERROR = false;
        static bool DATEERROR = false;
        static bool NETERROR = false;
        static bool AUTERROR = false;
        static bool neterror = false;

        private object lockObj = new object();
        /// <summary>
        /// Metoda main - włącza aplikację
        /// </summary>
        /// <param name="args"></param>
        [STAThread]
        static void Main(string[] args)
        {
            // The whole start-up, including the form's lifetime inside Application.Run, sits in
            // this try, so any exception escaping the message loop ends in the catch below.
            try
            {
                bool spwersja = false;
                string login = null;
                string haslo = null;
                string dll = null;
                string klasa = null;
                string metoda = null;
                string arg1 = null;
                string arg2 = null;
                string arg3 = null;
                bool silent = false;
                // Switches are matched by prefix with FirstOrDefault, so the first occurrence
                // wins: "login=A login=B" yields "A". The value is everything after the prefix, so
                // a bare "dll=" yields an empty string, which FrmInfra_Load treats like an absent
                // switch through IsNullOrEmpty. The flags sprawdzWersje and silent must match a
                // whole argument exactly. With no arguments every option keeps its null or false
                // default.
                if (args.Length >= 1)
                {
                    if (args.Contains("sprawdzWersje"))
                    {
                        spwersja = true;
                    }
                    string loginAutomatyczny = args.FirstOrDefault(a => a.StartsWith("login="));
                    if (loginAutomatyczny != null)
                    {
                        login = loginAutomatyczny.Substring("login=".Length);
                    }
                    string hasloAutomatyczne = args.FirstOrDefault(a => a.StartsWith("haslo="));
                    if (hasloAutomatyczne != null)
                    {
                        haslo = hasloAutomatyczne.Substring("haslo=".Length);
                    }
                    string uruchomDll = args.FirstOrDefault(a => a.StartsWith("dll="));
                    if (uruchomDll != null)
                    {
                        dll = uruchomDll.Substring("dll=".Length);
                    }
                    string uruchomKlasa = args.FirstOrDefault(a => a.StartsWith("klasa="));
                    if (uruchomKlasa != null)
                    {
                        klasa = uruchomKlasa.Substring("klasa=".Length);
                    }
                    string uruchomMetoda = args.FirstOrDefault(a => a.StartsWith("metoda="));
                    if (uruchomMetoda != null)
                    {
                        metoda = uruchomMetoda.Substring("metoda=".Length);
                    }
                    string uruchomArg1 = args.FirstOrDefault(a => a.StartsWith("arg1="));
                    if (uruchomArg1 != null)
                    {
                        arg1 = uruchomArg1.Substring("arg1=".Length);
                    }
                    string uruchomArg2 = args.FirstOrDefault(a => a.StartsWith("arg2="));
                    if (uruchomArg2 != null)
                    {
                        arg2 = uruchomArg2.Substring("arg2=".Length);
                    }
                    string uruchomArg3 = args.FirstOrDefault(a => a.StartsWith("arg3="));
                    if (uruchomArg3 != null)
                    {
                        arg3 = uruchomArg3.Substring("arg3=".Length);
                    }
                    silent = args.Contains("silent");
                }

                // pl-PL is applied to the application and to the UI thread's culture and UI
                // culture, so the short dates in the status bar and other culture-dependent
                // formatting follow it.
                Application.EnableVisualStyles();
                Application.DoEvents();
                Application.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("pl-PL");
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("pl-PL");
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture("pl-PL");
                // Both handlers are attached before the form is built: ThreadException receives
                // exceptions raised in UI event handlers during Application.Run,
                // UnhandledException those from other threads. Both log through
                // ZalogujBladProbramu.
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                // frmMain keeps the single instance in a static field.
                FrmInfra.frmMain = new FrmInfra(silent, spwersja, login, haslo, dll, klasa, metoda, arg1, arg2, arg3);
                Application.Run(FrmInfra.frmMain);
            }
            catch (System.Exception exc)
            {
                // Fatal path: the error is logged, then a FrmDiagnosticsWarning runs in its own
                // message loop and blocks until the user confirms. The three exit calls follow in
                // order of force, each in its own try so a failure or a call that returns falls
                // through to the next.
                string wiadomosc = exc.Message;
                FrmInfra.ZalogujBladProbramu(exc, wiadomosc);

                Application.Run(new FrmDiagnosticsWarning("UWAGA. Wciśnięcie przycisku OK zamknie aplikację. Wystąpiły nieznane błędy. Proszę zapisać pracę i uruchomić aplikację ponownie. Dalsza praca grozi utratą danych. Po zapisaniu pracy proszę wcisnąć przycisk OK.", exc, true));
                try
                {
                    Application.Exit();
                }
                catch { }
                try
                {
                    Environment.Exit(0);
                }
                catch { }
                try
                {
                    Process.GetCurrentProcess().Kill();
                }
                catch { }
            }
        }

        /// <summary>
        /// Serialised on blokada, so two menu actions cannot pass the exclusivity checks at the
        /// same time. Order: a running Singleton function (single) rejects everything; a new
        /// Singleton function is rejected while procesy is non-empty; a DbSingleton function locks
        /// the database through the Infra session, broadcasts a notice and suspends authorisation
        /// on upr's database access before its own login. Then single is raised and Zaloguj is
        /// called for mic.System; exceptions it does not map propagate to the caller. EndWork
        /// reverses the Singleton and DbSingleton steps.
        /// </summary>
        private void Execute(MethodInfoClass mic, bool uruchomWNowymWatku)
        {
            lock (blokada)
            {
                if (single)
                {
                    Infra.Standardy.OknaDialogowe.AsteriskSzablon("Uruchomiona jest funkcja trybu wyłącznego. Zamknij funkcję trybu wyłącznegi i spróbuj ponownie", "Funkcja trybu wyłącznego");
                    return;
                }

                if (mic.Singleton && procesy.Count > 0)
                {
                    Infra.Standardy.OknaDialogowe.AsteriskSzablon("Ta funkcja wymaga trybu wyłącznego. Zakończ wszystkie funkcje i spróbuj ponownie", "Funkcja trybu wyłącznego");
                    return;
                }

                if (mic.DbSingleton)
                {
                    // The Infra entry is always present after WczytajLicencje, which adds it last;
                    // its logowanie holds the session set by Zaloguj for Infra.
                    Logowanie login = (licencje["Infra"] as Licencja).logowanie;

                    login.BlokadaBazy(true);
                    login.WyslijWiadomosc("Uruchomiona zostanie funkcja trybu wyłącznego dostępu do bazy danych. Dostęp do bazy danych zostanie tymczasowo zawieszony");
                    upr.DajDostepBd().WstrzymajAutoryzacjeDostepu();
                }

                if (mic.Singleton)
                {
                    single = true;
                }

                // pytanie o logowanie do systemu, wyjątek jeśli zawiedzie
                Licencja lic = Zaloguj(mic.System);
                if (lic != null)
                {
                    // mic.licencja carries the licence, with its logowanie session, into the
                    // MethodInvoker built below.
                    mic.licencja = lic;

                    // The invoker is added to procesy before Start, so procesy.Count stays above
                    // zero while the function runs; the Singleton check above and
                    // FrmInfra_FormClosing rely on that count. uruchomWNowymWatku is passed
                    // through unchanged: menu actions pass true, the startup path and Run pass
                    // false.
                    MethodInvoker mi = new MethodInvoker(mic, this, upr, uruchomWNowymWatku);
                    procesy.Add(mi);
                    mi.Start();
                }
            }
        }

        /// <summary>
        /// Errors caused by aborting a function's thread are not shown. If the standard dialog
        /// fails, the text is written to the event log and shown in a plain message box.
        /// </summary>
        public void ShowExecuteErrorException(Exception ex)
        {
            // Only the inner exception is inspected, so a ThreadAbortException wrapped one level
            // deep is silenced, while one passed directly as ex is still shown. Each fallback step
            // has its own try, so a failing event log does not block the message box.
            if (!(ex.InnerException is ThreadAbortException))
            {
                try
                {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Uruchomienie funkcji nie powiodło się.", "Błąd!", this, ex);
                }
                catch
                {
                    string msg = "Wyjatek w Infra.exe";
                    try
                    {
                        // The inner exception's text is appended, or "Brak" when there is none; a
                        // failure while building the text keeps the shorter message.
                        msg += Environment.NewLine + ex.ToString() + Environment.NewLine + "InnerExc: " + (ex.InnerException?.ToString() != null ? ex.InnerException.ToString() : "Brak");
                    }
                    catch { }

                    try
                    {
                        System.Diagnostics.EventLog.WriteEntry("Application", msg, System.Diagnostics.EventLogEntryType.Error);
                    }
                    catch { }

                    try
                    {
                        MessageBox.Show(this, "Uruchomienie funkcji nie powodło się: " + Environment.NewLine + msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Counterpart of Execute, receiving the descriptor and the invoker that finished; it runs
        /// without taking blokada. The Singleton and DbSingleton branches reverse what Execute set:
        /// single is cleared, the database lock lifted, a notice sent and authorisation resumed.
        /// When mic.MenuReload is set, the licence table and both trees are rebuilt; trvFav is
        /// reloaded from the saved .fav file, so favourites edited but not saved through the
        /// Ustawienia menu are replaced.
        /// </summary>
        public void EndWork(MethodInfoClass mic, MethodInvoker miv)
        {
            // zdjęcie blokady single
            if (mic.Singleton)
            {
                single = false;
            }

            if (mic.DbSingleton)
            {
                (licencje["Infra"] as Licencja).logowanie.BlokadaBazy(false);
                (licencje["Infra"] as Licencja).logowanie.WyslijWiadomosc("Funkcja wyłącznego dostępu do bazy danych została zakończona. Dostęp do bazy danych został wznowiony");
                upr.DajDostepBd().WznowAutoryzacjeDostepu();
            }
            
            // zdjęcie wiązania z klasą MethodInvoker
            procesy.Remove(miv);
            
            if (mic.MenuReload)
            {
                this.LogowanieIInicjalizacjaModulow();
                this.InicjalizacjaMenu();
            }
        }

        private System.Threading.Thread t;

        /// <summary>
        /// e.ExceptionObject need not be an Exception; in that case null is passed and
        /// ZalogujBladProbramu writes its placeholder text instead of details.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            string wiadomosc = "AppDomain.UnhandledException, isTerminating = " + e.IsTerminating.ToString();
            ZalogujBladProbramu(e.ExceptionObject as Exception, wiadomosc);
        }

        /// <summary>
        /// Every UI-thread exception is logged first. Messages beginning with "LoginManagerError"
        /// are then swallowed and the application keeps running; any other exception is thrown
        /// again from the handler and leaves it unhandled.
        /// </summary>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            ZalogujBladProbramu(e.Exception, "ThreadException");

            if (e.Exception.Message.StartsWith("LoginManagerError"))
            {
                string mes = e.Exception.Message.Substring("LoginManagerError".Length, e.Exception.Message.Length - "LoginManagerError".Length);
            }
            else
            {
                throw e.Exception;
            }
        }

        /// <summary>
        /// Builds one text and writes it to three sinks in turn: Trace output, the Windows
        /// Application event log, and bledy.log next to the executing assembly, appended with a
        /// timestamp prefix. An empty wiadomosc gives just the exception text; otherwise the
        /// message and a space come before it. A null exception is replaced by a placeholder. The
        /// last two sinks each have their own try, so a failure in one never stops the other and
        /// nothing is thrown back to the caller.
        /// </summary>
        private static void ZalogujBladProbramu(Exception exception, string wiadomosc)
        {
            string errorMsg = null;
            if (string.IsNullOrEmpty(wiadomosc))
            {
                errorMsg = exception != null ? exception.ToString() : "(brak szczegółów błedu)";
            }
            else
            {
                errorMsg = exception != null
                    ? wiadomosc + " " + exception.ToString()
                    : wiadomosc + " (brak szczegółów błędu";
            }

            // wypisanie do outputa
            System.Diagnostics.Trace.WriteLine(errorMsg);

            // zapis do logu programu w Windows
            try
            {
                using (EventLog log = new EventLog())
                {
                    log.Log = "Application";
                    log.Source = "Application";
                    log.WriteEntry(errorMsg, EventLogEntryType.Error);
                }
            }
            catch { }
            try
            {
                string path = Path.Combine(new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).DirectoryName, "bledy.log");
                using (var sw = new StreamWriter(File.Open(path, FileMode.Append, FileAccess.Write)))
                {
                    sw.WriteLine(DateTime.Now.ToString() + " - " + errorMsg);
                }
            }
            catch { }
        }

        /// <summary>
        /// A false result from LogowanieIInicjalizacjaModulow means it has already called
        /// Application.ExitThread, so nothing else happens. With all three of dll, klasa and metoda
        /// given, the form acts as a one-shot runner: the method runs synchronously through
        /// Execute, then every system is logged out and the UI thread ends whether or not it
        /// succeeded. Otherwise the menus are built, message polling starts and the window is
        /// stretched to the working-area height at its top-left corner. Any exception here only
        /// shows a dialog.
        /// </summary>
        private void FrmInfra_Load(object sender, System.EventArgs e)
        {
            try
            {
                if (this.LogowanieIInicjalizacjaModulow())
                {
                    if (!string.IsNullOrEmpty(poZalogowaniuUruchomDLL) &&
                        !string.IsNullOrEmpty(poZalogowaniuUruchomKlasa) &&
                        !string.IsNullOrEmpty(poZalogowaniuUruchomMetoda))
                    {
                        // The system comes from the method's own InfraExecutable attribute and is
                        // null when any step of that lookup fails; the icon is empty.
                        MethodInfoClass mic = new MethodInfoClass(OdczytajSystemMetodyInfraExecutable(), this.poZalogowaniuUruchomKlasa, this.poZalogowaniuUruchomMetoda, "", this.poZalogowaniuUruchomDLL, false, false, false);
                        try
                        {
                            try
                            {
                                Execute(mic, false);
                            }
                            catch (Exception exc)
                            {
                                Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", exc);
                            }
                        }
                        finally
                        {
                            WylogujWszystkich();
                            Application.ExitThread();
                        }
                        // Returning skips the message timer and the window sizing, since the UI
                        // thread is already ending.
                        return;
                    }
                    else
                    {
                        InicjalizacjaMenu();
                    }

                    // Timer.Interval is in milliseconds, so clientCheckMessages is taken as a
                    // millisecond period.
                    tmrWiadomosci.Interval = TimeSettings.clientCheckMessages;
                    tmrWiadomosci.Enabled = true;

                    //wymuszanie zajęcia calego ekranu
                    this.Height = Screen.PrimaryScreen.WorkingArea.Height;
                    this.Left = Screen.PrimaryScreen.WorkingArea.Left;
                    this.Top = Screen.PrimaryScreen.WorkingArea.Top;
                }
            }
            catch (Exception exc)
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystąpił błąd przy inicjalizacji programu","Błąd",exc);
            }
        }

        /// <summary>
        /// Returns the cached licence when that system is already logged in. Otherwise a new
        /// Logowanie is built for the requested system, with the startup credentials whenever a
        /// login= switch was given. The eight listed exception types from Loguj become dialogs and
        /// leave ucontext null; any other exception reaches the caller. On success the licence
        /// entry takes the session and is marked logged in, its Zaloguj item is hidden and its
        /// Wyloguj item shown.
        /// </summary>
        private Licencja Zaloguj(string system)
        {
            // test czy licencja na wybrany system już była zalogowana i działa
            Licencja lic = licencje[system] as Licencja;
            if (lic != null && lic.zalogowany)
            {
                return lic;
            }

            // definicja modułu logowania i obiektu dostępnych uprawnień
            Logowanie login = null;
            Uprawnienia ucontext = null;
            if (string.IsNullOrEmpty(this.logujAutomatycznieLogin))
            {
                login = new Logowanie(system, true);
            }
            else
            {
                login = new Logowanie(system, true, this.logujAutomatycznieLogin, this.logujAutomatycznieHaslo);
            }

            try
            {
                ucontext = login.Loguj(true);
            }
            catch (BrakLicencjiNaSystemException)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie posiadasz licencji na ten system", "Brak licencji");
            }
            catch (BrakUprawnienException)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie masz uprawnień do tej funkcji", "Brak uprawnień");
            }
            catch (BrakAutoryzacjiException)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Operacja nie została autoryzowana przez system zarządzania licencjami", "Brak autoryzacji");
            }
            catch (LicencjaWygaslaException)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Licencja na ten system wygasła", "Licencja wygasła");
            }
            catch (OsiagnietyLimitStanowiskNaSystemException)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Osiągnięto limit stanowisk na ten system.", "Limit stanowisk");
            }
            catch (UzytkownikPrzeterminowanyException)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Ważność użytkownika wygasła. Skontaktuj się z administratorem", "Użytkownik wygasł");
            }
            catch (UzytkownikJuzZalogowanyException)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Użytkownik jest już zalogowany do tego systemu.", "Użytkownik już zalogowany");
            }
            catch (UzytkownikNieZalogowanyException)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Użytkownik nie otrzymał pozwolenia na zalogowanie do systemu. Możliwe, że zarządca licencji został przestawiony w tryb blokady logowania", "Blokada logowania");
            }

            // login.CurrentSystem, not the argument, decides whether upr is replaced, even by a
            // null result; the toast notifier needs a non-null context, so it is initialised only
            // after a successful Infra login.
            if (login.CurrentSystem == "Infra")
            {
                if (ucontext != null)
                {
                    Automaty.InfraToastNotifier.InitInfraToastNotifier(ucontext.DajDostepBd(), ucontext.Login);
                }
                upr = ucontext;
            }

            if (ucontext == null)
            {
                return null;
            }
            try
            {
                // A system missing from licencje makes lic2 null; the resulting exception lands in
                // the catch, which reports a missing licence and returns null although Loguj
                // succeeded, and the session object is not stored anywhere.
                Licencja lic2 = licencje[system] as Licencja;
                lic2.logowanie = login;
                lic2.zalogowany = true;
                if (lic2.mitZal != null)
                {
                    lic2.mitZal.Checked = true;
                    lic2.mitZal.Enabled = false;
                    lic2.mitZal.Visible = false;
                }
                if (lic2.mitWyl != null)
                {
                    lic2.mitWyl.Checked = false;
                    lic2.mitWyl.Enabled = true;
                    lic2.mitWyl.Visible = true;
                }

                Automaty.InfraToastNotifier.Informacja("Zalogowano do systemu " + system, "");

                return lic2;
            }
            catch
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Brak licencji na system " + system, "Brak licencji");
                return null;
            }
        }

        /// <summary>
        /// Returns true when there is nothing to do: no entry, or not logged in. For any system
        /// other than Infra, compared ignoring case, a positive lic.licznik blocks the logout with
        /// a warning toast and false. A negative result from the session's Wyloguj leaves the entry
        /// unchanged and returns false. Only success clears the session, marks the entry logged out
        /// and swaps the menu items back: Wyloguj hidden, Zaloguj shown.
        /// </summary>
        private bool Wyloguj(string system)
        {
            // test czy licencja na wybrany system istnieje
            Licencja lic = licencje[system] as Licencja;
            if (lic == null || !lic.zalogowany)
            {
                return true;
            }

            if (lic.licznik > 0 && !string.Equals(lic.system, "Infra", StringComparison.CurrentCultureIgnoreCase))
            {
                Automaty.InfraToastNotifier.Ostrzezenie("Nie można się wylogować z systemu " + system + " dopóki istnieje otwarta funkcja tego systemu", "");
                return false;
            }

            // mozna sie bezpiecznie wylogowac
            int err = lic.logowanie.Wyloguj();
            if (err < 0)
            {
                return false;
            }
            lic.logowanie = null;
            lic.zalogowany = false;
            if (lic.mitWyl != null)
            {
                lic.mitWyl.Checked = true;
                lic.mitWyl.Enabled = false;
                lic.mitWyl.Visible = false;
            }
            if (lic.mitZal != null)
            {
                lic.mitZal.Checked = false;
                lic.mitZal.Enabled = true;
                lic.mitZal.Visible = true;
            }
            
            Automaty.InfraToastNotifier.Informacja("Wylogowano z systemu " + system, "");

            return true;
        }

        /// <summary>
        /// Calls Wyloguj for every key, Infra included, and ignores each result, so ret stays true.
        /// wylogujInfra only controls the extra call below, which runs when the Infra entry still
        /// holds a session after the loop, for example one that Wyloguj skipped because the entry
        /// was not marked logged in, or whose logout failed. A negative result there is the only
        /// way to get false; any exception, such as a null licencje at the ContainsKey step,
        /// returns true.
        /// </summary>
        private bool WylogujWszystkich(bool wylogujInfra)
        {
            try
            {
                bool ret = true;

                System.Collections.ArrayList lista = new System.Collections.ArrayList();
                if (licencje != null)
                    lista.AddRange(licencje.Keys);
                foreach (string klucz in lista)
                {
                    this.Wyloguj(klucz);
                }
                if (wylogujInfra && licencje.ContainsKey("Infra"))
                {
                    Licencja licInfra = licencje["Infra"] as Licencja;
                    if (licInfra.logowanie != null)
                    {
                        if (licInfra.logowanie.Wyloguj() < 0)
                            return false;
                        else return true;
                    }
                    else return true;
                }
                else
                    return ret;
            }
            catch
            {
                return true;
            }
        }

        private bool WylogujWszystkich()
        {
            return WylogujWszystkich(true);
        }

        ///
        ///<summary>
        /// Inicjalizacja programu.
        ///</summary>
        ///<returns>
        ///<code>true</code> - program zainicjalizowany i zalogowany.<br>
        ///<code>false</code> - wystąpił błąd przy inicjalizacji. Program ma zostać wyłączony.
        ///</returns>

        private bool LogowanieIInicjalizacjaModulow()
        {
            // Clearing the trees and both login submenus first lets this run again for MenuReload
            // without duplicating nodes or items.
            trvAll.Nodes.Clear();
            trvFav.Nodes.Clear();
            mitLogowanieZaloguj.DropDownItems.Clear();
            mitLogowanieWyloguj.DropDownItems.Clear();


            //Procedura logowania
            WylogujWszystkich(false);
            // WczytajLicencje replaces the licence table but carries the Infra session over from
            // the previous one, so login is null only on first start or after that session was
            // cleared. When a session carried over, as on a reload from EndWork, zalogowany stays
            // false: the block below is skipped and the method returns false without ending the
            // thread. When Zaloguj fails, toasts are closed and the UI thread is ended.
            WczytajLicencje();
            Logowanie login = (licencje["Infra"] as Licencja).logowanie;
            bool zalogowany = false;
            if (login == null)
            {
                zalogowany = this.Zaloguj("Infra") != null;
                if (!zalogowany)
                {
                    Automaty.InfraToastNotifier.Zamknij();
                    Application.ExitThread();
                    return false;
                }
            }
            if (zalogowany)
            {
                ILoginInterface2 li = null;
                ISplashScreenFactory loadingScreen = null;
                try
                {
                    //-----pobranie numeru wersji programu z loginmanagera
                    string loginManagerPort = (licencje["Infra"] as Licencja).logowanie.ZdalnyKomputerPort;
                    // Activator.GetObject only creates a .NET Remoting proxy for the tcp address
                    // without contacting the server; the ProgramDajNumerWersji call after it is
                    // what reaches the server. If anything before the status splash factory fails,
                    // li becomes null and the plain SplashScreenFactory is used.
                    li = (ILoginInterface2)(Activator.GetObject(typeof(ILoginInterface2), "tcp://" + loginManagerPort + "/RemoteLoginManager"));
                    li.ProgramDajNumerWersji();

                    try
                    {
                        // Licence details are copied into CntrlXOkresy static fields only when
                        // IdKth is non-empty; any failure here is ignored and leaves them as they
                        // were.
                        var daneLic = li.LicencjaDajDaneLicencjaInfra();
                        if (daneLic != null && !string.IsNullOrEmpty(daneLic.IdKth))
                        {
                            CntrlXOkresy.licencjaIdLicencji = daneLic.IdLicencji;
                            CntrlXOkresy.licencjaIdKth = daneLic.IdKth;
                            CntrlXOkresy.licencjaNazwaKth = daneLic.NazwaKth;

                            // IdKth is expected in the form "a-b". For example, "12-345" gives
                            // sySlowKth "12" and syKth "345". Any other number of parts leaves
                            // both null, so diagnostics fall back to "TEST" and ZalbeTro gets no
                            // arguments.
                            var c = daneLic.IdKth.Split('-');
                            if (c.Length == 2)
                            {
                                sySlowKth = c[0];
                                syKth = c[1];
                                try
                                {
                                    // The relative path resolves against the current working
                                    // directory, not the startup folder; write errors are ignored.
                                    File.WriteAllLines(@"SySlowSyKth.infra", new string[] { sySlowKth, syKth });
                                }
                                catch { }
                            }
                        }
                    }
                    catch { }

                    // The status-aware splash factory gets the proxy and the Infra user's login.
                    loadingScreen = new StanSystemuSplashScreenFactory(li, this.upr.Login);
                }
                catch
                {
                    li = null;
                    loadingScreen = new SplashScreenFactory();
                }
                //-----Sprawdzenie, czy numer wersji jest identyczny 
                //      z numerem wersji na serwerze - jeśli parametr uruchomienia pozwala na takie sprawdzenie
                if (poZalogowaniuSprawdzWersjePliku)
                {
                    try
                    {
                        if (li != null)
                        {
                            Version serverVersion = li.ProgramDajNumerWersji();
                            Version clientVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                            if (serverVersion != clientVersion)
                            {
                                System.Windows.Forms.MessageBox.Show("Uruchomiona wersja systemu INFRA nie odpowiada aktualnie zainstalowanej wersji na serwerze. Proszę ponownie uruchomić program w celu aktualizacji.", "Wersja nieaktualna", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                WylogujWszystkich();
                                Application.ExitThread();
                                return false;
                            }
                        }
                        else
                        {
                            throw new ApplicationException();
                        }
                    }
                    catch (Exception exc)
                    {
                        System.Windows.Forms.MessageBox.Show("Wystąpił błąd przy uruchamianiu systemu INFRA. System INFRA prawdopodobnie jest nieaktulny, uruchom ponownie program i zainstaluj wszelkie aktualizacje." + Environment.NewLine + Environment.NewLine + "Szczegóły: " + exc.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        WylogujWszystkich();
                        Application.ExitThread();
                        return false;
                    }
                }
                // systemPrepare is static and kept so FrmInfra_Shown can run its alerts later;
                // Prepare gets the Infra permissions and the form.
                systemPrepare = new SystemPrepare(loadingScreen);
                systemPrepare.Prepare(this.upr, this);

                this.Text = "INFRA - " + upr.Opis;

                // okresFirmy may be null, hence the fallback text; otherwise the label shows
                // okresO followed by dataOd and dataDo as short dates in the pl-PL culture set in
                // Main. tmrOkres then refreshes the label whenever the period object is replaced.
                if (CntrlXOkresy.okresFirmy != null)
                {
                    stsStatus.Text = "Okres obrachunkowy: " + CntrlXOkresy.okresFirmy.okresO.ToString() + " (" + CntrlXOkresy.okresFirmy.dataOd.ToShortDateString() + "-" + CntrlXOkresy.okresFirmy.dataDo.ToShortDateString() + ")";
                }
                else
                {
                    stsStatus.Text = "Okres obrachunkowy firmy nie zdefiniowany";
                }
                tmrOkres.Enabled = true;

            }
            return zalogowany;
        }

        /// <summary>
        /// Inicjalizacja pozycji w menu programu.
        /// </summary>
        private void InicjalizacjaMenu()
        {
            // ładowanie menu ze wskazanych w sekcji 'Menu' plików
            this.LoadMenus();

            // weryfikacja menu z licencją i uprawnieniami
            WeryfikujMenu(trvAll, true);
            // Favourites are verified with all false, so empty top-level folders in trvFav are
            // kept, while trvAll drops any top-level node left without children.
            WeryfikujMenu(trvFav, false);

            // Must follow WeryfikujMenu: verification sets Licencja.uzywany through JestLicencja,
            // and StworzMenuGlowne shows a system's Zaloguj item only when that flag is set.
            StworzMenuGlowne();
        }

        /// <summary>
        /// Adds one Zaloguj and one Wyloguj item per licence, each labelled with the system name,
        /// which the click handlers use as the licence key. Both Infra items are hidden, so the
        /// main system cannot be logged in or out from here. For other systems the Wyloguj item
        /// starts hidden and disabled, and the Zaloguj item is visible only when uzywany is true,
        /// meaning some verified menu function needs that system; Zaloguj and Wyloguj then toggle
        /// the pair.
        /// </summary>
        private void StworzMenuGlowne()
        {
            foreach (Licencja lic in licencje.Values)
            {
                bool wyswietl = lic.uzywany;

                // menuItem zaloguj
                ToolStripMenuItem mit = new ToolStripMenuItem(lic.system);
                mit.Click += new EventHandler(this.mitZalogujSystem_Click);
                mitLogowanieZaloguj.DropDownItems.Add(mit);
                lic.mitZal = mit;

                // menuItem wyloguj
                mit = new ToolStripMenuItem(lic.system);
                mit.Click += new EventHandler(this.mitWylogujSystem_Click);
                mitLogowanieWyloguj.DropDownItems.Add(mit);
                lic.mitWyl = mit;

                // dla systemu Infra
                if (mit.Text == "Infra")
                {
                    lic.mitZal.Checked = true;
                    lic.mitZal.Enabled = false;
                    lic.mitZal.Visible = false;
                    lic.mitWyl.Enabled = false;
                    lic.mitWyl.Visible = false;
                    lic.mitWyl.Checked = false;
                }
                else
                {
                    lic.mitZal.Checked = false;
                    lic.mitZal.Enabled = true;
                    lic.mitZal.Visible = wyswietl;
                    lic.mitWyl.Enabled = false;
                    lic.mitWyl.Visible = false;
                    lic.mitWyl.Checked = true;
                }
            }
        }
        private void mitZalogujSystem_Click(object sender, System.EventArgs e)
        {
            // The item text is the licence key, so changing how items are labelled would break the
            // lookup in Zaloguj and Wyloguj.
            string ss = (sender as ToolStripMenuItem).Text;
            this.Zaloguj(ss);
        }

        private void mitWylogujSystem_Click(object sender, System.EventArgs e)
        {
            string ss = (sender as ToolStripMenuItem).Text;
            this.Wyloguj(ss);
        }

        private static SystemPrepare systemPrepare = null;

        /// <summary>
        /// Every *.xml file in the startup folder is read as a menu unless its name matches an
        /// exclusion. The first three prefixes are compared case-sensitively; the remaining checks
        /// use the upper-cased name. Files load in the order GetFiles returns them, each merged
        /// into trvAll by LoadMenu.
        /// </summary>
        private void LoadMenus()
        {
            DirectoryInfo directory = new DirectoryInfo(Application.StartupPath);
            foreach (FileInfo file in directory.GetFiles("*.xml"))
            {
                if (!file.Name.StartsWith("Newtonsoft") &&
                    !file.Name.StartsWith("CsvHelper") &&
                    !file.Name.StartsWith("Microsoft") &&
                    file.Name.ToUpper() != "SQL2.XML" &&
                    !file.Name.ToUpper().StartsWith("C1") &&
                    !file.Name.ToUpper().StartsWith("ICSHARP") &&
                    !file.Name.ToUpper().StartsWith("ITEXTSHARP") &&
                    !file.Name.ToUpper().StartsWith("DOCUMENTFORMAT.OPENXML.XML") &&
                    file.Name.ToUpper() != "SYSTEM.IO.XML" &&
                    file.Name.ToUpper() != "SYSTEM.RUNTIME.XML" &&
                    file.Name.ToUpper() != "SYSTEM.THREADING.TASKS.XML" &&
                    !file.Name.ToUpper().StartsWith("SYSTEM.NET") &&
                    file.Name.ToUpper() != "EDEKLARACJE.API.CLIENT.XML" &&
                    file.Name.ToUpper() != "EDEKLARACJE.API.CONTRACTS.XML" &&
                    !file.Name.ToUpper().StartsWith("SYNCFUSION")
                    )
                {
                    this.LoadMenu(file, true);
                }
            }

            //załaduj plik ulubionych o ile istnieje
            try
            {
                // The favourites file is named after upr.Login with a .fav extension in the
                // startup folder; any failure here, including a null upr, leaves trvFav empty.
                FileInfo file = new FileInfo(directory.FullName + "\\" + upr.Login + ".fav");
                if (file.Exists)
                {
                    this.LoadMenu(file, false);
                }
            }
            catch { }
        }

        /// <summary>
        /// Each file gets its own Xml2TreeView reading UTF-8 and creating MethodInfoClass tags. A
        /// broken file is reported with its name, and the loop in LoadMenus continues with the next
        /// one.
        /// </summary>
        private void LoadMenu(System.IO.FileInfo file, bool all)
        {
            Xml2TreeView x2t = new Xml2TreeView(System.Text.Encoding.UTF8, typeof(MethodInfoClass));

            if (all)
            {
                try
                {
                    x2t.ReadXML(file.FullName, trvAll);
                }
                catch (Exception exc)
                {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Nastąpiły błędy podczas ładowania menu. Menu może nie być wyświetlane prawidłowo", "Błędy ładowania menu", "Plik menu: " + file.Name, exc);
                }
            }
            else
            {
                try
                {
                    x2t.ReadXML(file.FullName, trvFav);
                }
                catch (Exception exc)
                {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Nastąpiły błędy podczas ładowania funkcji ulubionych. Menu może nie być wyświetlane prawidłowo", "Błędy ładowania menu", "Plik ulubionych: " + file.Name, exc);
                }
            }
        }

        /// <summary>
        /// Rebuilds the licence table from the list returned by Logowanie.PobierzLicencje, after
        /// registering this form as the login provider and emptying the static Licencje list. The
        /// Infra session is read from the old table first; a missing table or a failed lookup just
        /// leaves login null.
        /// </summary>
        private void WczytajLicencje()
        {
            Infra.Bezpieczenstwo.Licencje.loginProvider = this;
            Infra.Bezpieczenstwo.Licencje.licencje.Clear();

            //store current login - if present in collection of licences loaded from db or other system
            Logowanie login = null;
            try
            {
                if (licencje != null)
                {
                    Licencja l = licencje["Infra"] as Licencja;
                    if (l != null)
                        login = l.logowanie;
                }
            }
            catch { }

            string[] sLic = new Logowanie("Infra", true).PobierzLicencje();
            // Hashtable.Add throws ArgumentException on a repeated key, so two descriptors for one
            // system, or one for Infra colliding with the entry added at the end, abort the
            // rebuild.
            licencje = new Hashtable();
            Licencja lic = null;
            for (int i = 0; i < sLic.Length; i++)
            {
                lic = new Licencja(sLic[i]);
                licencje.Add(lic.system, lic);
                // XAD is kept in licencje and in CntrlXOkresy.licencje but left out of the static
                // Licencje list.
                if (lic.system != "XAD")
                {
                    Infra.Bezpieczenstwo.Licencje.licencje.Add(lic.system);
                }
            }

            // The system names are copied before the Infra entry is added, so
            // CntrlXOkresy.licencje holds only the systems returned by PobierzLicencje.
            string[] systemy = new string[licencje.Count];
            int index = 0;
            foreach (string system in licencje.Keys)
            {
                systemy[index] = system;
                index++;
            }
            CntrlXOkresy.licencje = systemy;

            //Dla systemu Infra
            lic = new Licencja("Infra%0%1753-1-1");
            // The Infra entry is built from a fixed descriptor, always marked uzywany and given
            // the carried-over session.
            lic.uzywany = true;
            lic.logowanie = login;
            licencje.Add("Infra", lic);
        }

        /// <summary>
        /// Besides the lookup, marks the licence uzywany; TestujWezel calls it last, so only
        /// systems with at least one accepted menu function get the flag.
        /// </summary>
        private bool JestLicencja(string system)
        {
            Licencja lic = licencje[system] as Licencja;
            if (lic == null)
                return false;
            else
            {
                lic.uzywany = true;
                return true;
            }
        }

        /// <summary>
        /// Walks top-level nodes from the last index down, so removing one never shifts an index
        /// still to be visited: with three nodes, index 2 may go and 1 and 0 are still visited.
        /// WeryfikujWezel cannot remove a top-level leaf because its Parent is null and the
        /// exception is swallowed; with all true such a leaf, like any folder emptied by pruning,
        /// is removed here, while top-level leaves in trvFav stay regardless.
        /// </summary>
        private void WeryfikujMenu(TreeView trv, bool all)
        {
            for (int i = trv.Nodes.Count - 1; i >= 0; i--)
            {
                string s = trv.Nodes[i].Text.ToString();
                WeryfikujWezel(trv.Nodes[i]);
                if (all && trv.Nodes[i].Nodes.Count == 0)
                {
                    trv.Nodes.Remove(trv.Nodes[i]);
                }
            }
        }

        /// <summary>
        /// Post-order pruning: children are checked first, last to first, and a node whose children
        /// were all removed is itself removed from its parent. A leaf is kept only when TestujWezel
        /// accepts its tag; a leaf whose tag is not a MethodInfoClass yields null and is rejected.
        /// </summary>
        private void WeryfikujWezel(TreeNode node)
        {
            MethodInfoClass metoda = null;

            if (node.Nodes.Count != 0)
            {
                for (int i = node.Nodes.Count - 1; i >= 0; i--)
                {
                    WeryfikujWezel(node.Nodes[i]);
                }
                if (node.Nodes.Count == 0)
                {
                    try
                    {
                        if (node.Parent != null)
                        {
                            node.Parent.Nodes.Remove(node);
                        }
                    }
                    catch { }
                }
            }
            else
            {
                metoda = node.Tag as MethodInfoClass;

                if (!TestujWezel(metoda))
                {
                    try
                    {
                        node.Parent.Nodes.Remove(node);
                    }
                    catch { }
                }
            }

        }

        /// <summary>
        /// Testuje wezeł, zwraca true, jeżeli funkcja jest wykonywalna.
        /// </summary>
        /// <param name="mic"></param>
        /// <returns></returns>
        private bool TestujWezel(MethodInfoClass mic)
        {
            // Checks run in order and the first failure rejects: attribute lookup, system match
            // (the attribute's system must equal mic.System unless it is Infra), permission,
            // period availability for non-Infra systems, then licence. A missing InfraPerm means
            // no permission is required, but a CzyUprawniony call that throws rejects the node.
            InfraExecutable ie = null;
            InfraPerm iperm = null;

            ie = GetInfraExecutableForMethod(mic);
            if (ie == null)
            {
                return false;
            }
            if (!(mic.System == ie.system || ie.system == "Infra"))
            {
                return false;
            }

            try
            {
                iperm = GetInfraPerm(mic);
            }
            catch
            {
                // nothing to do
            }
            if (iperm != null)
            {
                try
                {
                    if (!upr.CzyUprawniony(iperm.modul, iperm.grupa, iperm.funkcja))
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }

            if (mic.System != "Infra")
            {
                if (!this.CzySystemDostepnyWOkresie(mic.System))
                    return false;
            }

            if (!JestLicencja(mic.System))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// PK is always treated as available; for other systems CntrlXOkresy decides, and any
        /// exception counts as unavailable.
        /// </summary>
        private bool CzySystemDostepnyWOkresie(string system)
        {
            try
            {
                if (system == "PK")
                    return true;
                else
                    return CntrlXOkresy.CzyModulDostepnyWOkresie(system);
            }
            catch { return false; }
        }

        /// <summary>
        /// Resolves a menu entry to real code: the assembly named in the tag is loaded through
        /// SystemManager.DajModul from the startup folder, then the class and a method with no
        /// parameters are looked up. GetMethod with a name and a type array finds only public
        /// methods, so a non-public target yields null. The first InfraExecutable attribute,
        /// inherited ones included, is returned; any failure along the way returns null.
        /// </summary>
        private InfraExecutable GetInfraExecutableForMethod(MethodInfoClass metoda)
        {
            try
            {
                Assembly asm = SystemManager.DajModul(Application.StartupPath + "\\" + metoda.Assembly);
                if (asm == null)
                {
                    return null;
                }
                Type t = asm.GetType(metoda.ClassName);
                if (t == null)
                {
                    return null;
                }
                MethodInfo m = t.GetMethod(metoda.Method, new Type[] { });
                if (m == null)
                {
                    return null;
                }
                object[] attributes = m.GetCustomAttributes(typeof(InfraExecutable), true);
                if (attributes.Length == 0)
                {
                    return null;
                }

                return attributes[0] as InfraExecutable;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same lookup chain as GetInfraExecutableForMethod but for InfraPerm; null means either no
        /// permission attribute or a failed lookup, and TestujWezel treats both as no requirement.
        /// </summary>
        private InfraPerm GetInfraPerm(MethodInfoClass metoda)
        {
            try
            {
                Assembly asm = SystemManager.DajModul(Application.StartupPath + "\\" + metoda.Assembly);
                if (asm == null)
                {
                    return null;
                }
                Type t = asm.GetType(metoda.ClassName);
                if (t == null)
                {
                    return null;
                }
                MethodInfo m = t.GetMethod(metoda.Method, new Type[] { });
                if (m == null)
                {
                    return null;
                }
                object[] attributes = m.GetCustomAttributes(typeof(InfraPerm), true);
                if (attributes.Length == 0)
                {
                    return null;
                }

                return attributes[0] as InfraPerm;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// FrmTextInputForm.ShowDialog returns the typed text; an empty string adds nothing. The
        /// new node is a folder whose MethodInfoClass has only Description set, added under the
        /// selected favourite or at the root when none is selected. The context menu enables this
        /// item only for trvFav.
        /// </summary>
        private void mitCntxDodajWezel_Click(object sender, System.EventArgs e)
        {
            FrmTextInputForm f = new FrmTextInputForm("Edycja opisu", "Wpisz opis nowego węzła");
            string opis = f.ShowDialog(this);
            if (opis != "")
            {
                TreeNode node = new TreeNode(opis);

                MethodInfoClass mic = new MethodInfoClass();
                mic.Description = opis;

                node.Tag = mic;

                node.NodeFont = trvFav.Font;
                if (trvFav.SelectedNode != null)
                {
                    trvFav.SelectedNode.Nodes.Add(node);
                }
                else
                {
                    trvFav.Nodes.Add(node);
                }
            }
        }

        private void mitCntxZmienOpis_Click(object sender, System.EventArgs e)
        {
            // Needs a selected favourite; cmnContextMenu_Popup disables the item when trvFav has
            // no selection.
            FrmTextInputForm f = new FrmTextInputForm("Edycja opisu", "Wpisz nowy opis węzła: " + trvFav.SelectedNode.Text);
            string opis = f.ShowDialog(this);
            if (opis != "")
            {
                trvFav.SelectedNode.Text = opis;
            }
        }

        static TreeNode old_node;

        /// <summary>
        /// old_node is static and shared by both trees; this handler only keeps it pointed at the
        /// node under the cursor.
        /// </summary>
        void trvAll_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                TreeNode nowy_node = (sender as TreeView).GetNodeAt(e.X, e.Y);
                if (nowy_node == old_node)
                {
                    return;
                }
                old_node = nowy_node;
            }
            catch { }
        }

        /// <summary>
        /// The item's check mark is the only store for TopMost; it starts unchecked.
        /// </summary>
        private void mitUstawieniaWidoczne_Click(object sender, System.EventArgs e)
        {
            (sender as ToolStripMenuItem).Checked = !(sender as ToolStripMenuItem).Checked;
            TopMost = (sender as ToolStripMenuItem).Checked;
        }

        /// <summary>
        /// The file name is relative, so it resolves against the current working directory, while
        /// LoadMenus reads favourites from the startup folder; the saved file is found again only
        /// when those two directories coincide.
        /// </summary>
        private void mitUstawieniaZapisz_Click(object sender, System.EventArgs e)
        {
            Xml2TreeView x2t = new Xml2TreeView(System.Text.Encoding.UTF8, typeof(MethodInfoClass));
            try
            {
                x2t.WriteXML(upr.Login + ".fav", trvFav);
            }
            catch
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Zapisanie nie powiodło się.", "Błąd zapisu");
            }
        }

        /// <summary>
        /// Reads the system of the method named by the startup or Run options, building the DLL
        /// path from the AppDomain base directory. A missing attribute, or any exception from a
        /// missing assembly, type or method, yields null.
        /// </summary>
        private string OdczytajSystemMetodyInfraExecutable()
        {
            string systems = null;
            try
            {
                object[] attributes = SystemManager.DajModul(AppDomain.CurrentDomain.BaseDirectory + this.poZalogowaniuUruchomDLL).GetType(this.poZalogowaniuUruchomKlasa)
                    .GetMethod(this.poZalogowaniuUruchomMetoda, new Type[] { })
                    .GetCustomAttributes(typeof(InfraExecutable), true);

                if (attributes.Length > 0)
                {
                    systems = (attributes[0] as InfraExecutable).system;
                }
            }
            catch { }
                
            return systems;
        }

        /// <summary>
        /// Removes the selected favourite with its whole subtree; the change persists only after
        /// Zapisz moje funkcje.
        /// </summary>
        private void mitCntxUsunZMoichFunkcji_Click(object sender, System.EventArgs e)
        {
            this.trvFav.Nodes.Remove(this.trvFav.SelectedNode);
        }

        /// <summary>
        /// The tree is chosen by focus: trvAll when it contains focus, otherwise trvFav, even when
        /// neither has it. For trvAll only Wykonaj and Dodaj do moich funkcji apply; for trvFav
        /// everything except adding. With nothing selected, items that need a node are disabled; in
        /// trvFav Dodaj węzeł stays enabled so a root folder can still be added.
        /// </summary>
        private void cmnContextMenu_Popup(object sender, System.EventArgs e)
        {
            TreeView trv = null;
            if (trvAll.ContainsFocus)
            {
                trv = (TreeView)trvAll;
            }
            else
            {
                trv = (TreeView)trvFav;
            }
            if (trv.Name == trvAll.Name)
            {
                mitCntxWykonaj.Enabled = true;
                mitCntxDodajDoMoichFunkcji.Enabled = true;
                mitCntxUsunZMoichFunkcji.Enabled = false;
                mitCntxDodajWezel.Enabled = false;
                mitCntxZmienOpis.Enabled = false;
                if (trv.SelectedNode == null)
                {
                    mitCntxWykonaj.Enabled = false;
                    mitCntxDodajDoMoichFunkcji.Enabled = false;
                    return;
                }
            }
            else
            {
                mitCntxWykonaj.Enabled = true;
                mitCntxDodajDoMoichFunkcji.Enabled = false;
                mitCntxUsunZMoichFunkcji.Enabled = true;
                mitCntxDodajWezel.Enabled = true;
                mitCntxZmienOpis.Enabled = true;
                if (trv.SelectedNode == null)
                {
                    mitCntxWykonaj.Enabled = false;
                    mitCntxUsunZMoichFunkcji.Enabled = false;
                    mitCntxZmienOpis.Enabled = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Only a selected leaf runs; a folder or no selection returns silently. Before running, an
        /// empty icon is filled from the nearest ancestor that has one: leaf "", parent "A",
        /// grandparent "B" gives "A", because the condition stops changing it once set. The tag
        /// itself is changed, so later selections skip the walk. Errors from Execute, including
        /// login exceptions Zaloguj does not map, are swallowed without a message.
        /// </summary>
        private void mitCntxWykonaj_Click(object sender, System.EventArgs e)
        {
            TreeView trv = null;
            if (trvAll.ContainsFocus)
            {
                trv = (TreeView)trvAll;
            }
            else
            {
                trv = (TreeView)trvFav;
            }
            try
            {
                if (trv.SelectedNode == null || trv.SelectedNode.Nodes.Count > 0)
                {
                    return;
                }
            }
            catch
            {
                return;
            }

            try
            {
                MethodInfoClass mic = trv.SelectedNode.Tag as MethodInfoClass;

                if (mic.Icon == "")
                {
                    TreeNode currnode = trv.SelectedNode;
                    while (currnode.Parent != null)
                    {
                        currnode = currnode.Parent;
                        if (((MethodInfoClass)currnode.Tag).Icon != "" && mic.Icon == "")
                        {
                            mic.Icon = ((MethodInfoClass)currnode.Tag).Icon;
                        }
                    }
                }

                this.Execute(mic, true);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies the selected trvAll node into favourites as a root node labelled with its
        /// FullPath, such as "A\B" for B under A, and writes the same path into the tag's
        /// Description. A root favourite with that Description already present stops the copy, so a
        /// function is not added twice at root level.
        /// </summary>
        private void mitCntxDodajDoMoichFunkcji_Click(object sender, System.EventArgs e)
        {
            TreeNode node = (TreeNode)trvAll.SelectedNode.Clone();
            MethodInfoClass mic = node.Tag as MethodInfoClass;
            node.Text = this.trvAll.SelectedNode.FullPath;
            mic.Description = this.trvAll.SelectedNode.FullPath;

            node.NodeFont = trvFav.Font;

            foreach (object o in this.trvFav.Nodes)
            {
                if (((o as TreeNode).Tag as MethodInfoClass).Description == node.Text)
                {
                    return;
                }
            }

            this.trvFav.Nodes.Add(node);
        }

        private void trvAll_DoubleClick(object sender, System.EventArgs e)
        {
            this.mitCntxWykonaj_Click(sender, e);
        }

        /// <summary>
        /// Runs on the UI thread while holding tabWiadomosci's lock. New messages from the Infra
        /// session are added; each unread one is marked read before its dialog opens, which matters
        /// because the modal dialog keeps the timer running and the lock is re-entrant on the same
        /// thread, so a nested tick skips it. Each tick increments every message's Ticks and drops
        /// it once Ticks exceeds msgTimeOut, so with msgTimeOut 3 it goes on the fourth tick. Any
        /// error stops polling for good.
        /// </summary>
        private void tmrWiadomosci_Tick(object sender, System.EventArgs e)
        {
            try
            {
                lock (tabWiadomosci.SyncRoot)
                {
                    try
                    {
                        Licencja lic = licencje["Infra"] as Licencja;
                        Infra.Bezpieczenstwo.Message[] wiadomosci = lic.logowanie.PobierzWiadomosci();


                        Infra.Bezpieczenstwo.Message m = null;
                        for (int i = wiadomosci.Length - 1; i >= 0; i--)
                        {
                            m = wiadomosci[i];
                            if (!this.ZawieraWiadomosc(m))
                            {
                                this.tabWiadomosci.Add(m);
                            }
                        }

                        for (int i = this.tabWiadomosci.Count - 1; i >= 0; i--)
                        {
                            m = tabWiadomosci[i] as Infra.Bezpieczenstwo.Message;
                            if (!m.Odczytana)
                            {
                                m.Odczytana = true;
                                Infra.Standardy.OknaDialogowe.AsteriskSzablon(m.Msg, "Wiadomość");
                            }
                        }

                        for (int i = this.tabWiadomosci.Count - 1; i >= 0; i--)
                        {
                            m = tabWiadomosci[i] as Infra.Bezpieczenstwo.Message;
                            m.Ticks++;
                            if (m.Ticks > TimeSettings.msgTimeOut)
                            {
                                this.tabWiadomosci.RemoveAt(i);
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        tmrWiadomosci.Enabled = false;
                        exc.ToString();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// blokada serialises Execute.
        /// </summary>
        private object blokada = new object();

        /// <summary>
        /// tabWiadomosci holds the received messages and is guarded by its own SyncRoot in both the
        /// timer and ZawieraWiadomosc.
        /// </summary>
        private ArrayList tabWiadomosci = new ArrayList();

        /// <summary>
        /// Compares with ==, so the result depends on the equality that Message gives that
        /// operator.
        /// </summary>
        private bool ZawieraWiadomosc(Infra.Bezpieczenstwo.Message msg)
        {
            lock (tabWiadomosci.SyncRoot)
            {
                for (int i = 0; i < tabWiadomosci.Count; i++)
                {
                    if ((tabWiadomosci[i] as Infra.Bezpieczenstwo.Message) == msg)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Selects the node under the pointer for any mouse button, so a right-click makes the
        /// context menu act on that node; clicking empty space clears the selection.
        /// </summary>
        private void trvAll_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                (sender as TreeView).SelectedNode = (sender as TreeView).GetNodeAt(e.X, e.Y);
            }
            catch
            {
                (sender as TreeView).SelectedNode = null;
            }
        }

        /// <summary>
        /// With functions running, the user may cancel the close; otherwise each invoker is stopped
        /// and a failing Stop is ignored. Then all systems, Infra included, are logged out and the
        /// toast notifier is closed before Application.Exit.
        /// </summary>
        private void FrmInfra_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (procesy.Count > 0)
            {
                if (Infra.Standardy.OknaDialogowe.QuestionSzablon("Zamknięcie okna spowoduje utratę niezapisanej pracy w otwartych funkcjach. Czy zamknąć mimo to?", "Otwarte funkcje systemu") == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    for (int i = 0; i < procesy.Count; i++)
                        try
                        {
                            (procesy[i] as MethodInvoker).Stop();
                        }
                        catch { }
                }
            }
            WylogujWszystkich();
            Automaty.InfraToastNotifier.Zamknij();
            Application.Exit();
        }

        /// <summary>
        /// Each licence's ToString text goes into the About dialog, together with database access
        /// taken from upr.
        /// </summary>
        private void mitPomocOProgramie_Click(object sender, System.EventArgs e)
        {
            string[] systemy = new string[licencje.Count];
            int ct = 0;
            foreach (string k in licencje.Keys)
            {
                systemy[ct++] = (licencje[k] as Licencja).ToString();
            }
            using (FrmAbout about = new FrmAbout(systemy, upr.DajDostepBd()))
            {
                about.ShowDialog(this);
            }
        }

        /// <summary>
        /// Updates the label only when CntrlXOkresy.okresFirmy refers to a different object than
        /// last time; a null period throws inside the try and the previous text remains.
        /// </summary>
        private void tmrOkres_Tick(object sender, System.EventArgs e)
        {
            try
            {
                if (xOkresy != GarmeTor.CntrlXOkresy.okresFirmy)
                {
                    xOkresy = GarmeTor.CntrlXOkresy.okresFirmy;
                    stsStatus.Text = "Okres obrachunkowy: " + CntrlXOkresy.okresFirmy.okresO.ToString() + " (" + CntrlXOkresy.okresFirmy.dataOd.ToShortDateString() + "-" + CntrlXOkresy.okresFirmy.dataDo.ToShortDateString() + ")";
                }
            }
            catch { }
        }

        static FrmInfra frmMain = null;

        /// <summary>
        /// procesy is static and holds every running MethodInvoker between Execute and EndWork.
        /// </summary>
        private static ArrayList procesy = new ArrayList();
        private void trvAll_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the selection through mitCntxWykonaj_Click, which picks the tree by focus
            // rather than by sender.
            if (e.KeyChar == (char)13)
            {
                this.mitCntxWykonaj_Click(trvAll, EventArgs.Empty);
            }
        }

        private TabControl tbcTabs;
        private TabPage tbpAll;
        private TabPage tbpFav;
        private BackgroundImageTreeView trvAll;
        private DragNDropTreeView trvFav;
        private ToolTip tltTip;
        private ContextMenu cmnContextMenu;
        private MenuItem mitCntxDodajDoMoichFunkcji;
        private MenuItem mitCntxWykonaj;
        private MenuItem mitCntxUsunZMoichFunkcji;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// First a diagnostic POST with no form fields goes to the diagnostics service, carrying
        /// syKth (or TEST before licence data arrived), the machine name and the OS version, each
        /// escaped by ToEscapedString, in the path; the response and any failure are ignored. In
        /// silent mode the form registers with ExternalInterfaceLocalObject using arg1, hides
        /// itself and returns before menus are restricted or alerts shown.
        /// </summary>
        private void FrmInfra_Shown(object sender, EventArgs e)
        {
            try
            {
                string url = "http://webapi.diag.example/api/DiagKomputeryKlienckie/";
                using (WebClient wc = new WebClient())
                {
                    NameValueCollection reqparm = new NameValueCollection();
                    byte[] responsebytes = wc.UploadValues(url + (syKth ?? "TEST") + "/" + System.Environment.MachineName.ToEscapedString() + "/" + System.Environment.OSVersion.VersionString.ToEscapedString(), reqparm);
                    string responsebody = Encoding.Default.GetString(responsebytes);
                    responsebody += "";
                }
            }
            catch (Exception exx)
            {
                exx.ToString();
            }


            if (silent)
            {
                ExternalInterfaceLocalObject.Init(int.Parse(CntrlXOkresyRefleksja.poZalogowaniuUruchomArg1), this);
                this.ShowInTaskbar = false;
                this.Visible = false;
                return;
            }
            else
            {
                // SERWIS stays visible only for the login INFRA, and Integracje only for INFRA or
                // ADMIN.
                if (upr.Login != "INFRA")
                {
                    mitSerwis.Visible = false;
                }

                if (!(upr.Login == "INFRA" || upr.Login == "ADMIN"))
                {
                    mitIntegracje.Visible = false;
                }
            }

            //wyświetl alerty jeżeli taka funkcja jest
            if (systemPrepare != null)
            {
                systemPrepare.RunAlerty();
            }
        }

        private void mitConnString_Click(object sender, EventArgs e)
        {
            using (FrmConnectionString frm = new FrmConnectionString(upr.DajDostepBd().DajConnectionString()))
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Entry point for external callers through IRunMethodInvoker. A call from another thread
        /// is marshalled with Invoke, which blocks the caller until the UI thread has run it. The
        /// startup fields and the static arguments are overwritten, then the same synchronous
        /// Execute path as at startup runs. Unlike FrmInfra_Load, the form keeps running
        /// afterwards, and errors are shown in a dialog rather than returned.
        /// </summary>
        public void Run(string poZalogowaniuUruchomDLL, string poZalogowaniuUruchomKlasa, string poZalogowaniuUruchomMetoda, string poZalogowaniuUruchomArg1, string poZalogowaniuUruchomArg2, string poZalogowaniuUruchomArg3)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string, string, string, string, string, string>(this.Run), new object[] { poZalogowaniuUruchomDLL, poZalogowaniuUruchomKlasa, poZalogowaniuUruchomMetoda, poZalogowaniuUruchomArg1, poZalogowaniuUruchomArg2, poZalogowaniuUruchomArg3 });
                return;
            }

            this.poZalogowaniuUruchomDLL = poZalogowaniuUruchomDLL;
            this.poZalogowaniuUruchomMetoda = poZalogowaniuUruchomMetoda;
            this.poZalogowaniuUruchomKlasa = poZalogowaniuUruchomKlasa;
            CntrlXOkresyRefleksja.poZalogowaniuUruchomArg1 = poZalogowaniuUruchomArg1;
            CntrlXOkresyRefleksja.poZalogowaniuUruchomArg2 = poZalogowaniuUruchomArg2;
            CntrlXOkresyRefleksja.poZalogowaniuUruchomArg3 = poZalogowaniuUruchomArg3;

            MethodInfoClass mic = new MethodInfoClass(OdczytajSystemMetodyInfraExecutable(), this.poZalogowaniuUruchomKlasa, this.poZalogowaniuUruchomMetoda, "", this.poZalogowaniuUruchomDLL, false, false, false);
            try
            {
                Execute(mic, false);
            }
            catch (Exception exc)
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystąpił błąd", "Błąd", exc);
            }
        }

        /// <summary>
        /// Reads the result stored in CntrlXOkresyRefleksja; nothing in this class sets it.
        /// </summary>
        public bool GetBoolResult()
        {
            return CntrlXOkresyRefleksja.poZalogowaniuBoolResult.Value;
        }

        public string GetStringResult()
        {
            return CntrlXOkresyRefleksja.poZalogowaniuStringResult;
        }

        /// <summary>
        /// Application.Exit raises FormClosing on open forms, so FrmInfra_FormClosing still runs,
        /// with its prompt when functions are open, and logs out a second time.
        /// </summary>
        public void Kill()
        {
            this.WylogujWszystkich();
            Application.Exit();
        }
        [DllImport("User32")]
        static extern int GetGuiResources(IntPtr hProcess, int uiFlags);

        [DllImport("Shell32.dll")]
        public static extern int SetCurrentProcessExplicitAppUserModelID(string AppID);

        /// <summary>
        /// Runs every 10 seconds. Each check is latched by its static flag, set before the POST to
        /// the diagnostics service and cleared when the POST throws so a later tick retries. The
        /// GDI and date checks also open a non-modal FrmDiagnosticsWarning after the attempt, so
        /// while the POST keeps failing the warning opens again on every tick. Because nothing
        /// clears neterror, the network report goes out once the first POST succeeds and never
        /// again.
        /// </summary>
        private void tmrDiagnostics_Tick(object sender, EventArgs e)
        {
            string url = "http://webapi.diag.example/api/DiagProblemy/";
            //sprawdzenie GDI
            try
            {
                using (Process process = Process.GetCurrentProcess())
                {
                    // The GetGuiResources result for flag 0 is the count compared with 9000.
                    int gdiHandles = GetGuiResources(process.Handle, 0);
                    int userHandles = GetGuiResources(process.Handle, 1);
                    userHandles.ToString();
                    if (gdiHandles > 9000 && !GDIERROR)
                    {
                        GDIERROR = true;
                        try
                        {
                            using (WebClient wc = new WebClient())
                            {
                                NameValueCollection reqparm = new NameValueCollection();
                                byte[] responsebytes = wc.UploadValues(url + (syKth ?? "TEST") + "/GDI", reqparm);
                                string responsebody = Encoding.Default.GetString(responsebytes);
                                responsebody.ToString();
                            }
                        }
                        catch (Exception exx)
                        {
                            FrmInfra.GDIERROR = false;
                            exx.ToString();
                        }

                        FrmDiagnosticsWarning f = new FrmDiagnosticsWarning("System INFRA ERP wykrył nieprawidłowe działanie. \r\nAby uniknąć utraty wprowadzonych danych proszę zapisać aktualny stan pracy, zamknąć i uruchomić ponownie program INFRA ERP", null, false);
                        f.Show(this);
                    }
                }
            }
            catch { }
            //sprawdzenie daty
            if (DateTime.Now.Year < 2018 && !DATEERROR)
            {
                // This check fires when the system clock's year is below a fixed year in the code;
                // DATEERROR is raised before the request.
                try
                {
                    DATEERROR = true;
                    using (WebClient wc = new WebClient())
                    {
                        NameValueCollection reqparm = new NameValueCollection();
                        byte[] responsebytes = wc.UploadValues(url + (syKth ?? "TEST") + "/SYSDATE", reqparm);
                        string responsebody = Encoding.Default.GetString(responsebytes);
                        responsebody.ToString();
                    }
                }
                catch (Exception exx)
                {
                    FrmInfra.DATEERROR = false;
                    exx.ToString();
                }
                FrmDiagnosticsWarning f = new FrmDiagnosticsWarning("System INFRA ERP wykrył nieprawidłową datę. \r\nDo poprawnego działania system INFRA ERP wymaga poprawnej daty systemowej. Jeżeli zmiana była zamierzona, proszę ustawić prawidłową datę. Jeżeli zmiana nie była zamierzona, może to oznaczać uszkodzenie komputera lub systemu operacyjnego", null, false);
                f.Show(this);
            }
            // BrakAutoryzacjiOccured is a static flag of BrakAutoryzacjiException; here it is
            // reset only after the report was sent.
            if (Infra.Bezpieczenstwo.BrakAutoryzacjiException.BrakAutoryzacjiOccured && !AUTERROR)
            {
                try
                {
                    AUTERROR = true;
                    using (WebClient wc = new WebClient())
                    {
                        NameValueCollection reqparm = new NameValueCollection();
                        byte[] responsebytes = wc.UploadValues(url + (syKth ?? "TEST") + "/BRAKAUT", reqparm);
                        string responsebody = Encoding.Default.GetString(responsebytes);
                        responsebody.ToString();
                    }
                    Infra.Bezpieczenstwo.BrakAutoryzacjiException.BrakAutoryzacjiOccured = false;
                }
                catch (Exception exx)
                {
                    FrmInfra.AUTERROR = false;
                    exx.ToString();
                }
            }

            if (neterror && !NETERROR)
            {
                try
                {
                    NETERROR = true;
                    using (WebClient wc = new WebClient())
                    {
                        NameValueCollection reqparm = new NameValueCollection();
                        byte[] responsebytes = wc.UploadValues(url + (syKth ?? "TEST") + "/NETWORK", reqparm);
                        string responsebody = Encoding.Default.GetString(responsebytes);
                        responsebody.ToString();
                    }
                    Infra.Bezpieczenstwo.BrakAutoryzacjiException.BrakAutoryzacjiOccured = false;
                }
                catch (Exception exx)
                {
                    FrmInfra.NETERROR = false;
                    exx.ToString();
                }
            }
        }

        /// <summary>
        /// Starts the remote-help executable from the folder of the running assembly, passing
        /// sySlowKth and syKth as two space-separated arguments. A FileNotFoundException leads to
        /// an OK/Cancel question that can open a download page in the default browser; other
        /// failures show an error dialog.
        /// </summary>
        private void zalbeTroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.ProcessStartInfo psi = new ProcessStartInfo();
            string location = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;
            psi.WorkingDirectory = location;
            psi.FileName = "ZalbeTro.exe";
            // ZalbeTro gets the two parts of IdKth only when both were parsed.
            if (sySlowKth != null && syKth != null)
            {
                psi.Arguments = sySlowKth + " " + syKth;
            }

            try
            {
                Process.Start(psi);
            }
            catch (System.IO.FileNotFoundException exc)
            {
                DialogResult r = MessageBox.Show("Nie można uruchomić programu do pomocy zdalnej. Czy chcesz otworzyć przeglądarkę w celu pobrania programu?", "Brak programu ZalbeTro", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (r == DialogResult.OK || r == DialogResult.Yes)
                {
                    try
                    {
                        System.Diagnostics.Process.Start("http://sos.splashtop.com");
                    }
                    catch (Exception exc2)
                    {
                        Standardy.OknaDialogowe.ErrorSzablon("Nie można otworzyć przeglądarki internetowej", "Błąd", exc2);
                    }
                }
            }
            catch (Exception exc)
            {
                Standardy.OknaDialogowe.ErrorSzablon("Nie można uruchomić programu do pomocy zdalnej", "Błąd", exc);
            }
        }
 
        /// <summary>
        /// Test action: the exception reaches Application_ThreadException, which logs it and, since
        /// its message lacks the LoginManagerError prefix, throws it again.
        /// </summary>
        private void ątekToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new Exception("Wyjątek testowy");
        }

        private void tmrIcon_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both parts of IdKth, set in LogowanieIInicjalizacjaModulow; they stay null until licence
        /// data with a two-part IdKth arrives.
        /// </summary>
        private string sySlowKth;
        private string syKth;

        /// <summary>
        /// licencje maps system names to Licencja and is replaced by each WczytajLicencje; it is
        /// null before the first load. upr is the Infra login's Uprawnienia, set only through
        /// Zaloguj for Infra.
        /// </summary>
        Hashtable licencje;
        Uprawnienia upr;
        /// <summary>
        /// single is true while a Singleton function runs; Execute sets it and EndWork clears it.
        /// </summary>
        private bool single;
        /// <summary>
        /// xOkresy is the period last shown in the status bar, compared by reference in
        /// tmrOkres_Tick.
        /// </summary>
        private GarmeTor.XOkresy xOkresy;

        /// <summary>
        /// Shows the icon of the selected function, or of its nearest ancestor that has one, as the
        /// tree background. The image is the embedded resource Infra.Resources.&lt;Icon&gt;.png; a
        /// missing resource gives a null stream and clears the background. The inherited icon is
        /// written into the tag, as in mitCntxWykonaj_Click.
        /// </summary>
        private void trvAll_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (trvAll.SelectedNode == null)
            {
                trvAll.Background = null;
                return;
            }

            MethodInfoClass mic = trvAll.SelectedNode.Tag as MethodInfoClass;
            if (mic.Icon == "")
            {
                TreeNode currnode = trvAll.SelectedNode;
                while (currnode.Parent != null)
                {
                    currnode = currnode.Parent;
                    if (((MethodInfoClass)currnode.Tag).Icon != "" && mic.Icon == "")
                    {
                        mic.Icon = ((MethodInfoClass)currnode.Tag).Icon;
                    }
                }
            }

            string path = mic.Icon;
            if (path == null || path == "")
            {
                trvAll.Background = null;
                return;
            }

            Assembly thisExe = Assembly.GetExecutingAssembly();
            string file = "Infra.Resources." + mic.Icon + ".png";
            Image img = null;
            if (mic.Icon != "")
            {
                using (System.IO.Stream stream = thisExe.GetManifestResourceStream(file))
                {
                    if (stream != null)
                    {
                        img = Image.FromStream(stream);
                    }
                }
            }
            trvAll.Background = img;
        }

        /// <summary>
        /// Runs a fixed method through Run, with the current login as the first argument.
        /// </summary>
        private void księgujMAGICToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Run("NFK.dll", "Infra.NFK.ObceSystemy.CntrlObceSystemy", "DekretacjaMagic",
                this.upr.Login, "", "");
        }

        /// <summary>
        /// These explicit IApplicationLoginProvider members work on this form's login state, so
        /// code that reaches the form through Licencje.loginProvider, set in WczytajLicencje,
        /// shares the same licence table.
        /// </summary>
        Licencja IApplicationLoginProvider.Zaloguj(string system)
        {
            return this.Zaloguj(system);
        }

        bool IApplicationLoginProvider.Wyloguj(string system)
        {
            return this.Wyloguj(system);
        }

        /// <summary>
        /// Same test as the cached branch of Zaloguj, without attempting a login.
        /// </summary>
        Licencja IApplicationLoginProvider.CzyZalogowano(string system)
        {
            Licencja lic = licencje[system] as Licencja;
            if (lic != null && lic.zalogowany)
            {
                return lic;
            }
            return null;
        }

        bool IApplicationLoginProvider.CzyJestLicencja(string system)
        {
            // Hashtable's indexer returns null for a missing key, so an unknown system gives false
            // rather than an exception.
            return (licencje[system] is Licencja);
        }

        private void rSAquaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            using (Infra.Integracje.RSAqua frm = new Integracje.RSAqua(this.upr))
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Builds an ILoginInterface3 proxy at the Infra session's address and sends the login as
        /// UTF-16 bytes. SystemCzyLoginInterface3 is called first, so a server that cannot answer
        /// it fails before the query. Each service is listed on its own line as name, state,
        /// features and extra data. Any exception, from the proxy, the calls or the formatting,
        /// shows the same message.
        /// </summary>
        private void mitStanUslugLM_Click(object sender, EventArgs e)
        {
            try
            {
            string loginManagerPort = (licencje["Infra"] as Licencja).logowanie.ZdalnyKomputerPort;
            ILoginInterface3 li = (ILoginInterface3)(Activator.GetObject(typeof(ILoginInterface3), "tcp://" + loginManagerPort + "/RemoteLoginManager"));
            byte[] login = System.Text.UnicodeEncoding.Unicode.GetBytes(upr.Login);
            li.SystemCzyLoginInterface3();
            Infra.Bezpieczenstwo.Dane.StanUslug[] result = li.SystemDajStanUslug(login, (string)null);

            MessageBox.Show("Stan usług: " + Environment.NewLine + string.Join(Environment.NewLine, result.Select(u => u.NazwaUslugi + ": " + u.Stan + ", " + u.CechyUslugi + ", " + u.DaneDodatkowe)));

            }
            catch
            {
                MessageBox.Show("Akcja niemożliwa: zainstalowana wersja LoginManager nie udostępnia tej usługi");
            }
        }

        /// <summary>
        /// Same proxy and probe call as mitStanUslugLM_Click, then the proxy and upr are handed to
        /// FrmKopiaBazyDanych. Exceptions thrown while that dialog is open also land in this catch
        /// and show the same message.
        /// </summary>
        private void mitKopiaBazyDanych_Click(object sender, EventArgs e)
        {
            ILoginInterface3 li = null;
            try
            {
                string loginManagerPort = (licencje["Infra"] as Licencja).logowanie.ZdalnyKomputerPort;
                li = (ILoginInterface3)(Activator.GetObject(typeof(ILoginInterface3), "tcp://" + loginManagerPort + "/RemoteLoginManager"));
                byte[] login = System.Text.UnicodeEncoding.Unicode.GetBytes(upr.Login);
                li.SystemCzyLoginInterface3();
                using (Infra.KopieBD.FrmKopiaBazyDanych frm = new KopieBD.FrmKopiaBazyDanych(this.upr, li))
                {
                    frm.ShowDialog(this);
                }
            }
            catch
            {
                li = null;
                MessageBox.Show("Akcja niemożliwa: zainstalowana wersja LoginManager nie udostępnia tej usługi");
            }
        }

        /// <summary>
        /// Startup options from the command line; Run overwrites the three method names for each
        /// external request.
        /// </summary>
        private string poZalogowaniuUruchomKlasa;
        private bool poZalogowaniuSprawdzWersjePliku;
        private string logujAutomatycznieLogin;
        private string logujAutomatycznieHaslo;
        private string poZalogowaniuUruchomDLL;
        private string poZalogowaniuUruchomMetoda;
        private System.Windows.Forms.NotifyIcon ntiTrayStandard;
        private System.Windows.Forms.NotifyIcon ntiTrayMessage;
        private System.Windows.Forms.MenuItem menuItem10;
        private System.Windows.Forms.MenuItem mitCntxDodajWezel;
        private System.Windows.Forms.MenuItem mitCntxZmienOpis;
        private System.Windows.Forms.Timer tmrWiadomosci;
        private System.Windows.Forms.Timer tmrOkres;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// silent makes FrmInfra_Shown hide the form and initialise ExternalInterfaceLocalObject
        /// instead of showing menus.
        /// </summary>
        private bool silent;
        private System.Windows.Forms.Timer tmrDiagnostics;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel stsStatus;
        private System.Windows.Forms.MenuStrip mitLogowanie;
        private System.Windows.Forms.ToolStripMenuItem logowanieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mitLogowanieZaloguj;
        private System.Windows.Forms.ToolStripMenuItem mitLogowanieWyloguj;
        private System.Windows.Forms.ToolStripMenuItem ustawieniaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zapiszMojeFunkcjeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mitUstawieniaWidoczneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pomocToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zalbeTroToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem oProgramieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mitSerwis;
        private System.Windows.Forms.ToolStripMenuItem mitConnString;
        private System.Windows.Forms.ToolStripMenuItem ątekToolStripMenuItem;
        private System.Windows.Forms.Timer tmrIcon;
        private System.Windows.Forms.ToolStripMenuItem księgujMAGICToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mitIntegracje;
        private System.Windows.Forms.ToolStripMenuItem rSAquaToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mitKopiaBazyDanych;
        private System.Windows.Forms.ToolStripMenuItem mitStanUslugLM;
    }
}
