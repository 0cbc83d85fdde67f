/*
 * Controls the penalties view for the person selected in the parent CtrlKPZATR controller, and
 * shares that controller's dataset, selected person, permissions and selected contract.
 * WywolanieKPZATR_KARY first initialises the parent's collection of chosen people, then opens the
 * edit window or reuses the existing one. WczytanieDanychWybranejOsobyDataSet loads the person's
 * data through the parent and picks a current contract if none is set for this person. Dopisz,
 * Modyfikuj and UsunInt each check a permission before they act, and the first two use the
 * FrmKPZATR_KARY_Dopisz dialog. Drukuj builds a title, subtitle and legend, then shows a print
 * preview of the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Kadry.KPZATR
{
	public class CtrlKPZATR_KARY:CtrlOknoWybranaOsobaXKOP
	{
		#region Pola statyczne
		/// <summary>
		/// Wartość: "KPZATR_KARY"
		/// </summary>
		public const string idElementKolekcji = "KPZATR_KARY";
		/// <summary>
		/// Wartość: "Kary"
		/// </summary>
		public const string opismenuElementKolekcji = "Kary";
		#endregion

		#region Prywatne pola instancyjne
		/// <summary>
		/// Cached window, reused by OtwarcieOknaDoEdycji until it can no longer be used.
		/// </summary>
		private FrmKPZATR_KARY oknoEdycji;
		private CtrlKPZATR cntrlKPZATR;
		/// <summary>
		/// Set by WczytanieDanychWybranejOsobyDataSet and exposed through WybranyXKOP; it is null
		/// when the person has no XKOP row.
		/// </summary>
		XKOP xKop;
		private KPKUPiC kpkupic;
		#endregion

		#region Konstruktor
		public CtrlKPZATR_KARY(CtrlKPZATR cntrlKPZATR)
			: base(cntrlKPZATR)
		{
			this.cntrlKPZATR = cntrlKPZATR;
			// Drukuj reads the name from this inherited field, so it must hold the parent's
			// selected person.
			this.wybranaosobaXKOP = cntrlKPZATR.WybranaOsoba;
		}
		#endregion

		#region Właściwości
		/// <summary>
		/// Wartość: "KPZATR_KARY"
		/// </summary>
		public override string IDElementKolekcji
		{
			get
			{
				return KPZATR.CtrlKPZATR_KARY.idElementKolekcji;
			}
		}

		/// <summary>
		/// Wartość: "Kary"
		/// </summary>
		public override string OPISMENUElementKolekcji
		{
			get
			{
				return KPZATR.CtrlKPZATR_KARY.opismenuElementKolekcji;
			}
		}

		public CtrlKPZATR CntrlKPZATR
		{
			get
			{
				return cntrlKPZATR;
			}
		}

		public XKOP WybranyXKOP
		{
			get { return xKop; }
		}
		#endregion

		/// <summary>
		/// Wywołuje okno KPZATR_KARY
		/// </summary>
		/// <param name="oknowywolujace"></param>
		public void WywolanieKPZATR_KARY(Form oknowywolujace)
		{
			CntrlKPZATR.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(
				WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);

			OtwarcieOknaDoEdycji(oknowywolujace);
		}

		public override void OtwarcieOknaDoEdycji(Form oknowywolania)
		{
			// A new window is built when none exists, when the old one is being disposed, or when
			// it cannot take focus; otherwise the open window is reused.
			if (oknoEdycji == null || oknoEdycji.Disposing || !oknoEdycji.CanFocus)
			{
				oknoEdycji = new FrmKPZATR_KARY(this);
			}
			oknoEdycji.OtworzOknoDoEdycji(oknowywolania);
		}

		public override bool WczytanieDanychWybranejOsobyDataSet()
		{
			cntrlKPZATR.WczytanieDanychWybranejOsobyDataSet_Umowy();
			cntrlKPZATR.WczytanieDanychWybranejOsobyDataSet_HistoriaPracy();

			// A missing row resets xKop to null, so a previously loaded person's data is not kept.
			KPZATRDataSet.XKOPRow xKopRow = cntrlKPZATR.ZATRDataSet.XKOP.PobierzRekord(this.WybranaOsoba.SymbolXNagObEw, this.WybranaOsoba.NrEwid);

			if (xKopRow != null) 
				xKop = XKOP.DataRow2XKOP(xKopRow);
			else
				xKop = null;

			// Penalty rows are fetched by employee number only, across all contracts;
			// WczytanieDanychWybranejUmowy narrows them to one contract.
			cntrlKPZATR.ZATRDataSet.KPKOPKary.PobierzRekordy(this.WybranaOsoba.NrEwid);

			//	wczytujemy ostatnią umowę, o ile nie jest już wczytana
			if (cntrlKPZATR.WybranaUmowa == null || cntrlKPZATR.WybranaUmowa.nrEwid != this.WybranaOsoba.NrEwid)
			{
				// The search window runs from DateTime.MinValue up to the current moment.
				DateTime dataTest = DateTime.Now;

				// A "P" contract is looked for first and a "D" contract only if none is found; if
				// both searches fail, WybranaUmowa becomes null.
				KPKUPiC kpkupic = null;

				// pobieramy etat
				kpkupic = CtrlKPZATR.FindOstatniaUmowaOkres(this.WybranaOsoba.NrEwid, "P", DateTime.MinValue, dataTest, cntrlKPZATR.ZATRDataSet.KPKUPiC);

				// gdy nie ma etatu, pobieramy zlecenie
				if (kpkupic == null)
					kpkupic = CtrlKPZATR.FindOstatniaUmowaOkres(this.WybranaOsoba.NrEwid, "D", DateTime.MinValue, dataTest, cntrlKPZATR.ZATRDataSet.KPKUPiC);

				cntrlKPZATR.WybranaUmowa = kpkupic;
			}
			// Always returns true; a missing person row or contract is not reported as a failure.
			return true;
		}

		public bool WczytanieDanychWybranejUmowy()
		{
			KPKUPiC umowa = cntrlKPZATR.WybranaUmowa;
			// With no selected contract the previously loaded penalty rows stay as they are.
			if (umowa != null)
				cntrlKPZATR.ZATRDataSet.KPKOPKary.PobierzRekordy(this.WybranaOsoba.NrEwid, umowa.typUmowy, umowa.nrUmowy);

			return true;
		}

		#region Realizacja standardu

		/// <summary>
		/// Otwarcie okna do dopisania obiektu
		/// </summary>
		public KPKOPKary Dopisz(IWin32Window oknoRodzica)
		{
			Uprawnienia upr = cntrlKPZATR.UprawnieniaOperatora;

			// The general EDYCJA right or the action-specific right is enough; without either,
			// BrakUprawnienException is thrown. Modyfikuj and UsunInt follow the same pattern with
			// ZMIANA and USUN.
			if (!upr.CzyUprawniony("KP", "ZATR", "KARY", "EDYCJA")
				&& !upr.CzyUprawniony("KP", "ZATR", "KARY", "NOWY"))
				throw new BrakUprawnienException();

			KPKUPiC kpkupic = cntrlKPZATR.WybranaUmowa;

			KPKOPKary kara = null;

			// Without a chosen contract nothing is added and null is returned.
			if (kpkupic == null)
				return kara;

			FrmKPZATR_KARY_Dopisz form = new FrmKPZATR_KARY_Dopisz(upr);

			// The entity is saved only when the dialog returns OK; a cancelled dialog gives null.
			if (form.Dopisz(kpkupic.nrEwid, kpkupic.typUmowy, kpkupic.nrUmowy, oknoRodzica) == DialogResult.OK)
			{
				kara = form.KPKOPKary;
				kara.Dopisz();
			}

			return kara;
		}

		/// <summary>
		/// Otwarcie okna do modyfikacji obiektu
		/// </summary>
		public KPKOPKary Modyfikuj(KPKOPKary ent, IWin32Window oknoRodzica)
		{
			Uprawnienia upr = cntrlKPZATR.UprawnieniaOperatora;

			if (!upr.CzyUprawniony("KP", "ZATR", "KARY", "EDYCJA")
				&& !upr.CzyUprawniony("KP", "ZATR", "KARY", "ZMIANA"))
				throw new BrakUprawnienException();

			KPKOPKary kara = null;

			FrmKPZATR_KARY_Dopisz form = new FrmKPZATR_KARY_Dopisz(upr);

			// ent.dataKary must have a value, because its .Value is read after OK.
			if (form.Modyfikuj(ent, oknoRodzica) == DialogResult.OK)
			{
				kara = form.KPKOPKary;
				kara.Modyfikuj(ent.dataKary.Value);	// przekazujemy datę kary oryginalnej
			}

			return kara;
		}

		public void UsunInt(KPKOPKary ent)
		{
			Uprawnienia upr = cntrlKPZATR.UprawnieniaOperatora;

			if (!upr.CzyUprawniony("KP", "ZATR", "KARY", "EDYCJA")
				&& !upr.CzyUprawniony("KP", "ZATR", "KARY", "USUN"))
				throw new BrakUprawnienException();

			// Deletes immediately, with no confirmation step here.
			ent.Usun();
		}

		#endregion

		/// <summary>
		/// Drukowanie kar
		/// </summary>
		/// <param name="grid"></param>
		/// <param name="dane"></param>
		/// <param name="pojedynczaUmowa"></param>
		/// <param name="oknoRodzica"></param>
		public void Drukuj(InfraFlexGrid grid, BindingSource dane, bool pojedynczaUmowa, IWin32Window oknoRodzica)
		{
			if (!cntrlKPZATR.UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "KARY", "DRUK"))
				throw new BrakUprawnienException();

			string tytul = "Ewidencja osobowa. Kary.";
			// Trim drops the trailing space left when Imie2 is empty.
			string pracownik = string.Format("{0} {1} {2}", wybranaosobaXKOP.Nazwisko, wybranaosobaXKOP.Imie1, wybranaosobaXKOP.Imie2).Trim();

			string podtytul = "Pracownik: " + pracownik;
			string legenda = null;

			if (pojedynczaUmowa)
			{
				KPKUPiC umowa = cntrlKPZATR.WybranaUmowa;
				string nazwaUmowy = KPSlUmowy.DajNazwe(umowa.typUmowy, umowa.kodUmowy);
				DateTime? donazd = null;
				// The end date of dataZakoncz takes precedence over dataUmowyDo, and DataZerowa
				// marks a date as unset. When both are unset, the line reads only "od dnia …" with
				// no end.
				if (umowa.dataZakoncz != XKPConst.DataZerowa)
					donazd = umowa.dataZakoncz;
				else if (umowa.dataUmowyDo != XKPConst.DataZerowa)
					donazd = umowa.dataUmowyDo;

				string dotyczyUmowy = string.Format("Dotyczy umowy: {0} od dnia {1}", nazwaUmowy, umowa.dataUmowyOd.ToShortDateString());
				if (donazd != null)
					dotyczyUmowy += " do dnia " + donazd.Value.ToShortDateString();

				podtytul += Environment.NewLine + dotyczyUmowy;
			}
			else
			{
				legenda = "Legenda: " + Environment.NewLine;
				// Used as a set, so each contract number enters the legend once, in the order it
				// first appears in dane.List.
				Dictionary<string, bool> nrUmow = new Dictionary<string, bool>();
				foreach (DataRowView wiersz in dane.List)
				{
					KPZATRDataSet.KPKOPKaryRow badRow = (KPZATRDataSet.KPKOPKaryRow)wiersz.Row;

					if (!nrUmow.ContainsKey(badRow.NrUmowy))
					{
						nrUmow.Add(badRow.NrUmowy, true);

						legenda += string.Format("Nr umowy {0}: {1}{2}", badRow.NrUmowy, badRow.CustomDaneUmowy, Environment.NewLine);
					}
				}
			}

			DrukowanieGrida obiektDrukowania = new DrukowanieGrida((InfraFlexGrid)grid, dane);
			obiektDrukowania.Tytul = tytul;
			obiektDrukowania.Podtytul = podtytul;

			XFirmaCechy firma = GarmeTor.DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy();
			// Stays null when no default company is found.
			obiektDrukowania.NazwaFirmy = firma == null ? null : firma.naSkrFirmy;
			obiektDrukowania.Legenda = legenda;

			obiektDrukowania.PokazPodgladWydruku(oknoRodzica);
		}
	}
}
