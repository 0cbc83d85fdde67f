/*
 * Loads rows of the XFirmaCechy table, joined seven times to lookup tables, into an observable
 * model object, and writes the object back with INSERT, UPDATE and DELETE. Seven key fields each
 * have a cached description. A real change of the key clears it. On read it comes either from a
 * joined column or from a background lookup through the related type's DajObiekt. Every query
 * builds objects with ReaderToObject, whose default ordinal mode depends on the fixed column order
 * of the shared SELECT text. When App.IsWebApp is set, each of the six querying and writing
 * methods forwards its arguments to WebAPICommonClient instead of touching the database. The
 * writing methods take an optional SqlTransaction and open and finish their own when none is
 * given.
 */
using Infra.Attributes;
using Infra.Enums;
using Infra.KlasyBazowe;
using static Infra.KlasyBazowe.Aplikacja;
using Infra.WebAPI.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace GarmeTor.Obszary.Dzielone
{
	/// <summary>
	/// Klasa obsługuje model danych FIRMA i CECHY
	///</summary> 
	public class XFirmaCechy : Infra.KlasyBazowe.InfraModelBase, Infra.Interfejsy.IDajOpis
	{
		/// <summary>
		/// Key into XOkresy, 0 until set. It is also the first of the three record-key parts
		/// (OkresO, SySlow, SyPodm) that ModelKlucz, Equals, GetHashCode, DajObiekt, Zmien and Usun
		/// all use.
		/// </summary>
		private short _OkresO;
		
		/// <summary>
		/// Cached description of OkresO. Null means not loaded, and every null read starts a new
		/// lookup, including after a lookup that came back with errors.
		/// </summary>
		private string _OkresO_OPIS;
		
		
		/// <summary>
		/// Pole relacji z modelem [XOkresy]
		///</summary>
		public short OkresO
		{
			get => this._OkresO; 
			set
			{
				// The comparison before SetProperty means that assigning the same key keeps the
				// cached text and starts no new lookup. Only a different value discards it.
				if (this._OkresO != value)
					this._OkresO_OPIS = null;
				SetProperty(ref this._OkresO, value);
				// The cached description is cleared when the key changes, so the next read looks
				// it up again for the new key.
				OnPropertyChanged(nameof(OkresO_OPIS));
			}
		}
		
		/// <summary>
		/// Pole opisowe relacji z modelem [XOkresy]
		///</summary>
		public string OkresO_OPIS
		{
			get
			{
				// The lookup is started but not awaited, because GetOkresO_Opis is async void.
				// This getter therefore returns what is cached right now, which can be null on a
				// first read, and the text arrives later through the setter. There is no key check
				// here, so a key of 0 is looked up like any other value.
				if (_OkresO_OPIS == null)
					GetOkresO_Opis();
				
				return _OkresO_OPIS;
			}
			set
			{
				// Written both by the background lookup and by ReaderToObject from the joined
				// column. Storing a description never changes OkresO itself.
				SetProperty(ref this._OkresO_OPIS, value);
			}
		}

		/// <summary>
		/// Pobiera obiekt XOkresy który jest powiązany poprzez pole OkresO
		///</summary> 
		public async Task<Result<XOkresy>> GetOkresO_Object()
		{
			// Queries XOkresy with the current key on every call. Unlike the description, the
			// returned object is not cached.
			return await XOkresy.DajObiekt(this._OkresO);
		}

		/// <summary>
		/// Fire-and-forget helper behind OkresO_OPIS. When the Result has errors nothing is stored,
		/// the cache stays null, and the next read of OkresO_OPIS starts another attempt.
		/// </summary>
		private async void GetOkresO_Opis()
		{
			var rslt = await GetOkresO_Object();
			if (!rslt.HasErrors) 
				OkresO_OPIS = rslt.Value.DajOpis();
		}

        /// <summary>
        /// Key into XNagObEw and second part of the record key. It starts as an empty string, not
        /// null, so the first read of SySlow_OPIS does start a lookup for the empty key.
        /// </summary>
        private string _SySlow = String.Empty;
		/// <summary>
		/// The Length fields of this class are only exposed through their static properties. No
		/// setter in this class checks or trims a value against them.
		/// </summary>
		private static int _LengthSySlow = 3;
		
		private string _SySlow_OPIS;
		

		/// <summary>
		/// Max. długość pola [SySlow]
		///</summary> 
		public static int LengthSySlow => _LengthSySlow; 
		

		/// <summary>
		/// Pole relacji z modelem [XNagObEw]
		///</summary>
		public string SySlow
		{
			get => this._SySlow; 
			set
			{
				// The same cache rule as OkresO applies: only a different key discards the
				// description, and the notification below fires on every assignment.
				if (this._SySlow != value)
					this._SySlow_OPIS = null;
				SetProperty(ref this._SySlow, value);
				OnPropertyChanged(nameof(SySlow_OPIS));
			}
		}
		
		/// <summary>
		/// Pole opisowe relacji z modelem [XNagObEw]
		///</summary>
		public string SySlow_OPIS
		{
			get
			{
				// A null SySlow skips the lookup and returns null, while an empty string still
				// triggers one. The result arrives in the background, so the first read may return
				// null.
				if (_SySlow_OPIS == null && SySlow != null)
					GetSySlow_Opis();
				
				return _SySlow_OPIS;
			}
			set
			{
				SetProperty(ref this._SySlow_OPIS, value);
			}
		}

		/// <summary>
		/// Pobiera obiekt XNagObEw który jest powiązany poprzez pole SySlow
		///</summary> 
		public async Task<Result<XNagObEw>> GetSySlow_Object()
		{
			// Passes the key exactly as stored, including an empty string.
			return await XNagObEw.DajObiekt(this._SySlow);
		}

		/// <summary>
		/// Background helper for SySlow_OPIS. A failed Result leaves the cache null so that a later
		/// read retries.
		/// </summary>
		private async void GetSySlow_Opis()
		{
			var rslt = await GetSySlow_Object();
			if (!rslt.HasErrors) 
				SySlow_OPIS = rslt.Value.DajOpis();
		}

        /// <summary>
        /// Third record-key part, with no lookup or description of its own. The ColumnMember
        /// positions 1 to 5 in this class run over SyPodm, NaSkrFirmy, IdMiejscowosc, NIP and
        /// PESEL.
        /// </summary>
        private string _SyPodm = String.Empty;
		private static int _LengthSyPodm = 15;
		
		/// <summary>
		/// Max. długość pola [SyPodm]
		///</summary> 
		public static int LengthSyPodm => _LengthSyPodm; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [SyPodm]
		///</summary> 
		[SearchMember]
		[ColumnMember( InfraModelSelectorColumnTypes.Integer, "Symbol", 1 )]
		[ValueMember]
		public string SyPodm
		{
			get => this._SyPodm; 
			set => SetProperty(ref this._SyPodm, value);
		}
		

		/// <summary>
		/// Non-nullable date that starts at DateTime.MinValue. Unlike DataRozpDzial and DataRejestr
		/// it cannot hold "no date", and a NULL column leaves MinValue in place when read.
		/// </summary>
		private DateTime _DataObowOd = DateTime.MinValue;
		

		/// <summary>
		/// Składnia prezentacyjna pola [DataObowOd]
		///</summary> 
		public DateTime DataObowOd
		{
			get => this._DataObowOd; 
			set => SetProperty(ref this._DataObowOd, value);
		}
		
		/// <summary>
		/// Key into Obszary.Geografia.XPanstwa. The SELECT joins that table as t4 and returns its
		/// NaPL column as SyKraj_OPIS.
		/// </summary>
		private string _SyKraj = String.Empty;
		private static int _LengthSyKraj = 2;
		
		private string _SyKraj_OPIS;
		

		/// <summary>
		/// Max. długość pola [SyKraj]
		///</summary> 
		public static int LengthSyKraj => _LengthSyKraj; 
		

		/// <summary>
		/// Pole relacji z modelem [GarmeTor.XPanstwa]
		///</summary>
		public string SyKraj
		{
			get => this._SyKraj; 
			set
			{
				if (this._SyKraj != value)
					this._SyKraj_OPIS = null;
				SetProperty(ref this._SyKraj, value);
				OnPropertyChanged(nameof(SyKraj_OPIS));
			}
		}
		
		/// <summary>
		/// Pole opisowe relacji z modelem [GarmeTor.XPanstwa]
		///</summary>
		public string SyKraj_OPIS
		{
			get
			{
				// Same null rule as SySlow_OPIS: a null key means no lookup, and an empty string
				// still looks one up.
				if (_SyKraj_OPIS == null && SyKraj != null)
					GetSyKraj_Opis();
				
				return _SyKraj_OPIS;
			}
			set
			{
				SetProperty(ref this._SyKraj_OPIS, value);
			}
		}

		/// <summary>
		/// Pobiera obiekt GarmeTor.XPanstwa który jest powiązany poprzez pole SyKraj
		///</summary> 
		public async Task<Result<Obszary.Geografia.XPanstwa>> GetSyKraj_Object()
		{
			// The related type sits in the Obszary.Geografia namespace, so it is fully qualified
			// here.
			return await Obszary.Geografia.XPanstwa.DajObiekt(this._SyKraj);
		}

		/// <summary>
		/// Background helper for SyKraj_OPIS. A Result with errors stores nothing.
		/// </summary>
		private async void GetSyKraj_Opis()
		{
			var rslt = await GetSyKraj_Object();
			if (!rslt.HasErrors) 
				SyKraj_OPIS = rslt.Value.DajOpis();
		}

		

        /// <summary>
        /// Short company name. DajOpis returns exactly this, so ModelOpisProsty and
        /// ModelOpisZlozony show it too.
        /// </summary>
        private string _NaSkrFirmy = String.Empty;
		private static int _LengthNaSkrFirmy = 35;
		

		/// <summary>
		/// Max. długość pola [NaSkrFirmy]
		///</summary> 
		public static int LengthNaSkrFirmy => _LengthNaSkrFirmy; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [NaSkrFirmy]
		///</summary> 
		[SearchMember]
		[ColumnMember( InfraModelSelectorColumnTypes.Integer, "Nazwa skrócona", 2 )]
		[DisplayMember]
		public string NaSkrFirmy
		{
			get => this._NaSkrFirmy; 
			set
			{
                // ModelOpisProsty reads NaSkrFirmy through DajOpis, so its change is announced
                // here. ModelOpisZlozony returns the same text but gets no separate notification.
                SetProperty(ref this._NaSkrFirmy, value);
                OnPropertyChanged(nameof(ModelOpisProsty));
            }
		}
		
        /// <summary>
        /// NaFirmy1 to NaFirmy4 are four separate 35-character name lines, each stored one-to-one
        /// in its own column with no lookup.
        /// </summary>
        private string _NaFirmy1 = String.Empty;
		private static int _LengthNaFirmy1 = 35;
		

		/// <summary>
		/// Max. długość pola [NaFirmy1]
		///</summary> 
		public static int LengthNaFirmy1 => _LengthNaFirmy1; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [NaFirmy1]
		///</summary> 
		public string NaFirmy1
		{
			get => this._NaFirmy1; 
			set => SetProperty(ref this._NaFirmy1, value);
		}
		

        private string _NaFirmy2 = String.Empty;
		private static int _LengthNaFirmy2 = 35;
		

		/// <summary>
		/// Max. długość pola [NaFirmy2]
		///</summary> 
		public static int LengthNaFirmy2 => _LengthNaFirmy2; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [NaFirmy2]
		///</summary> 
		public string NaFirmy2
		{
			get => this._NaFirmy2; 
			set => SetProperty(ref this._NaFirmy2, value);
		}
		

        private string _NaFirmy3 = String.Empty;
		private static int _LengthNaFirmy3 = 35;
		

		/// <summary>
		/// Max. długość pola [NaFirmy3]
		///</summary> 
		public static int LengthNaFirmy3 => _LengthNaFirmy3; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [NaFirmy3]
		///</summary> 
		public string NaFirmy3
		{
			get => this._NaFirmy3; 
			set => SetProperty(ref this._NaFirmy3, value);
		}
		

        private string _NaFirmy4 = String.Empty;
		private static int _LengthNaFirmy4 = 35;
		

		/// <summary>
		/// Max. długość pola [NaFirmy4]
		///</summary> 
		public static int LengthNaFirmy4 => _LengthNaFirmy4; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [NaFirmy4]
		///</summary> 
		public string NaFirmy4
		{
			get => this._NaFirmy4; 
			set => SetProperty(ref this._NaFirmy4, value);
		}
		
		/// <summary>
		/// Key into XSlMiast, matched on NrMiasta and joined as t5. IdMiejscowosc points into the
		/// same table through a second join, t6, so the two city descriptions are independent.
		/// </summary>
		private short _IdPocztaMiejsc;
		
		private string _IdPocztaMiejsc_OPIS;
		
		
		/// <summary>
		/// Pole relacji z modelem [XSlMiast]
		///</summary>
		public short IdPocztaMiejsc
		{
			get => this._IdPocztaMiejsc; 
			set
			{
				if (this._IdPocztaMiejsc != value)
					this._IdPocztaMiejsc_OPIS = null;
				SetProperty(ref this._IdPocztaMiejsc, value);
				OnPropertyChanged(nameof(IdPocztaMiejsc_OPIS));
			}
		}
		
		/// <summary>
		/// Pole opisowe relacji z modelem [XSlMiast]
		///</summary>
		public string IdPocztaMiejsc_OPIS
		{
			get
			{
				// A short key is never null, so only the cache is checked and 0 is looked up too.
				// A failed lookup leaves null, and every read retries.
				if (_IdPocztaMiejsc_OPIS == null)
					GetIdPocztaMiejsc_Opis();
				
				return _IdPocztaMiejsc_OPIS;
			}
			set
			{
				SetProperty(ref this._IdPocztaMiejsc_OPIS, value);
			}
		}

		/// <summary>
		/// Pobiera obiekt XSlMiast który jest powiązany poprzez pole IdPocztaMiejsc
		///</summary> 
		public async Task<Result<Obszary.Geografia.XSlMiast>> GetIdPocztaMiejsc_Object()
		{
			// Uses the same XSlMiast.DajObiekt as GetIdMiejscowosc_Object. Only the key field
			// passed differs.
			return await Obszary.Geografia.XSlMiast.DajObiekt(this._IdPocztaMiejsc);
		}

		private async void GetIdPocztaMiejsc_Opis()
		{
			var rslt = await GetIdPocztaMiejsc_Object();
			if (!rslt.HasErrors) 
				IdPocztaMiejsc_OPIS = rslt.Value.DajOpis();
		}

		

        /// <summary>
        /// Postal code kept as plain text. Nothing here derives it from IdPocztaMiejsc or checks it
        /// against that key.
        /// </summary>
        private string _KodPoczt = String.Empty;
		private static int _LengthKodPoczt = 15;
		

		/// <summary>
		/// Max. długość pola [KodPoczt]
		///</summary> 
		public static int LengthKodPoczt => _LengthKodPoczt; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [KodPoczt]
		///</summary> 
		public string KodPoczt
		{
			get => this._KodPoczt; 
			set => SetProperty(ref this._KodPoczt, value);
		}
		
		/// <summary>
		/// Second key into XSlMiast, joined as t6 on NrMiasta. Its cache is separate from
		/// IdPocztaMiejsc even when both hold the same number.
		/// </summary>
		private short _IdMiejscowosc;
		
		private string _IdMiejscowosc_OPIS;
		
		
		/// <summary>
		/// Składnia prezentacyjna pola [IdMiejscowosc]
		///</summary> 
		[ColumnMember( InfraModelSelectorColumnTypes.Integer, "Miejscowość", 3 )]
		public short IdMiejscowosc
		{
			get => this._IdMiejscowosc; 
			set
			{
				// A real change clears only this field's description. IdPocztaMiejsc_OPIS is
				// unaffected.
				if (this._IdMiejscowosc != value)
					this._IdMiejscowosc_OPIS = null;
				SetProperty(ref this._IdMiejscowosc, value);
				OnPropertyChanged(nameof(IdMiejscowosc_OPIS));
			}
		}
		
		/// <summary>
		/// Pole opisowe relacji z modelem [XSlMiast]
		///</summary>
		public string IdMiejscowosc_OPIS
		{
			get
			{
				// As with IdPocztaMiejsc_OPIS, any value including 0 starts a background lookup
				// while the cache is null.
				if (_IdMiejscowosc_OPIS == null)
					GetIdMiejscowosc_Opis();
				
				return _IdMiejscowosc_OPIS;
			}
			set
			{
				SetProperty(ref this._IdMiejscowosc_OPIS, value);
			}
		}

		/// <summary>
		/// Pobiera obiekt XSlMiast który jest powiązany poprzez pole IdMiejscowosc
		///</summary> 
		public async Task<Result<Obszary.Geografia.XSlMiast>> GetIdMiejscowosc_Object()
		{
			return await Obszary.Geografia.XSlMiast.DajObiekt(this._IdMiejscowosc);
		}

		private async void GetIdMiejscowosc_Opis()
		{
			var rslt = await GetIdMiejscowosc_Object();
			if (!rslt.HasErrors) 
				IdMiejscowosc_OPIS = rslt.Value.DajOpis();
		}

		

        /// <summary>
        /// Street, house number and flat number are stored as text. NrDomu and NrLokalu are strings
        /// with an exposed limit of 10, so values such as 12A fit.
        /// </summary>
        private string _Ulica = String.Empty;
		private static int _LengthUlica = 50;
		

		/// <summary>
		/// Max. długość pola [Ulica]
		///</summary> 
		public static int LengthUlica => _LengthUlica; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [Ulica]
		///</summary> 
		public string Ulica
		{
			get => this._Ulica; 
			set => SetProperty(ref this._Ulica, value);
		}
		

        private string _NrDomu = String.Empty;
		private static int _LengthNrDomu = 10;
		

		/// <summary>
		/// Max. długość pola [NrDomu]
		///</summary> 
		public static int LengthNrDomu => _LengthNrDomu; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [NrDomu]
		///</summary> 
		public string NrDomu
		{
			get => this._NrDomu; 
			set => SetProperty(ref this._NrDomu, value);
		}
		

        private string _NrLokalu = String.Empty;
		private static int _LengthNrLokalu = 10;
		

		/// <summary>
		/// Max. długość pola [NrLokalu]
		///</summary> 
		public static int LengthNrLokalu => _LengthNrLokalu; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [NrLokalu]
		///</summary> 
		public string NrLokalu
		{
			get => this._NrLokalu; 
			set => SetProperty(ref this._NrLokalu, value);
		}
		
        /// <summary>
        /// Key into Obszary.Kontrahenci.XFormyPrawne, joined as t7. The joined Nazwa column fills
        /// SyFormyPraw_OPIS.
        /// </summary>
        private string _SyFormyPraw = String.Empty;
		private static int _LengthSyFormyPraw = 10;
		
		private string _SyFormyPraw_OPIS;

		/// <summary>
		/// Max. długość pola [SyFormyPraw]
		///</summary> 
		public static int LengthSyFormyPraw => _LengthSyFormyPraw; 
		

		/// <summary>
		/// Pole relacji z modelem [GarmeTor.XFormyPrawne]
		///</summary>
		public string SyFormyPraw
		{
			get => this._SyFormyPraw; 
			set
			{
				if (this._SyFormyPraw != value)
					this._SyFormyPraw_OPIS = null;
				SetProperty(ref this._SyFormyPraw, value);
				OnPropertyChanged(nameof(SyFormyPraw_OPIS));
			}
		}
		
		/// <summary>
		/// Pole opisowe relacji z modelem [GarmeTor.XFormyPrawne]
		///</summary>
		public string SyFormyPraw_OPIS
		{
			get
			{
				// A null key skips the lookup. Otherwise the text is fetched in the background and
				// stored through the setter.
				if (_SyFormyPraw_OPIS == null && SyFormyPraw != null)
					GetSyFormyPraw_Opis();
				
				return _SyFormyPraw_OPIS;
			}
			set
			{
				SetProperty(ref this._SyFormyPraw_OPIS, value);
			}
		}

		/// <summary>
		/// Pobiera obiekt GarmeTor.XFormyPrawne który jest powiązany poprzez pole SyFormyPraw
		///</summary> 
		public async Task<Result<Obszary.Kontrahenci.XFormyPrawne>> GetSyFormyPraw_Object()
		{
			return await Obszary.Kontrahenci.XFormyPrawne.DajObiekt(this._SyFormyPraw);
		}

		private async void GetSyFormyPraw_Opis()
		{
			var rslt = await GetSyFormyPraw_Object();
			if (!rslt.HasErrors) 
				SyFormyPraw_OPIS = rslt.Value.DajOpis();
		}

		
		/// <summary>
		/// Plain flag with no lookup. A NULL column leaves false when the row is read by
		/// ReaderToObject or DataRow2Entity.
		/// </summary>
		private bool _PlaciVAT;
		

		/// <summary>
		/// Składnia prezentacyjna pola [PlaciVAT]
		///</summary> 
		public bool PlaciVAT
		{
			get => this._PlaciVAT; 
			set => SetProperty(ref this._PlaciVAT, value);
		}
		

        /// <summary>
        /// NIP, NIPKlucz and NIPUE are three separate 20-character columns. Nothing in this class
        /// derives one from another.
        /// </summary>
        private string _NIP = String.Empty;
		private static int _LengthNIP = 20;
		

		/// <summary>
		/// Max. długość pola [NIP]
		///</summary> 
		public static int LengthNIP => _LengthNIP; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [NIP]
		///</summary> 
		[SearchMember]
		[ColumnMember( InfraModelSelectorColumnTypes.Integer, "NIP", 4 )]
		public string NIP
		{
			get => this._NIP; 
			set => SetProperty(ref this._NIP, value);
		}
		

        private string _NIPKlucz = String.Empty;
		private static int _LengthNIPKlucz = 20;
		

		/// <summary>
		/// Max. długość pola [NIPKlucz]
		///</summary> 
		public static int LengthNIPKlucz => _LengthNIPKlucz; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [NIPKlucz]
		///</summary> 
		public string NIPKlucz
		{
			get => this._NIPKlucz; 
			set => SetProperty(ref this._NIPKlucz, value);
		}
		

        private string _NIPUE = String.Empty;
		private static int _LengthNIPUE = 20;
		

		/// <summary>
		/// Max. długość pola [NIPUE]
		///</summary> 
		public static int LengthNIPUE => _LengthNIPUE; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [NIPUE]
		///</summary> 
		public string NIPUE
		{
			get => this._NIPUE; 
			set => SetProperty(ref this._NIPUE, value);
		}
		

        /// <summary>
        /// Searchable field with a limit of 20. It is copied to and from its column as text, with
        /// no format check here.
        /// </summary>
        private string _PESEL = String.Empty;
		private static int _LengthPESEL = 20;
		

		/// <summary>
		/// Max. długość pola [PESEL]
		///</summary> 
		public static int LengthPESEL => _LengthPESEL; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [PESEL]
		///</summary> 
		[SearchMember]
		[ColumnMember( InfraModelSelectorColumnTypes.Integer, "PESEL", 5 )]
		public string PESEL
		{
			get => this._PESEL; 
			set => SetProperty(ref this._PESEL, value);
		}
		

        /// <summary>
        /// Regon, Regon2 and Regon3 are independent 15-character columns, each read and saved
        /// one-to-one.
        /// </summary>
        private string _Regon = String.Empty;
		private static int _LengthRegon = 15;
		

		/// <summary>
		/// Max. długość pola [Regon]
		///</summary> 
		public static int LengthRegon => _LengthRegon; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [Regon]
		///</summary> 
		public string Regon
		{
			get => this._Regon; 
			set => SetProperty(ref this._Regon, value);
		}
		

        private string _Regon2 = String.Empty;
		private static int _LengthRegon2 = 15;
		

		/// <summary>
		/// Max. długość pola [Regon2]
		///</summary> 
		public static int LengthRegon2 => _LengthRegon2; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [Regon2]
		///</summary> 
		public string Regon2
		{
			get => this._Regon2; 
			set => SetProperty(ref this._Regon2, value);
		}
		

        private string _Regon3 = String.Empty;
		private static int _LengthRegon3 = 15;
		

		/// <summary>
		/// Max. długość pola [Regon3]
		///</summary> 
		public static int LengthRegon3 => _LengthRegon3; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [Regon3]
		///</summary> 
		public string Regon3
		{
			get => this._Regon3; 
			set => SetProperty(ref this._Regon3, value);
		}
		
        /// <summary>
        /// Key into Obszary.Waluty.XWykazWalut with a limit of 3. The joined NaWaluty column fills
        /// SyWaluty_OPIS.
        /// </summary>
        private string _SyWaluty = String.Empty;
		private static int _LengthSyWaluty = 3;
		
		private string _SyWaluty_OPIS;

		/// <summary>
		/// Max. długość pola [SyWaluty]
		///</summary> 
		public static int LengthSyWaluty => _LengthSyWaluty; 
		

		/// <summary>
		/// Pole relacji z modelem [GarmeTor.XWykazWalut]
		///</summary>
		public string SyWaluty
		{
			get => this._SyWaluty; 
			set
			{
				if (this._SyWaluty != value)
					this._SyWaluty_OPIS = null;
				SetProperty(ref this._SyWaluty, value);
				OnPropertyChanged(nameof(SyWaluty_OPIS));
			}
		}
		
		/// <summary>
		/// Pole opisowe relacji z modelem [GarmeTor.XWykazWalut]
		///</summary>
		public string SyWaluty_OPIS
		{
			get
			{
				// The same rules as the other string keys apply: no lookup for a null key, and a
				// background lookup otherwise.
				if (_SyWaluty_OPIS == null && SyWaluty != null)
					GetSyWaluty_Opis();
				
				return _SyWaluty_OPIS;
			}
			set
			{
				SetProperty(ref this._SyWaluty_OPIS, value);
			}
		}

		/// <summary>
		/// Pobiera obiekt GarmeTor.XWykazWalut który jest powiązany poprzez pole SyWaluty
		///</summary> 
		public async Task<Result<Obszary.Waluty.XWykazWalut>> GetSyWaluty_Object()
		{
			return await Obszary.Waluty.XWykazWalut.DajObiekt(this._SyWaluty);
		}

		private async void GetSyWaluty_Opis()
		{
			var rslt = await GetSyWaluty_Object();
			if (!rslt.HasErrors) 
				SyWaluty_OPIS = rslt.Value.DajOpis();
		}

		
		/// <summary>
		/// Nullable date. Dodaj and Zmien send DBNull when it is null, because boxing a null
		/// DateTime? yields a null reference and the ?? then applies.
		/// </summary>
		private DateTime? _DataRozpDzial;
		

		/// <summary>
		/// Składnia prezentacyjna pola [DataRozpDzial]
		///</summary> 
		public DateTime? DataRozpDzial
		{
			get => this._DataRozpDzial; 
			set => SetProperty(ref this._DataRozpDzial, value);
		}
		

        /// <summary>
        /// OrganRejestr and DokRejestr are free text stored as given, with limits of 50 and 30.
        /// </summary>
        private string _OrganRejestr = String.Empty;
		private static int _LengthOrganRejestr = 50;
		

		/// <summary>
		/// Max. długość pola [OrganRejestr]
		///</summary> 
		public static int LengthOrganRejestr => _LengthOrganRejestr; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [OrganRejestr]
		///</summary> 
		public string OrganRejestr
		{
			get => this._OrganRejestr; 
			set => SetProperty(ref this._OrganRejestr, value);
		}
		

        private string _DokRejestr = String.Empty;
		private static int _LengthDokRejestr = 30;
		

		/// <summary>
		/// Max. długość pola [DokRejestr]
		///</summary> 
		public static int LengthDokRejestr => _LengthDokRejestr; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [DokRejestr]
		///</summary> 
		public string DokRejestr
		{
			get => this._DokRejestr; 
			set => SetProperty(ref this._DokRejestr, value);
		}
		

		/// <summary>
		/// Nullable like DataRozpDzial. DataRow2Entity sets it back to null explicitly when the
		/// column is NULL.
		/// </summary>
		private DateTime? _DataRejestr;
		

		/// <summary>
		/// Składnia prezentacyjna pola [DataRejestr]
		///</summary> 
		public DateTime? DataRejestr
		{
			get => this._DataRejestr; 
			set => SetProperty(ref this._DataRejestr, value);
		}
		

        /// <summary>
        /// OpisFirmy1 and OpisFirmy2 are two 80-character free-text lines.
        /// </summary>
        private string _OpisFirmy1 = String.Empty;
		private static int _LengthOpisFirmy1 = 80;
		

		/// <summary>
		/// Max. długość pola [OpisFirmy1]
		///</summary> 
		public static int LengthOpisFirmy1 => _LengthOpisFirmy1; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [OpisFirmy1]
		///</summary> 
		public string OpisFirmy1
		{
			get => this._OpisFirmy1; 
			set => SetProperty(ref this._OpisFirmy1, value);
		}
		

        private string _OpisFirmy2 = String.Empty;
		private static int _LengthOpisFirmy2 = 80;
		

		/// <summary>
		/// Max. długość pola [OpisFirmy2]
		///</summary> 
		public static int LengthOpisFirmy2 => _LengthOpisFirmy2; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [OpisFirmy2]
		///</summary> 
		public string OpisFirmy2
		{
			get => this._OpisFirmy2; 
			set => SetProperty(ref this._OpisFirmy2, value);
		}
		

        /// <summary>
        /// OperOtw and DataOtw are ordinary fields here. Unlike Oper and DataCzas, Usun does not
        /// stamp them.
        /// </summary>
        private string _OperOtw = String.Empty;
		private static int _LengthOperOtw = 10;
		

		/// <summary>
		/// Max. długość pola [OperOtw]
		///</summary> 
		public static int LengthOperOtw => _LengthOperOtw; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [OperOtw]
		///</summary> 
		public string OperOtw
		{
			get => this._OperOtw; 
			set => SetProperty(ref this._OperOtw, value);
		}
		

		/// <summary>
		/// Starts at DateTime.MinValue and, being non-nullable, is always sent as a date value,
		/// never as DBNull.
		/// </summary>
		private DateTime _DataOtw = DateTime.MinValue;
		

		/// <summary>
		/// Składnia prezentacyjna pola [DataOtw]
		///</summary> 
		public DateTime DataOtw
		{
			get => this._DataOtw; 
			set => SetProperty(ref this._DataOtw, value);
		}
		

		/// <summary>
		/// Activity flag stored on the row. DajWszystko does not filter on it, so inactive rows are
		/// returned unless a filter names Aktywny.
		/// </summary>
		private bool _Aktywny;
		

		/// <summary>
		/// Składnia prezentacyjna pola [Aktywny]
		///</summary> 
		public bool Aktywny
		{
			get => this._Aktywny; 
			set => SetProperty(ref this._Aktywny, value);
		}
		

        /// <summary>
        /// Three-character status text with no lookup and no check against a list of values.
        /// </summary>
        private string _Status = String.Empty;
		private static int _LengthStatus = 3;
		

		/// <summary>
		/// Max. długość pola [Status]
		///</summary> 
		public static int LengthStatus => _LengthStatus; 
		

		/// <summary>
		/// Składnia prezentacyjna pola [Status]
		///</summary> 
		public string Status
		{
			get => this._Status; 
			set => SetProperty(ref this._Status, value);
		}
		

		/// <summary>
		/// Prosty opis pojedynczego obiektu
		///</summary>		
		public override string ModelOpisProsty
		{
			get
			{
				// Same text as DajOpis, that is NaSkrFirmy. The NaSkrFirmy setter raises the
				// change notification for this property.
				return DajOpis();
            }
		}
        
		/// <summary>
		/// Złożony opis pojedynczego obiektu
		///</summary>		
		public override string ModelOpisZlozony
		{
			get
			{
				// Returns the simple description unchanged, so the two descriptions always match.
				return ModelOpisProsty;
			}
		}

		/// <summary>
		/// Unikalny klucz pojedynczego obiektu
		///</summary>
        public override string ModelKlucz
        {
            get
            {
                // Joins the three key parts with Environment.NewLine. For example, OkresO 5,
                // SySlow "ABC" and SyPodm "X1" give "5", "ABC" and "X1" on three lines. The
                // separator keeps keys such as (1, "2A") and (12, "A") apart.
                return OkresO .ToString() +  Environment.NewLine + SySlow .ToString() +  Environment.NewLine + SyPodm .ToString();
			}
		}
        
		/// <summary>
		///Metoda sprawdza czy porównywany obiekt ma taką samą zawartość
		///<param name="obj">obiekt</param>
		///</summary> 
		public override bool Equals(object obj)
		{
			// A null argument is never equal.
			if (ReferenceEquals(obj, null)) return false;
			// The exact runtime types must match, so a derived-class instance never equals this
			// one. After this check the as-cast below cannot yield null.
			if (GetType() != obj.GetType()) return false;
			var item = obj as XFirmaCechy;
			// Only the three key fields count, so objects with the same key but different names or
			// addresses are equal. Strings compare ordinally, so "abc" and "ABC" differ.
			if (item.OkresO == this.OkresO && item.SySlow == this.SySlow && item.SyPodm == this.SyPodm)
				return true;
			else
				return false;
		}

		/// <summary>
		///Metoda zwraca unikalny HashCode
		///</summary> 
		public override int GetHashCode()
		{
			// Concatenates the same three fields that Equals compares, so equal objects get equal
			// hashes. With no separator, (1, "2A", "X") and (12, "A", "X") build the same string
			// and share a hash, which is allowed for a hash code.
			var unique = "";
						unique += OkresO.ToString();
						unique += SySlow.ToString();
						unique += SyPodm.ToString();
			return unique.GetHashCode();
		}
		
		/// <summary>
		/// Dane do Edytowania SelectItem
		///</summary> 
		public string DajOpis()
		{
			// Returns NaSkrFirmy as it stands. An empty short name gives an empty description.
			var opis = NaSkrFirmy;
			return opis;
		}		
        
		/// <summary>
		/// Pobiera listę wszystkich obiektów
		///</summary> 
		public static async Task<Result<IEnumerable<XFirmaCechy>>> DajWszystko(SqlTransaction trn = null)
		{
			// In the web application the call is forwarded with the transaction inside the
			// argument array, and none of the database code below runs.
			if (App.IsWebApp)
			{
				return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XFirmaCechy>>>(null, new object[]{trn });
			}
	        
			// Any exception below, including one raised while opening the connection, becomes an
			// error Result instead of propagating.
			try
			{
			var rslt = new List<XFirmaCechy>();
			var comm = GetCommand(trn);
			// The column order is fixed. The 38 table columns come first, at ordinals 0 to 37, in
			// the order ReaderToObject reads them by index, followed by the seven _OPIS aliases.
			// LEFT OUTER JOINs keep rows whose key has no match and leave that description NULL.
			comm.CommandText = @"SELECT t1.OkresO, t1.SySlow, t1.SyPodm, t1.DataObowOd, t1.SyKraj, t1.NaSkrFirmy, t1.NaFirmy1, t1.NaFirmy2, t1.NaFirmy3, t1.NaFirmy4, t1.IdPocztaMiejsc, t1.KodPoczt, t1.IdMiejscowosc, t1.Ulica, t1.NrDomu, t1.NrLokalu, t1.SyFormyPraw, t1.PlaciVAT, t1.NIP, t1.NIPKlucz, t1.NIPUE, t1.PESEL, t1.Regon, t1.Regon2, t1.Regon3, t1.SyWaluty, t1.DataRozpDzial, t1.OrganRejestr, t1.DokRejestr, t1.DataRejestr, t1.OpisFirmy1, t1.OpisFirmy2, t1.OperOtw, t1.DataOtw, t1.Aktywny, t1.Status, t1.Oper, t1.DataCzas, t2.Opis as OkresO_OPIS, t3.NzSlow as SySlow_OPIS, t4.NaPL as SyKraj_OPIS, t5.NMiasta as IdPocztaMiejsc_OPIS, t6.NMiasta as IdMiejscowosc_OPIS, t7.Nazwa as SyFormyPraw_OPIS, t8.NaWaluty as SyWaluty_OPIS FROM XFirmaCechy t1 LEFT OUTER JOIN XOkresy t2 ON t2.OkresO = t1.OkresO LEFT OUTER JOIN XNagObEw t3 ON t3.SySlow = t1.SySlow LEFT OUTER JOIN XPanstwa t4 ON t4.SyKraj = t1.SyKraj LEFT OUTER JOIN XSlMiast t5 ON t5.NrMiasta = t1.IdPocztaMiejsc LEFT OUTER JOIN XSlMiast t6 ON t6.NrMiasta = t1.IdMiejscowosc LEFT OUTER JOIN XFormyPrawne t7 ON t7.SyFormyPraw = t1.SyFormyPraw LEFT OUTER JOIN XWykazWalut t8 ON t8.SyWaluty = t1.SyWaluty";
			// Despite its name, isCnOpen true means the connection was closed on entry and is
			// opened here, so this method also closes it. A connection already open, such as one
			// inside a caller's transaction, is left open.
			var isCnOpen = true;
			if (comm.Connection.State == ConnectionState.Open)
			{
				isCnOpen = false;
			}
			else
			{
				comm.Connection.Open();
			}
			try
			{
			using (var reader = comm.ExecuteReader())
			{
				while (reader.Read())
				{
					// Uses the default ordinal mode, so it depends on the column order of the
					// SELECT above.
					rslt.Add(ReaderToObject(reader));
				}
			reader.Close();
			}
			}
			finally
			{
			// Runs even when reading throws, and closes only a connection this method opened. The
			// exception then reaches the outer catch.
			if (isCnOpen && comm.Connection.State == ConnectionState.Open)
			{
				comm.Connection.Close();
			}
			}
			// An empty table gives a successful Result with an empty list, not an error.
			return Result<IEnumerable<XFirmaCechy>>.Success(rslt);
			}
			catch (Exception ex)
			{
				return Result<IEnumerable<XFirmaCechy>>.Error("Błąd pobierania danych", ex.Message, ex);
			}
		}

		/// <summary>
		/// Whitelist of the 38 column names a filter may use, compared case-insensitively. Names
		/// are spliced into the SQL text, so only these can reach it, while filter values always
		/// travel as parameters.
		/// </summary>
		private static readonly HashSet<string> _KolumnyFiltru = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"OkresO", "SySlow", "SyPodm", "DataObowOd", "SyKraj", "NaSkrFirmy", "NaFirmy1", "NaFirmy2", "NaFirmy3", "NaFirmy4",
			"IdPocztaMiejsc", "KodPoczt", "IdMiejscowosc", "Ulica", "NrDomu", "NrLokalu", "SyFormyPraw", "PlaciVAT", "NIP", "NIPKlucz",
			"NIPUE", "PESEL", "Regon", "Regon2", "Regon3", "SyWaluty", "DataRozpDzial", "OrganRejestr", "DokRejestr", "DataRejestr",
			"OpisFirmy1", "OpisFirmy2", "OperOtw", "DataOtw", "Aktywny", "Status", "Oper", "DataCzas"
		};

		/// <summary>
		/// Comparison operators allowed in filters. Operators are spliced in with spaces around
		/// them, so word operators such as LIKE and NOT LIKE stay apart from the column and parameter.
		/// </summary>
		private static readonly HashSet<string> _OperatoryFiltru = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE"
		};

		//FilterByParameterList
		public static async Task<Result<IEnumerable<XFirmaCechy>>> DajWszystkoFilterByParameterList(List<FilterParameter> parameters, SqlTransaction trn = null)
		{
			if (App.IsWebApp)
			{
				return await WebAPICommonClient.GetResultPOST<Result<IEnumerable<XFirmaCechy>>>(null, new object[]{parameters,  trn });
			}

			try
			{
			var rslt = new List<XFirmaCechy>();
			var comm = GetCommand(trn);
			string sqlCommand = @"SELECT t1.OkresO, t1.SySlow, t1.SyPodm, t1.DataObowOd, t1.SyKraj, t1.NaSkrFirmy, t1.NaFirmy1, t1.NaFirmy2, t1.NaFirmy3, t1.NaFirmy4, t1.IdPocztaMiejsc, t1.KodPoczt, t1.IdMiejscowosc, t1.Ulica, t1.NrDomu, t1.NrLokalu, t1.SyFormyPraw, t1.PlaciVAT, t1.NIP, t1.NIPKlucz, t1.NIPUE, t1.PESEL, t1.Regon, t1.Regon2, t1.Regon3, t1.SyWaluty, t1.DataRozpDzial, t1.OrganRejestr, t1.DokRejestr, t1.DataRejestr, t1.OpisFirmy1, t1.OpisFirmy2, t1.OperOtw, t1.DataOtw, t1.Aktywny, t1.Status, t1.Oper, t1.DataCzas, t2.Opis as OkresO_OPIS, t3.NzSlow as SySlow_OPIS, t4.NaPL as SyKraj_OPIS, t5.NMiasta as IdPocztaMiejsc_OPIS, t6.NMiasta as IdMiejscowosc_OPIS, t7.Nazwa as SyFormyPraw_OPIS, t8.NaWaluty as SyWaluty_OPIS FROM XFirmaCechy t1 LEFT OUTER JOIN XOkresy t2 ON t2.OkresO = t1.OkresO LEFT OUTER JOIN XNagObEw t3 ON t3.SySlow = t1.SySlow LEFT OUTER JOIN XPanstwa t4 ON t4.SyKraj = t1.SyKraj LEFT OUTER JOIN XSlMiast t5 ON t5.NrMiasta = t1.IdPocztaMiejsc LEFT OUTER JOIN XSlMiast t6 ON t6.NrMiasta = t1.IdMiejscowosc LEFT OUTER JOIN XFormyPrawne t7 ON t7.SyFormyPraw = t1.SyFormyPraw LEFT OUTER JOIN XWykazWalut t8 ON t8.SyWaluty = t1.SyWaluty";
			// A null or empty list skips the WHERE clause, so the query returns every row just as
			// DajWszystko does.
			if (parameters != null && parameters.Count() > 0)
			{
				bool addAnd = false;
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb.Append(sqlCommand);
				sb.Append(" WHERE ");
				for (int i = 0; i < parameters.Count; i++)
				{
					FilterParameter param = parameters[i];

					// A name or operator outside the whitelists throws ArgumentException, which
					// the outer catch turns into an error Result before any query runs. A null
					// name or operator counts as an empty string and is rejected. The operator is
					// trimmed only for this check.
					if (!_KolumnyFiltru.Contains(Convert.ToString(param.ParameterName) ?? "")
						|| !_OperatoryFiltru.Contains((Convert.ToString(param.Operator) ?? "").Trim()))
						throw new ArgumentException("Nieprawidłowy parametr filtru");
					
					// Every clause after the first is prefixed with AND. There is no way to
					// express OR through this list.
					if (addAnd)
					{
						sb.Append(" AND ");
					}
					addAnd = true;
					
					// The loop index in each parameter name keeps repeated columns apart. Filters
					// NIP = x and NIP <> y become "t1.NIP = @0NIP AND t1.NIP <> @1NIP". The
					// operator is inserted as given, between spaces.
					sb.Append($"t1.{param.ParameterName} {param.Operator} @{i}{param.ParameterName}");
					// A null filter value is sent as DBNull.
					comm.Parameters.AddWithValue($"@{i}{param.ParameterName}", (object)param.Value ?? DBNull.Value);
				}
				sqlCommand = sb.ToString();
			}
			comm.CommandText = sqlCommand;
			var isCnOpen = true;
			if (comm.Connection.State == ConnectionState.Open)
			{
				isCnOpen = false;
			}
			else
			{
				comm.Connection.Open();
			}
			try
			{
			using (var reader = comm.ExecuteReader())
			{
				while (reader.Read())
				{
					rslt.Add(ReaderToObject(reader));
				}
			reader.Close();
			}
			}
			finally
			{
			if (isCnOpen && comm.Connection.State == ConnectionState.Open)
			{
				comm.Connection.Close();
			}
			}
				return Result<IEnumerable<XFirmaCechy>>.Success(rslt);
			}
			catch (Exception ex)
			{
				return Result<IEnumerable<XFirmaCechy>>.Error("Błąd pobierania danych", ex.Message, ex);
			}
		}
        
		/// <summary>
		/// Pobiera obiekt o wskazanym kluczu
		///</summary>
		public static async Task<Result<XFirmaCechy>> DajObiekt(short _OkresO, string _SySlow, string _SyPodm, SqlTransaction trn = null)
		{
			// Forwards the three key values and the transaction when running as a web application.
			if (App.IsWebApp)
				return await WebAPICommonClient.GetResultPOST<Result<XFirmaCechy>>(null, new object[]{ _OkresO, _SySlow, _SyPodm, trn });
			// Unlike DajWszystko, this method has no catch, so a database exception reaches the
			// caller instead of becoming an error Result.
			var retEnt = default(XFirmaCechy);
			var comm = GetCommand(trn);
			comm.CommandText = @"SELECT t1.OkresO, t1.SySlow, t1.SyPodm, t1.DataObowOd, t1.SyKraj, t1.NaSkrFirmy, t1.NaFirmy1, t1.NaFirmy2, t1.NaFirmy3, t1.NaFirmy4, t1.IdPocztaMiejsc, t1.KodPoczt, t1.IdMiejscowosc, t1.Ulica, t1.NrDomu, t1.NrLokalu, t1.SyFormyPraw, t1.PlaciVAT, t1.NIP, t1.NIPKlucz, t1.NIPUE, t1.PESEL, t1.Regon, t1.Regon2, t1.Regon3, t1.SyWaluty, t1.DataRozpDzial, t1.OrganRejestr, t1.DokRejestr, t1.DataRejestr, t1.OpisFirmy1, t1.OpisFirmy2, t1.OperOtw, t1.DataOtw, t1.Aktywny, t1.Status, t1.Oper, t1.DataCzas, t2.Opis as OkresO_OPIS, t3.NzSlow as SySlow_OPIS, t4.NaPL as SyKraj_OPIS, t5.NMiasta as IdPocztaMiejsc_OPIS, t6.NMiasta as IdMiejscowosc_OPIS, t7.Nazwa as SyFormyPraw_OPIS, t8.NaWaluty as SyWaluty_OPIS FROM XFirmaCechy t1 LEFT OUTER JOIN XOkresy t2 ON t2.OkresO = t1.OkresO LEFT OUTER JOIN XNagObEw t3 ON t3.SySlow = t1.SySlow LEFT OUTER JOIN XPanstwa t4 ON t4.SyKraj = t1.SyKraj LEFT OUTER JOIN XSlMiast t5 ON t5.NrMiasta = t1.IdPocztaMiejsc LEFT OUTER JOIN XSlMiast t6 ON t6.NrMiasta = t1.IdMiejscowosc LEFT OUTER JOIN XFormyPrawne t7 ON t7.SyFormyPraw = t1.SyFormyPraw LEFT OUTER JOIN XWykazWalut t8 ON t8.SyWaluty = t1.SyWaluty WHERE t1.OkresO=@OkresO AND t1.SySlow=@SySlow AND t1.SyPodm=@SyPodm";
			// A short is boxed and never null, so the ?? only takes effect for the two string
			// keys.
			comm.Parameters.AddWithValue("@OkresO", (object)_OkresO ?? DBNull.Value);
			comm.Parameters.AddWithValue("@SySlow", (object)_SySlow ?? DBNull.Value);
			comm.Parameters.AddWithValue("@SyPodm", (object)_SyPodm ?? DBNull.Value);
			var isCnOpen = true;
			if (comm.Connection.State == ConnectionState.Open)
			{
				isCnOpen = false;
			}
			else
			{
				comm.Connection.Open();
			}
			try
			{
			using (var reader = comm.ExecuteReader())
			{
				// Only the first row is read. Any further rows are ignored.
				if (reader.Read())
				{
					retEnt = ReaderToObject(reader);
				}

				reader.Close();
			}
			}
			finally
			{
			if (isCnOpen && comm.Connection.State == ConnectionState.Open)
			{
				comm.Connection.Close();
			}
			}
			// A missing row gives an error Result carrying OBJECTNOTFOUND rather than a null
			// value.
			if (retEnt != null)
				return Result<XFirmaCechy>.Success(retEnt);
			return Result<XFirmaCechy>.Error("OBJECTNOTFOUND");
		}
		
		/// <summary>
		/// Insert 
		///</summary>
        public async Task<Result<XFirmaCechy>> Dodaj(SqlTransaction trn = null)
        {            
			// In the web application this object itself is sent along with the transaction.
			if (App.IsWebApp)
				return await WebAPICommonClient.GetResultPOST<Result<XFirmaCechy>>(this, new object[]{ trn });
			var canAdd = "";
			if (canAdd != "")
            {
                return Result<XFirmaCechy>.Error(canAdd, "RECORDNOTINSERTED");
            }
            // Without a caller's transaction, one comes from GetTransaction and this method
            // commits or rolls it back itself. With a caller's transaction, ending it is left to
            // the caller.
            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }
			var comm = GetCommand(trn);
			// Writes every column, including the key. Oper and DataCzas are used as they stand on
			// the object, because Dodaj does not set them.
			comm.CommandText = @"INSERT INTO XFirmaCechy(OkresO, SySlow, SyPodm, DataObowOd, SyKraj, NaSkrFirmy, NaFirmy1, NaFirmy2, NaFirmy3, NaFirmy4, IdPocztaMiejsc, KodPoczt, IdMiejscowosc, Ulica, NrDomu, NrLokalu, SyFormyPraw, PlaciVAT, NIP, NIPKlucz, NIPUE, PESEL, Regon, Regon2, Regon3, SyWaluty, DataRozpDzial, OrganRejestr, DokRejestr, DataRejestr, OpisFirmy1, OpisFirmy2, OperOtw, DataOtw, Aktywny, Status, Oper, DataCzas) VALUES (@OkresO, @SySlow, @SyPodm, @DataObowOd, @SyKraj, @NaSkrFirmy, @NaFirmy1, @NaFirmy2, @NaFirmy3, @NaFirmy4, @IdPocztaMiejsc, @KodPoczt, @IdMiejscowosc, @Ulica, @NrDomu, @NrLokalu, @SyFormyPraw, @PlaciVAT, @NIP, @NIPKlucz, @NIPUE, @PESEL, @Regon, @Regon2, @Regon3, @SyWaluty, @DataRozpDzial, @OrganRejestr, @DokRejestr, @DataRejestr, @OpisFirmy1, @OpisFirmy2, @OperOtw, @DataOtw, @Aktywny, @Status, @Oper, @DataCzas)";
			// For value-type fields such as OkresO the ?? never applies. Only null strings and
			// null nullable dates become DBNull.
			comm.Parameters.AddWithValue("@OkresO", (object)OkresO ?? DBNull.Value);
			comm.Parameters.AddWithValue("@SySlow", (object)SySlow ?? DBNull.Value);
			comm.Parameters.AddWithValue("@SyPodm", (object)SyPodm ?? DBNull.Value);
			comm.Parameters.AddWithValue("@DataObowOd", (object)DataObowOd ?? DBNull.Value);
			comm.Parameters.AddWithValue("@SyKraj", (object)SyKraj ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NaSkrFirmy", (object)NaSkrFirmy ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NaFirmy1", (object)NaFirmy1 ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NaFirmy2", (object)NaFirmy2 ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NaFirmy3", (object)NaFirmy3 ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NaFirmy4", (object)NaFirmy4 ?? DBNull.Value);
			comm.Parameters.AddWithValue("@IdPocztaMiejsc", (object)IdPocztaMiejsc ?? DBNull.Value);
			comm.Parameters.AddWithValue("@KodPoczt", (object)KodPoczt ?? DBNull.Value);
			comm.Parameters.AddWithValue("@IdMiejscowosc", (object)IdMiejscowosc ?? DBNull.Value);
			comm.Parameters.AddWithValue("@Ulica", (object)Ulica ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NrDomu", (object)NrDomu ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NrLokalu", (object)NrLokalu ?? DBNull.Value);
			comm.Parameters.AddWithValue("@SyFormyPraw", (object)SyFormyPraw ?? DBNull.Value);
			comm.Parameters.AddWithValue("@PlaciVAT", (object)PlaciVAT ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NIP", (object)NIP ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NIPKlucz", (object)NIPKlucz ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NIPUE", (object)NIPUE ?? DBNull.Value);
			comm.Parameters.AddWithValue("@PESEL", (object)PESEL ?? DBNull.Value);
			comm.Parameters.AddWithValue("@Regon", (object)Regon ?? DBNull.Value);
			comm.Parameters.AddWithValue("@Regon2", (object)Regon2 ?? DBNull.Value);
			comm.Parameters.AddWithValue("@Regon3", (object)Regon3 ?? DBNull.Value);
			comm.Parameters.AddWithValue("@SyWaluty", (object)SyWaluty ?? DBNull.Value);
			comm.Parameters.AddWithValue("@DataRozpDzial", (object)DataRozpDzial ?? DBNull.Value);
			comm.Parameters.AddWithValue("@OrganRejestr", (object)OrganRejestr ?? DBNull.Value);
			comm.Parameters.AddWithValue("@DokRejestr", (object)DokRejestr ?? DBNull.Value);
			comm.Parameters.AddWithValue("@DataRejestr", (object)DataRejestr ?? DBNull.Value);
			comm.Parameters.AddWithValue("@OpisFirmy1", (object)OpisFirmy1 ?? DBNull.Value);
			comm.Parameters.AddWithValue("@OpisFirmy2", (object)OpisFirmy2 ?? DBNull.Value);
			comm.Parameters.AddWithValue("@OperOtw", (object)OperOtw ?? DBNull.Value);
			comm.Parameters.AddWithValue("@DataOtw", (object)DataOtw ?? DBNull.Value);
			comm.Parameters.AddWithValue("@Aktywny", (object)Aktywny ?? DBNull.Value);
			comm.Parameters.AddWithValue("@Status", (object)Status ?? DBNull.Value);
			comm.Parameters.AddWithValue("@Oper", (object)Oper ?? DBNull.Value);
			comm.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);
			var isCnOpen = true;
			if (comm.Connection.State == ConnectionState.Open)
			{
				isCnOpen = false;
			}
			else
			{
				comm.Connection.Open();
			}
			Result<XFirmaCechy> result = null;
			try
			{
				var ret = comm.ExecuteNonQuery();
				// One or more affected rows counts as success, and the Result carries this same
				// object rather than a new one.
				if (ret > 0)
				{
					result = Result<XFirmaCechy>.Success(this);
				}
				else
				{
					result = Result<XFirmaCechy>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED");
				}
				// An own transaction is committed only when a row was written, and rolled back
				// otherwise.
				if (internalTransaction)
				{
					if (ret > 0)
					{
						trn.Commit();
					}
					else
					{
						trn.Rollback();
					}
				}
			}
			catch (Exception ex)
			{
				// On an exception only an own transaction is rolled back. A caller's transaction
				// is left as it is, and the error comes back as a Result.
				if (internalTransaction)
				{
					trn.Rollback();
				}
				result = Result<XFirmaCechy>.Error(ex.Message, "RECORDNOTINSERTED", ex);
			}
			finally
			{
				// Closes the connection when this method opened it or owned the transaction.
				if ((isCnOpen || internalTransaction) && comm.Connection.State == ConnectionState.Open)
				{ comm.Connection.Close(); }
			}
			return result;
		}
		
		/// <summary>
		/// Zapisuje zmienioną pozycję w bazie
		///</summary>
		public async Task<Result<XFirmaCechy>> Zmien(short _OldOkresO, string _OldSySlow, string _OldSyPodm, SqlTransaction trn = null)
        {            
			// Forwards the old key values together with this object in the web application.
			if (App.IsWebApp)
                return await WebAPICommonClient.GetResultPOST<Result<XFirmaCechy>>(this, new object[]{ _OldOkresO, _OldSySlow, _OldSyPodm, trn });
			var canUpdate = "";
			if (canUpdate != "")
            {
                return Result<XFirmaCechy>.Error(canUpdate, "RECORDNOTMODIFIED"); 
            }
            // Same transaction ownership rule as Dodaj: commit or rollback happens here only for a
            // transaction created here.
            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }
			var comm = GetCommand(trn);
			// New values come from the properties, while the WHERE uses the old key passed in, so
			// the key itself can change. With old key (5, "ABC", "X1") and OkresO set to 6, the
			// row becomes (6, "ABC", "X1"). Passing the current key as the old key updates in
			// place, as Usun does.
			comm.CommandText = @"UPDATE XFirmaCechy SET OkresO=@OkresO, SySlow=@SySlow, SyPodm=@SyPodm, DataObowOd=@DataObowOd, SyKraj=@SyKraj, NaSkrFirmy=@NaSkrFirmy, NaFirmy1=@NaFirmy1, NaFirmy2=@NaFirmy2, NaFirmy3=@NaFirmy3, NaFirmy4=@NaFirmy4, IdPocztaMiejsc=@IdPocztaMiejsc, KodPoczt=@KodPoczt, IdMiejscowosc=@IdMiejscowosc, Ulica=@Ulica, NrDomu=@NrDomu, NrLokalu=@NrLokalu, SyFormyPraw=@SyFormyPraw, PlaciVAT=@PlaciVAT, NIP=@NIP, NIPKlucz=@NIPKlucz, NIPUE=@NIPUE, PESEL=@PESEL, Regon=@Regon, Regon2=@Regon2, Regon3=@Regon3, SyWaluty=@SyWaluty, DataRozpDzial=@DataRozpDzial, OrganRejestr=@OrganRejestr, DokRejestr=@DokRejestr, DataRejestr=@DataRejestr, OpisFirmy1=@OpisFirmy1, OpisFirmy2=@OpisFirmy2, OperOtw=@OperOtw, DataOtw=@DataOtw, Aktywny=@Aktywny, Status=@Status, Oper=@Oper, DataCzas=@DataCzas WHERE OkresO=@OldOkresO AND SySlow=@OldSySlow AND SyPodm=@OldSyPodm";
			comm.Parameters.AddWithValue("@OkresO", (object)OkresO ?? DBNull.Value);
			comm.Parameters.AddWithValue("@SySlow", (object)SySlow ?? DBNull.Value);
			comm.Parameters.AddWithValue("@SyPodm", (object)SyPodm ?? DBNull.Value);
			comm.Parameters.AddWithValue("@DataObowOd", (object)DataObowOd ?? DBNull.Value);
			comm.Parameters.AddWithValue("@SyKraj", (object)SyKraj ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NaSkrFirmy", (object)NaSkrFirmy ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NaFirmy1", (object)NaFirmy1 ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NaFirmy2", (object)NaFirmy2 ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NaFirmy3", (object)NaFirmy3 ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NaFirmy4", (object)NaFirmy4 ?? DBNull.Value);
			comm.Parameters.AddWithValue("@IdPocztaMiejsc", (object)IdPocztaMiejsc ?? DBNull.Value);
			comm.Parameters.AddWithValue("@KodPoczt", (object)KodPoczt ?? DBNull.Value);
			comm.Parameters.AddWithValue("@IdMiejscowosc", (object)IdMiejscowosc ?? DBNull.Value);
			comm.Parameters.AddWithValue("@Ulica", (object)Ulica ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NrDomu", (object)NrDomu ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NrLokalu", (object)NrLokalu ?? DBNull.Value);
			comm.Parameters.AddWithValue("@SyFormyPraw", (object)SyFormyPraw ?? DBNull.Value);
			comm.Parameters.AddWithValue("@PlaciVAT", (object)PlaciVAT ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NIP", (object)NIP ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NIPKlucz", (object)NIPKlucz ?? DBNull.Value);
			comm.Parameters.AddWithValue("@NIPUE", (object)NIPUE ?? DBNull.Value);
			comm.Parameters.AddWithValue("@PESEL", (object)PESEL ?? DBNull.Value);
			comm.Parameters.AddWithValue("@Regon", (object)Regon ?? DBNull.Value);
			comm.Parameters.AddWithValue("@Regon2", (object)Regon2 ?? DBNull.Value);
			comm.Parameters.AddWithValue("@Regon3", (object)Regon3 ?? DBNull.Value);
			comm.Parameters.AddWithValue("@SyWaluty", (object)SyWaluty ?? DBNull.Value);
			comm.Parameters.AddWithValue("@DataRozpDzial", (object)DataRozpDzial ?? DBNull.Value);
			comm.Parameters.AddWithValue("@OrganRejestr", (object)OrganRejestr ?? DBNull.Value);
			comm.Parameters.AddWithValue("@DokRejestr", (object)DokRejestr ?? DBNull.Value);
			comm.Parameters.AddWithValue("@DataRejestr", (object)DataRejestr ?? DBNull.Value);
			comm.Parameters.AddWithValue("@OpisFirmy1", (object)OpisFirmy1 ?? DBNull.Value);
			comm.Parameters.AddWithValue("@OpisFirmy2", (object)OpisFirmy2 ?? DBNull.Value);
			comm.Parameters.AddWithValue("@OperOtw", (object)OperOtw ?? DBNull.Value);
			comm.Parameters.AddWithValue("@DataOtw", (object)DataOtw ?? DBNull.Value);
			comm.Parameters.AddWithValue("@Aktywny", (object)Aktywny ?? DBNull.Value);
			comm.Parameters.AddWithValue("@Status", (object)Status ?? DBNull.Value);
			comm.Parameters.AddWithValue("@Oper", (object)Oper ?? DBNull.Value);
			comm.Parameters.AddWithValue("@DataCzas", (object)DataCzas ?? DBNull.Value);
			// The old key values use their own parameter names, so they never collide with the new
			// values of the same columns.
			comm.Parameters.AddWithValue("@OldOkresO", (object)_OldOkresO ?? DBNull.Value);
			comm.Parameters.AddWithValue("@OldSySlow", (object)_OldSySlow ?? DBNull.Value);
			comm.Parameters.AddWithValue("@OldSyPodm", (object)_OldSyPodm ?? DBNull.Value);
			var isCnOpen = true;
			if (comm.Connection.State == ConnectionState.Open)
			{
				isCnOpen = false;
			}
			else
			{
				comm.Connection.Open();
			}
			Result<XFirmaCechy> result = null;
			try
			{
				var ret = comm.ExecuteNonQuery();
				// Zero rows means no row had the old key. That is an error Result, and an own
				// transaction is rolled back.
				if (ret > 0)
				{
					result = Result<XFirmaCechy>.Success(this);
				}
				else
				{
					result = Result<XFirmaCechy>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED");
				}
				if (internalTransaction)
				{
					if (ret > 0)
					{
						trn.Commit();
					}
					else
					{
						trn.Rollback();
					}
				}
			}
			catch (Exception ex)
			{
				if (internalTransaction)
				{
					trn.Rollback();
				}
				result = Result<XFirmaCechy>.Error(ex.Message, "RECORDNOTMODIFIED", ex);
			}
			finally
			{
				if ((isCnOpen || internalTransaction) && comm.Connection.State == ConnectionState.Open)
				{ comm.Connection.Close(); }
			}
			return result;
		}
		
		/// <summary>
		/// Usuwa pozycję z bazy danych
		///</summary>
		public async Task<Result<bool>> Usun(SqlTransaction trn = null)
        {            
			// In the web application the object is forwarded and nothing below runs.
			if (App.IsWebApp)
				return await WebAPICommonClient.GetResultPOST<Result<bool>>(this, new object[]{ trn });
			var canDel = "";
			if (canDel != "")
            {
                return Result<bool>.Error(canDel, "RECORDNOTDELETED");
            }
            // An own transaction is created here and then passed to Zmien, so the audit update and
            // the delete commit or roll back together. Zmien does not end a transaction it did not
            // create.
            bool internalTransaction = false;
            if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }
			Result<bool> result = null;
			var closeCnn = true;
			// Stays null if Zmien fails, which is why the finally checks it before touching the
			// connection.
			SqlCommand cmd=null;
			// Oper and DataCzas are set on the object before any database work, and they are not
			// restored if the delete later fails.
			Oper = App.Login;
			DataCzas = DateTime.Now;
			try
			{
				// The row is first rewritten with the current Oper and DataCzas inside the same
				// transaction, then deleted. A failed update stops the delete.
				var zmiana = await Zmien(OkresO, SySlow, SyPodm, trn);
				// A failed update throws into the catch below, which rolls back an own transaction
				// and returns RECORDNOTDELETED.
				if (zmiana.HasErrors)
					throw new InvalidOperationException("Nie zapisano operatora przed usunięciem pozycji");

				cmd = GetCommand(trn);
				// Deletes by the current key, which Zmien has just written back unchanged.
				cmd.CommandText = @"DELETE FROM XFirmaCechy WHERE OkresO=@OkresO AND SySlow=@SySlow AND SyPodm=@SyPodm";
				cmd.Parameters.AddWithValue("@OkresO", (object)OkresO ?? DBNull.Value);
				cmd.Parameters.AddWithValue("@SySlow", (object)SySlow ?? DBNull.Value);
				cmd.Parameters.AddWithValue("@SyPodm", (object)SyPodm ?? DBNull.Value);
				if (cmd.Connection.State == ConnectionState.Open)
				{
					closeCnn = false;
				}
				else
				{
					cmd.Connection.Open();
				}
				int ret = cmd.ExecuteNonQuery();
				// Zero rows deleted is an error Result. Rolling back an own transaction then also
				// undoes the audit update.
				if (ret > 0)
				{
					result = Result<bool>.Success(true);
				
				}
				else
				{
					result = Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED");
				}
				if (internalTransaction)
				{
					if (ret > 0)
					{
						trn.Commit();
					}
					else
					{
						trn.Rollback();
					}
				}
			}
			catch (Exception ex)
			{
				if (internalTransaction)
				{
					trn.Rollback();
				}
				result = Result<bool>.Error(ex.Message, "RECORDNOTDELETED", ex);
			}
			finally
			{
				// Closes only when a command exists and the connection was opened here or the
				// transaction is owned here.
				if ((closeCnn || internalTransaction) && cmd != null && cmd.Connection.State == ConnectionState.Open)
				{ cmd.Connection.Close(); }
			}
			return result;
		}
		
		/// <summary>
		/// Metoda zamienia pozycję typu SqlDataReader obiekt
		/// <param name="reader">Reader z bazy danych</param>
		/// <param name="uzyjNazwKolumnZamiastIndexow">Określa czy dane mają być brane na podstawie indeksów kolumn czy na podstawie ich nazw</param>
		///</summary> 
		public static XFirmaCechy ReaderToObject(SqlDataReader reader, bool uzyjNazwKolumnZamiastIndexow = false)
		{
			// Every field is assigned through its property setter, so the key setters run their
			// cache logic here as well.
			var retObj = new XFirmaCechy();
			int ord = -1;
			
			// Ustawianie kolumn na domyślne
			if (uzyjNazwKolumnZamiastIndexow == false)
			{
				// Index mode assumes the SELECT order used in this class, ordinal 0 for OkresO
				// through 37 for DataCzas. Each ord++ is a separate statement outside its if, so
				// ord also steps past NULL columns and stays aligned.
				ord = 0;
				if (reader.IsDBNull(ord) == false)
					retObj.OkresO = reader.GetInt16(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.SySlow = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.SyPodm = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.DataObowOd = reader.GetDateTime(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.SyKraj = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.NaSkrFirmy = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.NaFirmy1 = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.NaFirmy2 = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.NaFirmy3 = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.NaFirmy4 = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.IdPocztaMiejsc = reader.GetInt16(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.KodPoczt = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.IdMiejscowosc = reader.GetInt16(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.Ulica = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.NrDomu = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.NrLokalu = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.SyFormyPraw = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.PlaciVAT = reader.GetBoolean(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.NIP = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.NIPKlucz = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.NIPUE = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.PESEL = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.Regon = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.Regon2 = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.Regon3 = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.SyWaluty = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.DataRozpDzial = reader.GetDateTime(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.OrganRejestr = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.DokRejestr = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.DataRejestr = reader.GetDateTime(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.OpisFirmy1 = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.OpisFirmy2 = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.OperOtw = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.DataOtw = reader.GetDateTime(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.Aktywny = reader.GetBoolean(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.Status = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.Oper = reader.GetString(ord); ord++;
				if (reader.IsDBNull(ord) == false)
					retObj.DataCzas = reader.GetDateTime(ord); ord++;
			}
			else
			{
				// Name mode. GetOrdinal throws when the reader lacks the column, and the catch
				// turns that into -1, so the field keeps its default and partial column sets are
				// accepted.
				try
				{
				ord = reader.GetOrdinal("OkresO");
				}
			 	catch{ord = -1;}
				// The ord++ inside GetInt16(ord++) has no later effect, because each following
				// field looks up its own ordinal.
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.OkresO = reader.GetInt16(ord++);
			
				try
				{
				ord = reader.GetOrdinal("SySlow");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.SySlow = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("SyPodm");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.SyPodm = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("DataObowOd");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.DataObowOd = reader.GetDateTime(ord);
			
				try
				{
				ord = reader.GetOrdinal("SyKraj");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.SyKraj = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("NaSkrFirmy");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.NaSkrFirmy = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("NaFirmy1");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.NaFirmy1 = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("NaFirmy2");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.NaFirmy2 = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("NaFirmy3");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.NaFirmy3 = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("NaFirmy4");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.NaFirmy4 = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("IdPocztaMiejsc");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.IdPocztaMiejsc = reader.GetInt16(ord++);
			
				try
				{
				ord = reader.GetOrdinal("KodPoczt");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.KodPoczt = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("IdMiejscowosc");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.IdMiejscowosc = reader.GetInt16(ord++);
			
				try
				{
				ord = reader.GetOrdinal("Ulica");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.Ulica = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("NrDomu");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.NrDomu = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("NrLokalu");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.NrLokalu = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("SyFormyPraw");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.SyFormyPraw = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("PlaciVAT");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.PlaciVAT = reader.GetBoolean(ord);
			
				try
				{
				ord = reader.GetOrdinal("NIP");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.NIP = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("NIPKlucz");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.NIPKlucz = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("NIPUE");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.NIPUE = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("PESEL");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.PESEL = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("Regon");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.Regon = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("Regon2");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.Regon2 = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("Regon3");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.Regon3 = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("SyWaluty");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.SyWaluty = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("DataRozpDzial");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.DataRozpDzial = reader.GetDateTime(ord);
			
				try
				{
				ord = reader.GetOrdinal("OrganRejestr");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.OrganRejestr = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("DokRejestr");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.DokRejestr = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("DataRejestr");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.DataRejestr = reader.GetDateTime(ord);
			
				try
				{
				ord = reader.GetOrdinal("OpisFirmy1");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.OpisFirmy1 = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("OpisFirmy2");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.OpisFirmy2 = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("OperOtw");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.OperOtw = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("DataOtw");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.DataOtw = reader.GetDateTime(ord);
			
				try
				{
				ord = reader.GetOrdinal("Aktywny");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.Aktywny = reader.GetBoolean(ord);
			
				try
				{
				ord = reader.GetOrdinal("Status");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.Status = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("Oper");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.Oper = reader.GetString(ord++);
			
				try
				{
				ord = reader.GetOrdinal("DataCzas");
				}
			 	catch{ord = -1;}
				if (ord >= 0 && reader.IsDBNull(ord) == false)
					retObj.DataCzas = reader.GetDateTime(ord);
			}

			// The _OPIS columns are read last because the key setters above clear each cache, and
			// values assigned earlier would be wiped. These lookups are not wrapped in try, so in
			// both modes the reader must contain all seven _OPIS aliases.
			ord = reader.GetOrdinal("OkresO_OPIS");
			// A NULL description, from a key with no match in the joined table, leaves the cache
			// null. The first read of that _OPIS property then starts a background lookup.
			if (ord >= 0 && !reader.IsDBNull(ord))
				retObj.OkresO_OPIS = reader.GetString(ord);
			ord = reader.GetOrdinal("SySlow_OPIS");
			if (ord >= 0 && !reader.IsDBNull(ord))
				retObj.SySlow_OPIS = reader.GetString(ord);
			ord = reader.GetOrdinal("SyKraj_OPIS");
			if (ord >= 0 && !reader.IsDBNull(ord))
				retObj.SyKraj_OPIS = reader.GetString(ord);
			// The two XSlMiast descriptions come from different joins, t5 and t6, and are stored
			// separately.
			ord = reader.GetOrdinal("IdPocztaMiejsc_OPIS");
			if (ord >= 0 && !reader.IsDBNull(ord))
				retObj.IdPocztaMiejsc_OPIS = reader.GetString(ord);
			ord = reader.GetOrdinal("IdMiejscowosc_OPIS");
			if (ord >= 0 && !reader.IsDBNull(ord))
				retObj.IdMiejscowosc_OPIS = reader.GetString(ord);
			ord = reader.GetOrdinal("SyFormyPraw_OPIS");
			if (ord >= 0 && !reader.IsDBNull(ord))
				retObj.SyFormyPraw_OPIS = reader.GetString(ord);
			ord = reader.GetOrdinal("SyWaluty_OPIS");
			if (ord >= 0 && !reader.IsDBNull(ord))
				retObj.SyWaluty_OPIS = reader.GetString(ord);
			return retObj;
		}
		
		/// <summary>
		/// Tworzy obiekt z DataRow
		///</summary>
		public static XFirmaCechy DataRow2Entity(DataRow row)
		{
			// Builds an object from a DataRow by column name. Every listed column must exist in
			// the row's table, and the direct casts need matching stored types, such as short for
			// OkresO and the two city keys. The _OPIS columns are not read, so descriptions load
			// lazily on first access.
			XFirmaCechy retEnt = new XFirmaCechy();
			if (row.IsNull("OkresO") == false)
			{
				retEnt.OkresO = (short)row["OkresO"];
			}
			if (row.IsNull("SySlow") == false)
			{
				retEnt.SySlow = (string)row["SySlow"];
			}
			if (row.IsNull("SyPodm") == false)
			{
				retEnt.SyPodm = (string)row["SyPodm"];
			}
			if (row.IsNull("DataObowOd") == false)
			{
				retEnt.DataObowOd = (DateTime)row["DataObowOd"];
			}
			if (row.IsNull("SyKraj") == false)
			{
				retEnt.SyKraj = (string)row["SyKraj"];
			}
			if (row.IsNull("NaSkrFirmy") == false)
			{
				retEnt.NaSkrFirmy = (string)row["NaSkrFirmy"];
			}
			if (row.IsNull("NaFirmy1") == false)
			{
				retEnt.NaFirmy1 = (string)row["NaFirmy1"];
			}
			if (row.IsNull("NaFirmy2") == false)
			{
				retEnt.NaFirmy2 = (string)row["NaFirmy2"];
			}
			if (row.IsNull("NaFirmy3") == false)
			{
				retEnt.NaFirmy3 = (string)row["NaFirmy3"];
			}
			if (row.IsNull("NaFirmy4") == false)
			{
				retEnt.NaFirmy4 = (string)row["NaFirmy4"];
			}
			if (row.IsNull("IdPocztaMiejsc") == false)
			{
				retEnt.IdPocztaMiejsc = (short)row["IdPocztaMiejsc"];
			}
			if (row.IsNull("KodPoczt") == false)
			{
				retEnt.KodPoczt = (string)row["KodPoczt"];
			}
			if (row.IsNull("IdMiejscowosc") == false)
			{
				retEnt.IdMiejscowosc = (short)row["IdMiejscowosc"];
			}
			if (row.IsNull("Ulica") == false)
			{
				retEnt.Ulica = (string)row["Ulica"];
			}
			if (row.IsNull("NrDomu") == false)
			{
				retEnt.NrDomu = (string)row["NrDomu"];
			}
			if (row.IsNull("NrLokalu") == false)
			{
				retEnt.NrLokalu = (string)row["NrLokalu"];
			}
			if (row.IsNull("SyFormyPraw") == false)
			{
				retEnt.SyFormyPraw = (string)row["SyFormyPraw"];
			}
			if (row.IsNull("PlaciVAT") == false)
			{
				retEnt.PlaciVAT = (bool)row["PlaciVAT"];
			}
			if (row.IsNull("NIP") == false)
			{
				retEnt.NIP = (string)row["NIP"];
			}
			if (row.IsNull("NIPKlucz") == false)
			{
				retEnt.NIPKlucz = (string)row["NIPKlucz"];
			}
			if (row.IsNull("NIPUE") == false)
			{
				retEnt.NIPUE = (string)row["NIPUE"];
			}
			if (row.IsNull("PESEL") == false)
			{
				retEnt.PESEL = (string)row["PESEL"];
			}
			if (row.IsNull("Regon") == false)
			{
				retEnt.Regon = (string)row["Regon"];
			}
			if (row.IsNull("Regon2") == false)
			{
				retEnt.Regon2 = (string)row["Regon2"];
			}
			if (row.IsNull("Regon3") == false)
			{
				retEnt.Regon3 = (string)row["Regon3"];
			}
			if (row.IsNull("SyWaluty") == false)
			{
				retEnt.SyWaluty = (string)row["SyWaluty"];
			}
			// The two nullable dates are set to null explicitly when NULL. Other NULL columns
			// simply keep the defaults of the new object.
			if (row.IsNull("DataRozpDzial") == false)
			{
				retEnt.DataRozpDzial = (DateTime?)row["DataRozpDzial"];
			}
			else
				retEnt.DataRozpDzial = null;
			if (row.IsNull("OrganRejestr") == false)
			{
				retEnt.OrganRejestr = (string)row["OrganRejestr"];
			}
			if (row.IsNull("DokRejestr") == false)
			{
				retEnt.DokRejestr = (string)row["DokRejestr"];
			}
			if (row.IsNull("DataRejestr") == false)
			{
				retEnt.DataRejestr = (DateTime?)row["DataRejestr"];
			}
			else
				retEnt.DataRejestr = null;
			if (row.IsNull("OpisFirmy1") == false)
			{
				retEnt.OpisFirmy1 = (string)row["OpisFirmy1"];
			}
			if (row.IsNull("OpisFirmy2") == false)
			{
				retEnt.OpisFirmy2 = (string)row["OpisFirmy2"];
			}
			if (row.IsNull("OperOtw") == false)
			{
				retEnt.OperOtw = (string)row["OperOtw"];
			}
			// DataOtw, like DataObowOd, keeps DateTime.MinValue when its column is NULL.
			if (row.IsNull("DataOtw") == false)
			{
				retEnt.DataOtw = (DateTime)row["DataOtw"];
			}
			if (row.IsNull("Aktywny") == false)
			{
				retEnt.Aktywny = (bool)row["Aktywny"];
			}
			if (row.IsNull("Status") == false)
			{
				retEnt.Status = (string)row["Status"];
			}
			if (row.IsNull("Oper") == false)
			{
				retEnt.Oper = (string)row["Oper"];
			}
			if (row.IsNull("DataCzas") == false)
			{
				retEnt.DataCzas = (DateTime)row["DataCzas"];
			}
			return retEnt;
		}
	}
}
