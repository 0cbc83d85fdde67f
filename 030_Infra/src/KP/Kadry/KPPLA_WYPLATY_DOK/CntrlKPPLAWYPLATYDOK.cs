/*
 * Manages the "R4" documents of one employee number. PokazSlownik opens the document list after a
 * permission check. NowyDok builds a new document from a payroll report the user picks. The other
 * methods edit, preview, print, accept or delete the stored document through the Druk and
 * Dokumenty classes. NowyDok fills the shared fields dsWyplaty, dataOd, dataDo, waluta, syRaportu
 * and nrRaportu, which KPZnaczniki_Zaswiadczenie later reads, so NowyDok must run first on the
 * same instance. DrukujDokument, Edycja, Podglad and Usun each first set the document environment
 * from the "10ConStr" global parameter and select the document type before touching a document.
 */
using SyvaTia;
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.RaportyPlacowe;
using Infra.GarmeTor;
using Infra.Standardy;
using System.Data;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPDOKPRAC;
using Infra.Slowniki;
using Infra.Narzedzia;

namespace Infra.KP.Kadry.KPPLA_WYPLATY_DOK
{
    // Infra.Dokumenty and Infra.XOkresy (namespaces) hide SyvaTia's Dokumenty/Wzorce and GarmeTor's XOkresy.
    using Dokumenty = SyvaTia.Dokumenty;
    using XOkresy = Infra.GarmeTor.XOkresy;
    [InfraExecutable("Infra", "Wzorce dokumentów")]
	public class CntrlKPPLAWYPLATYDOK
	{
		/// <summary>
		/// Permissions checked by PokazSlownik; its Login stamps the operator fields in Edycja and
		/// Akceptacja.
		/// </summary>
		public Uprawnienia upr;
		public int nrEwid;
        /// <summary>
        /// When set, KPZnaczniki_Zaswiadczenie divides each amount by the number of months in the
        /// period and labels the result "średnie" instead of "łączne".
        /// </summary>
        public bool obliczSrednieWynagrodzenie, tylkoUmowyZeSkladkami;
        /// <summary>
        /// Report data loaded by NowyDok; its "dane" table supplies the certificate rows.
        /// </summary>
        public DataSet dsWyplaty;
        public string syRaportu;
        public int nrRaportu;
        /// <summary>
        /// Period set by NowyDok: dataOd is the report start as chosen, and dataDo is moved to the
        /// last day of the end month.
        /// </summary>
        private DateTime dataOd, dataDo;
        /// <summary>
        /// Default currency label, kept only until NowyDok replaces it with the report's currency
        /// or the balance currency.
        /// </summary>
        private string waluta = "PLN";

		public CntrlKPPLAWYPLATYDOK(Uprawnienia upr)
		{
			this.upr = upr;
		}

		/// <summary>
		/// Document type passed to the details form in Szczegoly; DrukujDokument takes its own
		/// typDok parameter instead.
		/// </summary>
		public string typDok = "R4";
		public string sySlow = "";
        public string RejestrLP = "";
		public DateTime? dataDok = DateTime.Today;
        public string celZaswiadczenia = "";

        public void PokazSlownik(int nrEwid, string sySlow, IWin32Window oknoRodzica)
        {
            PokazSlownik(true, nrEwid, sySlow, oknoRodzica);
        }
        /// <summary>
        /// Only users with either the edit or the accept right for KP/PLA/DOK reach the form;
        /// others get the no-permission dialog and the fields stay unchanged.
        /// </summary>
        public void PokazSlownik(bool modal, int nrEwid, string sySlow, IWin32Window oknoRodzica)
        {
            if (upr.CzyUprawniony("KP", "PLA", "DOK", "EDYCJA") || upr.CzyUprawniony("KP", "PLA", "DOK", "AKCEPT"))
            {
                // Stored before the form opens because GetData, NowyDok and Szczegoly read these
                // fields.
                this.nrEwid = nrEwid;
				this.sySlow = sySlow;
                FrmKPPlaWyplatyDok form = null;

                form = new FrmKPPlaWyplatyDok(upr, this, true, sySlow, nrEwid);
                if (modal)
                {
                    form.ShowDialog(oknoRodzica);
                }
                else
                {
                    form.Show(oknoRodzica);
                }
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }
        public void DrukujDokument(string typDok, string kategoria, string nazwaDok, string nazwaDrukarki)
        {
            // If the global parameter is missing, the error is shown but printing still goes on
            // with whatever environment was set before.
            XParGlob parGlob = XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr");
            if (parGlob == null)
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
            }
            else
            {
                SyvaTia.Start.UstawSrodowisko(parGlob.tekstParam, Application.StartupPath);
            }

            Dokumenty.SetTyp(typDok);
			Dokumenty.SetKategoria(kategoria);
			Druk fDruk = new Druk(Dokumenty.DajDokument(kategoria, typDok, nazwaDok));
            // A named printer skips the printer dialog; an empty or null name lets the user pick
            // one.
            if (!string.IsNullOrEmpty(nazwaDrukarki))
            {
                Druk.WyborDrukarki = false;
                Druk.UstawieniaDrukowania = new UstawieniaDrukowaniaWorda { Printer = nazwaDrukarki };
            }
            else
            {
                Druk.WyborDrukarki = true;
            }
			// Prints straight from the template without showing the document or saving it.
			Druk.PokazDokument = false;
			Druk.TylkoOdczyt = true;
			Druk.Zapamietaj = false;
			Druk.ZapamietajDokumentJako = nazwaDok;
			fDruk.DrukujBezEdycji();

        }

        

        /// <summary>
        /// Refills only the KPDokPrac table with this employee's "R4" documents; other tables in ds
        /// are left as they are.
        /// </summary>
        internal DataSet GetData(DataSet ds)
        {
            ds.Tables["KPDokPrac"].Clear();
            KPDokPrac.DajWszystkoFrmKPDOKPRACNrEwidTypUmowyTypDok(ds, nrEwid, null, "R4");
            return ds;
        }

        /// <summary>
        /// Returns null when the report list is closed with anything but OK. Otherwise the report's
        /// data, period and currency are stored on this controller before the detail form opens,
        /// and the form's result is returned.
        /// </summary>
        internal KPDokPrac NowyDok(IWin32Window oknoRodzica)
        {
            CntrlRaportyPlacowe cRaporty = new CntrlRaportyPlacowe(upr);
            cRaporty.NrEwid = this.nrEwid;
            FrmRaportyPlacoweWykaz fRaporty = new FrmRaportyPlacoweWykaz(upr, cRaporty);
            fRaporty.PrzyciskPobierzWidoczny = true;
            fRaporty.PrzyciskDrukujWidoczny = false;
            fRaporty.Zaswiadczenie = true;
            if (fRaporty.ShowDialog(oknoRodzica) != DialogResult.OK)
            {
                return null;
            }
            DSRaportyPlacoweWydruk dataSetR4 = new DSRaportyPlacoweWydruk();
            dsWyplaty = dataSetR4;
            cRaporty.DajDaneDoWydruku(fRaporty.WczytaneWarunki, dataSetR4, null, true);
            RejestrLP = fRaporty.WczytaneWarunki.RejestrLp.ToString();
            // The first of the end month plus one month, minus one day, gives that month's last
            // day, e.g. day 28 or 29 for month 2. For month 12, AddMonths rolls into January of
            // the next year, so stepping back gives day 31.
            this.dataDo = new DateTime(fRaporty.WczytaneWarunki.OkresZestawieniaDo.Year, fRaporty.WczytaneWarunki.OkresZestawieniaDo.Month, 1).AddMonths(1);
            this.dataDo = this.dataDo.AddDays(-1);
            this.dataOd = fRaporty.WczytaneWarunki.OkresZestawieniaOd;
            syRaportu = "R4";
            nrRaportu = fRaporty.WczytaneWarunki.NrRaportu;

            this.waluta = fRaporty.WczytaneWarunki.SymbolWaluty;
            // An empty symbol and the balance-currency flag both fall back to the company's
            // balance currency for the period that contains dataDo.
            if (this.waluta == null || this.waluta.Length == 0 || fRaporty.WczytaneWarunki.CzyWalutaBialansowa)
            {
                this.waluta = XFirmaCechy.DajWaluteBilansowa(XOkresy.DajOkresDlaDaty(dataDo, true).okresO);
            }
            if (dsWyplaty == null)
            {
                return null;
            }

            FrmKPPlaWyplatyDokD frmPlaWyplatyDokD = new FrmKPPlaWyplatyDokD(upr, this);
            return frmPlaWyplatyDokD.Pokaz(oknoRodzica);
        }

        /// <summary>
        /// Opens the stored document for editing. Unless the dialog ends with Ignore, the record is
        /// stamped with the time and login and then modified. A failed modify only shows an error,
        /// and the file save at the end still runs.
        /// </summary>
        internal KPDokPrac Edycja(KPDokPrac ent, IWin32Window oknoRodzica)
        {
            XParGlob parGlob = XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr");
            if (parGlob == null)
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
            }
            else
            {
                SyvaTia.Start.UstawSrodowisko(parGlob.tekstParam, Application.StartupPath);
            }

            // The category comes from DajKategorie here, whereas DrukujDokument takes it as a
            // parameter.
            Dokumenty.SetTyp(ent.typDok);
            Dokumenty.SetKategoria(DajKategorie());
            

            Druk fDruk = new Druk(Dokumenty.DajDokument(DajKategorie(), ent.typDok, ent.nazwaDok));
            Druk.WyborDrukarki = true;
            Druk.PokazDokument = true;
            Druk.TylkoOdczyt = false;
            Druk.Zapamietaj = true;
            Druk.PozwolNaWyjscieBezZapamietania = true;
            Druk.ZapamietajDokumentJako = ent.nazwaDok;
            if (fDruk.ShowDialog(oknoRodzica) != DialogResult.Ignore)
            {
                try
                {
                    ent.dataCzas = DateTime.Now;
                    ent.oper = upr.Login;
                    ent.Modyfikuj();
                }
                catch (Exception e)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(null, e);
                }
                Dokumenty.ZapiszDokument(ent.nazwaDok, fDruk.NazwaDokumentyDoZapisuNaDysk);
            }
            return ent;
        }

        public string DajKategorie()
        {
            return "NKPDOK";
        }


        /// <summary>
        /// Read-only preview with printer choice; ZapiszDokument is still called after the dialog,
        /// whatever its result.
        /// </summary>
        public KPDokPrac Podglad(KPDokPrac ent, IWin32Window oknoRodzica)
        {
            XParGlob parGlob = XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr");
            if (parGlob == null)
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
            }
            else
            {
                SyvaTia.Start.UstawSrodowisko(parGlob.tekstParam, Application.StartupPath);
            }

            Dokumenty.SetTyp(ent.typDok);
            Dokumenty.SetKategoria(DajKategorie());
            

            Druk fDruk = new Druk(Dokumenty.DajDokument(DajKategorie(), ent.typDok, ent.nazwaDok));
            Druk.WyborDrukarki = true;
            Druk.PokazDokument = true;
            Druk.TylkoOdczyt = true;
            Druk.Zapamietaj = false;
            Druk.ZapamietajDokumentJako = ent.nazwaDok;
            fDruk.ShowDialog(oknoRodzica);
            Dokumenty.ZapiszDokument(ent.nazwaDok, fDruk.NazwaDokumentyDoZapisuNaDysk);
            return ent;
        }

        /// <summary>
        /// Locks the record against editing and stamps the acceptance and last-change fields with
        /// the same login before saving through Modyfikuj.
        /// </summary>
        public KPDokPrac Akceptacja(KPDokPrac ent)
        {
            ent.blokadaEdycji = true;
            ent.operAkcept = this.upr.Login;
            ent.dataAkcept = DateTime.Now;
            ent.oper = this.upr.Login;
            ent.dataCzas = DateTime.Now;
            return this.Modyfikuj(ent);
        }

        internal KPDokPrac Modyfikuj(KPDokPrac ent)
        {
            ent.Modyfikuj();
            return ent;
        }

        internal KPDokPrac Szczegoly(KPDokPrac ent, IWin32Window oknoRodzica)
        {
            // typUmowy and dataDokumentu are nullable; .Value throws InvalidOperationException if
            // either is empty on the record.
            FrmKPDOKPRACSzczegoly fSzcz = new FrmKPDOKPRACSzczegoly(new CntrlKPDOKPRAC(upr, nrEwid, ent.typUmowy.Value, ent.nrUmowy,
                typDok, ent.dataDokumentu.Value, DajKategorie(), sySlow, RejestrLP), upr);
            return fSzcz.Modyfikuj(ent, oknoRodzica);
        }
        /// <summary>
        /// The stored document is removed before the record, so if UsunDokument throws, ent.Usun is
        /// not reached.
        /// </summary>
        internal void Usun(KPDokPrac ent)
        {
            XParGlob parGlob = XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr");
            if (parGlob == null)
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
            }
            else
            {
                SyvaTia.Start.UstawSrodowisko(parGlob.tekstParam, Application.StartupPath);
            }

            Dokumenty.SetTyp(ent.typDok);
            Dokumenty.UsunDokument(ent.nazwaDok);
            ent.Usun();
        }

        /// <summary>
        /// Drops leading zeros of a fraction string. Before the first '/', zeros are skipped until
        /// a nonzero digit appears, and after a '/' likewise, so "001/008" becomes "1/8" and
        /// "010/100" becomes "10/100". The second flag is not reset at a later '/', so "1/02/03"
        /// becomes "1/2/03".
        /// </summary>
        private string PrezentacjaEtat(string etat)
		{
			string etatString = "";
			bool wypelnijMianowniki = false;
			bool wypelnijLicznikiPrzy7 = false;
			int lastCharFract = 1;
			for (int iChar = 0; iChar < etat.Length; iChar++)
			{
				switch (etat[iChar])
				{
					case '/':
						etatString += etat[iChar];
						lastCharFract++;
						break;
					case '0':
						if (lastCharFract == 1)
						{
							if (wypelnijMianowniki)
							{
								etatString += etat[iChar];
							}
						}
						else
						{
							if (wypelnijLicznikiPrzy7)
							{
								etatString += etat[iChar];
							}
						}
						break;
					default:
						if (lastCharFract == 1)
						{
							wypelnijMianowniki = true;
						}
						else
						{
							wypelnijLicznikiPrzy7 = true;
						}

						etatString += etat[iChar];
						break;

				}
			}

			return etatString;
		}

		/// <summary>
		/// Work table keyed by column number, so each report column appears only once.
		/// </summary>
		private DataTable ROBWyplatyRejestr()
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("LpKolumny", System.Type.GetType("System.Int16"));
			dt.Columns.Add("Wyszczegolnienie", System.Type.GetType("System.String"));
			dt.Columns.Add("Wartosc", System.Type.GetType("System.Decimal"));
			dt.PrimaryKey = new DataColumn[] { dt.Columns["LpKolumny"] };

			return dt;
		}

		private void ROBWyplatyRejestrDodaj(DataTable dt, Int32 pLpKolumny, string pWyszczegolnienie, decimal pWartosc)
		{
			// For a new key, Find returns no row, which gives a negative index and a new row
			// starting at 0. Later calls add to the existing value and keep the first description,
			// e.g. 100 then 50 for column 3 leaves 150.
			int ind = dt.Rows.IndexOf(dt.Rows.Find(new Object[] { pLpKolumny }));
			if (ind < 0)
			{
				DataRow dr = dt.NewRow();
				dr["Wyszczegolnienie"] = pWyszczegolnienie;
				dr["Wartosc"] = 0;
				dr["LpKolumny"] = pLpKolumny;
				dt.Rows.Add(dr);
				ind = dt.Rows.Count - 1;
			}
			dt.Rows[ind]["Wartosc"] = (decimal)dt.Rows[ind]["Wartosc"] + pWartosc;
		}// ROBWyplatyRejestrDodaj

        public void KPZnaczniki_Zaswiadczenie(Druk obDruk, string pCelWydania)
        {
            obDruk.ZapamietajZnacznik("KPWCELZASW", pCelWydania);
            // The quoted '/' keeps the slash literal, so the culture's date separator cannot
            // change the tag text.
            obDruk.ZapamietajZnacznik("KPWOWYPLAT", dataOd.ToString("dd'/'MM'/'yyyy") + " - " + dataDo.ToString("dd'/'MM'/'yyyy"));
            obDruk.ZapamietajZnacznik("KPWLACZSR", obliczSrednieWynagrodzenie ? "średnie" : "łączne");

            DataTable dt = this.ROBWyplatyRejestr();
            // Months are counted inclusively: from month 11 of one year to month 2 of the next
            // gives 12 + 2 - 11 + 1 = 4.
            int ileMiesiecy = ((dataDo.Year - dataOd.Year) * 12 + dataDo.Month - dataOd.Month + 1);
            foreach (DataRow dr in dsWyplaty.Tables["dane"].Rows)
            {
                // Only this employee's rows with PoziomPracSkl "IZ" and PoziomO "N" are counted.
                if (int.Parse(dr["NrEwid"].ToString()) != this.nrEwid || dr["PoziomPracSkl"].ToString() != "IZ" || dr["PoziomO"].ToString() != "N")
                {
                    continue;
                }
                decimal wart = (decimal)dr["Wartosc"];
                if (this.obliczSrednieWynagrodzenie)
                {
                    // Each row is divided before summing, so the column total is the per-month
                    // average, e.g. 3000 over 3 months adds 1000.
                    wart = wart / ileMiesiecy;
                }
                ROBWyplatyRejestrDodaj(dt, (Int16)dr["LpKolumny"],
                    KPRaportyKolumny.DajObiekt(syRaportu, nrRaportu, (Int16)dr["LpKolumny"]).opisNaglowek, wart);
            }
            // Sorting the view emits the KPWTWYPLAT tags in column order, one per column, as
            // "number|description|amount|currency" with two decimals.
            dt.DefaultView.Sort = "LpKolumny";
            foreach (DataRowView dr in dt.DefaultView)
            {
                obDruk.ZapamietajZnacznik("KPWTWYPLAT",
                    ((Int16)dr["LpKolumny"]).ToString() + "|" + dr["Wyszczegolnienie"].ToString() + "|" + ((decimal)dr["Wartosc"]).ToString("n2")
                        + "|" + this.waluta);
            }
        }
	}
}
