using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using System.Collections.Generic;
using Infra.Data;
using Infra.FunkcjeJ;
using Infra.Wyjatki;
using Infra.GarmeTor;
namespace Infra.KP.Dziedzinowa
{
    using XOkresy = Infra.GarmeTor.XOkresy;
	/// <summary>
	/// Definicja klasy dziedzinowej.
	/// </summary>
	///
	///<remarks>
	/// <para>Interface: <c>IKlasaDziedzinowa</c></para>
	/// <para>Baza danych: <c>KPPodatkiOswiadczRok</c></para>
	/// <para>Wygenerowany z <c>SyvaTia</c></para>
	/// </remarks>
	///
	//klasa okreslona jako public i dziedziczona po IKlasaDziedzinowa
	[Infra.Formy.InitDb]
	[Infra.Formy.InitUpr]
	public class KPPodatkiOswiadczRok : Infra.Standardy.IKlasaDziedzinowa
	{
		/// <summary>
		/// Pole NrEwid dotyczy pola bazy danych o nazwie NrEwid, w ktorym przechowywana jest zmienna <c>nrEwid</c> skojarzona z tym polem. Pole ma typ int.
		/// </summary>
		/// <value>
		/// Pole czesciowo konfigurowalne z poziomu XKonfig. Pole moze przyjmowac wartosci null.
		/// </value>
		/// <xkonfig>
		/// <para>Pole NrEwid moze byc konfigurowane z poziomu <c>XKonfig</c> i mozna okreslic, czy jego wartosc ma przyjmowac: sufiks, prefiks, wartosc domyslna.</para>
		/// </xkonfig>
		public System.Nullable<int> nrEwid ;

		/// <summary>
		/// Pole Rok dotyczy pola bazy danych o nazwie Rok, w ktorym przechowywana jest zmienna <c>rok</c> skojarzona z tym polem. Pole ma typ int.
		/// </summary>
		/// <value>
		/// Pole moze przyjmowac wartosci null.
		/// </value>
		public System.Nullable<int> rok ;

		/// <summary>
		/// Pole AdresDoPit dotyczy pola bazy danych o nazwie AdresDoPit, w ktorym przechowywana jest zmienna <c>adresDoPit</c> skojarzona z tym polem. Pole ma typ char.
		/// </summary>
		/// <value>
		/// Pole moze przyjmowac wartosci null.
		/// </value>
		public System.Nullable<char> adresDoPit ;

		/// <summary>
		/// Pole CzyRozliczaZaklad dotyczy pola bazy danych o nazwie CzyRozliczaZaklad, w ktorym przechowywana jest zmienna <c>czyRozliczaZaklad</c> skojarzona z tym polem. Pole ma typ bool.
		/// </summary>
		/// <value>
		/// Pole moze przyjmowac wartosci null.
		/// </value>
		public System.Nullable<bool> czyRozliczaZaklad ;

		/// <summary>
		/// Pole CzyOpozniacProgi dotyczy pola bazy danych o nazwie CzyOpozniacProgi, w ktorym przechowywana jest zmienna <c>czyOpozniacProgi</c> skojarzona z tym polem. Pole ma typ bool.
		/// </summary>
		/// <value>
		/// Pole moze przyjmowac wartosci null.
		/// </value>
		public System.Nullable<bool> czyOpozniacProgi ;

		/// <summary>
		/// Pole DataOdZaniechaniaPodatku dotyczy pola bazy danych o nazwie DataOdZaniechaniaPodatku, w ktorym przechowywana jest zmienna <c>dataOdZaniechaniaPodatku</c> skojarzona z tym polem. Pole ma typ datetime.
		/// </summary>
		/// <value>
		/// Pole moze przyjmowac wartosci null.
		/// </value>
		public System.Nullable<System.DateTime> dataOdZaniechaniaPodatku ;

		/// <summary>
		/// Pole KwotaZaniechaniaPodatku dotyczy pola bazy danych o nazwie KwotaZaniechaniaPodatku, w ktorym przechowywana jest zmienna <c>kwotaZaniechaniaPodatku</c> skojarzona z tym polem. Pole ma typ decimal.
		/// </summary>
		/// <value>
		/// Pole moze przyjmowac wartosci null.
		/// </value>
		public System.Nullable<decimal> kwotaZaniechaniaPodatku ;

		/// <summary>
		/// Pole SkladkiZUS dotyczy pola bazy danych o nazwie SkladkiZUS, w ktorym przechowywana jest zmienna <c>skladkiZUS</c> skojarzona z tym polem. Pole ma typ decimal.
		/// </summary>
		/// <value>
		/// Pole moze przyjmowac wartosci null.
		/// </value>
		public System.Nullable<decimal> skladkiZUS ;

		/// <summary>
		/// Pole RodzajOdliczOdPrzych dotyczy pola bazy danych o nazwie RodzajOdliczOdPrzych, w ktorym przechowywana jest zmienna <c>rodzajOdliczOdPrzych</c> skojarzona z tym polem. Pole ma typ string.
		/// </summary>
		/// <value>
		/// Pole kombinacja poniższych konfiguracji - pole moze przyjmowac wartosci null - pole jest autotrim (automatyczne ucinanie spacji z prawej) - pole ma okreslony rozmiar na 0 znaków.
		/// </value>
		public string rodzajOdliczOdPrzych ;

		/// <summary>
		/// Pole KwotaOdliczOdPrzych dotyczy pola bazy danych o nazwie KwotaOdliczOdPrzych, w ktorym przechowywana jest zmienna <c>kwotaOdliczOdPrzych</c> skojarzona z tym polem. Pole ma typ decimal.
		/// </summary>
		/// <value>
		/// Pole moze przyjmowac wartosci null.
		/// </value>
		public System.Nullable<decimal> kwotaOdliczOdPrzych ;

		/// <summary>
		/// Pole RodzajOdliczOdPodatk dotyczy pola bazy danych o nazwie RodzajOdliczOdPodatk, w ktorym przechowywana jest zmienna <c>rodzajOdliczOdPodatk</c> skojarzona z tym polem. Pole ma typ string.
		/// </summary>
		/// <value>
		/// Pole kombinacja poniższych konfiguracji - pole moze przyjmowac wartosci null - pole jest autotrim (automatyczne ucinanie spacji z prawej) - pole ma okreslony rozmiar na 0 znaków.
		/// </value>
		public string rodzajOdliczOdPodatk ;

		/// <summary>
		/// Pole KwotaOdliczOdPodat dotyczy pola bazy danych o nazwie KwotaOdliczOdPodat, w ktorym przechowywana jest zmienna <c>kwotaOdliczOdPodat</c> skojarzona z tym polem. Pole ma typ decimal.
		/// </summary>
		/// <value>
		/// Pole moze przyjmowac wartosci null.
		/// </value>
		public System.Nullable<decimal> kwotaOdliczOdPodat ;

		/// <summary>
		/// Pole AdKraj dotyczy pola bazy danych o nazwie AdKraj, w ktorym przechowywana jest zmienna <c>adKraj</c> skojarzona z tym polem. Pole ma typ string.
		/// </summary>
		/// <value>
		/// Pole kombinacja poniższych konfiguracji - pole moze przyjmowac wartosci null - pole jest autotrim (automatyczne ucinanie spacji z prawej) - pole ma okreslony rozmiar na 0 znaków.
		/// </value>
		public string adKraj ;

		/// <summary>
		/// Pole AdNrMiasta dotyczy pola bazy danych o nazwie AdNrMiasta, w ktorym przechowywana jest zmienna <c>adNrMiasta</c> skojarzona z tym polem. Pole ma typ int.
		/// </summary>
		/// <value>
		/// Pole moze przyjmowac wartosci null.
		/// </value>
		public System.Nullable<int> adNrMiasta ;

		/// <summary>
		/// Pole AdMiasto dotyczy pola bazy danych o nazwie AdMiasto, w ktorym przechowywana jest zmienna <c>adMiasto</c> skojarzona z tym polem. Pole ma typ string.
		/// </summary>
		/// <value>
		/// Pole kombinacja poniższych konfiguracji - pole moze przyjmowac wartosci null - pole jest autotrim (automatyczne ucinanie spacji z prawej) - pole ma okreslony rozmiar na 0 znaków.
		/// </value>
		public string adMiasto ;

		/// <summary>
		/// Pole AdPoczta dotyczy pola bazy danych o nazwie AdPoczta, w ktorym przechowywana jest zmienna <c>adPoczta</c> skojarzona z tym polem. Pole ma typ string.
		/// </summary>
		/// <value>
		/// Pole kombinacja poniższych konfiguracji - pole moze przyjmowac wartosci null - pole jest autotrim (automatyczne ucinanie spacji z prawej) - pole ma okreslony rozmiar na 0 znaków.
		/// </value>
		public string adPoczta ;

		/// <summary>
		/// Pole AdKod dotyczy pola bazy danych o nazwie AdKod, w ktorym przechowywana jest zmienna <c>adKod</c> skojarzona z tym polem. Pole ma typ string.
		/// </summary>
		/// <value>
		/// Pole kombinacja poniższych konfiguracji - pole moze przyjmowac wartosci null - pole jest autotrim (automatyczne ucinanie spacji z prawej) - pole ma okreslony rozmiar na 0 znaków.
		/// </value>
		public string adKod ;

		/// <summary>
		/// Pole AdUlica dotyczy pola bazy danych o nazwie AdUlica, w ktorym przechowywana jest zmienna <c>adUlica</c> skojarzona z tym polem. Pole ma typ string.
		/// </summary>
		/// <value>
		/// Pole kombinacja poniższych konfiguracji - pole moze przyjmowac wartosci null - pole jest autotrim (automatyczne ucinanie spacji z prawej) - pole ma okreslony rozmiar na 0 znaków.
		/// </value>
		public string adUlica ;

		/// <summary>
		/// Pole AdNrDomu dotyczy pola bazy danych o nazwie AdNrDomu, w ktorym przechowywana jest zmienna <c>adNrDomu</c> skojarzona z tym polem. Pole ma typ string.
		/// </summary>
		/// <value>
		/// Pole kombinacja poniższych konfiguracji - pole moze przyjmowac wartosci null - pole jest autotrim (automatyczne ucinanie spacji z prawej) - pole ma okreslony rozmiar na 0 znaków.
		/// </value>
		public string adNrDomu ;

		/// <summary>
		/// Pole AdNrLokalu dotyczy pola bazy danych o nazwie AdNrLokalu, w ktorym przechowywana jest zmienna <c>adNrLokalu</c> skojarzona z tym polem. Pole ma typ string.
		/// </summary>
		/// <value>
		/// Pole kombinacja poniższych konfiguracji - pole moze przyjmowac wartosci null - pole jest autotrim (automatyczne ucinanie spacji z prawej) - pole ma okreslony rozmiar na 0 znaków.
		/// </value>
		public string adNrLokalu ;

		/// <summary>
		/// Pole AdNrGminy dotyczy pola bazy danych o nazwie AdNrGminy, w ktorym przechowywana jest zmienna <c>adNrGminy</c> skojarzona z tym polem. Pole ma typ int.
		/// </summary>
		/// <value>
		/// Pole moze przyjmowac wartosci null.
		/// </value>
		public System.Nullable<int> adNrGminy ;

		/// <summary>
		/// Pole AdGmina dotyczy pola bazy danych o nazwie AdGmina, w ktorym przechowywana jest zmienna <c>adGmina</c> skojarzona z tym polem. Pole ma typ string.
		/// </summary>
		/// <value>
		/// Pole kombinacja poniższych konfiguracji - pole moze przyjmowac wartosci null - pole jest autotrim (automatyczne ucinanie spacji z prawej) - pole ma okreslony rozmiar na 0 znaków.
		/// </value>
		public string adGmina ;

		/// <summary>
		/// Pole AdPowiat dotyczy pola bazy danych o nazwie AdPowiat, w ktorym przechowywana jest zmienna <c>adPowiat</c> skojarzona z tym polem. Pole ma typ string.
		/// </summary>
		/// <value>
		/// Pole kombinacja poniższych konfiguracji - pole moze przyjmowac wartosci null - pole jest autotrim (automatyczne ucinanie spacji z prawej) - pole ma okreslony rozmiar na 0 znaków.
		/// </value>
		public string adPowiat ;

		/// <summary>
		/// Pole AdWojew dotyczy pola bazy danych o nazwie AdWojew, w ktorym przechowywana jest zmienna <c>adWojew</c> skojarzona z tym polem. Pole ma typ string.
		/// </summary>
		/// <value>
		/// Pole kombinacja poniższych konfiguracji - pole moze przyjmowac wartosci null - pole jest autotrim (automatyczne ucinanie spacji z prawej) - pole ma okreslony rozmiar na 0 znaków.
		/// </value>
		public string adWojew ;

		/// <summary>
		/// Pole DataGenerowPit dotyczy pola bazy danych o nazwie DataGenerowPit, w ktorym przechowywana jest zmienna <c>dataGenerowPit</c> skojarzona z tym polem. Pole ma typ datetime.
		/// </summary>
		/// <value>
		/// Pole moze przyjmowac wartosci null.
		/// </value>
		public System.Nullable<System.DateTime> dataGenerowPit ;

		/// <summary>
		/// Pole RodzGenerowPit dotyczy pola bazy danych o nazwie RodzGenerowPit, w ktorym przechowywana jest zmienna <c>rodzGenerowPit</c> skojarzona z tym polem. Pole ma typ string.
		/// </summary>
		/// <value>
		/// Pole kombinacja poniższych konfiguracji - pole moze przyjmowac wartosci null - pole jest autotrim (automatyczne ucinanie spacji z prawej) - pole ma okreslony rozmiar na 0 znaków.
		/// </value>
		public string rodzGenerowPit ;

		/// <summary>
		/// Pole CzyPodnosicStopePodatkuUC dotyczy pola bazy danych o nazwie CzyPodnosicStopePodatkuUC, w ktorym przechowywana jest zmienna <c>czyPodnosicStopePodatkuUC</c> skojarzona z tym polem. Pole ma typ bool.
		/// </summary>
		/// <value>
		/// Pole moze przyjmowac wartosci null.
		/// </value>
		public System.Nullable<bool> czyPodnosicStopePodatkuUC ;

		/// <summary>
		/// Pole CzyZwolnieniePIT0 dotyczy pola bazy danych o nazwie CzyZwolnieniePIT0, w ktorym przechowywana jest zmienna <c>czyZwolnieniePIT0</c> skojarzona z tym polem. Pole ma typ bool.
		/// </summary>
		/// <value>
		/// Pole moze przyjmowac wartosci null.
		/// </value>
		public System.Nullable<bool> czyZwolnieniePIT0 ;

		/// <summary>
		/// Pole ZwolnieniePIT0DoDnia dotyczy pola bazy danych o nazwie ZwolnieniePIT0DoDnia, w ktorym przechowywana jest zmienna <c>zwolnieniePIT0DoDnia</c> skojarzona z tym polem. Pole ma typ datetime.
		/// </summary>
		/// <value>
		/// Pole moze przyjmowac wartosci null.
		/// </value>
		public System.Nullable<System.DateTime> zwolnieniePIT0DoDnia ;

		/// <summary>
		/// Pole ZwolnieniePIT0OdDnia dotyczy pola bazy danych o nazwie ZwolnieniePIT0OdDnia, w ktorym przechowywana jest zmienna <c>zwolnieniePIT0OdDnia</c> skojarzona z tym polem. Pole ma typ datetime.
		/// </summary>
		/// <value>
		/// Pole moze przyjmowac wartosci null.
		/// </value>
		public System.Nullable<System.DateTime> zwolnieniePIT0OdDnia ;

		/// <summary>
		/// Pole Oper dotyczy pola bazy danych o nazwie Oper, w ktorym przechowywana jest zmienna <c>oper</c> skojarzona z tym polem. Pole ma typ string.
		/// </summary>
		/// <value>
		/// Pole kombinacja poniższych konfiguracji - pole moze przyjmowac wartosci null - pole jest autotrim (automatyczne ucinanie spacji z prawej) - pole ma okreslony rozmiar na 0 znaków.
		/// </value>
		public string oper ;

		/// <summary>
		/// Pole DataCzas dotyczy pola bazy danych o nazwie DataCzas, w ktorym przechowywana jest zmienna <c>dataCzas</c> skojarzona z tym polem. Pole ma typ datetime.
		/// </summary>
		/// <value>
		/// Pole moze przyjmowac wartosci null.
		/// </value>
		public System.Nullable<System.DateTime> dataCzas ;

		/// <summary>
		/// Both static fields are shared by every instance. SetBaza and SetUprawnienia must run
		/// before any data method, because every query goes through baza and every write reads
		/// upr.Login.
		/// </summary>
		private static Infra.Bazy.DostepBd baza;
		private static Infra.Bezpieczenstwo.Uprawnienia upr;
		// funkcje statyczne, ktore w klasach dziedzinowych definiuje operator
		/// <summary>
		/// Metoda ustawia baze danych dla klasy dziedzinowej.
		/// </summary>
		/// <param name="baza1">Obiekt dostepu do bazy danych.</param>
		public static void SetBaza(Infra.Bazy.DostepBd baza1)
		{
			baza = baza1;
		}
		/// <summary>
		/// Metoda ustawia uprawnienia dla klasy dziedzinowej.
		/// </summary>
		/// <param name="upr1">Obiekt uprawnien.</param>
		public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
		{
			upr = upr1;
		}
		/// <summary>
		/// Konstruktor klasy.
		/// </summary>
		public KPPodatkiOswiadczRok(System.Nullable<int> nrEwid, System.Nullable<int> rok, System.Nullable<char> adresDoPit, System.Nullable<bool> czyRozliczaZaklad, System.Nullable<bool> czyOpozniacProgi, System.Nullable<System.DateTime> dataOdZaniechaniaPodatku, System.Nullable<decimal> kwotaZaniechaniaPodatku, System.Nullable<decimal> skladkiZUS, string rodzajOdliczOdPrzych, System.Nullable<decimal> kwotaOdliczOdPrzych, string rodzajOdliczOdPodatk, System.Nullable<decimal> kwotaOdliczOdPodat, string adKraj, System.Nullable<int> adNrMiasta, string adMiasto, string adPoczta, string adKod, string adUlica, string adNrDomu, string adNrLokalu, System.Nullable<int> adNrGminy, string adGmina, string adPowiat, string adWojew, System.Nullable<System.DateTime> dataGenerowPit, string rodzGenerowPit, System.Nullable<bool> czyPodnosicStopePodatkuUC, System.Nullable<bool> czyZwolnieniePIT0, System.Nullable<System.DateTime> zwolnieniePIT0DoDnia, System.Nullable<System.DateTime> zwolnieniePIT0OdDnia, string oper, System.Nullable<System.DateTime> dataCzas)
		{
			// The defaults are set first and then overwritten by the arguments, so a null argument
			// leaves the field null, not at its default. The date fields other than dataCzas get
			// no default and are taken only from the arguments.
			this.nrEwid = 0;
			this.rok = 0;
			this.adresDoPit = '\0';
			this.czyRozliczaZaklad = false;
			this.czyOpozniacProgi = false;
			this.kwotaZaniechaniaPodatku = 0;
			this.skladkiZUS = 0;
			this.rodzajOdliczOdPrzych = "";
			this.kwotaOdliczOdPrzych = 0;
			this.rodzajOdliczOdPodatk = "";
			this.kwotaOdliczOdPodat = 0;
			this.adKraj = "";
			this.adNrMiasta = 0;
			this.adMiasto = "";
			this.adPoczta = "";
			this.adKod = "";
			this.adUlica = "";
			this.adNrDomu = "";
			this.adNrLokalu = "";
			this.adNrGminy = 0;
			this.adGmina = "";
			this.adPowiat = "";
			this.adWojew = "";
			this.rodzGenerowPit = "";
			this.czyPodnosicStopePodatkuUC = false;
			this.czyZwolnieniePIT0 = false;
			this.oper = "";
			this.dataCzas = DateTime.MinValue;
			this.nrEwid = nrEwid;
			this.rok = rok;
			this.adresDoPit = adresDoPit;
			this.czyRozliczaZaklad = czyRozliczaZaklad;
			this.czyOpozniacProgi = czyOpozniacProgi;
			this.dataOdZaniechaniaPodatku = dataOdZaniechaniaPodatku;
			this.kwotaZaniechaniaPodatku = kwotaZaniechaniaPodatku;
			this.skladkiZUS = skladkiZUS;
			this.rodzajOdliczOdPrzych = rodzajOdliczOdPrzych;
			this.kwotaOdliczOdPrzych = kwotaOdliczOdPrzych;
			this.rodzajOdliczOdPodatk = rodzajOdliczOdPodatk;
			this.kwotaOdliczOdPodat = kwotaOdliczOdPodat;
			this.adKraj = adKraj;
			this.adNrMiasta = adNrMiasta;
			this.adMiasto = adMiasto;
			this.adPoczta = adPoczta;
			this.adKod = adKod;
			this.adUlica = adUlica;
			this.adNrDomu = adNrDomu;
			this.adNrLokalu = adNrLokalu;
			this.adNrGminy = adNrGminy;
			this.adGmina = adGmina;
			this.adPowiat = adPowiat;
			this.adWojew = adWojew;
			this.dataGenerowPit = dataGenerowPit;
			this.rodzGenerowPit = rodzGenerowPit;
			this.czyPodnosicStopePodatkuUC = czyPodnosicStopePodatkuUC;
			this.czyZwolnieniePIT0 = czyZwolnieniePIT0;
			this.zwolnieniePIT0DoDnia = zwolnieniePIT0DoDnia;
			this.zwolnieniePIT0OdDnia = zwolnieniePIT0OdDnia;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		/// <summary>
		/// Pusty konstruktor klasy.
		/// </summary>
		public KPPodatkiOswiadczRok()
		{
			// Fields not listed here keep the language default of null: the exemption, PIT
			// generation and PIT-0 dates. These defaults are what DataRow2KPPodatkiOswiadczRok
			// leaves in a column it fails to parse.
			nrEwid = 0;
			rok = 0;
			adresDoPit = '\0';
			czyRozliczaZaklad = false;
			czyOpozniacProgi = false;
			kwotaZaniechaniaPodatku = 0;
			skladkiZUS = 0;
			rodzajOdliczOdPrzych = "";
			kwotaOdliczOdPrzych = 0;
			rodzajOdliczOdPodatk = "";
			kwotaOdliczOdPodat = 0;
			adKraj = "";
			adNrMiasta = 0;
			adMiasto = "";
			adPoczta = "";
			adKod = "";
			adUlica = "";
			adNrDomu = "";
			adNrLokalu = "";
			adNrGminy = 0;
			adGmina = "";
			adPowiat = "";
			adWojew = "";
			rodzGenerowPit = "";
			czyPodnosicStopePodatkuUC = false;
			czyZwolnieniePIT0 = false;
			oper = "";
			dataCzas = DateTime.MinValue;
		}

			/// <summary>
			/// Dodaje do DataSet z parametru dane tabel KPPodatkiOswiadczRok.
			/// </summary>
			/// <param name="ds">DataSet do ktorego ma zostac dodane dane tabeli.</param>
			/// <returns>Wypelniony DataSet</returns>
			///
		public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
		{
			baza.PolDajDS_DA("select nrEwid, rok, adresDoPit, czyRozliczaZaklad, czyOpozniacProgi, dataOdZaniechaniaPodatku, kwotaZaniechaniaPodatku, skladkiZUS, rodzajOdliczOdPrzych, kwotaOdliczOdPrzych, rodzajOdliczOdPodatk, kwotaOdliczOdPodat, adKraj, adNrMiasta, adMiasto, adPoczta, adKod, adUlica, adNrDomu, adNrLokalu, adNrGminy, adGmina, adPowiat, adWojew, dataGenerowPit, rodzGenerowPit, czyPodnosicStopePodatkuUC, czyZwolnieniePIT0, zwolnieniePIT0DoDnia, zwolnieniePIT0OdDnia, oper, dataCzas from KPPodatkiOswiadczRok", "KPPodatkiOswiadczRok", ds);
			//ustaw primary key
			ds.Tables["KPPodatkiOswiadczRok"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["KPPodatkiOswiadczRok"].Columns["NrEwid"], ds.Tables["KPPodatkiOswiadczRok"].Columns["Rok"] };
			return ds;
		}

		/// <summary>
		/// Pobiera z bazy obiekt o podanym kluczu.
		/// </summary>
		/// <returns>Instancja klasy KPPodatkiOswiadczRok zapelniona danymi z bazy.</returns>
		///
		public static KPPodatkiOswiadczRok DajObiekt(System.Nullable<int> nrEwid, System.Nullable<int> rok)
		{
			// A null key value is sent as DBNull. In SQL a comparison with NULL is never true, so
			// a null nrEwid or rok always gives no row here.
			DataTable dt = baza.PolDajDT_DA("select nrEwid, rok, adresDoPit, czyRozliczaZaklad, czyOpozniacProgi, dataOdZaniechaniaPodatku, kwotaZaniechaniaPodatku, skladkiZUS, rodzajOdliczOdPrzych, kwotaOdliczOdPrzych, rodzajOdliczOdPodatk, kwotaOdliczOdPodat, adKraj, adNrMiasta, adMiasto, adPoczta, adKod, adUlica, adNrDomu, adNrLokalu, adNrGminy, adGmina, adPowiat, adWojew, dataGenerowPit, rodzGenerowPit, czyPodnosicStopePodatkuUC, czyZwolnieniePIT0, zwolnieniePIT0DoDnia, zwolnieniePIT0OdDnia, oper, dataCzas from KPPodatkiOswiadczRok where NrEwid=@0 AND Rok=@1", nrEwid==null ? System.DBNull.Value:(object)nrEwid, System.Data.DbType.Int32, nrEwid==null? 1:4, rok==null ? System.DBNull.Value:(object)rok, System.Data.DbType.Int16, rok==null? 1:2);
			KPPodatkiOswiadczRok result = null;
			// Only the first matching row is used. When nothing matches, the result is null, not
			// an empty object.
			if (dt.Rows.Count > 0)
			{
				result = DataRow2KPPodatkiOswiadczRok(dt.Rows[0]);

			}
			return result;
		}
		public static bool CzyIstnieje(System.Nullable<int> nrEwid, System.Nullable<int> rok)
		{
			// True when at least one row has this employee and year. Null arguments always give
			// false, for the same SQL NULL reason as in DajObiekt.
			return baza.PolDajInt("select count(*) from KPPodatkiOswiadczRok where NrEwid=@0 AND Rok=@1", nrEwid==null ? System.DBNull.Value:(object)nrEwid, System.Data.DbType.Int32, nrEwid==null? 1:4, rok==null ? System.DBNull.Value:(object)rok, System.Data.DbType.Int16, rok==null? 1:2)>0;
		}

		public bool Dopisz()
		{
			// Parameters are passed in groups of three: value, DbType and a length figure. Null
			// fields go as DBNull with length 1, and strings use their current Length. @0 to @30
			// follow the column order, Oper takes upr.Login, and DataCzas always comes from the
			// server's GetDate(), never from the object. The method returns true in every case
			// where PolBezW does not throw.
			baza.PolBezW("insert into KPPodatkiOswiadczRok(NrEwid, Rok, AdresDoPit, CzyRozliczaZaklad, CzyOpozniacProgi, DataOdZaniechaniaPodatku, KwotaZaniechaniaPodatku, SkladkiZUS, RodzajOdliczOdPrzych, KwotaOdliczOdPrzych, RodzajOdliczOdPodatk, KwotaOdliczOdPodat, AdKraj, AdNrMiasta, AdMiasto, AdPoczta, AdKod, AdUlica, AdNrDomu, AdNrLokalu, AdNrGminy, AdGmina, AdPowiat, AdWojew, DataGenerowPit, RodzGenerowPit, CzyPodnosicStopePodatkuUC, CzyZwolnieniePIT0, ZwolnieniePIT0DoDnia, ZwolnieniePIT0OdDnia, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, GetDate())",nrEwid==null ? System.DBNull.Value:(object)nrEwid, System.Data.DbType.Int32, nrEwid==null? 1:4, rok==null ? System.DBNull.Value:(object)rok, System.Data.DbType.Int16, rok==null? 1:2, adresDoPit==null ? System.DBNull.Value:(object)adresDoPit, System.Data.DbType.StringFixedLength, adresDoPit==null? 1:1, czyRozliczaZaklad==null ? System.DBNull.Value:(object)czyRozliczaZaklad, System.Data.DbType.Boolean, czyRozliczaZaklad==null? 1:1, czyOpozniacProgi==null ? System.DBNull.Value:(object)czyOpozniacProgi, System.Data.DbType.Boolean, czyOpozniacProgi==null? 1:1, dataOdZaniechaniaPodatku==null ? System.DBNull.Value:(object)dataOdZaniechaniaPodatku, System.Data.DbType.DateTime, dataOdZaniechaniaPodatku==null? 1:4, new Paczka(kwotaZaniechaniaPodatku==null ? System.DBNull.Value:(object)kwotaZaniechaniaPodatku, 15, 2), System.Data.DbType.Decimal, 5, new Paczka(skladkiZUS==null ? System.DBNull.Value:(object)skladkiZUS, 15, 2), System.Data.DbType.Decimal, 5, rodzajOdliczOdPrzych==null ? System.DBNull.Value:(object)rodzajOdliczOdPrzych, System.Data.DbType.AnsiString, rodzajOdliczOdPrzych==null? 1:rodzajOdliczOdPrzych.Length, new Paczka(kwotaOdliczOdPrzych==null ? System.DBNull.Value:(object)kwotaOdliczOdPrzych, 15, 2), System.Data.DbType.Decimal, 5, rodzajOdliczOdPodatk==null ? System.DBNull.Value:(object)rodzajOdliczOdPodatk, System.Data.DbType.AnsiString, rodzajOdliczOdPodatk==null? 1:rodzajOdliczOdPodatk.Length, new Paczka(kwotaOdliczOdPodat==null ? System.DBNull.Value:(object)kwotaOdliczOdPodat, 15, 2), System.Data.DbType.Decimal, 5, adKraj==null ? System.DBNull.Value:(object)adKraj, System.Data.DbType.AnsiString, adKraj==null? 1:adKraj.Length, adNrMiasta==null ? System.DBNull.Value:(object)adNrMiasta, System.Data.DbType.Int16, adNrMiasta==null? 1:2, adMiasto==null ? System.DBNull.Value:(object)adMiasto, System.Data.DbType.AnsiString, adMiasto==null? 1:adMiasto.Length, adPoczta==null ? System.DBNull.Value:(object)adPoczta, System.Data.DbType.AnsiString, adPoczta==null? 1:adPoczta.Length, adKod==null ? System.DBNull.Value:(object)adKod, System.Data.DbType.AnsiString, adKod==null? 1:adKod.Length, adUlica==null ? System.DBNull.Value:(object)adUlica, System.Data.DbType.AnsiString, adUlica==null? 1:adUlica.Length, adNrDomu==null ? System.DBNull.Value:(object)adNrDomu, System.Data.DbType.AnsiString, adNrDomu==null? 1:adNrDomu.Length, adNrLokalu==null ? System.DBNull.Value:(object)adNrLokalu, System.Data.DbType.AnsiString, adNrLokalu==null? 1:adNrLokalu.Length, adNrGminy==null ? System.DBNull.Value:(object)adNrGminy, System.Data.DbType.Int16, adNrGminy==null? 1:2, adGmina==null ? System.DBNull.Value:(object)adGmina, System.Data.DbType.AnsiString, adGmina==null? 1:adGmina.Length, adPowiat==null ? System.DBNull.Value:(object)adPowiat, System.Data.DbType.AnsiString, adPowiat==null? 1:adPowiat.Length, adWojew==null ? System.DBNull.Value:(object)adWojew, System.Data.DbType.AnsiString, adWojew==null? 1:adWojew.Length, dataGenerowPit==null ? System.DBNull.Value:(object)dataGenerowPit, System.Data.DbType.DateTime, dataGenerowPit==null? 1:4, rodzGenerowPit==null ? System.DBNull.Value:(object)rodzGenerowPit, System.Data.DbType.AnsiString, rodzGenerowPit==null? 1:rodzGenerowPit.Length, czyPodnosicStopePodatkuUC==null ? System.DBNull.Value:(object)czyPodnosicStopePodatkuUC, System.Data.DbType.Boolean, czyPodnosicStopePodatkuUC==null? 1:1, czyZwolnieniePIT0==null ? System.DBNull.Value:(object)czyZwolnieniePIT0, System.Data.DbType.Boolean, czyZwolnieniePIT0==null? 1:1, zwolnieniePIT0DoDnia==null ? System.DBNull.Value:(object)zwolnieniePIT0DoDnia, System.Data.DbType.DateTime, zwolnieniePIT0DoDnia==null? 1:4, zwolnieniePIT0OdDnia==null ? System.DBNull.Value:(object)zwolnieniePIT0OdDnia, System.Data.DbType.DateTime, zwolnieniePIT0OdDnia==null? 1:4, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
			return true;
		}

		public bool Modyfikuj()
		{
			// Modyfikuj writes every column, including the key, and matches the row by the same
			// nrEwid and rok it is writing. Changing nrEwid or rok on an object therefore updates
			// the row that already has the new key, not the row it was loaded from. Oper is set
			// from upr.Login and DataCzas from the server clock; the Oper field of the object is
			// not sent.
			baza.PolBezW("update KPPodatkiOswiadczRok set NrEwid=@0, Rok=@1, AdresDoPit=@2, CzyRozliczaZaklad=@3, CzyOpozniacProgi=@4, DataOdZaniechaniaPodatku=@5, KwotaZaniechaniaPodatku=@6, SkladkiZUS=@7, RodzajOdliczOdPrzych=@8, KwotaOdliczOdPrzych=@9, RodzajOdliczOdPodatk=@10, KwotaOdliczOdPodat=@11, AdKraj=@12, AdNrMiasta=@13, AdMiasto=@14, AdPoczta=@15, AdKod=@16, AdUlica=@17, AdNrDomu=@18, AdNrLokalu=@19, AdNrGminy=@20, AdGmina=@21, AdPowiat=@22, AdWojew=@23, DataGenerowPit=@24, RodzGenerowPit=@25, CzyPodnosicStopePodatkuUC=@26, CzyZwolnieniePIT0=@27, ZwolnieniePIT0DoDnia=@28, ZwolnieniePIT0OdDnia=@29, Oper=@30, DataCzas=GetDate() where NrEwid=@31 and Rok=@32",nrEwid==null ? System.DBNull.Value:(object)nrEwid, System.Data.DbType.Int32, nrEwid==null? 1:4, rok==null ? System.DBNull.Value:(object)rok, System.Data.DbType.Int16, rok==null? 1:2, adresDoPit==null ? System.DBNull.Value:(object)adresDoPit, System.Data.DbType.StringFixedLength, adresDoPit==null? 1:1, czyRozliczaZaklad==null ? System.DBNull.Value:(object)czyRozliczaZaklad, System.Data.DbType.Boolean, czyRozliczaZaklad==null? 1:1, czyOpozniacProgi==null ? System.DBNull.Value:(object)czyOpozniacProgi, System.Data.DbType.Boolean, czyOpozniacProgi==null? 1:1, dataOdZaniechaniaPodatku==null ? System.DBNull.Value:(object)dataOdZaniechaniaPodatku, System.Data.DbType.DateTime, dataOdZaniechaniaPodatku==null? 1:4, new Paczka(kwotaZaniechaniaPodatku==null ? System.DBNull.Value:(object)kwotaZaniechaniaPodatku, 15, 2), System.Data.DbType.Decimal, 5, new Paczka(skladkiZUS==null ? System.DBNull.Value:(object)skladkiZUS, 15, 2), System.Data.DbType.Decimal, 5, rodzajOdliczOdPrzych==null ? System.DBNull.Value:(object)rodzajOdliczOdPrzych, System.Data.DbType.AnsiString, rodzajOdliczOdPrzych==null? 1:rodzajOdliczOdPrzych.Length, new Paczka(kwotaOdliczOdPrzych==null ? System.DBNull.Value:(object)kwotaOdliczOdPrzych, 15, 2), System.Data.DbType.Decimal, 5, rodzajOdliczOdPodatk==null ? System.DBNull.Value:(object)rodzajOdliczOdPodatk, System.Data.DbType.AnsiString, rodzajOdliczOdPodatk==null? 1:rodzajOdliczOdPodatk.Length, new Paczka(kwotaOdliczOdPodat==null ? System.DBNull.Value:(object)kwotaOdliczOdPodat, 15, 2), System.Data.DbType.Decimal, 5, adKraj==null ? System.DBNull.Value:(object)adKraj, System.Data.DbType.AnsiString, adKraj==null? 1:adKraj.Length, adNrMiasta==null ? System.DBNull.Value:(object)adNrMiasta, System.Data.DbType.Int16, adNrMiasta==null? 1:2, adMiasto==null ? System.DBNull.Value:(object)adMiasto, System.Data.DbType.AnsiString, adMiasto==null? 1:adMiasto.Length, adPoczta==null ? System.DBNull.Value:(object)adPoczta, System.Data.DbType.AnsiString, adPoczta==null? 1:adPoczta.Length, adKod==null ? System.DBNull.Value:(object)adKod, System.Data.DbType.AnsiString, adKod==null? 1:adKod.Length, adUlica==null ? System.DBNull.Value:(object)adUlica, System.Data.DbType.AnsiString, adUlica==null? 1:adUlica.Length, adNrDomu==null ? System.DBNull.Value:(object)adNrDomu, System.Data.DbType.AnsiString, adNrDomu==null? 1:adNrDomu.Length, adNrLokalu==null ? System.DBNull.Value:(object)adNrLokalu, System.Data.DbType.AnsiString, adNrLokalu==null? 1:adNrLokalu.Length, adNrGminy==null ? System.DBNull.Value:(object)adNrGminy, System.Data.DbType.Int16, adNrGminy==null? 1:2, adGmina==null ? System.DBNull.Value:(object)adGmina, System.Data.DbType.AnsiString, adGmina==null? 1:adGmina.Length, adPowiat==null ? System.DBNull.Value:(object)adPowiat, System.Data.DbType.AnsiString, adPowiat==null? 1:adPowiat.Length, adWojew==null ? System.DBNull.Value:(object)adWojew, System.Data.DbType.AnsiString, adWojew==null? 1:adWojew.Length, dataGenerowPit==null ? System.DBNull.Value:(object)dataGenerowPit, System.Data.DbType.DateTime, dataGenerowPit==null? 1:4, rodzGenerowPit==null ? System.DBNull.Value:(object)rodzGenerowPit, System.Data.DbType.AnsiString, rodzGenerowPit==null? 1:rodzGenerowPit.Length, czyPodnosicStopePodatkuUC==null ? System.DBNull.Value:(object)czyPodnosicStopePodatkuUC, System.Data.DbType.Boolean, czyPodnosicStopePodatkuUC==null? 1:1, czyZwolnieniePIT0==null ? System.DBNull.Value:(object)czyZwolnieniePIT0, System.Data.DbType.Boolean, czyZwolnieniePIT0==null? 1:1, zwolnieniePIT0DoDnia==null ? System.DBNull.Value:(object)zwolnieniePIT0DoDnia, System.Data.DbType.DateTime, zwolnieniePIT0DoDnia==null? 1:4, zwolnieniePIT0OdDnia==null ? System.DBNull.Value:(object)zwolnieniePIT0OdDnia, System.Data.DbType.DateTime, zwolnieniePIT0OdDnia==null? 1:4, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, nrEwid==null ? System.DBNull.Value:(object)nrEwid, System.Data.DbType.Int32, nrEwid==null? 1:4, rok==null ? System.DBNull.Value:(object)rok, System.Data.DbType.Int16, rok==null? 1:2);
			return true;
		}

		public bool Usun()
		{
			// The Oper and DataCzas update and the delete run in one transaction, so the row holds
			// the deleting login and the server time up to the moment it is removed. If either
			// step throws, both are rolled back. The transaction and connection are closed here
			// only when OtworzTransakcje reports that this call opened them. When it did not, the
			// caller's transaction stays open and the caller decides on commit or rollback.
			baza.OtworzPolaczenie();
			bool trans = baza.OtworzTransakcje();
			// These assignments only change the object in memory. Modyfikuj itself sends upr.Login
			// and GetDate() for these two columns.
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// This call must stay before the delete, because after the delete there is no row
				// left for it to update.
				Modyfikuj();
				baza.PolBezW("delete from KPPodatkiOswiadczRok where NrEwid=@0 and Rok=@1 ", nrEwid==null ? System.DBNull.Value:(object)nrEwid, System.Data.DbType.Int32, nrEwid==null? 1:4, rok==null ? System.DBNull.Value:(object)rok, System.Data.DbType.Int16, rok==null? 1:2);
				if (trans) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
			}
			catch (Exception ex)
			{
				if (trans) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
				throw ex;
			}
			return true;
		}

		public static KPPodatkiOswiadczRok DataRow2KPPodatkiOswiadczRok(System.Data.DataRow dr)
		{
			try
			{
				KPPodatkiOswiadczRok obj = new KPPodatkiOswiadczRok();
				// Each column is read in its own try block, so one value that cannot be parsed
				// does not lose the whole row. A failing column keeps the default set by the empty
				// constructor, such as 0, false or "". A database NULL always becomes null and
				// overrides that default.
				try { obj.nrEwid = dr.IsNull("NrEwid") ? null: (System.Nullable<int>)int.Parse(dr["NrEwid"].ToString()); }
				catch {}
				try { obj.rok = dr.IsNull("Rok") ? null: (System.Nullable<int>)int.Parse(dr["Rok"].ToString()); }
				catch {}
				// Only the first character of the stored text is kept. If the text is empty, the
				// index throws and the field keeps '\0' from the empty constructor.
				try { obj.adresDoPit = dr.IsNull("AdresDoPit") ? null: (System.Nullable<char>)dr["AdresDoPit"].ToString()[0]; }
				catch {}
				try { obj.czyRozliczaZaklad = dr.IsNull("CzyRozliczaZaklad") ? null: (System.Nullable<bool>)bool.Parse(dr["CzyRozliczaZaklad"].ToString()); }
				catch {}
				try { obj.czyOpozniacProgi = dr.IsNull("CzyOpozniacProgi") ? null: (System.Nullable<bool>)bool.Parse(dr["CzyOpozniacProgi"].ToString()); }
				catch {}
				try { obj.dataOdZaniechaniaPodatku = dr.IsNull("DataOdZaniechaniaPodatku") ? null: (System.Nullable<System.DateTime>)System.DateTime.Parse(dr["DataOdZaniechaniaPodatku"].ToString()); }
				catch {}
				try { obj.kwotaZaniechaniaPodatku = dr.IsNull("KwotaZaniechaniaPodatku") ? null: (System.Nullable<decimal>)decimal.Parse(dr["KwotaZaniechaniaPodatku"].ToString()); }
				catch {}
				try { obj.skladkiZUS = dr.IsNull("SkladkiZUS") ? null: (System.Nullable<decimal>)decimal.Parse(dr["SkladkiZUS"].ToString()); }
				catch {}
				try { obj.rodzajOdliczOdPrzych = dr.IsNull("RodzajOdliczOdPrzych") ? null: dr["RodzajOdliczOdPrzych"].ToString(); }
				catch {}
				try { obj.kwotaOdliczOdPrzych = dr.IsNull("KwotaOdliczOdPrzych") ? null: (System.Nullable<decimal>)decimal.Parse(dr["KwotaOdliczOdPrzych"].ToString()); }
				catch {}
				try { obj.rodzajOdliczOdPodatk = dr.IsNull("RodzajOdliczOdPodatk") ? null: dr["RodzajOdliczOdPodatk"].ToString(); }
				catch {}
				try { obj.kwotaOdliczOdPodat = dr.IsNull("KwotaOdliczOdPodat") ? null: (System.Nullable<decimal>)decimal.Parse(dr["KwotaOdliczOdPodat"].ToString()); }
				catch {}
				try { obj.adKraj = dr.IsNull("AdKraj") ? null: dr["AdKraj"].ToString(); }
				catch {}
				try { obj.adNrMiasta = dr.IsNull("AdNrMiasta") ? null: (System.Nullable<int>)int.Parse(dr["AdNrMiasta"].ToString()); }
				catch {}
				try { obj.adMiasto = dr.IsNull("AdMiasto") ? null: dr["AdMiasto"].ToString(); }
				catch {}
				try { obj.adPoczta = dr.IsNull("AdPoczta") ? null: dr["AdPoczta"].ToString(); }
				catch {}
				try { obj.adKod = dr.IsNull("AdKod") ? null: dr["AdKod"].ToString(); }
				catch {}
				try { obj.adUlica = dr.IsNull("AdUlica") ? null: dr["AdUlica"].ToString(); }
				catch {}
				try { obj.adNrDomu = dr.IsNull("AdNrDomu") ? null: dr["AdNrDomu"].ToString(); }
				catch {}
				try { obj.adNrLokalu = dr.IsNull("AdNrLokalu") ? null: dr["AdNrLokalu"].ToString(); }
				catch {}
				try { obj.adNrGminy = dr.IsNull("AdNrGminy") ? null: (System.Nullable<int>)int.Parse(dr["AdNrGminy"].ToString()); }
				catch {}
				try { obj.adGmina = dr.IsNull("AdGmina") ? null: dr["AdGmina"].ToString(); }
				catch {}
				try { obj.adPowiat = dr.IsNull("AdPowiat") ? null: dr["AdPowiat"].ToString(); }
				catch {}
				try { obj.adWojew = dr.IsNull("AdWojew") ? null: dr["AdWojew"].ToString(); }
				catch {}
				try { obj.dataGenerowPit = dr.IsNull("DataGenerowPit") ? null: (System.Nullable<System.DateTime>)System.DateTime.Parse(dr["DataGenerowPit"].ToString()); }
				catch {}
				try { obj.rodzGenerowPit = dr.IsNull("RodzGenerowPit") ? null: dr["RodzGenerowPit"].ToString(); }
				catch {}
				try { obj.czyPodnosicStopePodatkuUC = dr.IsNull("CzyPodnosicStopePodatkuUC") ? null: (System.Nullable<bool>)bool.Parse(dr["CzyPodnosicStopePodatkuUC"].ToString()); }
				catch {}
				try { obj.czyZwolnieniePIT0 = dr.IsNull("CzyZwolnieniePIT0") ? null: (System.Nullable<bool>)bool.Parse(dr["CzyZwolnieniePIT0"].ToString()); }
				catch {}
				try { obj.zwolnieniePIT0DoDnia = dr.IsNull("ZwolnieniePIT0DoDnia") ? null: (System.Nullable<System.DateTime>)System.DateTime.Parse(dr["ZwolnieniePIT0DoDnia"].ToString()); }
				catch {}
				try { obj.zwolnieniePIT0OdDnia = dr.IsNull("ZwolnieniePIT0OdDnia") ? null: (System.Nullable<System.DateTime>)System.DateTime.Parse(dr["ZwolnieniePIT0OdDnia"].ToString()); }
				catch {}
				try { obj.oper = dr.IsNull("Oper") ? null: dr["Oper"].ToString(); }
				catch {}
				try { obj.dataCzas = dr.IsNull("DataCzas") ? null: (System.Nullable<System.DateTime>)System.DateTime.Parse(dr["DataCzas"].ToString()); }
				catch {}
				return obj;
			}
			catch { return null; }
		}

		/// <summary>
		/// Finds the row of x by comparing NrEwid and Rok as text with a linear scan from the top.
		/// It returns -1 when x is null or nothing matches. A null key field compares as "", which
		/// matches only cells whose text is also "".
		/// </summary>
		public static int SzukajPozWDT(KPPodatkiOswiadczRok x, System.Data.DataTable dt)
		{
			if (x != null)
			{
				int nr = 0;
				while (nr < dt.Rows.Count && ((dt.Rows[nr]["NrEwid"].ToString()!= x.nrEwid.ToString() || dt.Rows[nr]["Rok"].ToString()!= x.rok.ToString()))) nr++;
				if (nr != dt.Rows.Count) return nr;
				else return -1;
			}
			else return -1;
		}

		/// <summary>
		/// Returns the first row whose column text equals wartKolumny exactly, with case and
		/// trailing spaces counted. The result is null when no row matches or when any error
		/// occurs, for example an unknown column name.
		/// </summary>
		public static KPPodatkiOswiadczRok SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
		{
			try
			{
				int nr = 0;
				while (nr < dt.Rows.Count && dt.Rows[nr][nazwaKolumny].ToString()!= wartKolumny) nr++;
				if (nr == dt.Rows.Count) return null;
				else return DataRow2KPPodatkiOswiadczRok(dt.Rows[nr]);
			}
			catch { return null; }
		}

		public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			return null;
		}
		public bool I_SprawdzPoprawnosc(string klucz)
		{
			return false;
		}
		public string I_PobierzOpis(string klucz)
		{
			return "";
		}
		public string I_DajKlucz()
		{
			return "";
		}
		/// <summary>
		/// The result is null when the employee has no record for that year. Here rok is sent as
		/// Int32, unlike the Int16 used by the key lookups above.
		/// </summary>
		public static bool? DajCzyRozliczaZaklad(int nrEwid, int rok)
		{
			string sql = @"SELECT    CzyRozliczaZaklad
FROM    KPPodatkiOswiadczRok
WHERE   NrEwid = @0
    AND Rok = @1";

			bool? CzyRozliczaZaklad = null;
			using(IDataReader dr = baza.PolDajDataReader(sql, nrEwid, DbType.Int32, 4, rok, DbType.Int32, 4))
			{
				if(dr.Read())
				{
					// A stored NULL in CzyRozliczaZaklad is returned as null.
					CzyRozliczaZaklad = dr.IsDBNull(0) ? (bool?)null : dr.GetBoolean(0);
				}
			}
			return CzyRozliczaZaklad;
		}
		/// <summary>
		/// Lists the NrEwid of every employee whose CzyRozliczaZaklad is set for the given year.
		/// The order is whatever the database returns, and the result is an empty array when there
		/// are none.
		/// </summary>
		public static int[] DajListeOsobDoRozliczeniaPrzezZakad(int rok)
		{
			string sql = @"SELECT	NrEwid
FROM	KPPodatkiOswiadczRok
WHERE	CzyRozliczaZaklad = 1
	AND	Rok = @0";

			List<int> lista = new List<int>();
			using(IDataReader dr = baza.PolDajDataReader(sql, rok, DbType.Int32, 4))
			{
				while(dr.Read())
				{
					lista.Add(dr.GetInt32(0));
				}
			}
			return lista.ToArray();
		}
		/// <summary>
		/// Lists the NrEwid of every employee whose CzyOpozniacProgi is set for the given year.
		/// These are the same rows that KopiujTabeleDoNowegoOkresu carries forward.
		/// </summary>
		public static int[] DajListeOsobDoOpoznieniaProgow(int rok)
		{
			string sql = @"SELECT	NrEwid
FROM	KPPodatkiOswiadczRok
WHERE	CzyOpozniacProgi = 1
	AND	Rok = @0";

			List<int> lista = new List<int>();
			using(IDataReader dr = baza.PolDajDataReader(sql, rok, DbType.Int32, 4))
			{
				while(dr.Read())
				{
					lista.Add(dr.GetInt32(0));
				}
			}
			return lista.ToArray();
		}
		public static decimal DajSumeOdliczOdPrzychodu(int NrEwid, int rokPodatkowy)
		{
			DataSet ds = new DataSet();
			string strSql = "";

			// ISNULL turns the sum into 0 when no row matches, so Rows[0] always exists. NrEwid
			// and Rok are filtered together, so the sum covers the records of one employee and one
			// year.
			strSql = "SELECT ISNULL(SUM(KwotaOdliczOdPrzych),0) As Suma" + Environment.NewLine +
					 "                    FROM KPPodatkiOswiadczRok" + Environment.NewLine +
					 "                    WHERE NrEwid=@0 AND Rok=@1";

			ds = baza.PolDajDS_DA(strSql, "KPPodatki", ds, NrEwid, DbType.Int32, 4, rokPodatkowy, DbType.Int16, 2);

			decimal retVal;
			// If parsing fails, TryParse leaves retVal at 0, so a bad value reads as no deduction.
			decimal.TryParse(ds.Tables[0].Rows[0]["Suma"].ToString(), out retVal);

			return retVal;
		}
		public static decimal DajSumeOdliczOdPodatku(int NrEwid, int rokPodatkowy)
		{
			DataSet ds = new DataSet();
			string strSql = "";

			// This is the same pattern as DajSumeOdliczOdPrzychodu, but it sums
			// KwotaOdliczOdPodat: 0 when there are no rows, otherwise the total for this employee
			// and year.
			strSql = "SELECT ISNULL(SUM(KwotaOdliczOdPodat),0) As Suma" + Environment.NewLine +
					 "                    FROM KPPodatkiOswiadczRok" + Environment.NewLine +
					 "                    WHERE NrEwid=@0 AND Rok=@1";

			ds = baza.PolDajDS_DA(strSql, "KPPodatki", ds, NrEwid, DbType.Int32, 4, rokPodatkowy, DbType.Int16, 2);

			decimal retVal;
			// If parsing fails, TryParse leaves retVal at 0.
			decimal.TryParse(ds.Tables[0].Rows[0]["Suma"].ToString(), out retVal);

			return retVal;
		}
		public static int KopiujTabeleDoNowegoOkresu(Uprawnienia upr, int okres, int popOkres)
		{
			// The target year is the calendar year in which the period okres starts, and the
			// source year is always the one before it. For example, a period starting in year Y
			// copies rows from year Y-1. The argument popOkres is not used in the calculation.
			int rok = XOkresy.DajXOkres(okres).dataOd.Year;
			int rokPop = rok - 1;

			// Copies into year rok only the employees whose CzyOpozniacProgi was set in year
			// rokPop. The address, the settlement flags and the PIT-0 exemption and its dates
			// carry over. The exemption date, the amounts, the deductions, the PIT generation
			// fields and CzyPodnosicStopePodatkuUC start empty or zero, so they must be entered
			// again for the new year.
			string sql = @"INSERT INTO KPPodatkiOswiadczRok  (NrEwid, Rok, AdresDoPit, CzyRozliczaZaklad, CzyOpozniacProgi, DataOdZaniechaniaPodatku, KwotaZaniechaniaPodatku, SkladkiZUS, RodzajOdliczOdPrzych, KwotaOdliczOdPrzych, RodzajOdliczOdPodatk, KwotaOdliczOdPodat, AdKraj,
		AdNrMiasta, AdMiasto, AdPoczta, AdKod, AdUlica, AdNrDomu, AdNrLokalu, AdNrGminy, AdGmina, AdPowiat, AdWojew, DataGenerowPit, RodzGenerowPit, CzyPodnosicStopePodatkuUC, CzyZwolnieniePIT0, 
		ZwolnieniePIT0DoDnia, ZwolnieniePIT0OdDnia, Oper, DataCzas)
SELECT     NrEwid, @0, AdresDoPit, CzyRozliczaZaklad, CzyOpozniacProgi, NULL, 0, 0, '', 0, '', 0, AdKraj, 
            AdNrMiasta, AdMiasto, AdPoczta, AdKod, AdUlica, AdNrDomu, AdNrLokalu, AdNrGminy, AdGmina, AdPowiat, AdWojew, NULL, '', 0,
            CzyZwolnieniePIT0, ZwolnieniePIT0DoDnia, ZwolnieniePIT0OdDnia,
            @1, GETDATE()
FROM         KPPodatkiOswiadczRok
WHERE     (CzyOpozniacProgi = 1) and (rok = @2);
SELECT @@ROWCOUNT";
			// The query returns @@ROWCOUNT of the insert, so the result is the number of employees
			// copied. It is 0 when no row in the previous year had the delayed-thresholds flag.
			return baza.PolDajInt(sql, rok, DbType.Int16, 2, upr.Login, DbType.AnsiString, upr.Login.Length, rokPop, DbType.Int16, 2);
		}
		/// <summary>
		/// Checks for this employee in any year, unlike the two-argument overload. A null nrEwid
		/// always gives false.
		/// </summary>
		public static bool CzyIstnieje(System.Nullable<int> nrEwid)
		{
			return baza.PolDajInt("select count(*) from KPPodatkiOswiadczRok where NrEwid=@0", nrEwid==null ? System.DBNull.Value:(object)nrEwid, System.Data.DbType.Int32, nrEwid==null? 1:4)>0;
		}
	}
}
