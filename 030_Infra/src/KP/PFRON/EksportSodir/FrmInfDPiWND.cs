/*
 * Collects settings for one reporting period and exports InfDP forms plus one WnD form as XML
 * files into a folder taken from global parameters. On load the controls are filled from
 * KPParGlob; OK then validates the controls, checks the required parameters (saving some from the
 * controls when blank) and makes sure the folder exists. The export runs inside a
 * RaportPostepuDialog: periods before April 2020 go through the InfDP_8 controller and later ones
 * through InfDP_9, and the WnD form receives the InfDP count and the summed KWDOF values. Every
 * returned form is saved, then validated, and any problems are summarized.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Kadry;
using Infra.KP.Kadry.KPEKP_RENREDOR.Widok;
using Infra.KP.PFRON.EksportSodir.InfDP_8;
using Infra.KP.PFRON.EksportSodir.InfDP_9;
using Infra.KP.PFRON.EksportSodir.WND_6;
using Infra.Konwersje;
using Infra.Standardy;
using Infra.Typy;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor.XKPSlowniki;
using RaportPostepuBGW = Infra.Formy.RaportPostepuBGW;

#endregion

namespace Infra.KP.PFRON.EksportSodir {
	public partial class FrmInfDPiWND : Form {
		private const string KodParamZPCHR = "ZPCHR";
		private const string KodParamSOD_KLBRUTTO = "SOD_KLBRUTTO";
		private const string KodParamSOD_KLZUSPLAT = "SOD_KLZUSPLAT";
		private const string KodParamSOD_DIR = "Dir_SOD";
		private const string KodParamPFRON = "SOD_NRPFRON";
		private const string KodParamPKD = "SOD_PKD";
		private const string KodParamSOD_OSOBAPODPIS = "SOD_OSOBAPODPIS";
		/// <summary>
		/// Permissions passed on to the key dictionary, the parameter editor and every export
		/// controller.
		/// </summary>
		private Uprawnienia upr;

		public FrmInfDPiWND(Uprawnienia upr) {
			InitializeComponent();
			this.upr = upr;
			lblKomentarzDataInf.Font = new Font(lblKomentarzDataInf.Font, FontStyle.Italic);
			infraFormExtender1.ExtendForm();
		}

		/// <summary>
		/// Only the stored value "T" counts as a protected workplace; any other value, empty
		/// included, shows "Nie". Tag keeps the bool that btnOK_Click casts back, so this must run
		/// before OK is handled.
		/// </summary>
		private void OdczytajWartosciZParametrow() {
			var czyZpchr = KPParGlob.DajWartosc(KodParamZPCHR) == "T";
			var kluczBrutto = KPParGlob.DajWartosc(KodParamSOD_KLBRUTTO);
			var kluczZUS = KPParGlob.DajWartosc(KodParamSOD_KLZUSPLAT);
			var folderPFRON = KPParGlob.DajWartosc(KodParamSOD_DIR);
			var imieNazwiskoOsoby = KPParGlob.DajWartosc(KodParamSOD_OSOBAPODPIS);

			pskKluczKosztowWynagr.Text = kluczBrutto;
			pskKluczKosztowZUS.Text = kluczZUS;
			txtCzyPracaChroniona.Text = czyZpchr ? "Tak" : "Nie";
			txtCzyPracaChroniona.Tag = czyZpchr;
			txtFolder.Text = folderPFRON;
			txtImieNazwiskoOsoby.Text = imieNazwiskoOsoby;
		}

		/// <summary>
		/// Reads the parameters fresh rather than from the controls. Returns true only when all six
		/// checked values are non-blank; komentarz then holds an empty string, otherwise one
		/// missing name per line.
		/// </summary>
		private bool SprawdzCzyWypelnioneParametryIZapiszNiektoreJesliBrak(out string komentarz) {
			var czyZpchr = KPParGlob.DajWartosc(KodParamZPCHR);
			var kluczBrutto = KPParGlob.DajWartosc(KodParamSOD_KLBRUTTO);
			var kluczZUS = KPParGlob.DajWartosc(KodParamSOD_KLZUSPLAT);
			var folderPFRON = KPParGlob.DajWartosc(KodParamSOD_DIR);
			var kodPFRONStr = KPParGlob.DajWartosc(KodParamPFRON);
			var kodPKD = KPParGlob.DajWartosc(KodParamPKD);
			var imieNazwiskoOsoby = KPParGlob.DajWartosc(KodParamSOD_OSOBAPODPIS);
			
			// A blank stored key is replaced by the control's text and saving is attempted; a
			// failed save is ignored, but the local value still counts for the check below.
			if (String.IsNullOrWhiteSpace(kluczBrutto)) {
				kluczBrutto = pskKluczKosztowWynagr.Text;
				try {
					KPParGlob.ZapiszWartosc(KodParamSOD_KLBRUTTO, kluczBrutto);
				} catch {}
			}
			if (String.IsNullOrWhiteSpace(kluczZUS)) {
				kluczZUS = pskKluczKosztowZUS.Text;
				try {
					KPParGlob.ZapiszWartosc(KodParamSOD_KLZUSPLAT, kluczZUS);
				} catch {}
			}
			if (String.IsNullOrWhiteSpace(imieNazwiskoOsoby)) {
				imieNazwiskoOsoby = txtImieNazwiskoOsoby.Text;
				try {
					KPParGlob.ZapiszWartosc(KodParamSOD_OSOBAPODPIS, imieNazwiskoOsoby);
				}
				catch { }
			}

			// The signer name is not checked here, so a blank name never blocks the export.
			var listaBledow = new List<String>();
			if (String.IsNullOrWhiteSpace(czyZpchr)) {
				listaBledow.Add("Czy zakład pracy chronionej");
			}
			if (String.IsNullOrWhiteSpace(kluczBrutto)) {
				listaBledow.Add("Klucz składników brutto");
			}
			if (String.IsNullOrWhiteSpace(kluczZUS)) {
				listaBledow.Add("Klucz składników składek pracodawcy");
			}
			if (String.IsNullOrWhiteSpace(folderPFRON)) {
				listaBledow.Add("Folder dla plików PFRON");
			}
			if (String.IsNullOrWhiteSpace(kodPFRONStr)) {
				listaBledow.Add("Numer PFRON");
			}
			if (String.IsNullOrWhiteSpace(kodPKD)) {
				listaBledow.Add("Kod PKD pracodawcy do SOD");
			}

			komentarz = String.Join(Environment.NewLine, listaBledow);
			return listaBledow.Count == 0;
		}

		/// <summary>
		/// Uses the stored folder parameter, not txtFolder. Returns false for a blank parameter or
		/// when CreateDirectory throws.
		/// </summary>
		private bool SprawdzCzyIstniejeLubZalozFolder() {
			var folderPFRON = KPParGlob.DajWartosc(KodParamSOD_DIR);
			if (String.IsNullOrWhiteSpace(folderPFRON)) return false;
			
			bool istnieje = Directory.Exists(folderPFRON);
			if (!istnieje) {
				try {
					Directory.CreateDirectory(folderPFRON);
					istnieje = true;
				} catch { }
			}
			return istnieje;
		}

		private void FrmInfDPiWND_Load(object sender, EventArgs e) {
			try {
				// The date defaults to today before the parameters are read; any error in either
				// step goes to ErrorWLoad.
				ideDataInformacji.Value = DateTime.Today;
				OdczytajWartosciZParametrow();
			} catch (Exception ex) {
				OknaDialogowe.ErrorWLoad(ex);
			}
		}

		/// <summary>
		/// Both cost-key controls share this handler; sender identifies which one to update. When
		/// the helper returns null, the text stays as it was.
		/// </summary>
		private void pskKluczKosztow_OnSzukajClick(object sender, EventArgs args) {
			var psk = (ProstySlownikKontrolka)sender;
			var uchwytFormy = CtrlKPKlZal.DajUchwyt(upr);
			var daneFormularza = KPSlKlZal.DajObiekt(psk.Text);
			var dane = uchwytFormy.WywolanieSlKlZalPomoc(daneFormularza, this);
			if (dane != null)
				psk.Text = dane.kodKlucza;
		}

		private void btnOK_Click(object sender, EventArgs e) {
			// Control validation runs first; the parameter check may write values taken from these
			// controls.
			if (!InfraFormExtender.Validate(this)) return;
			string komentarz;
			if (!SprawdzCzyWypelnioneParametryIZapiszNiektoreJesliBrak(out komentarz)) {
				
				if (MessageBox.Show("Nie można wygenerować plików, ponieważ nie ustawiono wymaganych parametrów: " + Environment.NewLine +
				                    komentarz + Environment.NewLine + Environment.NewLine + "Czy otworzyć okno definicji parametrów?",
					"Brak parametrów", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.OK) {
					// After the parameter editor closes, the controls are refilled, but the method
					// still returns, so the user must press OK again.
					var ctrlPG = new CtrlKPParGlob(upr, null);
					ctrlPG.PokazSlownik(true, this, false);
					OdczytajWartosciZParametrow();
				}
				return;
			}
			// Values are copied into locals so the Logika delegate uses them instead of reading
			// the controls.
			var rokMiesiac = ucRokMcObrach.WybranyMiesiac.Value;
			var kluczBrutto = pskKluczKosztowWynagr.Text;
			var kluczZUS = pskKluczKosztowZUS.Text;
			var czyZpchr = (bool) txtCzyPracaChroniona.Tag;
			var dataInf = ideDataInformacji.Value.Date;
			var czy1Raz = chkCzy1Raz.Checked;
			var folder = txtFolder.Text;
			var osobaPodpis = txtImieNazwiskoOsoby.Text;

			// After load txtFolder shows the same parameter this checks, so the folder created
			// here is the one written to below.
			if (!SprawdzCzyIstniejeLubZalozFolder()) {
				MessageBox.Show("Nie można wygenerować plików, ponieważ folder: " + folder + " nie istnieje i nie można go założyć", "Błąd folderu",
				                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			using (var rap = new RaportPostepuDialog {
				StylPaskaPostepu = ProgressBarStyle.Marquee, MoznaAnulowac = false,
				Logika = delegate(IRaportPostepu reporter) {
					IFormularz[] wynInfDp;
					var sumaSkladek = 0m;
					// For example RokMiesiac(2020, 3) uses InfDP_8 and RokMiesiac(2020, 4) uses
					// InfDP_9. Null KWDOF values count as 0, and DefaultIfEmpty makes the sum 0
					// when no forms are returned.
					if (rokMiesiac < new RokMiesiac(2020, 4)) {
						var infDpCtrl = new InfDP_8.CntrlFormularz(upr);
						wynInfDp = infDpCtrl.Eksportuj(rokMiesiac, kluczBrutto, kluczZUS, czyZpchr, dataInf, czy1Raz);
						sumaSkladek = wynInfDp.Select(i => i.DajWartosc("KWDOF") ?? 0).DefaultIfEmpty(0m).Sum();
					}
					else {
						var infDpCtrl = new InfDP_9.CntrlFormularz(upr);
						wynInfDp = infDpCtrl.Eksportuj(rokMiesiac, kluczBrutto, kluczZUS, czyZpchr, dataInf, czy1Raz);
						sumaSkladek = wynInfDp.Select(i => i.DajWartosc("KWDOF") ?? 0).DefaultIfEmpty(0m).Sum();
					}
					var wndCtrl = new WND_6.CntrlFormularz(upr);
					// WnD is built from the InfDP results: their count and the contribution sum.
					var wynWnD = wndCtrl.Eksportuj(rokMiesiac, dataInf, wynInfDp.Length, sumaSkladek, czy1Raz, czyZpchr, osobaPodpis);

					// The WnD form is placed last, after all InfDP forms.
					var razem = new List<IFormularz>();
					razem.AddRange(wynInfDp);
					razem.Add(wynWnD);

					return razem.ToArray();
				}
			}) {
				DialogResult res = rap.ShowDialog();
				if (res == DialogResult.OK) {
					// Wynik holds the array returned by Logika.
					IFormularz[] wyniki = (IFormularz[])rap.Wynik;
					var listaBrakow = new List<Tuple<IFormularz, string[]>>();
					
					foreach (IFormularz wynik in wyniki) {
						// The file name is the form name plus ".xml", with characters unsafe for a
						// name replaced by '_'; an existing file is deleted before writing.
						var nazwaPliku = Strings.DajBezpiecznaNazwePliku(wynik.Nazwa + ".xml", '_');
						var sciezka = Path.Combine(folder, nazwaPliku);
						if (File.Exists(sciezka))
							File.Delete(sciezka);

						// UTF-8 without a byte order mark.
						var ksEksport = new UTF8Encoding(false);

						using(var sw = new StreamWriter(sciezka,  false, ksEksport)) {
							wynik.XML.Save(sw);
						}

						// Validation runs after saving, so a file with errors stays on disk; an
						// exception becomes a one-entry error list for that form.
						try {
							string[] bledy;
							if (!wynik.Waliduj(out bledy)) {
								listaBrakow.Add(new Tuple<IFormularz, string[]>(wynik, bledy));
							}
						}
						catch (Exception excepcja) {
							listaBrakow.Add(new Tuple<IFormularz, string[]>(wynik, new string[] { "** Nieudana walidacja **: " + excepcja.Message}));
						}
					}

					// Shows at most 5 forms and 4 errors per form; a form with 6 errors lists its
					// first 4 followed by ", ...".
					if (listaBrakow.Count > 0) {
						MessageBox.Show("Zapisano " + wyniki.Length + " " + Strings.OdmienSlowoWgLiczebnika(wyniki.Length, "plik", "", "i", "ów") +
						                ", ale w " + listaBrakow.Count + " " + Strings.OdmienSlowoWgLiczebnika(listaBrakow.Count, "plik", "u", "ach", "ach") + " wykryto błedy, które mogą uniemożliwić ich import do programu SODiR. " +
						                "Niektóre błedy: " +
						                Environment.NewLine + Environment.NewLine +
						                String.Join(Environment.NewLine, listaBrakow.Select(x => x.Item1.Nazwa + ": " + String.Join(", ", x.Item2.Take(4)) + (x.Item2.Length > 4 ? ", ..." : "")).Take(5)), "Ekport plików", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;	
					}
					
					MessageBox.Show("Eksport plików zakończony bez błędów. Zapisano: "+
						wyniki.Length + " " + Strings.OdmienSlowoWgLiczebnika(wyniki.Length, "plik", "", "i", "ów") + ".", "Eksport", 
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else if (res == DialogResult.Abort) {
					// Abort means the Logika delegate failed; the stored exception is shown.
					OknaDialogowe.ErrorSzablon("Wystąpił błąd przy generowaniu plików: " + rap.Blad.Message, rap.Blad);
				}
			}
		}
	}
}
