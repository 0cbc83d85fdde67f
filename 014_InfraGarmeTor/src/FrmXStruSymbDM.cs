using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Sluzby;
using C1.Win.C1FlexGrid;
using C1.Win.C1TrueDBGrid;

namespace Infra.GarmeTor
	{
	///<summary>
	///Formatki do tworzenia definicji struktury symbolu programowych struktur wewnęrznych.
	///</summary>
	public partial class FrmXStruSymbDM : Form
		{
		private Uprawnienia upr;
		private CntrlXStruSymb cntrl;
		private XStruSymb ent;
		private XStruSymb modyfikowany;
		private bool dodawanie;
		private int tablicaPoprzedniIndex = -1;

		public FrmXStruSymbDM(Uprawnienia upr, CntrlXStruSymb cntrl)
			{
			InitializeComponent();

			//Ustawia bsf na wszystkich formularzach.
			ifeExtend.ExtendForm();

			this.upr = upr;
			this.cntrl = cntrl;

			//Ustawienie na form atrybutów pole length.
			txtDlugKol.Maximum = 20;
			txtDlugKol.Value = txtDlugKol.Maximum;

			// This runs after Maximum and Value are set, because the maximum segment count depends
			// on the full symbol length.
			txtIloCzl.Value = cntrl.WyliczMaxIloscCzlonow((int)txtDlugKol.Maximum);
			cmbTablica.Items.AddRange(cntrl.DajDopuszczalneTablice());
			// The form starts with no table selected, so the first pick counts as a change and
			// fills in the column fields.
			cmbTablica.SelectedIndex = -1;
			tablicaPoprzedniIndex = cmbTablica.SelectedIndex;
			}

		///<summary>
		///Przepisuje dane z atrybutów obiektu typu XStruSymb do odpowiednich
		///kontrolek (pól) na fomrce. Używane przy modyfikowaniu struktury
		///symbolu.
		///</summary>
		private void PrzepiszDaneDoKontrolek(XStruSymb ent)
			{
			cmbTablica.Text = cntrl.DajNazweTabeli(ent.tablica);

			txtKolumna.Text = ent.kolumna;
			txtNaKolumny.Text = ent.naKolumny;
			txtDlugKol.Value = ent.dlugKol.Value;
			txtOpisDef.Text = ent.opisDef;
			//Powoduje, że numeric up down jest najpierw wyliczany, a później ustalana jego wartość
			//zgodnie z tym, co zostało przekazane w parametrze.
			txtIloCzl.Value = ent.iloCzl.Value;
			
			cntrl.DajCzlonyDlaSymbolu(ent, ds);
			}

		private void UstawGridNaWierszu(int wiersz)
			{
			int ileRow = dgMain.Rows.Count;
			if (ileRow > 0)
				{
				if (wiersz < ileRow)
					dgMain.Row = wiersz;
				else
					dgMain.Row = ileRow - 1;
				}
			}

		///<summary>
		///Wylicza minimalną długość symbolu.
		///</summary>
		private int WyliczMinDlugoscSymbolu()
			{
			int drCalk = 0;
			int ileCzlonow = 0;

			//Dodaje długość członów już zdefiniowanych.
			foreach (DSXStruSymbCzl.XStruSymbCzlRow rowCzl in ds.XStruSymbCzl.Rows)
				{
				drCalk += rowCzl.DlCzl;
				drCalk++; //separator (kreska).
				ileCzlonow++;
				}

			//Dodaje długość człona mającego ustaloną długość przez operatora, ale jeszcze niedodanego.
			int ilePozostalo = (int)txtIloCzl.Value - ileCzlonow;
			// Each segment not yet added counts as 2: one character of minimum length plus its
			// separator. Example: segments of 3 and 4 chars and 3 segments in total give
			// (3+1)+(4+1)+2-1 = 10.
			for (int idx = 0; idx < ilePozostalo; idx++)
				{
				drCalk += 2;
				}

			//Nadmiarowy separator jest dodany, więc go usuwam.
			drCalk--;

			return drCalk;
			}

		///<summary>
		///Ustala zachowanie kontrolek przy tworzeniu symbolu.
		///Zapobiega zmianie ilości członów dla danego członu.
		///</summary>
		private void UstalZmianeIlosciCzlonow()
			{
			// Once any segment exists, the segment count is locked, because segment lengths were
			// calculated against it.
			if (ds.XStruSymbCzl.Count > 0) 
				{
				txtIloCzl.Enabled = false;
				lblIloCzlKomentarz.Visible = true;
				}
			else
				{
				txtIloCzl.Enabled = true;
				lblIloCzlKomentarz.Visible = false;
				//Maksymalną nie ruszam.
				txtDlugKol.Minimum = 1;
				}
			}

		///<summary>
		///Służy do dodawania struktury symbolu.
		///</summary>
		internal XStruSymb Dodaj(IWin32Window oknoRodzica)
			{
			dodawanie = true;

			this.Text += "dodawanie";

			ShowDialog(oknoRodzica);
			return ent;
			}

		///<summary>
		///Służy do modyfikowania struktury symbolu.
		///</summary>
		internal XStruSymb Modyfikuj(XStruSymb struSymb, IWin32Window oknoRodzica)
			{
			modyfikowany = struSymb;

			// In edit mode the list holds only this one table, which is also set read-only, so the
			// table cannot be changed.
			cmbTablica.Items.Clear();
			cmbTablica.Items.Add(cntrl.DajNazweTabeli(modyfikowany.tablica));
			cmbTablica.ReadOnly = true;
			txtDlugKol.Enabled = false;
			txtIloCzl.Enabled = false;
			dgMain.Enabled = false;
			infraForm4Buttons1.Enabled = false;

			PrzepiszDaneDoKontrolek(struSymb);

			// Errors raised while filling in the table name are cleared, so the dialog does not
			// open already showing errors.
			cmbTablica._ClearErrors();

			this.Text += "modyfikacja";

			ShowDialog(oknoRodzica);
			return ent;
			}

		private void txtDlugKol_ValueChanged(object sender, EventArgs e)
			{
			int wsp = (int)txtDlugKol.Value;
			int maxIleCzlonow = cntrl.WyliczMaxIloscCzlonow(wsp);
			// Raising the symbol length can allow more segments. Lowering it limits the segment
			// count the user can choose.
			txtIloCzl.Maximum = maxIleCzlonow;
			}

		private void cmbTablica_SelectedIndexChanged(object sender, EventArgs e)
			{
			//Sprawdzam czy jest cokolwiek jeszcze w gridzie.
			int newIndex=cmbTablica.SelectedIndex;
			if (dgMain._LiczbaRekordow == 0)
				{
				//Ustawia proponowaną kolumnę.
				if (newIndex >= 0)
					{
					string k = cntrl.DajNazweKolumny(cmbTablica.SelectedItem.ToString());
					txtKolumna.Text = k;


					//Sprawdza wielkość tekstu. Jeżeli wychodzi poza ustaloną maskę,
					//to tekst zostanie obcięty.
					string kolSkrocona = k.Substring(0, Math.Min(k.Length, txtNaKolumny.MaxLength));
					txtNaKolumny.Text = kolSkrocona;

					//Ustawia maksymalną wielkość symbolu na kolumnę.
					txtDlugKol.Maximum = cntrl.DajMaxDlugoscSymbolu(k);
					}
				// The index is remembered only when the grid is empty, so the check in the else
				// branch has a value to compare against and to restore.
				tablicaPoprzedniIndex = newIndex;
				}
			else
				{
				//Jeżeli indeks się zmienił
				if(newIndex >=0 && newIndex != tablicaPoprzedniIndex)
					{
					// Rows in the grid were made for the table selected before. The selection is
					// put back to tablicaPoprzedniIndex, and this raises this handler again with
					// the old index.
					Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie można zmienić tablicy gdyż dodano już człony. Proszę usunąć człony "+
					                                              "i wtedy zmienić tablicę.");
					cmbTablica.SelectedIndex = tablicaPoprzedniIndex;
					}
				else
					tablicaPoprzedniIndex = newIndex;
				}
			}

		///<summary>
		///Dodanie członu symbolu do struktury.
		///</summary>
		private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
			{
			if (InfraFormExtender.Validate(this))
				{
				//Maksymalna ilość członów.
				int maxIle = (int)txtIloCzl.Value;
				//Wyliczam ile jeszcze powinna mieć ilość członów lista.
				int iloWGridzie = maxIle - dgMain._LiczbaRekordow;

				// The grid is already full for the chosen segment count, so no segment is added.
				if (iloWGridzie > 0)
					{
					//Sprawdza, czy długość symbolu nie będzie przekraczała założonej.
					int maxDlCzlon = cntrl.WyliczMaxDlugoscCzlonu((int)txtDlugKol.Value, maxIle, ds);
					//Obliczam maksymalną wielkość symbolu.
					//Ile czlonów jest jeszcze do dodania.
					int ileDod = (int)Math.Ceiling(((float)maxDlCzlon / (float)iloWGridzie));

					//Dodaje człon.
					cntrl.DodajCzlon(maxDlCzlon, ileDod, cmbTablica.SelectedItem.ToString(),
					                 dgMain._LiczbaRekordow + 1, ds, this);

					//Ustalam najmniejszą wielkość symbolu.
					txtDlugKol.Minimum = WyliczMinDlugoscSymbolu();

					//Powoduje, że na polu uneric up down jest ableowane pole
					//odpowiedzialne za ilość członów.
					UstalZmianeIlosciCzlonow();
					}
				else
					Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie można dodać członu, gdyż osiągnięto już ustaloną liczbę członów.");
				}
			}

		///<summary>
		///Zmiana członu symbolu stuktury.
		///</summary>
		private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
			{
			//Jeżeli nie zaznaczono żadnej pozycji
			if (dgMain._BiezacyRekordIndeks == -1)
				{
				OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
				return;
				}

			int zaznaczonaPozycja = dgMain._BiezacyRekordIndeks;

			//Bierzesz dane z modyfikowanego wiersza i tworzysz domyślny dodawanego człona.
			DSXStruSymbCzl.XStruSymbCzlRow rowCzlon = (DSXStruSymbCzl.XStruSymbCzlRow)((DataRowView)bds.Current).Row;
			XStruSymbCzl traktowaneDane = XStruSymbCzl.DataRow2XStruSymbCzl(rowCzlon);

			int maxIle = (int)txtIloCzl.Value;
			int ileWGridzie = dgMain._LiczbaRekordow;

			//Sprawdza, czy długość symbolu nie będzie przekraczała założonej.
			//Oblicza maksymalną wielkość symbolu.
			int maxDlCzlon = cntrl.WyliczMaxDlugoscCzlonu((int)txtDlugKol.Value, maxIle, ds);
			//Zamieniam maksymalną wartość dla tego symbolu na wartość rzeczywistą, dzięki temu
			//pozwalam użytkonikowi ustalić takie samo wartość jak aktualna.
			maxDlCzlon += traktowaneDane.dlCzl.Value - 1;

			//Modyfikujesz dane.
			XStruSymbCzl modyfikowany = cntrl.ModyfikujCzlon(rowCzlon, traktowaneDane, maxDlCzlon, this);
			//Ustalam najmniejszą wielkość symbolu.
			txtDlugKol.Minimum = WyliczMinDlugoscSymbolu();

			if (modyfikowany != null) //Jeżeli Informacja została zmodyfikowana, a nowy obiekt została prawidłowo ustawiony.
				{
				dgMain._UstawNaWierszu("OkresO", modyfikowany.okresO.ToString(),
										 "Tablica", modyfikowany.tablica,
										 "Kolumna", modyfikowany.kolumna,
										 "NrCzl", modyfikowany.nrCzl.ToString());
				}
			else
				{
				// When the change is cancelled or rejected, the grid is moved back to the row that
				// was selected. The row index is clamped to the last row if rows shrank.
				UstawGridNaWierszu(zaznaczonaPozycja);
				}
			}

		///<summary>
		///Usunięcie członu symbolu stuktury.
		///</summary>
		private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
			{
			//Jeżeli nie zaznaczono żadnej pozycji
			if (dgMain._BiezacyRekordIndeks == -1)
				{
				OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
				return;
				}

			if (OknaDialogowe.Usunac(this) == DialogResult.Yes) 
				{
				DSXStruSymbCzl.XStruSymbCzlRow rowCzlon = (DSXStruSymbCzl.XStruSymbCzlRow)((DataRowView)bds.Current).Row;
				ds.XStruSymbCzl.RemoveXStruSymbCzlRow(rowCzlon);

				//Ustalam najmniejszą wielkość symbolu.
				txtDlugKol.Minimum = WyliczMinDlugoscSymbolu();

				UstalZmianeIlosciCzlonow();
				}
			}

		///<summary>
		///Zamknięcie formatki bez ustalania zmiennej dostaw. Wartość null
		///będzie zwrócona do zewnętrza.
		///</summary>
		private void btnAnuluj_Click(object sender, EventArgs e)
			{
			// Callers of Dodaj and Modyfikuj read null as cancelled.
			ent = null;
			Close();
			}

		private void btnOk_Click(object sender, EventArgs e)
			{
			if (InfraFormExtender.Validate(this)) //Jeżeli walidacja się powiodła.
				{
				// Screen validation passed. The segment count and total length still have to match
				// the rows in ds.
				if (cntrl.CzyDanePoprawne((int)txtDlugKol.Value, (int)txtIloCzl.Value, ds) == true)
					{
					if (dodawanie == true)
						{
						//Znajduje kod tabeli na postawie jej nazwy.
						string kodTabeli = cntrl.DajKodTabeli(cmbTablica.Text);

						ent = new XStruSymb(CntrlXOkresy.okresFirmy.okresO,
							                kodTabeli,
											cntrl.DajKodKolumny(kodTabeli),
											txtNaKolumny.Text, (int)txtDlugKol.Value,
											(int)txtIloCzl.Value, txtOpisDef.Text,
											upr.Login, DateTime.Now);

						try
							{
							cntrl.DodajInt(ent, ds);
							Close(); //Żeby po dodaniu wyświetlony był ten sam widok.
							}
						catch (Exception ex)
							{
							// A failed save returns null, so the caller does not treat the entity
							// as stored. The dialog stays open.
							ent = null;
							OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
							}
						}
					else //Jeżeli modyfikowanie == true
						{
						// In edit mode only the name and description come from the screen. Table,
						// column, length and segment count are copied from the entity being
						// modified.
						ent = new XStruSymb(modyfikowany.okresO,
											modyfikowany.tablica,
											modyfikowany.kolumna,
											txtNaKolumny.Text, modyfikowany.dlugKol,
											modyfikowany.iloCzl,
											txtOpisDef.Text, upr.Login, DateTime.Now);

						try
							{
							cntrl.ModyfikujInt(ent);
							Close();
							}
						catch (Exception ex)
							{
							ent = null;
							OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
							}
						}
					}
					else
					Infra.Standardy.OknaDialogowe.AsteriskSzablon("Definicja symbolu niespójna: ilość członów lub długość symbolu nie zgadza się z podaną wartością.");
				}
			}
		}
	}
