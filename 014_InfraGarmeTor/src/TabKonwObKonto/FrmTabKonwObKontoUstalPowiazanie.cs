/*
 * Runs a modal dialog that sets what one dictionary symbol converts to in a target period: an
 * analytic value when the conversion header's algKonw is 'A' or 'B', an account when it is 'K' or
 * 'L'. A caller builds the form, then calls Modyfikuj, which sets up the controls for that mode
 * and blocks in ShowDialog. OK copies the edited entity with the chosen period and new target,
 * stamps user and time, and saves through the controller. Cancel or a failed save leaves the
 * result null. Changing the period reconfigures the analytic lookup or switches the account input
 * between the lookup control and a plain text box.
 */
using System;
using Infra.Standardy;
using Infra.Bazy;
using Infra.GarmeTor;
using Infra.Formy;
using Infra.GarmeTor.KontrolkaKonto;

namespace Infra.GarmeTor.TabKonwObKonto
{
	public class FrmTabKonwObKontoUstalPowiazanie : System.Windows.Forms.Form
	{
		/// <summary>
		/// Controller whose ModyfikujSymInt persists the edited entry on OK.
		/// </summary>
		private CntrlTabKonwObKonto cntrl;
		private Infra.Bezpieczenstwo.Uprawnienia upr;
		/// <summary>
		/// Entity passed to Modyfikuj; every field not edited in the dialog is copied from it into
		/// the result.
		/// </summary>
		XTabKonwSymbole modyfikowany;
		/// <summary>
		/// Conversion header: algKonw picks the account or analytic mode, sySlowAnal names the
		/// analytic dictionary, okresODocelowy gives the default period.
		/// </summary>
		XTabKonwWyk xTabWyk;
		/// <summary>
		/// Value returned by Modyfikuj; null after Cancel or a failed save.
		/// </summary>
		XTabKonwSymbole ret;
		
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnAnuluj;
		private System.Windows.Forms.Label lblSySlow;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private Infra.Formy.ProstySlownikKontrolka pskAnalityka;
		private Infra.GarmeTor.KontrolkaKonto.KontrolkaKonto pskKonto;
		private Infra.Formy.InfraFormExtender infraFormExtender1;
		private InfraC1Combo cmbOkres;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Filled with all periods in the constructor and bound to cmbOkres through bds.
		/// </summary>
		private DSUstalPowiazanie ds;
		private System.Windows.Forms.BindingSource bds;
		private InfraTextBox txtKonto;
		private System.Windows.Forms.TextBox txtKontoInfo;
		
		public FrmTabKonwObKontoUstalPowiazanie(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlTabKonwObKonto cntrl,XTabKonwWyk xTabWyk)
		{
			InitializeComponent();
			this.cntrl = cntrl;
			this.upr = upr;
			this.xTabWyk=xTabWyk;
			
			pskKonto.Uprawnienia=upr;
			
			XOkresy.DajWszystko(ds);
			// A null or negative target period on the header falls back to the firm's current
			// period, e.g. null gives CntrlXOkresy.okresFirmy.okresO, while 5 selects period 5.
			cmbOkres.SelectedValue=xTabWyk.okresODocelowy==null||xTabWyk.okresODocelowy<0?CntrlXOkresy.okresFirmy.okresO:xTabWyk.okresODocelowy;

			infraFormExtender1.ExtendForm();
			
		}
		
		private void UstawPskAnalityka(string sySlow)
		{
			// Both parts are cleared first because this method runs again on each period change,
			// and a branch sets only one of them (XUS sets neither).
			pskAnalityka.CzlonPo = "";
			pskAnalityka.CzlonPrzed = "";
			
			// The first character of the dictionary symbol picks the lookup class; a character not
			// listed, or an X symbol not listed below, leaves PlikDLL and KlasaDziedzinowa as they
			// were.
			switch (sySlow[0]) 
			{
				case 'K': 
					//zbiór słownikow na kontach
					pskAnalityka.PlikDLL = "GarmeTor.dll";
					pskAnalityka.KlasaDziedzinowa = "Infra.GarmeTor.Counterparty";
					pskAnalityka.CzlonPo = sySlow;
					break;
				case 'I':
					//zbiór słowników na kontach
					pskAnalityka.PlikDLL = "GarmeTor.dll";
					pskAnalityka.KlasaDziedzinowa = "Infra.GarmeTor.XSlAnal";
					// The selected period is appended after a newline, so symbol "R1" in period 7
					// gives "R1\n7"; the lookup therefore depends on the period.
					pskAnalityka.CzlonPo = sySlow + "\n" +cmbOkres.SelectedValue;
					break;
				case 'R':
					//zbiór słownikow analitycznych
					pskAnalityka.PlikDLL = "GarmeTor.dll";
					pskAnalityka.KlasaDziedzinowa = "Infra.GarmeTor.XSlAnal";
					pskAnalityka.CzlonPo = sySlow + "\n" +cmbOkres.SelectedValue;
					break;
				case 'O':
					pskAnalityka.PlikDLL = "GarmeTor.dll";
					pskAnalityka.KlasaDziedzinowa = "Infra.GarmeTor.XKP.XKOP";
					pskAnalityka.CzlonPo = sySlow;
					break;
				case 'X':
					switch (sySlow)
					{
								case "XKP": //Słownik kont operacji finansowych
									pskAnalityka.PlikDLL = "GarmeTor.dll";
									pskAnalityka.KlasaDziedzinowa = "Infra.GarmeTor.XKP.XKOP";
									pskAnalityka.CzlonPo = sySlow;
									break;
								case "XUS":
									pskAnalityka.PlikDLL = "GarmeTor.dll";
									pskAnalityka.KlasaDziedzinowa = "Infra.GarmeTor.TaxOffice";
									break;
								case "XSK": //Słownik struktury korporacyjnej
									pskAnalityka.PlikDLL = "kpnet.dll";
									pskAnalityka.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlKOrg";
									pskAnalityka.CzlonPrzed = sySlow;
									break;
								case "XSS": //Słownik szczebli produkcyjnych
									pskAnalityka.PlikDLL = "kpnet.dll";
									pskAnalityka.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlStPr";
									pskAnalityka.CzlonPrzed = sySlow;
									break;
								case "XSW": //Słownik schematów wycen
									pskAnalityka.PlikDLL = "kpnet.dll";
									pskAnalityka.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlSysPl";
									pskAnalityka.CzlonPrzed = sySlow;
									break;
								case "XSZ"://Zakłady-oddziały 
									pskAnalityka.PlikDLL = "GarmeTor.dll";
									pskAnalityka.KlasaDziedzinowa = "Infra.GarmeTor.XZaklady";
									// For this and the following dictionaries the period, not the
									// symbol, goes into the prefix part.
									pskAnalityka.CzlonPrzed = cmbOkres.SelectedValue.ToString();
									break;
								case "XSM"://Słownik magazynów
									pskAnalityka.PlikDLL = "melvonia.dll";
									pskAnalityka.KlasaDziedzinowa = "Infra.NEM.EMMagazyny";
									pskAnalityka.CzlonPrzed = cmbOkres.SelectedValue.ToString();
									break;
										case "XGA"://Słownik grup asortymentu 
									pskAnalityka.PlikDLL = "melvonia.dll";
									pskAnalityka.KlasaDziedzinowa = "Infra.NEM.EMGrAsort";
									pskAnalityka.CzlonPrzed = cmbOkres.SelectedValue.ToString();
									break;
								case "XRA"://Słownik rodzajów asortymentu
									pskAnalityka.PlikDLL = "melvonia.dll";
									pskAnalityka.KlasaDziedzinowa = "Infra.NEM.EMRoAsort";
									pskAnalityka.CzlonPrzed = cmbOkres.SelectedValue.ToString();
									break;
								case "XTA"://Słownik typów asortymentu
									pskAnalityka.PlikDLL = "melvonia.dll";
									pskAnalityka.KlasaDziedzinowa = "Infra.NEM.EMTypyAsort";
									pskAnalityka.CzlonPrzed = cmbOkres.SelectedValue.ToString();
									break;
								case "XPA"://Słownik parametrów rodzajów asortymentu
									pskAnalityka.PlikDLL = "melvonia.dll";
									pskAnalityka.KlasaDziedzinowa = "Infra.NEM.EMParRoAsort";
									pskAnalityka.CzlonPrzed = cmbOkres.SelectedValue.ToString();
									break;
														
								}//koniec switch z case "X"
					break;
			}//koniec switch do narzucenia zroznicowania i ustalenia DLLI i klasy dziedzinowej 
			if (pskAnalityka.Enabled)
			{
			string zmiennaZast = pskAnalityka.Text;//zmiennaZast bede używał do odświerzenia pskAnalityka -> pskAnalityka.Text 
			//zeby pobrało wszystkie zmiany z obiektu pskAnalityka po modyfikowaniu zeby nastepne 
			// uzycie np przycisku enable nie wprowadziło pustej wartości obiektu pskAnalityka
			pskAnalityka.Text ="";
			pskAnalityka.Text = zmiennaZast;
			}
		}//koniec UstawPskAnalityka
		
		internal XTabKonwSymbole Modyfikuj(XTabKonwSymbole ent, System.Windows.Forms.IWin32Window oknoRodzica)
		{
			lblSySlow.Text = ent.symbolSySlow + " : " + ent.nzSymbolSySlow;

			// A zero period on the entity keeps the default chosen in the constructor. The period
			// is selected before the account or analytic is filled because the period-change
			// handler clears those fields.
			if (ent.okresODocelowy!=0) cmbOkres.SelectedValue=ent.okresODocelowy;

			// Analytic modes disable the account control and drop its required check; the lookup
			// is configured before its text is set.
			if (xTabWyk.algKonw=='A')
			{
				pskKonto.Enabled=false;
				pskKonto.TabStop=false;
				pskKonto.Wymagane=false;
				UstawPskAnalityka(xTabWyk.sySlowAnal);
				pskAnalityka.Text =ent.analityka;
				
			}
	
			
			if	(xTabWyk.algKonw=='K')
			{
				pskAnalityka.Enabled=false;
				pskAnalityka.TabStop=false;
				pskAnalityka.Wymagane=false;
				pskKonto.Konto=ent.konto;
			}
			
			if (xTabWyk.algKonw=='B')
			{
				pskKonto.Enabled=false;
				pskKonto.TabStop=false;
				pskKonto.Wymagane=false;
				UstawPskAnalityka(xTabWyk.sySlowAnal);
				pskAnalityka.Text =ent.analityka;
			}
			
			if (xTabWyk.algKonw=='L')
			{
				pskAnalityka.Enabled=false;
				pskAnalityka.TabStop=false;
				pskAnalityka.Wymagane=false;
				pskKonto.Konto=ent.konto;
				
			}
			
			// An unknown mode only shows a warning; the dialog still opens with both controls
			// enabled.
			if	(xTabWyk.algKonw!='K'&&xTabWyk.algKonw!='L'&&xTabWyk.algKonw!='A'&&xTabWyk.algKonw!='B')
			{
				System.Windows.Forms.MessageBox.Show("Taka sytuacja nie powinna sie zdarzyć. Sprawdź rodzaj konwersji w wykazie konwersji");
			}
			
			modyfikowany = ent;
			// Blocks until OK or Cancel closes the form; ret is set by those handlers.
			ShowDialog(oknoRodzica);
			return ret;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if(! InfraFormExtender.Validate(this)) 
				return;
			// Every field is copied from the edited entity except the target period, which is
			// taken from the combo; konto or analityka is replaced below by mode.
			ret = new XTabKonwSymbole(modyfikowany.okresO,
			                         modyfikowany.syTabKonw,
			                         modyfikowany.symbolSySlow,
			                         modyfikowany.nzSymbolSySlow,
			                         Convert.ToInt32(cmbOkres.SelectedValue),
			                         modyfikowany.konto,
			                         modyfikowany.analityka,
			                         modyfikowany.nzAnalitykiKonta,
			                         modyfikowany.operZaloz,
			                         modyfikowany.dataCzasZaloz,
			                         modyfikowany.oper,
			                         modyfikowany.dataCzas);
			
			if (xTabWyk.algKonw=='A'||xTabWyk.algKonw=='B'){
				ret.analityka=pskAnalityka.Text;
				// The short name is read from the lookup's current value object, which must
				// implement INazwaSkr.
				ret.nzAnalitykiKonta=((INazwaSkr)pskAnalityka.Wartosc).DajNazweSkr();
			}

			
			if (xTabWyk.algKonw=='K'||xTabWyk.algKonw=='L'){
				// For another period the user types the account into txtKonto; in the current
				// period it comes from pskKonto. The name is read in the chosen period.
				int okresL=Convert.ToInt32(cmbOkres.SelectedValue);
				ret.konto=okresL!=CntrlXOkresy.okresFirmy.okresO?txtKonto.Text:pskKonto.Konto;
				XTPKOpis X=XTPKOpis.DajObiekt(okresL,ret.konto);
				ret.nzAnalitykiKonta=X.nzKonta;
			}
			
			// Modification time and user are overwritten on each save.
			ret.dataCzas = DateTime.Now;
			ret.oper = upr.Login;

			// Close runs only after the save succeeds; on failure the dialog stays open with ret
			// null, so the user can correct the input or cancel.
			try 
			{ 
				cntrl.ModyfikujSymInt(ret); 
				Close(); }
			catch (Exception ex) 
			{ 
				OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
				ret = null; 
			}		
		}
		private void btnAnuluj_Click(object sender, System.EventArgs e)
		{
			// The form also closes through CancelButton, and clearing ret makes Modyfikuj return
			// null.
			ret=null; Close();
		}
		void pskAnalityka_OnSzukajClick(object sender, EventArgs args)
		{
			// Dictionary search is allowed only in the firm's current period.
			if (int.Parse(cmbOkres.SelectedValue.ToString())!=CntrlXOkresy.okresFirmy.okresO)
			{
				OknaDialogowe.AsteriskSzablon("Nie można wyświetlić słownika dla innego okresu niż obecny");	
				return;
			}
			
			Infra.GarmeTor.Refleksja.CntrlRefleksja cRef = new Infra.GarmeTor.Refleksja.CntrlRefleksja(upr);
			try{
				// Any exception from the search leaves the text unchanged.
				pskAnalityka.Text = cRef.DajObiektSzukanie(xTabWyk.sySlowAnal,this).I_DajKlucz();
				
			}
			catch
			{
				
			}
		}

		void CmbOkresSelectedValueChanged(object sender, EventArgs e)
		{
				int okres = Convert.ToInt32(cmbOkres.SelectedValue);
				
				// In analytic modes the lookup is rebuilt because the period is part of its
				// parameters.
				if
				(
					xTabWyk.algKonw!='K'&&
					xTabWyk.algKonw!='L')
				{
					UstawPskAnalityka(xTabWyk.sySlowAnal);
				}

				if  //dostosowanie do zmian w algorytmie konwkw i algorytmie konwk
				(
					xTabWyk.algKonw=='K'||
					xTabWyk.algKonw=='L')
				{
					// Another period has no account lookup, so the account is typed into txtKonto
					// and its name shown beside it; the current period uses pskKonto. All three
					// fields are cleared either way, and the required check moves to whichever
					// input is visible.
					if (okres != CntrlXOkresy.okresFirmy.okresO)
					{

						pskKonto.Text="";
						txtKonto.Text="";
						txtKontoInfo.Text="";
						
						pskKonto.Visible = false;
						pskKonto.Wymagane=false;
						txtKonto.Visible = true;
						txtKontoInfo.Visible = true;
						txtKonto._PoleWymagane=true;
						
					}
					else
					{

						pskKonto.Text="";
						txtKonto.Text="";
						txtKontoInfo.Text="";
						
						pskKonto.Visible = true;		
						pskKonto.Wymagane=true;
						
						txtKonto.Visible = false;
						txtKontoInfo.Visible = false;
						txtKonto._PoleWymagane=false;
					}
				}
							
		}
		
		/// <summary>
		/// Shows the name of the typed account in the selected period, or blank when the text is
		/// empty or no account is found.
		/// </summary>
		void TxtKontoTextChanged(object sender, EventArgs e)
		{
			if (txtKonto.Text!="")
			{
				XTPKOpis x = XTPKOpis.DajObiekt(Convert.ToInt32(cmbOkres.SelectedValue), txtKonto.Text);
				if(x!=null)
				{
					txtKontoInfo.Text = x.nzKonta;
				}
				else
				{
					txtKontoInfo.Text = "";
				}
			}
			else
			{
				txtKontoInfo.Text = "";
			}
		}
		
		void FrmTabKonwObKontoUstalPowiazanieLoad(object sender, EventArgs e)
		{
		}
		
		void FrmTabKonwObKontoUstalPowiazanieShown(object sender, EventArgs e)
		{
			// On first display the combo's text is applied again as the selected value; a text of
			// "0" falls back to the same default rule as the constructor.
			if (cmbOkres.Text!="0") cmbOkres.SelectedValue=cmbOkres.Text; 
			else cmbOkres.SelectedValue=xTabWyk.okresODocelowy==null||xTabWyk.okresODocelowy<0?CntrlXOkresy.okresFirmy.okresO:xTabWyk.okresODocelowy;
		}
		
		#region Windows Form Designer generated code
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
		/// <summary>
		/// txtKonto and pskKonto sit at the same position and only one is visible at a time.
		/// cmbOkres uses OkresO from ds.XOkresy as both displayed and stored value.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
			C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
			C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
			C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
			C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Infra.GarmeTor.TabKonwObKonto.FrmTabKonwObKontoUstalPowiazanie));
			C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
			C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
			C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblSySlow = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtKonto = new InfraTextBox();
			this.txtKontoInfo = new System.Windows.Forms.TextBox();
			this.cmbOkres = new Infra.Formy.InfraC1Combo();
			this.bds = new System.Windows.Forms.BindingSource(this.components);
			this.ds = new Infra.GarmeTor.TabKonwObKonto.DSUstalPowiazanie();
			this.label1 = new System.Windows.Forms.Label();
			this.pskKonto = new Infra.GarmeTor.KontrolkaKonto.KontrolkaKonto();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.pskAnalityka = new Infra.Formy.ProstySlownikKontrolka();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtKonto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbOkres)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
			this.SuspendLayout();
			// groupBox1
			this.groupBox1.Controls.Add(this.lblSySlow);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(704, 39);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Konwersja symboli";
			// lblSySlow
			this.lblSySlow.AutoSize = true;
			this.lblSySlow.Location = new System.Drawing.Point(6, 16);
			this.lblSySlow.Name = "lblSySlow";
			this.lblSySlow.Size = new System.Drawing.Size(84, 13);
			this.lblSySlow.TabIndex = 0;
			this.lblSySlow.Text = "SySlow: NzSlow";
			// groupBox2
			this.groupBox2.Controls.Add(this.txtKonto);
			this.groupBox2.Controls.Add(this.txtKontoInfo);
			this.groupBox2.Controls.Add(this.cmbOkres);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.pskKonto);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.pskAnalityka);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox2.Location = new System.Drawing.Point(0, 39);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(704, 110);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Konwersja na";
			// txtKonto
			this.txtKonto._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtKonto._NazwaPola = "Konto";
			this.txtKonto._PoleWymagane = false;
			this.txtKonto._PowiekszajPierwszaLitere = false;
			this.txtKonto.EditMask = null;
			this.txtKonto.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtKonto.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtKonto.ErrorInfo.ShowErrorMessage = false;
			this.txtKonto.Location = new System.Drawing.Point(100, 68);
			this.txtKonto.Name = "txtKonto";
			this.txtKonto.NullText = null;
			this.txtKonto.Size = new System.Drawing.Size(314, 20);
			this.txtKonto.TabIndex = 8;
			this.txtKonto.Tag = null;
			this.txtKonto.Value = "";
			this.txtKonto.Visible = false;
			this.txtKonto.TextChanged += new System.EventHandler(this.TxtKontoTextChanged);
			// txtKontoInfo
			this.txtKontoInfo.Location = new System.Drawing.Point(439, 68);
			this.txtKontoInfo.Name = "txtKontoInfo";
			this.txtKontoInfo.ReadOnly = true;
			this.txtKontoInfo.Size = new System.Drawing.Size(259, 20);
			this.txtKontoInfo.TabIndex = 7;
			this.txtKontoInfo.TabStop = false;
			this.txtKontoInfo.Visible = false;
			// cmbOkres
			this.cmbOkres._NazwaPola = "Okres docelowy";
			this.cmbOkres._PierwszaWartosc = -1;
			this.cmbOkres._Wymagane = true;
			this.cmbOkres.AddItemSeparator = ';';
			this.cmbOkres.Caption = "";
			this.cmbOkres.CaptionHeight = 17;
			this.cmbOkres.CaptionStyle = style1;
			this.cmbOkres.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cmbOkres.ColumnCaptionHeight = 17;
			this.cmbOkres.ColumnFooterHeight = 17;
			this.cmbOkres.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
			this.cmbOkres.ContentHeight = 15;
			this.cmbOkres.DataSource = this.bds;
			this.cmbOkres.DeadAreaBackColor = System.Drawing.Color.Empty;
			this.cmbOkres.DisplayMember = "OkresO";
			this.cmbOkres.EditorBackColor = System.Drawing.SystemColors.Window;
			this.cmbOkres.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cmbOkres.EditorForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbOkres.EditorHeight = 15;
			this.cmbOkres.EvenRowStyle = style2;
			this.cmbOkres.ExtendRightColumn = true;
			this.cmbOkres.FooterStyle = style3;
			this.cmbOkres.HeadingStyle = style4;
			this.cmbOkres.HighLightRowStyle = style5;
			this.cmbOkres.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbOkres.Images"))));
			this.cmbOkres.ItemHeight = 15;
			this.cmbOkres.KolumnaOpisu = null;
			this.cmbOkres.KontrolkaOpisu = null;
			this.cmbOkres.Location = new System.Drawing.Point(100, 16);
			this.cmbOkres.MatchEntryTimeout = ((long)(2000));
			this.cmbOkres.MaxDropDownItems = ((short)(5));
			this.cmbOkres.MaxLength = 32767;
			this.cmbOkres.MouseCursor = System.Windows.Forms.Cursors.Default;
			this.cmbOkres.Name = "cmbOkres";
			this.cmbOkres.NullText = null;
			this.cmbOkres.OddRowStyle = style6;
			this.cmbOkres.ReadOnly = true;
			this.cmbOkres.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbOkres.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbOkres.RowDivider.Color = System.Drawing.Color.DarkGray;
			this.cmbOkres.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
			this.cmbOkres.RowSubDividerColor = System.Drawing.Color.DarkGray;
			this.cmbOkres.SelectedStyle = style7;
			this.cmbOkres.Size = new System.Drawing.Size(289, 21);
			this.cmbOkres.Style = style8;
			this.cmbOkres.TabIndex = 1;
			this.cmbOkres.ValueMember = "OkresO";
			this.cmbOkres.PropBag = resources.GetString("cmbOkres.PropBag");
			this.cmbOkres.SelectedValueChanged += new System.EventHandler(this.CmbOkresSelectedValueChanged);
			// bds
			this.bds.DataMember = "XOkresy";
			this.bds.DataSource = this.ds;
			// ds
			this.ds.DataSetName = "DSUstalPowiazanie";
			this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// label1
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(83, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Okres docelowy";
			// pskKonto
			this.pskKonto.AnalitykaKoncowa = "";
			this.pskKonto.AnalitykaKoncowaSymbol = null;
			this.pskKonto.EditorBackColor = System.Drawing.SystemColors.Window;
			this.pskKonto.Konto = "";
			this.pskKonto.KontrolkaAnalitykaKoncowa = null;
			this.pskKonto.KontrolkaSyntetyka = null;
			this.pskKonto.Ksiegowalny = true;
			this.pskKonto.Location = new System.Drawing.Point(100, 68);
			this.pskKonto.MinimumSize = new System.Drawing.Size(476, 20);
			this.pskKonto.Name = "pskKonto";
			this.pskKonto.NazwaPola = "Konto";
			this.pskKonto.Size = new System.Drawing.Size(598, 20);
			this.pskKonto.Status = ">=0";
			this.pskKonto.Syntetyka = "";
			this.pskKonto.SyntetykaSymbol = null;
			this.pskKonto.TabIndex = 5;
			this.pskKonto.TablicaKonwersji = "";
			this.pskKonto.Uprawnienia = null;
			this.pskKonto.Wymagane = true;
			this.pskKonto.WyswietlajNazwe = true;
			this.pskKonto.ZdarzenieTextChanged = false;
			// label3
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 46);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(50, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Analityka";
			// label4
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 72);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(35, 13);
			this.label4.TabIndex = 4;
			this.label4.Text = "Konto";
			// pskAnalityka
			this.pskAnalityka._MaskaInfra = false;
			this.pskAnalityka._NazwaPola = "Analityka";
			this.pskAnalityka.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.pskAnalityka.CzlonPo = "";
			this.pskAnalityka.CzlonPrzed = "";
			this.pskAnalityka.EditMask = null;
			this.pskAnalityka.EditorBackColor = System.Drawing.SystemColors.Window;
			this.pskAnalityka.KlasaDziedzinowa = null;
			this.pskAnalityka.Location = new System.Drawing.Point(100, 42);
			this.pskAnalityka.MaxLength = 32767;
			this.pskAnalityka.Name = "pskAnalityka";
			this.pskAnalityka.NullText = null;
			this.pskAnalityka.PlikDLL = null;
			this.pskAnalityka.Size = new System.Drawing.Size(598, 20);
			this.pskAnalityka.StosunekDlugosci = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.pskAnalityka.StronaBledow = Infra.Formy.StronaWyswietlania.SkroconaGora;
			this.pskAnalityka.StronaOpisu = Infra.Formy.StronaWyswietlania.SkroconaGora;
			this.pskAnalityka.TabIndex = 3;
			this.pskAnalityka.Wartosc = null;
			this.pskAnalityka.OnSzukajClick += new Infra.Formy.Szukaj(this.pskAnalityka_OnSzukajClick);
			// btnOK
			this.btnOK.Image = Infra.GarmeTor.Properties.Resources.button_OK;
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOK.Location = new System.Drawing.Point(542, 155);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// btnAnuluj
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Image = Infra.GarmeTor.Properties.Resources.button_Anuluj;
			this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnuluj.Location = new System.Drawing.Point(623, 155);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.TabIndex = 4;
			this.btnAnuluj.Text = "&Anuluj";
			this.btnAnuluj.UseVisualStyleBackColor = true;
			this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
			// infraFormExtender1
			this.infraFormExtender1.Location = new System.Drawing.Point(24, 162);
			this.infraFormExtender1.Name = "infraFormExtender1";
			this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
			this.infraFormExtender1.SupressKeyEvents = false;
			this.infraFormExtender1.TabIndex = 2;
			this.infraFormExtender1.TabStop = false;
			// FrmTabKonwObKontoUstalPowiazanie
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(704, 184);
			this.ControlBox = false;
			this.Controls.Add(this.infraFormExtender1);
			this.Controls.Add(this.btnAnuluj);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmTabKonwObKontoUstalPowiazanie";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Ustalenie konwersji";
			this.Load += new System.EventHandler(this.FrmTabKonwObKontoUstalPowiazanieLoad);
			this.Shown += new System.EventHandler(this.FrmTabKonwObKontoUstalPowiazanieShown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtKonto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbOkres)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
