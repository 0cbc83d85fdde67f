/*
 * Keeps the fixed vocabularies used to define the members of a symbol structure and translates
 * between display names and stored codes. The vocabularies are member functions, member types, and
 * source tables with their dictionary words and key columns. Each translation is a switch that
 * throws ArgumentException for an unknown input, with two exceptions: table names are stored
 * unchanged, and DajNazweTypuDlaNaglowka falls back to the alphanumeric type. Adding and editing a
 * member is delegated to FrmXStruSymbCzlDM, which receives this controller and its permissions
 * object. Reading, saving and deleting members go straight to static methods of XStruSymbCzl.
 */
using System;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;
using System.Data;

namespace Infra.GarmeTor
{
	public class CntrlXStruSymbCzl
	{
    	public static readonly String[] ZnakiRozdz = { "/", "-", ".", "|" };
															
		public const String FunkcjaManualnieNazwa = "Manualnie";
		/// <summary>
		/// Lists the three names that DajKodFunkcji accepts; referring to constants declared
		/// further down is allowed because const values are fixed at compile time.
		/// </summary>
		public static readonly String[] FunkcjaNazwy = new String[] { FunkcjaManualnieNazwa, FunkcjaRokNazwa, FunkcjaSlownikNazwa };
		public const String FunkcjaManualnie = "MANUAL";
		public const String FunkcjaRokNazwa = "Rok";
		public const String FunkcjaRok = "ROK";
		public const String FunkcjaSlownikNazwa = "Słownik";
		public const String FunkcjaSlownik = "SLOWNIK";
		
        /// <summary>
        /// Source tables offered for a symbol kept in EMKAIM, and on the next line for one kept in
        /// XSZlec; each name in both lists has a case in DajKodKolumnyCzlonu and in
        /// DajNagObEwDlaTabeli.
        /// </summary>
        public static readonly String[] TabliceKAIMNazwy = new String[] { TablicaEMGrAsort, TablicaEMMagazyny, TablicaEMTypyAsort, TablicaXSZlec, TablicaXStruSymbSlow };
		public static readonly String[] TabliceXSZlecNazwy = new String[] { TablicaXStanKosz, TablicaXStruSymbSlow };
		
		
		/// <summary>
		/// Each table below is paired with a private dictionary word, used by DajNagObEwDlaTabeli,
		/// and a private key column, returned by DajKodKolumnyCzlonu.
		/// </summary>
		public const String TablicaEMGrAsort = "EMGrAsort";
		private const String SySlowEMGrAsort = "XGA";
        private const String KolumnaEMGrAsort = "SyGrAsort";

		public const String TablicaEMMagazyny = "EMMagazyny";
		private const String SySlowEMMagazyny = "XSM";
        private const String KolumnaEMMagazyny = "SyMag";
		
		public const String TablicaEMTypyAsort = "EMTypyAsort";
		private const String SySlowEMTypyAsort = "XTA";
        private const String KolumnaEMTypyAsort = "SyTypAs";
		
		public const String TablicaXSZlec = "XSZlec";
		private const String SySlowXSZlec = "XZL";
        private const String KolumnaXSZlec = "SyZlec";

		public const String TablicaXStanKosz = "XStanKosz";
		private const String SySlowXStanKosz = "XST";
        private const String KolumnaXStanKosz = "SyStan";

		public const String TablicaXStruSymbSlow = "XStruSymbSlow";
		private const String SySlowXStruSymbSlow = "???";
		private const String KolumnaXStruSymbSlow = "Symbol";
		
        
		public static readonly String[] TypCzlonuNazwy = new String[] { TypAlfanumerykNazwa, TypNumerykNazwa};
	    public const String TypAlfanumerykNazwa = "Alfanumeryk";
        public const Char TypAlfanumeryk = 'A';
		public const String TypNumerykNazwa = "Numeryk";
        public const Char TypNumeryk = 'N';


		private Uprawnienia upr;
		public CntrlXStruSymbCzl(Uprawnienia upr)
		{
			this.upr = upr;
		}
		/// <summary>
		/// Returns a new controller on every call; nothing is kept between calls.
		/// </summary>
		public static CntrlXStruSymbCzl DajUchwyt(Uprawnienia upr)
		{
			return new CntrlXStruSymbCzl(upr);
		}

		internal XStruSymbCzl Dodaj(Int32 maxDlugoscCzlonu, Int32 domyslnaDlugoscCzlonu, String nazwaTabeliSymbolu, String nazwaKolumnySymbolu, Int32 nrCzlo, IWin32Window oknoRodzica)
		{
			FrmXStruSymbCzlDM frm = new FrmXStruSymbCzlDM(upr, this, nazwaTabeliSymbolu, nazwaKolumnySymbolu, nrCzlo);
			return frm.Dodaj(maxDlugoscCzlonu, domyslnaDlugoscCzlonu, oknoRodzica);
		}

		/// <summary>
		/// czlon.nrCzl must have a value, because .Value on an empty nullable throws
		/// InvalidOperationException before the form is built.
		/// </summary>
		internal XStruSymbCzl Modyfikuj(XStruSymbCzl czlon, Int32 maxDlugoscCzlonu, IWin32Window oknoRodzica)
		{
			FrmXStruSymbCzlDM frm = new FrmXStruSymbCzlDM(upr, this, czlon.tablica, czlon.kolumna, czlon.nrCzl.Value);
			return frm.Modyfikuj(czlon, maxDlugoscCzlonu, oknoRodzica);
		}

		/// <summary>
		/// Clears the XStruSymbCzl table of ds first so that rows of a symbol shown earlier are not
		/// mixed with the new ones; ent.okresO must have a value.
		/// </summary>
		internal void DajCzlonyDlaSymbolu(XStruSymb ent, DataSet ds)
		{
			ds.Tables["XStruSymbCzl"].Clear();
			XStruSymbCzl.DajWszystkoDlaSymboluSortNrCzl(ds, ent.okresO.Value, ent.tablica, ent.kolumna);
		}

		/// <summary>
		/// Writes each row of ds as a new record, one Dopisz call per row in table order.
		/// </summary>
		internal void DodajZbior(DSXStruSymbCzl ds)
		{
			foreach (DSXStruSymbCzl.XStruSymbCzlRow wSource in ds.XStruSymbCzl.Rows)
			{
				XStruSymbCzl.DataRow2XStruSymbCzl(wSource).Dopisz();
			}
		}

		internal void UsunCzlonySymbolu(Int32 okresO, String tablica, String kolumna)
		{
			XStruSymbCzl.UsunCzlonySymbolu(okresO, tablica, kolumna);
		}

		internal String DajKodFunkcji(String nazwaFunkcji)
		{
			String kod;

			switch (nazwaFunkcji)
			{
				case FunkcjaManualnieNazwa: kod = FunkcjaManualnie; break;
				case FunkcjaRokNazwa: kod = FunkcjaRok; break;
				case FunkcjaSlownikNazwa: kod = FunkcjaSlownik; break;
				default: throw new ArgumentException("Nieznana nazwa funkcji");
			}

			return kod;
		}
		internal String DajNazweFunkcji(String kodFunkcji)
		{
			String nazwa;

			switch (kodFunkcji)
			{
				case FunkcjaManualnie: nazwa = FunkcjaManualnieNazwa; break;
				case FunkcjaRok: nazwa = FunkcjaRokNazwa; break;
				case FunkcjaSlownik: nazwa = FunkcjaSlownikNazwa; break;
				default: throw new ArgumentException("Nieznany kod funkcji");
			}

			return nazwa;
		}

		/// <summary>
		/// Table names are stored as they are, so this method and DajNazweTabeli return their
		/// argument unchanged.
		/// </summary>
		internal String DajKodTabeli(String nazwaTabeli)
		{
			return nazwaTabeli;
		}
		internal Char DajKodTypu(String nazwaTypu)
		{
			Char kod;

			switch (nazwaTypu)
			{
				case TypAlfanumerykNazwa: kod = 'A'; break;
				case TypNumerykNazwa: kod = 'N'; break;
				default: throw new ArgumentException("Nieznana nazwa typu");
			}

			return kod;
		}

		internal String DajNazweTabeli(String kodTabeli)
		{
			return kodTabeli;
		}
		/// <summary>
		/// Example: "EMMagazyny" gives "SyMag"; a table outside the six known ones throws.
		/// </summary>
		internal String DajKodKolumnyCzlonu(String kodTabeli)
		{
			String kolumna;

			switch (kodTabeli)
			{
				case TablicaEMGrAsort: kolumna = KolumnaEMGrAsort; break;
				case TablicaEMMagazyny: kolumna = KolumnaEMMagazyny; break;
				case TablicaEMTypyAsort: kolumna = KolumnaEMTypyAsort; break;
				case TablicaXStanKosz: kolumna=KolumnaXStanKosz; break;
				case TablicaXStruSymbSlow: kolumna = KolumnaXStruSymbSlow; break;
				case TablicaXSZlec: kolumna = KolumnaXSZlec; break;
				default: throw new ArgumentException("Nieznana nazwa tabeli");
			}

			return kolumna;
		}
		internal String DajNazweTypu(Char kodTypu)
		{
			String nazwa;

			switch (kodTypu)
			{
				case 'A': nazwa = TypAlfanumerykNazwa; break;
				case 'N': nazwa = TypNumerykNazwa; break;
				default: throw new ArgumentException("Nieznany kod typu");
			}

			return nazwa;
		}

		/// <summary>
		/// Returns the shared static array itself, so a caller that writes into it changes the list
		/// for all later calls; the comparison with "EMKAIM" is case-sensitive, and any other
		/// symbol table throws.
		/// </summary>
		public String[] DajNazwyTabelDlaTabeliSymbolu(String nazwaTabeliSymbolu)
		{
			if (nazwaTabeliSymbolu == "EMKAIM") 
				return TabliceKAIMNazwy;
			if (nazwaTabeliSymbolu == CntrlXStruSymbCzl.TablicaXSZlec)
				return TabliceXSZlecNazwy; 

			throw new ArgumentException("Nieznana nazwa tabeli symbolu");
		}

		/// <summary>
		/// Maps the table to its dictionary word and loads the matching header through
		/// CntrlXNagObEw with this controller's permissions.
		/// </summary>
		internal DictionaryHeader DajNagObEwDlaTabeli(String nazwaTabeli)
		{
			String slowo;

            switch (nazwaTabeli)
            {
                case TablicaEMGrAsort: slowo = SySlowEMGrAsort; break;
                case TablicaEMMagazyny: slowo = SySlowEMMagazyny; break;
                case TablicaEMTypyAsort: slowo = SySlowEMTypyAsort; break;
                case TablicaXSZlec: slowo = SySlowXSZlec; break;
                case TablicaXStanKosz: slowo = SySlowXStanKosz; break;
                case TablicaXStruSymbSlow: slowo = SySlowXStruSymbSlow; break;
				default: throw new ArgumentException("Nieznana nazwa tabeli.");
			}

			return CntrlXNagObEw.DajUchwyt(upr).DajXNagObEw(slowo);
		}

		/// <summary>
		/// Only 'N' gives the numeric name; unlike DajNazweTypu, any other typSymb yields the
		/// alphanumeric name instead of an exception.
		/// </summary>
		internal String DajNazweTypuDlaNaglowka(DictionaryHeader nagObEw)
		{
			if (nagObEw.typSymb == 'N')
				return TypNumerykNazwa;
			else
				return TypAlfanumerykNazwa;
		}
	}
}
