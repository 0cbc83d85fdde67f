/*
 * Controller for the awards and distinctions tab of a person's personnel record. It is built on a
 * parent CtrlKPZATR and shares that parent's selected person, dataset, operator rights and
 * selected contract. Loading fills the shared dataset for the person and, if needed, picks a
 * contract of the person. Adding, changing and removing awards each check rights, open a dialog
 * and then save through the entity. Printing builds a title and subtitle plus either one
 * contract's description or a legend of contract numbers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.GarmeTor.DaneFirmy;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Kadry.KPZATR
{
	/// <summary>Kontroler odpowiada za nagrody, wyróżnienia w ewidencji osobowej. </summary>
	public class CtrlKPZATR_NAGRODY : Infra.GarmeTor.XKP.CtrlOknoWybranaOsobaXKOP
	{
		/// <summary>Id elementu kolekcji.</summary>
		public const string idElementKolekcji = "KPZATR_NAGRODY";
		/// <summary>Opis elementu kolekcji w menu</summary>
		public const string opismenuElementKolekcji = "Nagrody, wyróżnienia";

		/// <summary>Formularz do edycji danych.</summary>
		private FrmKPZATR_NAGRODY oknoEdycji;
		/// <summary>Nadrzędna kontroler</summary>
		private CtrlKPZATR cntrlKPZATR;
		/// <summary>Dodatkowe dane pracownika.</summary>
		private Infra.GarmeTor.XKP.XKOP xKop;
		/// <summary>Dodatkowe dane umowy</summary>
		private KPKUPiC kpkupic;

		/// <summary>Konstruktor klasy. </summary>
		/// <param name="cntrlKPZATR">Nadrzedny kontroler</param>
		public CtrlKPZATR_NAGRODY(CtrlKPZATR cntrlKPZATR)
			: base(cntrlKPZATR)
		{
			this.cntrlKPZATR = cntrlKPZATR;
			// The base field is set from the parent's selected person so that the base class and
			// Drukuj read the same person.
			base.wybranaosobaXKOP = cntrlKPZATR.WybranaOsoba;
		}

		/// <summary>Id elementu kolekcji.</summary>
		public override string IDElementKolekcji
		{
			get { return idElementKolekcji; }
		}

		/// <summary>Opis elementu kolekcji w menu</summary>
		public override string OPISMENUElementKolekcji
		{
			get { return opismenuElementKolekcji; }
		}

		/// <summary> Nadrzędna kontroler</summary>
		public CtrlKPZATR CntrlKPZATR
		{
			get { return cntrlKPZATR; }
		}

		/// <summary>Dodatkowe dane pracownika.</summary>
		public Infra.GarmeTor.XKP.XKOP WybranyXKOP
		{
			// Stays null until WczytanieDanychWybranejOsobyDataSet runs, and is set back to null
			// when no XKOP row is found.
			get { return xKop; }
		}

		/// <summary> Wywoluje okno FrmKPZATR_NAGRODY </summary>
		public void WywolanieKPZATR_NAGRODY(Form oknowywolujace)
		{
			// The parent's collection of selected persons is initialized from the WYBOROSOB set
			// before the window opens.
			this.CntrlKPZATR.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
			OtwarcieOknaDoEdycji(oknowywolujace);
		}

		/// <summary>Otwiera okno do edycji danych.</summary>
		/// <param name="oknowywolania">Okno z którego wywoływane jest okno  (może być null).</param>
		public override void OtwarcieOknaDoEdycji(Form oknowywolania)
		{
			// An existing form is reused unless it was never created, is being disposed or cannot
			// take focus; in those cases a new form bound to this controller replaces it.
			if (oknoEdycji == null || oknoEdycji.Disposing || !oknoEdycji.CanFocus) oknoEdycji = new FrmKPZATR_NAGRODY(this);
			oknoEdycji.OtworzOknoDoEdycji(oknowywolania);
		}

		/// <summary>
		/// Wczytanie danych pracownika.
		/// </summary>
		public override bool WczytanieDanychWybranejOsobyDataSet()
		{
			// Contract and work-history data are loaded through the parent controller before this
			// person's rows are read.
			this.cntrlKPZATR.WczytanieDanychWybranejOsobyDataSet_Umowy();
			this.cntrlKPZATR.WczytanieDanychWybranejOsobyDataSet_HistoriaPracy();
			KPZATRDataSet.XKOPRow dr = cntrlKPZATR.ZATRDataSet.XKOP.PobierzRekord(WybranaOsoba.SymbolXNagObEw, WybranaOsoba.NrEwid);
			if (dr != null) xKop = Infra.GarmeTor.XKP.XKOP.DataRow2XKOP(dr);
			else xKop = null;
			// Loads the award rows for every contract of the person; WczytanieDanychWybranejUmowy
			// narrows them to one contract.
			cntrlKPZATR.ZATRDataSet.KPKOPNagrody.PobierzRekordy(WybranaOsoba.NrEwid);
			// A selected contract is kept only if it belongs to this person; a missing one, or one
			// left over from another person, is replaced.
			if (cntrlKPZATR.WybranaUmowa == null || cntrlKPZATR.WybranaUmowa.nrEwid != WybranaOsoba.NrEwid)
			{
				DateTime teraz = DateTime.Now;
				// The search runs from DateTime.MinValue to now with type "P" and falls back to
				// type "D"; if both find nothing, WybranaUmowa becomes null, which Dopisz checks.
				KPKUPiC est = CtrlKPZATR.FindOstatniaUmowaOkres(WybranaOsoba.NrEwid, "P", DateTime.MinValue, teraz, cntrlKPZATR.ZATRDataSet.KPKUPiC);
				if (est == null) est = CtrlKPZATR.FindOstatniaUmowaOkres(WybranaOsoba.NrEwid, "D", DateTime.MinValue, teraz, cntrlKPZATR.ZATRDataSet.KPKUPiC);
				this.cntrlKPZATR.WybranaUmowa = est;
			}
			// True is returned on every path.
			return true;
		}

		/// <summary>Wczytanie danych umowy.</summary>
		public bool WczytanieDanychWybranejUmowy()
		{
			KPKUPiC est = cntrlKPZATR.WybranaUmowa;
			// With no selected contract nothing is reloaded, so the rows from the earlier load
			// stay, and true is still returned.
			if (est != null)
				cntrlKPZATR.ZATRDataSet.KPKOPNagrody.PobierzRekordy(WybranaOsoba.NrEwid, est.typUmowy, est.nrUmowy);
			return true;
		}

		#region ENTITY E: KPKOPNagrody

		/// <summary>
		/// Dopisanie obiektu Nagrody.
		/// </summary>
		/// <param name="oknoRodzica">
		/// Okno, z którego wywołano metodę.
		/// </param>
		public KPKOPNagrody Dopisz(IWin32Window oknoRodzica)
		{
			Uprawnienia uprawnieniaOperatora = cntrlKPZATR.UprawnieniaOperatora;
			// Either the general EDYCJA right or NOWY is enough; otherwise BrakUprawnienException
			// is thrown before any dialog opens.
			if (!uprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "NAGRODY", "EDYCJA") && !uprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "NAGRODY", "NOWY"))
			{
				throw new BrakUprawnienException();
			}
			// WybranaUmowa can be null after loading; without a chosen contract nothing is added
			// and null is returned.
			KPKUPiC umowa = cntrlKPZATR.WybranaUmowa;
			KPKOPNagrody ent = null;
			if (umowa == null)
				return ent;
			FrmKPZATR_NAGRODY_Dopisz frm = new FrmKPZATR_NAGRODY_Dopisz(uprawnieniaOperatora);
			// The dialog is prefilled with the contract's keys; the award is saved only on OK, and
			// on cancel null is returned.
			if (frm.Dopisz(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, oknoRodzica) == DialogResult.OK)
			{
				ent = frm.KPKOPNagrody;
				ent.Dopisz();
			}
			return ent;
		}

		/// <summary>
		/// Modyfikacja obiektu Nagrody.
		/// </summary>
		/// <param name="ent">
		/// Byt, którego dotyczy modyfikacja.
		/// </param>
		/// <param name="oknoRodzica">
		/// Okno, z którego wywołano metodę.
		/// </param>
		public KPKOPNagrody Modyfikuj(KPKOPNagrody ent, IWin32Window oknoRodzica)
		{
			Uprawnienia uprawnieniaOperatora = cntrlKPZATR.UprawnieniaOperatora;
			// Same rule as adding, with ZMIANA in place of NOWY.
			if (!uprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "NAGRODY", "EDYCJA") && !uprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "NAGRODY", "ZMIANA"))
			{
				throw new BrakUprawnienException();
			}
			KPKOPNagrody ret = null;
			FrmKPZATR_NAGRODY_Dopisz frm = new FrmKPZATR_NAGRODY_Dopisz(uprawnieniaOperatora);
			// On cancel nothing is saved and null is returned.
			if (frm.Modyfikuj(ent, oknoRodzica) == DialogResult.OK)
			{
				ret = frm.KPKOPNagrody;
				ret.Modyfikuj((DateTime)ent.dataNagrody);
			}
			return ret;
		}

		/// <summary>
		/// Usuwanie obiektu Nagrody.
		/// </summary>
		public void UsunInt(KPKOPNagrody ent)
		{
			Uprawnienia uprawnieniaOperatora = cntrlKPZATR.UprawnieniaOperatora;
			// Same rule with USUN; the entity is removed right after the check, with no dialog
			// here.
			if (!uprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "NAGRODY", "EDYCJA") && !uprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "NAGRODY", "USUN"))
			{
				throw new BrakUprawnienException();
			}
			ent.Usun();
		}


		/// <summary>
		/// Drukowanie obiektu Nagrody.
		/// </summary>
		public void Drukuj(InfraFlexGrid grid, BindingSource dane, bool pojedynczaUmowa, IWin32Window oknoRodzica)
		{
			// Only the DRUK right is checked here; EDYCJA does not grant printing.
			if (!cntrlKPZATR.UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "NAGRODY", "DRUK"))
			{
				throw new BrakUprawnienException();
			}
			string tytul = "Ewidencja osobowa. Nagrody, wyróżnienia.";
			// Surname and both given names are joined with spaces; when the second given name is
			// empty, Trim drops the trailing space.
			string podtytul = string.Format("{0} {1} {2}", wybranaosobaXKOP.Nazwisko, wybranaosobaXKOP.Imie1, wybranaosobaXKOP.Imie2).Trim();
			podtytul = "Pracownik: " + podtytul;
			string legenda = null;
			if (pojedynczaUmowa)
			{
				KPKUPiC umowa = cntrlKPZATR.WybranaUmowa;
				string opisTypuUmowy = KPSlUmowy.DajNazwe(umowa.typUmowy, umowa.kodUmowy);
				DateTime? dataDo = null;
				// dataZakoncz takes precedence over dataUmowyDo; if both equal DataZerowa, the
				// subtitle has no "do dnia" part.
				if (umowa.dataZakoncz != XKPConst.DataZerowa) dataDo = umowa.dataZakoncz;
				else if (umowa.dataUmowyDo != XKPConst.DataZerowa) dataDo = umowa.dataUmowyDo;
				string opisUmowy = string.Format("Dotyczy umowy: {0} od dnia {1}", opisTypuUmowy, umowa.dataUmowyOd.ToShortDateString());
				if (dataDo != null) opisUmowy = opisUmowy + " do dnia " + ((DateTime)dataDo).ToShortDateString();
				podtytul = podtytul + Environment.NewLine + opisUmowy;
			}
			else
			{
				// Each contract number appears once, in the order of its first row in the bound
				// list, with that row's CustomDaneUmowy; the dictionary only serves as a set of
				// numbers already seen.
				legenda = "Legenda: " + Environment.NewLine;
				Dictionary<string, bool> legp = new Dictionary<string, bool>();
				foreach (DataRowView widokWiersza in dane.List)
				{
					KPZATRDataSet.KPKOPNagrodyRow row = (KPZATRDataSet.KPKOPNagrodyRow)widokWiersza.Row;
					if (!legp.ContainsKey(row.NrUmowy))
					{
						legp.Add(row.NrUmowy, true);
						legenda += string.Format("Nr umowy {0}: {1}{2}", row.NrUmowy, row.CustomDaneUmowy, Environment.NewLine);
					}
				}
			}
			DrukowanieGrida drkGrid = new DrukowanieGrida(grid, dane) { Tytul = tytul, Podtytul = podtytul };
			// The null-conditional leaves the firm name null when no default firm features are
			// found.
			drkGrid.NazwaFirmy = CntrlDaneFirmy.DajDomyslneXFirmaCechy()?.naSkrFirmy;
			drkGrid.Legenda = legenda;
			drkGrid.PokazPodgladWydruku(oknoRodzica);
		}

		#endregion ENTITY E: KPKOPNagrody
	}
}
