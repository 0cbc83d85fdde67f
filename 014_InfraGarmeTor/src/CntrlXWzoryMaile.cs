using System.Data.SqlClient;
using System.Windows.Forms;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;

namespace Infra.GarmeTor
{
	/// <summary>
	/// Opis obiektu: Wzorce maili.
	/// Odpowiada tabeli w MDB/MSSQL.
	/// @Legacy 10d
	/// </summary>
	[InfraExecutable("Infra","CRM"),DbVersion(2, 71)]
    public class CntrlXWzoryMaile
	{
		public XWzoryMaile xWzoryMaile;
        FrmXWzoryMaile frmMain;
        Infra.Bezpieczenstwo.Uprawnienia upr;

        public bool pokazHTML;

		public string modulSymbol="";

		public string funkcjaSymbol="";

		/// <summary>
		/// Konstruktor obiektu
		/// </summary>
        public CntrlXWzoryMaile(Infra.Bezpieczenstwo.Uprawnienia pUpr)
		{
			upr = pUpr;
		}

		/// <summary>
		/// Metoda tworzaca obiekt
		/// </summary>
        public static CntrlXWzoryMaile DajUchwyt(Infra.Bezpieczenstwo.Uprawnienia pUpr)
		{return new CntrlXWzoryMaile(pUpr);}

        /// <summary>
        /// Metoda pokazujaca slownik (z menu, bez parametrów): wzorce modułu i funkcji ustawionych
        /// w kontrolerze
        /// </summary>
		[InfraExecutable("Infra", "Infra: Wzorce eMail-i")]
        public void PokazSlownik()
        {
            PokazSlownik(modulSymbol, funkcjaSymbol);
        }

        /// <summary>
        /// Metoda pokazujaca slownik
        /// </summary>
		[InfraExecutable("Infra", "Infra: Wzorce eMail-i")]
        public void PokazSlownik(string pModul, string pFunkcja)
        {
			modulSymbol = pModul;
			funkcjaSymbol = pFunkcja;

            frmMain = new FrmXWzoryMaile(upr, this);
            frmMain.ShowDialog();
        }

        /// <summary>
        /// Metoda pokazujaca slownik
        /// </summary>
        public void PokazSlownik(string pModul, string pFunkcja,IWin32Window oknoRodzica)
        {
			modulSymbol = pModul;
			funkcjaSymbol = pFunkcja;

            frmMain = new FrmXWzoryMaile(upr, this);
            frmMain.ShowDialog(oknoRodzica);
        }

		/// <summary>
        /// Metoda pokazujaca slownik
        /// </summary>

        // to samo co PokazSlownik() ale
        // pokazuje tagi i zawartość HTML-a
		[InfraExecutable("Infra", "All: Wzorce mail-i dla przypomnień o zapłacie")]
        public void PokazSlownikPrzypomnienieOZaplacie()
		{
			modulSymbol = "POZ";
			funkcjaSymbol = "POZ";
            // Turns on showing tags and raw HTML in the form; the flag is never reset, so this
            // instance keeps showing them in later PokazSlownik calls.
            pokazHTML = true;

			frmMain = new FrmXWzoryMaile(upr, this);
			frmMain.ShowDialog();
		}

		/// <summary>
		/// Metoda pobierajaca dane dla lokalnego dataSeta
		/// </summary>
		/// <param name="ds">DataSet typowany</param>
		public DSXWzoryMaile GetData(DSXWzoryMaile ds) 
		{
			// Cleared first so the fill does not merge rows left from an earlier module or
			// function.
			ds.XWzoryMaile.Clear();
			XWzoryMaile.DajWszystko(modulSymbol, funkcjaSymbol, ds);

			// Only the payment-reminder module gets a default template created automatically.
			if (modulSymbol=="POZ") SprawdzPOZ(ds);

			return ds;
		}
        /// <summary>
        /// Metoda sprawdzająca czy jest wzór maila dla Przypomnienia o zapłacie
        /// </summary>
        /// <param name="ds">DataSet typowany</param>
        DSXWzoryMaile SprawdzPOZ(DSXWzoryMaile ds)
        {
            // Runs only when the filtered table is empty, so the default is inserted once and
            // never overwrites a template the user has edited. The |TABELA| marker is kept as it
            // is in the body, presumably to be filled in with the invoice list when the mail is
            // sent.
            if (ds.Tables["XWzoryMaile"].Rows.Count <= 0) 
            {
               XWzoryMaile x = new XWzoryMaile {
                    funkcja = "POZ", modul = "POZ", temat = "Przypomnienie o płatnościach",
                    tresc = @"<HTML><HEAD></HEAD>
       <BODY>
       <P><STRONG><FONT size = 5> Przypomnienie o płatnościach.</FONT></STRONG></P>
                <P> Szanowni Państwo, w najbliższych dniach przypada termin płatności za
                   następujace faktury:</P>
                   <P> |TABELA| </P>
                         <P> Jeśli płatności te zostały już wcześniej wykonane, prosimy o zignorowanie
tego listu.</P>
<P> Z poważaniem </P>
   <P>Dział Windykacji</P>
   <P><EM><FONT style = 'BACKGROUND-COLOR: #ffff80' size = 2> Uwaga: 
   <FONT style = 'BACKGROUND-COLOR: #ffffff'> List ten został wygenerowany automatycznie i
    nie wymaga odpowiedzi</FONT></FONT></EM></P></BODY></HTML>
    " }; x.Dopisz();

                // Reloaded from the database so that the new row comes back exactly as stored,
                // rather than being added to the DataSet by hand.
                ds.XWzoryMaile.Clear();
                XWzoryMaile.DajWszystko(modulSymbol, funkcjaSymbol, ds);
            }

            return ds;
        }

		/// <summary>
		/// Metoda dodajaca obiekt
		/// </summary>
        public XWzoryMaile Dodaj(IWin32Window oknoRodzica)
        {
            FrmXWzoryMaileDM frmDodaj = new FrmXWzoryMaileDM(upr, this);

			return frmDodaj.Dodaj(oknoRodzica);
        }

		/// <summary>
		/// Metoda modyfikujaca obiekt
		/// </summary>
        public XWzoryMaile Modyfikuj(XWzoryMaile ent, IWin32Window oknoRodzica)
        {
			FrmXWzoryMaileDM frmDodaj = new FrmXWzoryMaileDM(upr, this);

			return frmDodaj.Modyfikuj(ent, oknoRodzica);
        }

        /// <summary>
		/// Metoda szukajaca obiekt
		/// </summary>
        public XWzoryMaile Szukaj(XWzoryMaile ent, IWin32Window oknoRodzica)
        {
			// Overwrites the controller's module and function with those of ent, so later GetData
			// and Dopisz calls on this instance use them.
			this.modulSymbol = ent.modul;
			this.funkcjaSymbol = ent.funkcja;
            FrmXWzoryMaile frmDodaj = new FrmXWzoryMaile(upr, this);

			return frmDodaj.Szukaj(oknoRodzica);
        }

		/// <summary>
		/// Metoda dodajaca obiekt
		/// </summary>
		public void Dopisz(XWzoryMaile ent)
		{
			// The module and function of the controller replace whatever ent carries, so a
			// template is always saved under the dictionary that was opened.
			ent.modul = modulSymbol;
			ent.funkcja = funkcjaSymbol;
			ent.Dopisz();
		}

		/// <summary>
		/// Metoda modyfikujaca obiekt
		/// </summary>
		public void Modyfikuj(XWzoryMaile ent)
		{
			ent.Modyfikuj();
		}
	}
}
