/*
 * A Windows Forms editor that builds a menu tree in trvMenu and reads and writes it as UTF-8 XML
 * through Xml2TreeView, with MethodInfoClass objects as node tags. Loading a DLL scans its types
 * and methods marked with InfraExecutable, groups them by the attribute's system in a Hashtable of
 * SystemMethods, and lists them in trvDll, from which nodes are cloned into the menu tree. Editing
 * handlers set the change flag, and TestChanges checks it before opening, starting a new project
 * or closing. Zapisz and ZapiszJako clear the flag after a successful write, while file holds the
 * current save path. Toolbar buttons go through their Tag string to the same handlers as the menu
 * items.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Xml;
using Infra.Formy;

namespace MenuMaker {
	[InfraExecutable("Infra","Edytor menu")]
	public class FrmMain : System.Windows.Forms.Form {
		private MainMenu mnuMain;
		private MenuItem menuItem3;
		private MenuItem menuItem7;
		private MenuItem mnuPlik;
		private MenuItem mnuOtworzMenu;
		private MenuItem mnuZapiszXml;
		private MenuItem mnuZapiszXmlJako;
		private MenuItem mnuWczytajDll;
		private MenuItem mnuZakoncz;
		private MenuItem mnuEdycja;
		private MenuItem mnuUsunWezel;
		private MenuItem mnuMetadaneWezla;
		private MenuItem mnuMetadaneOkna;
		private MenuItem menuItem4;
		private OpenFileDialog ofdXml;
		/// <summary>
		/// Shared by all instances and set once by ReadFontData; every new or copied node takes its
		/// font and colours from these fields.
		/// </summary>
		internal static Font font;
		internal static Color backColor;
		internal static Color textColor;
		/// <summary>
		/// Static, so the maximized state recorded in FrmMain_Closing carries over only to forms
		/// created later in the same process, which apply it in FrmMain_Load.
		/// </summary>
		private static bool maximized = false;
		/// <summary>
		/// An empty string means the tree has no save path yet, so Zapisz falls through to
		/// ZapiszJako.
		/// </summary>
		private string file="";
		private MenuItem mnuDodajWezel;
		private ToolBar toolBar1;
		private ToolBarButton btnOpenMenu;
		private ToolBarButton btnOpenDll;
		private ToolBarButton btnSave;
		private StatusBar stbStatusBar;
		private DragNDropTreeView trvMenu;
		private TreeView trvDll;
		private ImageList imlImages;
		private ToolTip ltlTip;
		private ToolBarButton btnAdd;
		private ToolBarButton btnRemove;
		private ToolBarButton btnItemMetadata;
		private ToolBarButton btnWindowMetadata;
		private MenuItem menuItem5;
		private ToolBarButton btnOptions;
		private ToolBarButton btnExit;
		private MenuItem mnuNowyProjekt;
		private System.ComponentModel.IContainer components;
		private SaveFileDialog ofdSaveXml;
		private StatusBarPanel stsStatus;
		private StatusBarPanel stsIcon;
		/// <summary>
		/// Set by every editing action and cleared only after a successful load, save or new
		/// project; TestChanges reads it.
		/// </summary>
		private bool change=false;
		private OpenFileDialog ofdOpenDll;
		private int x, y;
		private MenuItem menuItem1;
		private MenuItem mnuOpts;
		private ToolBarButton btnNewNode;
		private MenuItem mnuNowyWezel;
		private System.Resources.ResourceManager res=
			new System.Resources.ResourceManager(typeof(FrmMain));

		/// <summary>
		/// Runs before any instance exists, so the static font and colours are already set when
		/// InitializeComponent and the handlers use them.
		/// </summary>
		static FrmMain() {
			ReadFontData();
		}

		public static FrmMain DajUchwyt(Uprawnienia upr) {
			return new FrmMain();
		}
		
		[InfraExecutable("Infra","Uruchom edytor menu - tryb administratora")]
		public void PokazSlownik() {
			this.ShowDialog();
		}

		/// <summary>
		/// adminMode must be cleared before ShowDialog, because mnuMetadaneWezla_Click reads it to
		/// pick the user metadata dialog.
		/// </summary>
		[InfraExecutable("Infra","Edytor menu")]
		public void PokazSlownikUser() {
			this.adminMode=false;
			this.HideAdministrativeItems();
			this.ShowDialog();
		}

		/// <summary>
		/// Starts true; only PokazSlownikUser clears it.
		/// </summary>
		private bool adminMode=true;

		public FrmMain() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Hides the DLL import controls. With trvDll hidden, docking trvMenu to Fill lets the menu
		/// tree take the whole client area.
		/// </summary>
		public void HideAdministrativeItems() {
			this.mnuWczytajDll.Visible=false;
			this.mnuDodajWezel.Visible=false;
			this.trvDll.Visible=false;
			this.btnAdd.Visible=false;
			this.btnOpenDll.Visible=false;
			this.trvMenu.Dock=DockStyle.Fill;
		}

		/// <summary>
		/// Disposes the icon currently shown in stsIcon before returning the new one, since every
		/// caller assigns the result straight to stsIcon.Icon.
		/// </summary>
		private Icon GetEmbeddedIcon(string strName) {
			// Get the current assembly.
			Assembly assembly=Assembly.GetExecutingAssembly();

			// Get a resource stream containing the image.
			using (System.IO.Stream imageStream= assembly.GetManifestResourceStream(strName)) {
				// Load the bitmap from the stream.
				Icon icon=new Icon(imageStream);
				if (this.stsIcon.Icon!=null) this.stsIcon.Icon.Dispose();
				return icon;
			}
		}
	
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
			this.mnuMain = new System.Windows.Forms.MainMenu(this.components);
			this.mnuPlik = new System.Windows.Forms.MenuItem();
			this.mnuNowyProjekt = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.mnuOtworzMenu = new System.Windows.Forms.MenuItem();
			this.mnuWczytajDll = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.mnuZapiszXml = new System.Windows.Forms.MenuItem();
			this.mnuZapiszXmlJako = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.mnuZakoncz = new System.Windows.Forms.MenuItem();
			this.mnuEdycja = new System.Windows.Forms.MenuItem();
			this.mnuDodajWezel = new System.Windows.Forms.MenuItem();
			this.mnuNowyWezel = new System.Windows.Forms.MenuItem();
			this.mnuUsunWezel = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.mnuMetadaneWezla = new System.Windows.Forms.MenuItem();
			this.mnuMetadaneOkna = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mnuOpts = new System.Windows.Forms.MenuItem();
			this.ofdXml = new System.Windows.Forms.OpenFileDialog();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.btnOpenMenu = new System.Windows.Forms.ToolBarButton();
			this.btnOpenDll = new System.Windows.Forms.ToolBarButton();
			this.btnSave = new System.Windows.Forms.ToolBarButton();
			this.btnAdd = new System.Windows.Forms.ToolBarButton();
			this.btnNewNode = new System.Windows.Forms.ToolBarButton();
			this.btnRemove = new System.Windows.Forms.ToolBarButton();
			this.btnItemMetadata = new System.Windows.Forms.ToolBarButton();
			this.btnWindowMetadata = new System.Windows.Forms.ToolBarButton();
			this.btnOptions = new System.Windows.Forms.ToolBarButton();
			this.btnExit = new System.Windows.Forms.ToolBarButton();
			this.imlImages = new System.Windows.Forms.ImageList(this.components);
			this.stbStatusBar = new System.Windows.Forms.StatusBar();
			this.stsStatus = new System.Windows.Forms.StatusBarPanel();
			this.stsIcon = new System.Windows.Forms.StatusBarPanel();
			this.trvDll = new System.Windows.Forms.TreeView();
			this.ltlTip = new System.Windows.Forms.ToolTip(this.components);
			this.ofdSaveXml = new System.Windows.Forms.SaveFileDialog();
			this.ofdOpenDll = new System.Windows.Forms.OpenFileDialog();
			this.trvMenu = new Infra.Formy.DragNDropTreeView();
			((System.ComponentModel.ISupportInitialize)(this.stsStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stsIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// mnuMain
			// 
			this.mnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuPlik,
																					this.mnuEdycja});
			// 
			// mnuPlik
			// 
			this.mnuPlik.Index = 0;
			this.mnuPlik.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuNowyProjekt,
																					this.menuItem5,
																					this.mnuOtworzMenu,
																					this.mnuWczytajDll,
																					this.menuItem3,
																					this.mnuZapiszXml,
																					this.mnuZapiszXmlJako,
																					this.menuItem7,
																					this.mnuZakoncz});
			this.mnuPlik.Text = "&Plik";
			// 
			// mnuNowyProjekt
			// 
			this.mnuNowyProjekt.Index = 0;
			this.mnuNowyProjekt.Text = "&Nowy projekt";
			this.mnuNowyProjekt.Click += new System.EventHandler(this.mnuNowyProjekt_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 1;
			this.menuItem5.Text = "-";
			// 
			// mnuOtworzMenu
			// 
			this.mnuOtworzMenu.Index = 2;
			this.mnuOtworzMenu.Text = "&Otwórz menu";
			this.mnuOtworzMenu.Click += new System.EventHandler(this.mnuOtworzMenu_Click);
			// 
			// mnuWczytajDll
			// 
			this.mnuWczytajDll.Index = 3;
			this.mnuWczytajDll.Text = "&Wczytaj DLL";
			this.mnuWczytajDll.Click += new System.EventHandler(this.mnuWczytajDll_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 4;
			this.menuItem3.Text = "-";
			// 
			// mnuZapiszXml
			// 
			this.mnuZapiszXml.Index = 5;
			this.mnuZapiszXml.Text = "&Zapisz XML";
			this.mnuZapiszXml.Click += new System.EventHandler(this.mnuZapiszXml_Click);
			// 
			// mnuZapiszXmlJako
			// 
			this.mnuZapiszXmlJako.Index = 6;
			this.mnuZapiszXmlJako.Text = "Z&apisz XML jako...";
			this.mnuZapiszXmlJako.Click += new System.EventHandler(this.mnuZapiszXmlJako_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 7;
			this.menuItem7.Text = "-";
			// 
			// mnuZakoncz
			// 
			this.mnuZakoncz.Index = 8;
			this.mnuZakoncz.Text = "Za&kończ";
			this.mnuZakoncz.Click += new System.EventHandler(this.mnuZakoncz_Click);
			// 
			// mnuEdycja
			// 
			this.mnuEdycja.Index = 1;
			this.mnuEdycja.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuDodajWezel,
																					  this.mnuNowyWezel,
																					  this.mnuUsunWezel,
																					  this.menuItem4,
																					  this.mnuMetadaneWezla,
																					  this.mnuMetadaneOkna,
																					  this.menuItem1,
																					  this.mnuOpts});
			this.mnuEdycja.Text = "&Edycja";
			// 
			// mnuDodajWezel
			// 
			this.mnuDodajWezel.Index = 0;
			this.mnuDodajWezel.Text = "&Dodaj węzeł z pliku DLL";
			this.mnuDodajWezel.Click += new System.EventHandler(this.mnuDodajWezel_Click);
			// 
			// mnuNowyWezel
			// 
			this.mnuNowyWezel.Index = 1;
			this.mnuNowyWezel.Text = "Dodaj &nowy węzeł";
			this.mnuNowyWezel.Click += new System.EventHandler(this.mnuNowyWezel_Click);
			// 
			// mnuUsunWezel
			// 
			this.mnuUsunWezel.Index = 2;
			this.mnuUsunWezel.Text = "&Usuń węzeł";
			this.mnuUsunWezel.Click += new System.EventHandler(this.mnuUsunWezel_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.Text = "-";
			// 
			// mnuMetadaneWezla
			// 
			this.mnuMetadaneWezla.Index = 4;
			this.mnuMetadaneWezla.Text = "Edytuj metadane &węzłą";
			this.mnuMetadaneWezla.Click += new System.EventHandler(this.mnuMetadaneWezla_Click);
			// 
			// mnuMetadaneOkna
			// 
			this.mnuMetadaneOkna.Index = 5;
			this.mnuMetadaneOkna.Text = "Edytuj metadane &okna";
			this.mnuMetadaneOkna.Click += new System.EventHandler(this.mnuMetadaneOkna_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 6;
			this.menuItem1.Text = "-";
			// 
			// mnuOpts
			// 
			this.mnuOpts.Index = 7;
			this.mnuOpts.Text = "O&pcje programu";
			this.mnuOpts.Click += new System.EventHandler(this.mnuOpts_Click);
			// 
			// ofdXml
			// 
			this.ofdXml.DefaultExt = "xml";
			this.ofdXml.Filter = "Pliki menu XML | *.xml";
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.btnOpenMenu,
																						this.btnOpenDll,
																						this.btnSave,
																						this.btnAdd,
																						this.btnNewNode,
																						this.btnRemove,
																						this.btnItemMetadata,
																						this.btnWindowMetadata,
																						this.btnOptions,
																						this.btnExit});
			this.toolBar1.ButtonSize = new System.Drawing.Size(36, 36);
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imlImages;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(576, 56);
			this.toolBar1.TabIndex = 3;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// btnOpenMenu
			// 
			this.btnOpenMenu.ImageIndex = 0;
			this.btnOpenMenu.Name = "btnOpenMenu";
			this.btnOpenMenu.Tag = "1";
			this.btnOpenMenu.ToolTipText = "Otwórz plik menu";
			// 
			// btnOpenDll
			// 
			this.btnOpenDll.ImageIndex = 1;
			this.btnOpenDll.Name = "btnOpenDll";
			this.btnOpenDll.Tag = "2";
			this.btnOpenDll.ToolTipText = "Importuj funkcje z pliku DLL";
			// 
			// btnSave
			// 
			this.btnSave.ImageIndex = 2;
			this.btnSave.Name = "btnSave";
			this.btnSave.Tag = "3";
			this.btnSave.ToolTipText = "Zapisz menu";
			// 
			// btnAdd
			// 
			this.btnAdd.ImageIndex = 3;
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Tag = "4";
			this.btnAdd.ToolTipText = "Dodaj węzeł z pliku DLL";
			// 
			// btnNewNode
			// 
			this.btnNewNode.ImageIndex = 9;
			this.btnNewNode.Name = "btnNewNode";
			this.btnNewNode.Tag = "10";
			this.btnNewNode.ToolTipText = "Dodaj nowy węzeł";
			// 
			// btnRemove
			// 
			this.btnRemove.ImageIndex = 4;
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Tag = "5";
			this.btnRemove.ToolTipText = "Usuń zaznaczony węzeł";
			// 
			// btnItemMetadata
			// 
			this.btnItemMetadata.ImageIndex = 5;
			this.btnItemMetadata.Name = "btnItemMetadata";
			this.btnItemMetadata.Tag = "6";
			this.btnItemMetadata.ToolTipText = "Edytuj metadane pozycji";
			// 
			// btnWindowMetadata
			// 
			this.btnWindowMetadata.ImageIndex = 7;
			this.btnWindowMetadata.Name = "btnWindowMetadata";
			this.btnWindowMetadata.Tag = "7";
			this.btnWindowMetadata.ToolTipText = "Edytuj metadane okna";
			// 
			// btnOptions
			// 
			this.btnOptions.ImageIndex = 6;
			this.btnOptions.Name = "btnOptions";
			this.btnOptions.Tag = "8";
			this.btnOptions.ToolTipText = "Ustawienia programu";
			// 
			// btnExit
			// 
			this.btnExit.ImageIndex = 8;
			this.btnExit.Name = "btnExit";
			this.btnExit.Tag = "9";
			this.btnExit.ToolTipText = "Wyjdź z programu";
			// 
			// imlImages
			// 
			this.imlImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlImages.ImageStream")));
			this.imlImages.TransparentColor = System.Drawing.Color.Transparent;
			this.imlImages.Images.SetKeyName(0, "open_xml_file.png");
			this.imlImages.Images.SetKeyName(1, "open_dll_file.png");
			this.imlImages.Images.SetKeyName(2, "save_xml.png");
			this.imlImages.Images.SetKeyName(3, "copy_node.png");
			this.imlImages.Images.SetKeyName(4, "del_node.png");
			this.imlImages.Images.SetKeyName(5, "edit_node.png");
			this.imlImages.Images.SetKeyName(6, "settings.PNG");
			this.imlImages.Images.SetKeyName(7, "edit_window.png");
			this.imlImages.Images.SetKeyName(8, "close.PNG");
			this.imlImages.Images.SetKeyName(9, "add_node.png");
			// 
			// stbStatusBar
			// 
			this.stbStatusBar.Location = new System.Drawing.Point(0, 328);
			this.stbStatusBar.Name = "stbStatusBar";
			this.stbStatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																							 this.stsStatus,
																							 this.stsIcon});
			this.stbStatusBar.ShowPanels = true;
			this.stbStatusBar.Size = new System.Drawing.Size(576, 22);
			this.stbStatusBar.TabIndex = 4;
			this.stbStatusBar.Text = "statusBar1";
			// 
			// stsStatus
			// 
			this.stsStatus.Name = "stsStatus";
			// 
			// stsIcon
			// 
			this.stsIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("stsIcon.Icon")));
			this.stsIcon.Name = "stsIcon";
			// 
			// trvDll
			// 
			this.trvDll.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trvDll.Location = new System.Drawing.Point(292, 56);
			this.trvDll.Name = "trvDll";
			this.trvDll.Size = new System.Drawing.Size(284, 272);
			this.trvDll.TabIndex = 6;
			this.trvDll.DoubleClick += new System.EventHandler(this.trvDll_DoubleClick);
			// 
			// ofdSaveXml
			// 
			this.ofdSaveXml.DefaultExt = "xml";
			this.ofdSaveXml.Filter = "Pliki menu XML | *.xml";
			this.ofdSaveXml.FileOk += new System.ComponentModel.CancelEventHandler(this.ofdSaveXml_FileOk);
			// 
			// ofdOpenDll
			// 
			this.ofdOpenDll.DefaultExt = "dll";
			this.ofdOpenDll.Filter = "Dynamicznie łączone biblioteki klas | *.dll";
			// 
			// trvMenu
			// 
			this.trvMenu.AllowDrop = true;
			this.trvMenu.Dock = System.Windows.Forms.DockStyle.Left;
			this.trvMenu.DozwolonePrzeciaganie = true;
			this.trvMenu.DozwolonePrzenoszenie = true;
			this.trvMenu.Location = new System.Drawing.Point(0, 56);
			this.trvMenu.Name = "trvMenu";
			this.trvMenu.Size = new System.Drawing.Size(292, 272);
			this.trvMenu.TabIndex = 5;
			this.trvMenu.TrybPrzenoszenia = Infra.Formy.TrybyPrzenoszenia.Drzewo;
			this.trvMenu.DoubleClick += new System.EventHandler(this.trvMenu_DoubleClick);
			// 
			// FrmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(576, 350);
			this.Controls.Add(this.trvDll);
			this.Controls.Add(this.trvMenu);
			this.Controls.Add(this.stbStatusBar);
			this.Controls.Add(this.toolBar1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mnuMain;
			this.MinimumSize = new System.Drawing.Size(584, 384);
			this.Name = "FrmMain";
			this.Text = "Edytor menu systemu INFRA";
			this.Activated += new System.EventHandler(this.FrmMain_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMain_Closing);
			this.Load += new System.EventHandler(this.FrmMain_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseDown);
			this.Resize += new System.EventHandler(this.FrmMain_Resize);
			((System.ComponentModel.ISupportInitialize)(this.stsStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stsIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		/// <summary>
		/// The ThreadException handler shows unhandled UI-thread exceptions in an error dialog
		/// instead of the default exception window.
		/// </summary>
		[STAThread]
		static void Main() {
			Application.DoEvents();
			Application.EnableVisualStyles();
			Application.DoEvents();
			Application.ThreadException+=new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
			Application.Run(new FrmMain());
		}

		private static void ReadFontData() {
			font=new Font("Verdana",8);
			backColor=Color.White;
			textColor=Color.Black;
		}

		private static void SaveFontData() {
		}

		private void mnuOtworzMenu_Click(object sender, System.EventArgs e) {
			this.stsIcon.Icon=GetEmbeddedIcon("MenuMaker.Icons.StatusMenu.ico");
			try {
				string assemblyPath=new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;
				this.ofdXml.InitialDirectory=assemblyPath;
			}
			catch {}
			// TestChanges returns true when the user cancels or a save fails; the open dialog is
			// then not shown. The tree is cleared first so ReadXML fills an empty tree.
			if (!this.TestChanges() && this.ofdXml.ShowDialog(this)==DialogResult.OK) {
				this.trvMenu.Nodes.Clear();
				Xml2TreeView xml=new Xml2TreeView(System.Text.Encoding.UTF8,typeof(MethodInfoClass));
				xml.ReadXML(this.ofdXml.FileName,trvMenu);
					
				file=ofdXml.FileName;
				change=false;
			}
			// Runs whether or not a file was opened, so the status icon always goes back to the OK
			// state.
			this.stsIcon.Icon=GetEmbeddedIcon("MenuMaker.Icons.StatusOk.ico");
		}

		/// <summary>
		/// Each button's Tag is a string set in InitializeComponent; a tag not listed here does
		/// nothing. Tag "10" belongs to btnNewNode.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) {
			switch ((string)e.Button.Tag){
			case "1":
				mnuOtworzMenu_Click(null,null);
				break;
			case "2":
				mnuWczytajDll_Click(null,null);
				break;
			case "3":
				mnuZapiszXml_Click(null,null);
				break;
			case "4":
				mnuDodajWezel_Click(null,null);
				break;
			case "5":
				mnuUsunWezel_Click(null,null);
				break;
			case "6":
				mnuMetadaneWezla_Click(null,null);
				break;
			case "7":
				mnuMetadaneOkna_Click(null,null);
				break;
			case "8":
				mnuOpts_Click(null,null);
				break;
			case "9":
				mnuZakoncz_Click(null,null);
				break;
			case "10":
				mnuNowyWezel_Click(null,null);
				break;
			}
		}

		/// <summary>
		/// Only types marked with InfraExecutable, inherited attributes included, are scanned.
		/// trvDll is rebuilt from scratch, so loading a second DLL replaces the previous list.
		/// </summary>
		private void WczytajDll(string plik) {
			Hashtable systemy=new Hashtable();
			Type[] typy=Assembly.LoadFile(plik).GetTypes();
			foreach (Type t in typy) {
				object[] atr=t.GetCustomAttributes(typeof(InfraExecutable),true);
				if (atr.Length!=0) 
					this.WczytajTyp(systemy,t,plik);
			}
			this.WypelnijTrv(systemy);

		}

		/// <summary>
		/// Called for each marked type. Each public method marked with InfraExecutable is filed
		/// under its attribute's system. A system's entry is created by the first such method
		/// found, whose opis becomes the system's description.
		/// </summary>
		private void WczytajTyp(Hashtable systemy,Type t,string assembly) {
			MethodInfo[] mi=t.GetMethods();
			object[] atrybuty=null;
			foreach (MethodInfo m in mi) {
				atrybuty=m.GetCustomAttributes(typeof(InfraExecutable),true);
				if (atrybuty.Length!=0) {
					// Keeps the file name only: "C:\bin\App.dll" gives pos 6 and Substring(7, 7) =
					// "App.dll"; with no separator, pos is -1 and the whole string is kept.
					int pos=assembly.LastIndexOf(Path.DirectorySeparatorChar);
					string assemblyname=assembly.Substring(pos+1,assembly.Length-pos-1);
					// Only the first attribute on the method is used.
					InfraExecutable ie=atrybuty[0] as InfraExecutable;
					if (systemy[ie.system]==null) 
						systemy.Add(ie.system,new SystemMethods(ie.opis));
					(systemy[ie.system] as SystemMethods).AddMethod(m.Name,ie.opis,assemblyname,m.DeclaringType.FullName);
				}
			}
		}

		private void mnuWczytajDll_Click(object sender, System.EventArgs e) {
			this.stsIcon.Icon=GetEmbeddedIcon("MenuMaker.Icons.StatusDll.ico");
			try {
				string assemblyPath=new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;
				this.ofdOpenDll.InitialDirectory=assemblyPath;
			}
			catch {}
			if (this.ofdOpenDll.ShowDialog(this)==DialogResult.OK) 
				this.WczytajDll(this.ofdOpenDll.FileName);
			this.stsIcon.Icon=GetEmbeddedIcon("MenuMaker.Icons.StatusOk.ico");
		}

		/// <summary>
		/// Builds one root node per system, tagged with a MethodInfoClass holding the system key
		/// and description but empty class and method fields. Below it is one child per method,
		/// tagged with the method's class, name and assembly. Root order follows Hashtable
		/// enumeration, which is not sorted.
		/// </summary>
		private void WypelnijTrv(Hashtable systemy) {
			this.trvDll.Nodes.Clear();
			foreach (string skey in systemy.Keys) {
				SystemMethods sm=systemy[skey] as SystemMethods;
				TreeNode tn=new TreeNode(skey);
				tn.BackColor=FrmMain.backColor;
				tn.ForeColor=FrmMain.textColor;		
				MethodInfoClass mic=new MethodInfoClass(skey,"","",sm.description,"",false,false,false);
				tn.Tag=mic;
				this.trvDll.Nodes.Add(tn);
				foreach (Method m in sm.tab) {
					TreeNode ttn=new TreeNode(m.description);
					ttn.BackColor=FrmMain.backColor;
					ttn.ForeColor=FrmMain.textColor;	
					mic=new MethodInfoClass(skey,m.className,m.methodPath,m.description,m.assembly,false,false,false);
					ttn.Tag=mic;
					tn.Nodes.Add(ttn);
				}
			}
		}

		/// <summary>
		/// Does nothing unless a DLL node is selected. The clone goes to the root of the menu tree
		/// when no menu node is selected, otherwise under the selected node, which is then
		/// expanded.
		/// </summary>
		private void mnuDodajWezel_Click(object sender, System.EventArgs e) {
			if (this.trvDll.SelectedNode==null) return;
			if (trvMenu.SelectedNode==null) {
				TreeNode nn=this.trvDll.SelectedNode.Clone() as TreeNode;
				this.SetFont(nn);
				this.trvMenu.Nodes.Add(nn);
			}
			else {
				TreeNode nn=this.trvDll.SelectedNode.Clone() as TreeNode;
				this.SetFont(nn);
				this.trvMenu.SelectedNode.Nodes.Add(nn);
				this.trvMenu.SelectedNode.Expand();
			}
			this.change=true;
		}

		/// <summary>
		/// Recurses into children first, so the whole copied subtree gets the shared font and
		/// colours.
		/// </summary>
		private void SetFont(TreeNode node) {
			foreach (TreeNode n in node.Nodes) this.SetFont(n);
			node.NodeFont=font;
			node.BackColor=FrmMain.backColor;
			node.ForeColor=FrmMain.textColor;		
		}

		private void mnuUsunWezel_Click(object sender, System.EventArgs e) {
			if (this.trvMenu.SelectedNode==null) return;
			if (this.trvMenu.SelectedNode.Parent==null)
				this.trvMenu.Nodes.Remove(trvMenu.SelectedNode);
			else this.trvMenu.SelectedNode.Parent.Nodes.Remove(this.trvMenu.SelectedNode);

			this.change=true;
		}

		/// <summary>
		/// Keeps the menu tree at half the form width minus 5, with trvDll filling the rest. The
		/// status text panel takes the width less 50 and the icon panel keeps 25.
		/// </summary>
		private void FrmMain_Resize(object sender, System.EventArgs e) {
			this.trvMenu.Width=this.Width/2-5;
			this.stsStatus.Width=Width-50;
			this.stsIcon.Width=25;
		}

		/// <summary>
		/// Returns true when the pending action must stop. No returns false and discards the
		/// changes, and Cancel returns true. Yes saves, then lets the action go on only if Zapisz
		/// succeeded.
		/// </summary>
		private bool TestChanges() {
			if (change) {
				DialogResult res=MessageBox.Show(this,"Układ menu został zmieniony. Czy chcesz zapisać zmiany?",
					"Zapisać?",MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
				if (res==DialogResult.No) return false;
				if (res==DialogResult.Cancel) return true;
				if (this.Zapisz()) return false;
				return true;
			} 
			return false;
		}

		private void mnuNowyProjekt_Click(object sender, System.EventArgs e) {
			if (!this.TestChanges()) {
				this.trvMenu.Nodes.Clear();
				file="";
				change=false;
			}
		}

		private void mnuZakoncz_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// A true result from TestChanges cancels the close. The maximized state is recorded even
		/// when the close is cancelled.
		/// </summary>
		private void FrmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			e.Cancel=this.TestChanges();
			if (this.WindowState==FormWindowState.Maximized) maximized=true;
			else maximized=false;

			SaveFontData();
		}

		/// <summary>
		/// With no path and an empty tree, nothing is written and true is returned. With no path
		/// and nodes present, the Save As dialog decides. A write error shows a message and returns
		/// false, so TestChanges then stops the pending action.
		/// </summary>
		private bool Zapisz() {
			stsIcon.Icon=GetEmbeddedIcon("MenuMaker.Icons.StatusDiskette.ico");
			if (file=="") {			
				if (trvMenu.Nodes.Count==0) {
					this.stsIcon.Icon=GetEmbeddedIcon("MenuMaker.Icons.StatusOk.ico");
					return true;
				}
				return this.ZapiszJako();
			}
			else try {
				Xml2TreeView xml=new Xml2TreeView(System.Text.Encoding.UTF8,typeof(MethodInfoClass));
				xml.WriteXML(file,trvMenu);
				this.stsIcon.Icon=GetEmbeddedIcon("MenuMaker.Icons.StatusOk.ico");
				this.change=false;
				return true;
			}
			catch {
				OknaDialogowe.ErrorSzablon("Zapisanie nie powiodło się. Spróbuj zapisać pod inną nazwą pliku.","Błąd zapisu");
				this.stsIcon.Icon=GetEmbeddedIcon("MenuMaker.Icons.StatusOk.ico");
				return false;
			}
		}

		/// <summary>
		/// Returns false when the dialog is cancelled or the write fails; file and change are
		/// updated only on success.
		/// </summary>
		private bool ZapiszJako() {
			if (ofdSaveXml.ShowDialog(this)==DialogResult.OK) {
				try {
					Xml2TreeView xml=new Xml2TreeView(System.Text.Encoding.UTF8,typeof(MethodInfoClass));
					xml.WriteXML(ofdSaveXml.FileName,trvMenu);
					this.file=ofdSaveXml.FileName;
					this.change=false;
					return true;
				}
				catch {
					OknaDialogowe.ErrorSzablon("Zapisanie nie powiodło się. Spróbuj zapisać pod inną nazwą pliku.","Błąd zapisu");
					return false;
				}
			}
			return false;
		}

		private void ofdSaveXml_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
		}

		private void mnuZapiszXml_Click(object sender, System.EventArgs e) {
			this.stsIcon.Icon=GetEmbeddedIcon("MenuMaker.Icons.StatusDiskette.ico");
			this.Zapisz();
			this.stsIcon.Icon=GetEmbeddedIcon("MenuMaker.Icons.StatusOk.ico");
		}

		private void mnuZapiszXmlJako_Click(object sender, System.EventArgs e) {
			this.stsIcon.Icon=GetEmbeddedIcon("MenuMaker.Icons.StatusDiskette.ico");
			this.ZapiszJako();
			this.stsIcon.Icon=GetEmbeddedIcon("MenuMaker.Icons.StatusOk.ico");
		}

		/// <summary>
		/// After the dialog closes, trvMenu takes whatever the static font field then holds.
		/// </summary>
		private void mnuOpts_Click(object sender, System.EventArgs e) {
			FrmOpts fo=new FrmOpts(font);
			fo.ShowDialog(this);
			this.trvMenu.Font=font;
		}

		/// <summary>
		/// The new node gets an empty MethodInfoClass tag. It goes to the root when nothing is
		/// selected, otherwise under the selected node, which is not expanded.
		/// </summary>
		private void mnuNowyWezel_Click(object sender, System.EventArgs e) {
			TreeNode newNode=new TreeNode("Nowy węzeł");
			newNode.Tag=new MethodInfoClass();
			newNode.NodeFont=FrmMain.font;
			newNode.BackColor=FrmMain.backColor;
			newNode.ForeColor=FrmMain.textColor;		
			if (trvMenu.SelectedNode==null) 
				trvMenu.Nodes.Add(newNode);
			else trvMenu.SelectedNode.Nodes.Add(newNode);	
			change=true;
		}

		private void FrmMain_Load(object sender, System.EventArgs e) {
			this.trvMenu.Font=font;
			if (maximized) this.WindowState=FormWindowState.Maximized;
		}

		private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e) {
			OknaDialogowe.ErrorSzablon(e.Exception.Message,"Błąd");
		}

		/// <summary>
		/// Nothing happens without a selected node. Otherwise the dialog depends on adminMode, and
		/// change is set whatever the dialog's result.
		/// </summary>
		private void mnuMetadaneWezla_Click(object sender, System.EventArgs e) {
			if (this.trvMenu.SelectedNode!=null) {
				if (this.adminMode) {
					FrmMetadanePozycji fmp=new FrmMetadanePozycji(this.trvMenu.SelectedNode);
					fmp.ShowDialog(this);
					change=true;
				}
				else {
					FrmMetadanePozycjiUser fmpu=new FrmMetadanePozycjiUser(this.trvMenu.SelectedNode);
					fmpu.ShowDialog(this);
					change=true;
				}
			}
		}

		private void mnuMetadaneOkna_Click(object sender, System.EventArgs e) {
			FrmMetadaneOkna fmo=new FrmMetadaneOkna(this.trvMenu);
			fmo.ShowDialog(this);
			change=true;
		}

		/// <summary>
		/// The mouse position is converted to tree coordinates. A double-click on empty space edits
		/// the window metadata; one on a node edits that node's metadata.
		/// </summary>
		private void trvMenu_DoubleClick(object sender, System.EventArgs e) {
			Point p=this.trvMenu.PointToClient(Control.MousePosition);
			if (this.trvMenu.GetNodeAt(p.X,p.Y)==null) this.mnuMetadaneOkna_Click(null,null);
			else this.mnuMetadaneWezla_Click(null,null);
		}

		private void FrmMain_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			x=e.X;
			y=e.Y;
		}

		private void trvDll_DoubleClick(object sender, System.EventArgs e) {
			this.mnuDodajWezel_Click(null,null);
		}

		/// <summary>
		/// Turns drag-and-drop back on each time the form is activated; any exception from it is
		/// swallowed.
		/// </summary>
		private void FrmMain_Activated(object sender, System.EventArgs e) {
			try {
				this.trvMenu.AllowDrop=true;
			}
			catch (Exception exc) {
				exc.ToString();
			}
		}
	}
}
