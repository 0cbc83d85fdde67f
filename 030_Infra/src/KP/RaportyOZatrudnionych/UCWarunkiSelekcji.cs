using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.KP.Slowniki;

using C1.Win.C1List;
using C1.Win.C1TrueDBGrid;
using C1.Win.C1Report;
using C1.Win.C1Input;


namespace Infra.KP.RaportyOZatrudnionych {
	using Narzedzia = Infra.Formy.Narzedzia;
	using XKP = Infra.GarmeTor.XKP;
	public partial class UCWarunkiSelekcji : UserControl {
		/// <summary>
		/// Czy kontrolki z warunkami wydruku zostały załadowane.
		/// </summary>
		private bool czyZaladowane;

		/// <summary>
		/// Tworzy kontrolki do dokonania wyboru warunków wydruku.
		/// </summary>
		public UCWarunkiSelekcji () {
			InitializeComponent();
			bdsRodzajZatrudnienia.DataSource = new ObjectBindingList<KodOpis> (
				new KodOpis ("1", "Umowa o pracę"),
				new KodOpis ("2", "Umowa cywilnoprawna")
			);
			bdsGrupaUmow.DataSource = new ObjectBindingList<KodOpis>(
				new KodOpis("W", "Wszystkie"),
				new KodOpis("P", "Podstawowe"),
				new KodOpis("D", "Dodatkowe")
			);
			bdsTerminUmowy.DataSource = new ObjectBindingList<KodOpis>(
				new KodOpis("W", "Wszystkie"),
				new KodOpis("B", "Bezterminowe"),
				new KodOpis("T", "Terminowe")
			);
			bdsRodzajEtatu.DataSource = new ObjectBindingList<KodOpis>(
				new KodOpis("W", "Wszystkie"),
				new KodOpis("P", "Pełne"),
				new KodOpis("N", "Niepełne")
			);
			bdsRodzajStanowiska.DataSource = new ObjectBindingList<KodOpis>(
				new KodOpis("W", "Wszystkie"),
				new KodOpis("N", "Nierobotnicze"),
				new KodOpis("R", "Robotnicze")
			);
			ideZatrudnienieNaDzien.Value = DateTime.Now.Date;
		}

		/// <summary>
		/// Symbol grupy raportu, dla której wyświetlane są warunki.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string GrupaRaportu { get; set; }

		/// <summary>
		/// Uprawnienia dla zalogowanego użytkownika.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Uprawnienia Uprawnienia { get; set; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DateTime? DataUstaleniaWarunkowZatr {
			get {
				DateTime? result = null;
				if (!ideZatrudnienieNaDzien.ValueIsDbNull)
					result = ideZatrudnienieNaDzien.Value;
				return result;
			}
		}

		[Description("Informuje o zmienie wyboru daty ustalenia warunków zatrudnienia"), Category("INFRA")]
		public event EventHandler DataUstaleniaWarunkowZatrChanged {
			add {
				// The subscription is forwarded directly to the date editor, so callers get its
				// ValueChanged events with the editor as the sender.
				ideZatrudnienieNaDzien.ValueChanged += value;
			}
			remove {
				ideZatrudnienieNaDzien.ValueChanged -= value;
			}
		}

		/// <summary>
		/// Ustawia wartości z okna wyboru warunków do obiektu warunków wydruku.
		/// </summary>
		/// <param name="warunki">obiekt warunków wydruku</param>
		public void DajWartosci(WarunkiWydruku warunki) {
			warunki.SystemPlacy = pskSystemPlacy.Text;
			// SelectedValue is never null here: each list is filled in the constructor and the
			// combo is a DropDownList. Only the first character of the code is passed, so every
			// code in these lists must be one character long ("W", "P", "D").
			warunki.GrupaUmow   = cmbGrupaUmow.SelectedValue.ToString()[0];
			// When the date field is cleared, today's date is used. The report therefore always
			// gets a date, even though DataUstaleniaWarunkowZatr returns null in that case.
			warunki.StanZatrudnieniaNaDzien = ideZatrudnienieNaDzien.ValueIsDbNull ?
				DateTime.Now.Date : ideZatrudnienieNaDzien.Value;
			// Contracts are filtered to those in force on the single reference day, so the "from"
			// and "to" bounds are the same date.
			warunki.UmowyWazneOd   = warunki.StanZatrudnieniaNaDzien;
			warunki.UmowyWazneDo   = warunki.UmowyWazneOd;

			// Only groups "R1" and "R2" show the employment, term, model, branch, post and
			// position fields. UkryjWarunki uses the same test, so the two methods must change
			// together.
			if (GrupaRaportu == "R1" || GrupaRaportu == "R2") {
				warunki.RodzajZatrudnienia  = cmbRodzajZatrudnienia.SelectedValue.ToString()[0];
				warunki.TerminUmowy         = cmbTerminUmowy.SelectedValue.ToString()[0];
				warunki.NrDefModeluSO       = WybranyModelSO == null ? (Int16?)null : WybranyModelSO.NrDef;
				warunki.LpPozGaleziModeluSO = cmbtreeGalazModelu.WybraneLpPoz;
				warunki.RodzajEtatu         = cmbRodzajEtatu.SelectedValue.ToString()[0];
				warunki.RodzajStanowiska    = cmbRodzajStanowiska.SelectedValue.ToString()[0];
			}
			else {
				// The other groups hide the employment-type row, so the value is fixed here
				// instead of being read from the combo.
				warunki.RodzajZatrudnienia = '1'; // tylko umowy o pracę
				warunki.KomorkaOrganizacyjna = pskKomorkaOrg.Text;
			}
		}

		/// <summary>
		/// Ukrywa kontrolki z warunkami wyboru niepotrzebnymi w określonym raporcie.
		/// </summary>
		private void UkryjWarunki() {
			if (GrupaRaportu == "R1" || GrupaRaportu == "R2") {
				UkryjWierszWarunku(tblKontrolki.GetRow(pskKomorkaOrg));	// ukryj kontrolkę dla komórki organizacyjnej
			}
			else {
				// The rows are hidden rather than removed. DajWartosci does not read them for
				// these groups, so their leftover values never reach the report.
				UkryjWierszWarunku(tblKontrolki.GetRow(cmbRodzajZatrudnienia));
				UkryjWierszWarunku(tblKontrolki.GetRow(cmbTerminUmowy));
				UkryjWierszWarunku(tblKontrolki.GetRow(cmbModelSO));
				UkryjWierszWarunku(tblKontrolki.GetRow(cmbtreeGalazModelu));
				UkryjWierszWarunku(tblKontrolki.GetRow(cmbRodzajEtatu));
				UkryjWierszWarunku(tblKontrolki.GetRow(cmbRodzajStanowiska));
			}
		}

		/// <summary>
		/// Ukrywa kontrolki z podanego wiersza kontrolek z warunkami.
		/// </summary>
		/// <param name="wiersz">numer wiersza</param>
		private void UkryjWierszWarunku(int wiersz) {
			for (int col = 0; col < tblKontrolki.ColumnCount; col++) {
				Control kontrolka = tblKontrolki.GetControlFromPosition(col, wiersz);
				if (kontrolka != null) {
					// Setting Enabled to false as well keeps the hidden combos out of tab order
					// and out of any checks of required fields.
					kontrolka.Visible = false;
					kontrolka.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Odświeża listę możliwych modeli struktury organizacyjnej.
		/// </summary>
		private void OdswiezModeleSO() {
			CntrlXSOUser cntr = new CntrlXSOUser(Uprawnienia);
			cntr.DajModeleModulu(dsXSOUserMod, CntrlXOkresy.okresFirmy.okresO, XKP.XKPConst.SymbolModulu);
			int index = cntr.DajPodstawowyModelModulu(CntrlXOkresy.okresFirmy.okresO, XKP.XKPConst.SymbolModulu);
			// A negative index means there is no default model for the module. The binding source
			// then stays on its current row.
			if (index >= 0) {
				// Find compares against the NrDef column, which is Int16. The index is cast so the
				// lookup matches on type; an int would not match.
				int pozcjaZnaleziona = bdsModelSO.Find(dsXSOUserMod.XSOUser.NrDefColumn.ColumnName, (Int16)index);
				if (pozcjaZnaleziona >= 0)
					bdsModelSO.Position = pozcjaZnaleziona;
			}
		}

		/// <summary>
		/// Działania mające na celu wymuszenie uaktualnienia modelu struktury organizacyjnej podczas wyboru innego modelu.
		/// </summary>
		private void ZmianaModeluSO() {
			DSXSOUserMod.XSOUserRow wybranyModel = WybranyModelSO;
			if (wybranyModel == null)
				cmbtreeGalazModelu.NrDef = 0;
			else
				cmbtreeGalazModelu.NrDef = wybranyModel.NrDef;
		}

		/// <summary>
		/// Zwraca aktualnie wybrany model struktury organizacyjnej.
		/// </summary>
		private DSXSOUserMod.XSOUserRow WybranyModelSO {
			get {
				DSXSOUserMod.XSOUserRow wybranyModel = null;
				if (bdsModelSO.Current != null)
					wybranyModel = (DSXSOUserMod.XSOUserRow)((DataRowView)bdsModelSO.Current).Row;
				return wybranyModel;
			}
		}

		/// <summary>
		/// Zdarzenie umieszczane w Load kontrolki okna.
		/// </summary>
		private void UCWarunkiSelekcji_Load(object sender, EventArgs e) {
			// This is skipped in the designer because it needs the logged-in user's rights and the
			// company period.
			if (Narzedzia.DesignMode)
                return;
            try {
                UkryjWarunki();
                if (GrupaRaportu == "R1" || GrupaRaportu == "R2") {
                    // The rights and the period must be set before OdswiezModeleSO moves the
                    // position. That move raises CurrentChanged, which reloads the branch tree.
                    cmbtreeGalazModelu.Uprawnienia = Uprawnienia;
                    cmbtreeGalazModelu.OkresO = CntrlXOkresy.okresFirmy.okresO;
                    OdswiezModeleSO();
                    // This is called explicitly in case the default model is already the current
                    // row, since then CurrentChanged does not fire.
                    ZmianaModeluSO();
                }
            }
            catch (Exception blad) {
                KonsolaBledow.WypiszBladNaDebug("UCWarunkiSelekcji_Load", blad);
                MessageBox.Show(this, "Nie udało się załadować warunków wydruku:\n" + blad.Message,
                    "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The flag is set even when loading fails; the exception above is written to the
            // debug output and shown to the user.
            czyZaladowane = true;
		}

		/// <summary>
		/// Przeznaczone do wywołania okna do wyboru systemu płac.
		/// </summary>
		private void pskSystemPlacy_OnSzukajClick(object sender, EventArgs args) {
			string kod = pskSystemPlacy.Text;
			// An unknown code is replaced with null so that the lookup window opens without a
			// preset item instead of being given an invalid one.
			if (!KPSlSysPl.CzyIstnieje(pskSystemPlacy.CzlonPrzed, kod))
				kod = null;
			KPSlSysPl wybranySysPl = CtrlKPSlSysPl.DajUchwyt(Uprawnienia).WywolanieSlSysPlPomoc(CntrlXOkresy.okresFirmy.okresO, this, kod);
			if (wybranySysPl != null)
				pskSystemPlacy.Text = wybranySysPl.kod;
		}

		/// <summary>
		/// Przeznaczone do wywołania okna do wyboru komórki organizacyjnej.
		/// </summary>
		private void pskKomorkaOrg_OnSzukajClick(object sender, EventArgs args) {
			string kod = pskKomorkaOrg.Text;
			// Same rule as for the pay system: only an existing code is passed on to the lookup
			// window.
			if (!KPSlKOrg.CzyIstnieje(pskKomorkaOrg.CzlonPrzed, kod))
				kod = null;
			KPSlKOrg wybranaKOrg = CtrlKPSlKOrg.DajUchwyt(Uprawnienia).WywolanieSlKOrgPomoc(CntrlXOkresy.okresFirmy.okresO, this, kod);
			if (wybranaKOrg != null)
				pskKomorkaOrg.Text = wybranaKOrg.kod;

		}

		/// <summary>
		/// Zdarzenie odpowiedzialne za uaktualnienie gałęzi modelu struktury po wyborze innego modelu struktury organizacyjnej.
		/// </summary>
		private void bdsModelSO_CurrentChanged(object sender, EventArgs e) {
			ZmianaModeluSO();
		}
	}
}
