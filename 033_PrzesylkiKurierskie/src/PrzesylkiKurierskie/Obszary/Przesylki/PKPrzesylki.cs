/*
 * Maps rows of the PKPrzesylki table to an object that raises property-change notifications, and
 * reads, inserts, updates and deletes those rows. Every query and write method first checks
 * App.IsWebApp. When it is set, the method forwards its arguments through
 * WebAPICommonClient.GetResultPOST instead of running SQL. Otherwise it takes a command from
 * GetCommand, opens the connection only when it is closed, and closes it again when it opened it.
 * The list queries and DajObiekt share one SELECT whose LEFT joins add five *_OPIS description
 * columns, which ReaderToObject copies into description caches. A cache that is still empty when
 * read starts an asynchronous lookup through the related class's DajObiekt.
 */
using Infra;
using Infra.Attributes;
using Infra.Enums;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using Infra.WebAPI.Client;
using Newtonsoft.Json;
using PrzesylkiKurierskie.Obszary.Kurierzy;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using GarmeTor.Obszary.Dzielone;
using GarmeTor.Obszary.Geografia;
using GarmeTor.Obszary.Kontrahenci;

namespace PrzesylkiKurierskie.Obszary.Przesylki
{
    using static Infra.KlasyBazowe.Aplikacja;
    /// <summary>
    /// Each instance holds one PKPrzesylki row as notifying properties, plus five description
    /// caches filled either from the joins or by lazy lookups. DajOpis returns Ref1, which also
    /// feeds ModelOpisProsty. Equality and hashing follow ID once it is 1 or more, and fall back to
    /// the base class below that.
    /// </summary>
    public class PKPrzesylki : InfraModelBase, IDajOpis
    {
        #region "Definicja pol encji oraz wlasciwosci"

        /// <summary>
        /// Backing value of the key. It stays 0 on a new object until Dodaj assigns the identity
        /// returned by OUTPUT INSERTED.ID. Equals and GetHashCode treat any value below 1 as not
        /// yet stored.
        /// </summary>
        private int _ID;
        [ValueMember()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                SetProperty(ref _ID, value);
            }
        }

		#region "Precyzyjne informacje o właściwości encji"
		/// <summary>
		/// Starts as string.Empty, like most string fields here. ReaderToObject and DataRow2Entity
		/// skip NULL columns, so a NULL in the database reloads as an empty string. Dodaj or Zmien
		/// then write an empty string back, not NULL.
		/// </summary>
		private string _NadAdres = string.Empty;
        /// <summary>
        /// Nadawca - adres
        /// </summary>
        private static int _LengthNadAdres = 1024;
        /// <summary>
        /// Read-only view of the 1024-character limit for NadAdres. The setter does not check it,
        /// and every Length property below follows the same pattern.
        /// </summary>
        public static int LengthNadAdres
        {
            get { return _LengthNadAdres; }
        }
        public string NadAdres
        {
            get
            {
                return _NadAdres;
            }
            set
            {
                SetProperty(ref _NadAdres, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private string _NadMiasto = string.Empty;
        /// <summary>
        /// Nadawca - miasto
        /// </summary>
        private static int _LengthNadMiasto = 128;
        public static int LengthNadMiasto
        {
            get { return _LengthNadMiasto; }
        }
        public string NadMiasto
        {
            get
            {
                return _NadMiasto;
            }
            set
            {
                SetProperty(ref _NadMiasto, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private string _NadFirma = string.Empty;
        /// <summary>
        /// Nadawca - firma
        /// </summary>
        private static int _LengthNadFirma = 128;
        public static int LengthNadFirma
        {
            get { return _LengthNadFirma; }
        }
        public string NadFirma
        {
            get
            {
                return _NadFirma;
            }
            set
            {
                SetProperty(ref _NadFirma, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		/// <summary>
		/// Unlike the other sender strings, this one starts as null. Until a country code is set or
		/// loaded, NadKraj_OPIS does not start a lookup, and Dodaj binds DBNull for it.
		/// </summary>
		private string _NadKraj;
        /// <summary>
        /// Nadawca - kraj
        /// </summary>
        private static int _LengthNadKraj = 2;
        public static int LengthNadKraj
        {
            get { return _LengthNadKraj; }
        }
        public string NadKraj
        {
            get
            {
                return _NadKraj;
            }
            set
            {
                SetProperty(ref _NadKraj, value);
                // NadKraj_OPIS is derived from this code, so bindings are told to read it again.
                // The cached _NadKraj_OPIS is not touched here, and a new lookup runs only while
                // that cache is null.
                OnPropertyChanged("NadKraj_OPIS");
            }
        }
        /// <summary>
        /// Description cache for NadKraj. It is filled by ReaderToObject from the XPanstwa join
        /// (column NaPL) or by GetNadKraj_Opis. Null means nothing has been loaded yet.
        /// </summary>
        private string _NadKraj_OPIS = null;
        public string NadKraj_OPIS
        {
            get
            {
                // Lazy load: when there is no cached text and a code is present, the lookup starts
                // without waiting and the getter returns null at once. When the lookup succeeds,
                // the setter stores the text and raises the change, so a bound view shows it on
                // its next read.
                if (_NadKraj_OPIS == null && NadKraj != null)
                    GetNadKraj_Opis();
                return _NadKraj_OPIS;
            }
            set
            {
                SetProperty(ref _NadKraj_OPIS, value);
            }
        }

        /// <summary>
        /// Loads the XPanstwa record for the current sender code through XPanstwa.DajObiekt. The
        /// result's HasErrors tells whether it was found.
        /// </summary>
        public async Task<Result<XPanstwa>> GetNadKraj_Object()
        {
            return await XPanstwa.DajObiekt(_NadKraj);
        }

        /// <summary>
        /// Declared async void so that a property getter can start it without awaiting. Callers
        /// cannot observe when it finishes; its only visible effect is the call to the NadKraj_OPIS
        /// setter.
        /// </summary>
        private async void GetNadKraj_Opis()
        {
            var _res = await GetNadKraj_Object();
            // On an error result the cache stays null, so the next read of NadKraj_OPIS starts the
            // lookup again.
            if (!_res.HasErrors)
                NadKraj_OPIS = _res.Value.DajOpis();
        }
		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private string _NadEmail = string.Empty;
        /// <summary>
        /// Nadawca - adres email
        /// </summary>
        private static int _LengthNadEmail = 256;
        public static int LengthNadEmail
        {
            get { return _LengthNadEmail; }
        }
        public string NadEmail
        {
            get
            {
                return _NadEmail;
            }
            set
            {
                SetProperty(ref _NadEmail, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private string _NadImieNazwisko = string.Empty;
        /// <summary>
        /// Nadawca - imię i nazwisko
        /// </summary>
        private static int _LengthNadImieNazwisko = 256;
        public static int LengthNadImieNazwisko
        {
            get { return _LengthNadImieNazwisko; }
        }
        public string NadImieNazwisko
        {
            get
            {
                return _NadImieNazwisko;
            }
            set
            {
                SetProperty(ref _NadImieNazwisko, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private string _NadKodPocztowy = string.Empty;
        /// <summary>
        /// Nadawca - kod pocztowy
        /// </summary>
        private static int _LengthNadKodPocztowy = 10;
        public static int LengthNadKodPocztowy
        {
            get { return _LengthNadKodPocztowy; }
        }
        public string NadKodPocztowy
        {
            get
            {
                return _NadKodPocztowy;
            }
            set
            {
                SetProperty(ref _NadKodPocztowy, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private string _NadTelefon = string.Empty;
        /// <summary>
        /// Nadawca - telefon
        /// </summary>
        private static int _LengthNadTelefon = 64;
        public static int LengthNadTelefon
        {
            get { return _LengthNadTelefon; }
        }
        public string NadTelefon
        {
            get
            {
                return _NadTelefon;
            }
            set
            {
                SetProperty(ref _NadTelefon, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private string _OdbAdres = string.Empty;
        /// <summary>
        /// Odbiorca - adres
        /// </summary>
        private static int _LengthOdbAdres = 1024;
        public static int LengthOdbAdres
        {
            get { return _LengthOdbAdres; }
        }
        public string OdbAdres
        {
            get
            {
                return _OdbAdres;
            }
            set
            {
                SetProperty(ref _OdbAdres, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private string _OdbMiasto = string.Empty;
        /// <summary>
        /// Odbiorca - miasto
        /// </summary>
        private static int _LengthOdbMiasto = 128;
        public static int LengthOdbMiasto
        {
            get { return _LengthOdbMiasto; }
        }
        public string OdbMiasto
        {
            get
            {
                return _OdbMiasto;
            }
            set
            {
                SetProperty(ref _OdbMiasto, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private string _OdbFirma = string.Empty;
        /// <summary>
        /// Odbiorca - firma
        /// </summary>
        private static int _LengthOdbFirma = 128;
        public static int LengthOdbFirma
        {
            get { return _LengthOdbFirma; }
        }
        public string OdbFirma
        {
            get
            {
                return _OdbFirma;
            }
            set
            {
                SetProperty(ref _OdbFirma, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		/// <summary>
		/// Starts as null like NadKraj and follows the same lookup rules. In the queries it uses
		/// the second XPanstwa join, aliased t3.
		/// </summary>
		private string _OdbKraj;
        /// <summary>
        /// Odbiorca - kraj
        /// </summary>
        private static int _LengthOdbKraj = 2;
        public static int LengthOdbKraj
        {
            get { return _LengthOdbKraj; }
        }
        public string OdbKraj
        {
            get
            {
                return _OdbKraj;
            }
            set
            {
                SetProperty(ref _OdbKraj, value);
                // Same notification as for the sender country: bindings re-read OdbKraj_OPIS after
                // the code changes.
                OnPropertyChanged("OdbKraj_OPIS");
            }
        }
        private string _OdbKraj_OPIS = null;
        public string OdbKraj_OPIS
        {
            get
            {
                // Same lazy pattern as NadKraj_OPIS: it returns null immediately and fills the
                // cache asynchronously through GetOdbKraj_Opis.
                if (_OdbKraj_OPIS == null && OdbKraj != null)
                    GetOdbKraj_Opis();
                return _OdbKraj_OPIS;
            }
            set
            {
                SetProperty(ref _OdbKraj_OPIS, value);
            }
        }

        public async Task<Result<XPanstwa>> GetOdbKraj_Object()
        {
            return await XPanstwa.DajObiekt(_OdbKraj);
        }

        /// <summary>
        /// Fire-and-forget counterpart of GetNadKraj_Opis for the recipient country. An error
        /// result leaves the cache null.
        /// </summary>
        private async void GetOdbKraj_Opis()
        {
            var _res = await GetOdbKraj_Object();
            if (!_res.HasErrors)
                OdbKraj_OPIS = _res.Value.DajOpis();
        }
		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private string _OdbEmail = string.Empty;
        /// <summary>
        /// Odbiorca - email
        /// </summary>
        private static int _LengthOdbEmail = 256;
        public static int LengthOdbEmail
        {
            get { return _LengthOdbEmail; }
        }
        public string OdbEmail
        {
            get
            {
                return _OdbEmail;
            }
            set
            {
                SetProperty(ref _OdbEmail, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private string _OdbImieNazwisko = string.Empty;
        /// <summary>
        /// Odbiorca - imię i nazwisko
        /// </summary>
        private static int _LengthOdbImieNazwisko = 256;
        public static int LengthOdbImieNazwisko
        {
            get { return _LengthOdbImieNazwisko; }
        }
        public string OdbImieNazwisko
        {
            get
            {
                return _OdbImieNazwisko;
            }
            set
            {
                SetProperty(ref _OdbImieNazwisko, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private string _OdbKodPocztowy = string.Empty;
        /// <summary>
        /// Odbiorca - kod pocztowy
        /// </summary>
        private static int _LengthOdbKodPocztowy = 10;
        public static int LengthOdbKodPocztowy
        {
            get { return _LengthOdbKodPocztowy; }
        }
        public string OdbKodPocztowy
        {
            get
            {
                return _OdbKodPocztowy;
            }
            set
            {
                SetProperty(ref _OdbKodPocztowy, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private string _OdbTelefon = string.Empty;
        /// <summary>
        /// Odbiorca - telefon
        /// </summary>
        private static int _LengthOdbTelefon = 64;
        public static int LengthOdbTelefon
        {
            get { return _LengthOdbTelefon; }
        }
        public string OdbTelefon
        {
            get
            {
                return _OdbTelefon;
            }
            set
            {
                SetProperty(ref _OdbTelefon, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private string _Ref1 = string.Empty;
        /// <summary>
        /// Wyróżnik 1
        /// </summary>
        private static int _LengthRef1 = 128;
        public static int LengthRef1
        {
            get { return _LengthRef1; }
        }
        /// <summary>
        /// Ref1 is both searchable and shown as a column. It is one of three SearchMember
        /// properties, together with NumerListuPrzewozowego and Opis.
        /// </summary>
        [SearchMember()]
        [ColumnMember(InfraModelSelectorColumnTypes.STRING, "Wyróżnik 1 (Ref1)", 2)]
        public string Ref1
        {
            get
            {
                return _Ref1;
            }
            set
            {
                SetProperty(ref _Ref1, value);
                // ModelOpisProsty returns DajOpis, which is Ref1, and ModelOpisZlozony starts with
                // Ref1. Both computed descriptions are therefore announced as changed.
                OnPropertyChanged(nameof(ModelOpisProsty));
                OnPropertyChanged(nameof(ModelOpisZlozony));
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private string _Ref2 = string.Empty;
        /// <summary>
        /// Wyróżnik 2
        /// </summary>
        private static int _LengthRef2 = 128;
        public static int LengthRef2
        {
            get { return _LengthRef2; }
        }
        public string Ref2
        {
            get
            {
                return _Ref2;
            }
            set
            {
                SetProperty(ref _Ref2, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private string _Ref3 = string.Empty;
        /// <summary>
        /// Wyróżnik 3
        /// </summary>
        private static int _LengthRef3 = 128;
        public static int LengthRef3
        {
            get { return _LengthRef3; }
        }
        public string Ref3
        {
            get
            {
                return _Ref3;
            }
            set
            {
                SetProperty(ref _Ref3, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		/// <summary>
		/// Nullable, so a shipment without a courier is possible. A null value is written as NULL
		/// by Dodaj and Zmien, and it keeps KurierID_OPIS from starting a lookup.
		/// </summary>
		private int? _KurierID;
        /// <summary>
        /// ID kuriera
        /// </summary>
        [ColumnMember(InfraModelSelectorColumnTypes.STRING, "Przewoźnik", 5)]
        public int? KurierID
        {
            get
            {
                return _KurierID;
            }
            set
            {
                SetProperty(ref _KurierID, value);
                // The description depends on the courier ID, so bindings re-read KurierID_OPIS
                // after every change.
                OnPropertyChanged("KurierID_OPIS");
            }
        }
        private string _KurierID_OPIS = null;
        public string KurierID_OPIS
        {
            get
            {
                // The nested HasValue check matters. GetKurierID_Object reads _KurierID.Value,
                // which throws when there is no value, so the lookup starts only when a courier is
                // set.
                if (_KurierID_OPIS == null)
                    if (KurierID.HasValue)
                        GetKurierID_Opis();
                return _KurierID_OPIS;
            }
            set
            {
                SetProperty(ref _KurierID_OPIS, value);
            }
        }

        /// <summary>
        /// Precondition: KurierID must have a value, because .Value on an empty int? throws
        /// InvalidOperationException.
        /// </summary>
        public async Task<Result<PKKurierzy>> GetKurierID_Object()
        {
            return await PKKurierzy.DajObiekt(_KurierID.Value);
        }

        /// <summary>
        /// Fills KurierID_OPIS with the courier's DajOpis text when PKKurierzy.DajObiekt succeeds.
        /// The queries fill the same cache from the t4.Firma column instead.
        /// </summary>
        private async void GetKurierID_Opis()
        {
            var _res = await GetKurierID_Object();
            if (!_res.HasErrors)
                KurierID_OPIS = _res.Value.DajOpis();
        }
		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		/// <summary>
		/// KurierPrzesylkaID, KurierProtokol and NumerListuPrzewozowego are plain strings with a
		/// 128-character Length property each and no derived properties. Each starts as
		/// string.Empty.
		/// </summary>
		private string _KurierPrzesylkaID = string.Empty;
        private static int _LengthKurierPrzesylkaID = 128;
        public static int LengthKurierPrzesylkaID
        {
            get { return _LengthKurierPrzesylkaID; }
        }
        public string KurierPrzesylkaID
        {
            get
            {
                return _KurierPrzesylkaID;
            }
            set
            {
                SetProperty(ref _KurierPrzesylkaID, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private string _KurierProtokol = string.Empty;
        private static int _LengthKurierProtokol = 128;
        public static int LengthKurierProtokol
        {
            get { return _LengthKurierProtokol; }
        }
        public string KurierProtokol
        {
            get
            {
                return _KurierProtokol;
            }
            set
            {
                SetProperty(ref _KurierProtokol, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private string _NumerListuPrzewozowego = string.Empty;
        private static int _LengthNumerListuPrzewozowego = 128;
        public static int LengthNumerListuPrzewozowego
        {
            get { return _LengthNumerListuPrzewozowego; }
        }
        [SearchMember()]
        [ColumnMember(InfraModelSelectorColumnTypes.STRING, "Numer listu", 1)]
        public string NumerListuPrzewozowego
        {
            get
            {
                return _NumerListuPrzewozowego;
            }
            set
            {
                SetProperty(ref _NumerListuPrzewozowego, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private string _Opis = string.Empty;
        private static int _LengthOpis = 256;
        public static int LengthOpis
        {
            get { return _LengthOpis; }
        }
        [SearchMember()]
        [DisplayMember()]
        [ColumnMember(InfraModelSelectorColumnTypes.STRING, "Opis", 6)]
        public string Opis
        {
            get
            {
                return _Opis;
            }
            set
            {
                SetProperty(ref _Opis, value);
                // Opis carries DisplayMember besides its search and column attributes. Its setter
                // refreshes only ModelOpisZlozony, the one computed description that includes it.
                OnPropertyChanged(nameof(ModelOpisZlozony));
            }
        }
        #endregion
        #region "Precyzyjne informacje o właściwości encji"
        /// <summary>
        /// New objects default to today's date with a zero time part. The lists sort ascending on
        /// this column, and DajWszystkoFiltrOM compares it with the date one month back.
        /// </summary>
        private DateTime _DataWprowadzenia = DateTime.Today;
        [ColumnMember(InfraModelSelectorColumnTypes.DATE, "Data wprowadzenia", 3)]
        public DateTime DataWprowadzenia
        {
            get
            {
                return _DataWprowadzenia;
            }
            set
            {
                SetProperty(ref _DataWprowadzenia, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		/// <summary>
		/// Starts as null. It is a key on its own for XNagObEw and also the first half of the
		/// XSlKth key used for OdbSyKth, so changing it affects both descriptions.
		/// </summary>
		private string _OdbSySlow;
        /// <summary>
        /// System słowników - klient odbiorca
        /// </summary>
        private static int _LengthOdbSySlow = 3;
        public static int LengthOdbSySlow
        {
            get { return _LengthOdbSySlow; }
        }
        public string OdbSySlow
        {
            get
            {
                return _OdbSySlow;
            }
            set
            {
                SetProperty(ref _OdbSySlow, value);
                // Bindings re-read OdbSySlow_OPIS after the code changes. The cache itself is
                // refilled only while it is null.
                OnPropertyChanged("OdbSySlow_OPIS");
            }
        }
        private string _OdbSySlow_OPIS = null;
        public string OdbSySlow_OPIS
        {
            get
            {
                // Same lazy pattern as the country descriptions: it returns the cache at once and
                // starts GetOdbSySlow_Opis when the cache is null and a code is set.
                if (_OdbSySlow_OPIS == null && OdbSySlow != null)
                    GetOdbSySlow_Opis();
                return _OdbSySlow_OPIS;
            }
            set
            {
                SetProperty(ref _OdbSySlow_OPIS, value);
            }
        }

        /// <summary>
        /// Loads the XNagObEw entry identified by OdbSySlow alone. In the queries its NzSlow column
        /// fills the same cache.
        /// </summary>
        public async Task<Result<XNagObEw>> GetOdbSySlow_Object()
        {
            return await XNagObEw.DajObiekt(_OdbSySlow);
        }

        private async void GetOdbSySlow_Opis()
        {
            var _res = await GetOdbSySlow_Object();
            if (!_res.HasErrors)
                OdbSySlow_OPIS = _res.Value.DajOpis();
        }
		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		/// <summary>
		/// Starts as null. Its description needs OdbSySlow as well as this value.
		/// </summary>
		private string _OdbSyKth;
        /// <summary>
        /// System słowników - kontrahent odbiorca
        /// </summary>
        private static int _LengthOdbSyKth = 15;
        public static int LengthOdbSyKth
        {
            get { return _LengthOdbSyKth; }
        }
        public string OdbSyKth
        {
            get
            {
                return _OdbSyKth;
            }
            set
            {
                SetProperty(ref _OdbSyKth, value);
                OnPropertyChanged("OdbSyKth_OPIS");
            }
        }
        private string _OdbSyKth_OPIS = null;
        public string OdbSyKth_OPIS
        {
            get
            {
                // The lookup starts when this code is set and the cache is empty; OdbSySlow is
                // passed as it stands.
                if (_OdbSyKth_OPIS == null && OdbSyKth != null)
                    GetOdbSyKth_Opis();
                return _OdbSyKth_OPIS;
            }
            set
            {
                SetProperty(ref _OdbSyKth_OPIS, value);
            }
        }

        public async Task<Result<XSlKth>> GetOdbSyKth_Object()
        {
            // The XSlKth record is keyed by two values, OdbSySlow then OdbSyKth. This matches the
            // two-column t6 join condition in the queries.
            return await XSlKth.DajObiekt(_OdbSySlow, _OdbSyKth);
        }

        /// <summary>
        /// Fire-and-forget lookup like the others. On success it stores the XSlKth DajOpis text; on
        /// error the cache stays null.
        /// </summary>
        private async void GetOdbSyKth_Opis()
        {
            var _res = await GetOdbSyKth_Object();
            if (!_res.HasErrors)
                OdbSyKth_OPIS = _res.Value.DajOpis();
        }
		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		/// <summary>
		/// The four status flags default to false, and ReaderToObject leaves them false when the
		/// column is NULL. KurierWezwany and ProtokolPobrany drive
		/// PrzesylkiWezwijKurieraCollection, and KurierWezwany also selects rows in
		/// DajWszystkoFiltrD and DajWszystkoFiltrND.
		/// </summary>
		private bool _NumerNadany = false;
        /// <summary>
        /// Czy numer nadany
        /// </summary>
        public bool NumerNadany
        {
            get
            {
                return _NumerNadany;
            }
            set
            {
                SetProperty(ref _NumerNadany, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private bool _ListPrzewozowyPobrany = false;
        /// <summary>
        /// Czy list przewozowy pobrany
        /// </summary>
        public bool ListPrzewozowyPobrany
        {
            get
            {
                return _ListPrzewozowyPobrany;
            }
            set
            {
                SetProperty(ref _ListPrzewozowyPobrany, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private bool _ProtokolPobrany = false;
        /// <summary>
        /// Czy protokół nadania pobrany
        /// </summary>
        public bool ProtokolPobrany
        {
            get
            {
                return _ProtokolPobrany;
            }
            set
            {
                SetProperty(ref _ProtokolPobrany, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		private bool _KurierWezwany = false;
        /// <summary>
        /// Czy wezwano kuriera?
        /// </summary>
        public bool KurierWezwany
        {
            get
            {
                return _KurierWezwany;
            }
            set
            {
                SetProperty(ref _KurierWezwany, value);
            }
        }

		#endregion
		#region "Precyzyjne informacje o właściwości encji"
		/// <summary>
		/// Starts as string.Empty and is stored like the other 128-character strings.
		/// </summary>
		private string _KurierNumerWezwania = string.Empty;
        /// <summary>
        /// Numer wezwania kuriera
        /// </summary>
        private static int _LengthKurierNumerWezwania = 128;
        public static int LengthKurierNumerWezwania
        {
            get { return _LengthKurierNumerWezwania; }
        }
        public string KurierNumerWezwania
        {
            get
            {
                return _KurierNumerWezwania;
            }
            set
            {
                SetProperty(ref _KurierNumerWezwania, value);
            }
        }

		#endregion

		/// <summary>
		/// Akcja uruchamiana w oknie selekcji dla przycisku wybierania opisu krótkiego
		/// </summary>
		public override string ModelOpisProsty
        {
            get
            {
                // The short description is Ref1, taken through DajOpis, so an empty Ref1 gives an
                // empty description.
                return DajOpis();
            }
        }
        /// <summary>
        /// Akcja uruchamiana w oknie selekcji dla przycisku wybierania opisu złożonego
        /// </summary>
        public override string ModelOpisZlozony
        {
            get
            {
                // Joins Ref1 and Opis around a fixed separator. For Ref1 'A7' and Opis 'box' it
                // returns 'A7 -/- box'. A null part is concatenated as an empty string.
                return Ref1 + " -/- " + Opis;
            }
        }
        /// <summary>
        /// Klucz w postaci ciągu (string). Zawiera sklejkę wartości pól tworzących klucz główny w postaci ciągu (string)
        /// </summary>
        public override string ModelKlucz
        {
            get
            {
                // The key is ID alone as text: ID 42 gives '42', and an unsaved object gives '0'.
                string id = ID.ToString();
				return id;
            }
        }
        public override bool Equals(object obj)
        {
            // Objects of a different runtime type, including subclasses, never compare equal.
            if ((obj == null) || (this.GetType() != obj.GetType()))
                return false;
            // An object with ID 0 or below falls back to base.Equals, so two new objects are not
            // compared by their fields here.
            if (ID < 1)
                return base.Equals(obj);
            // Once stored, two instances with the same ID are equal even if their other properties
            // differ, for example an edited copy and a freshly loaded one.
            if (((PKPrzesylki)obj).ID == ID)
                return true;
            return false;
        }
        public override int GetHashCode()
        {
            // Mirrors Equals so that equal objects hash alike: below 1 the base hash is used,
            // otherwise the hash of the ID text.
            if (ID < 1)
                return base.GetHashCode();
            // For ID 42 this hashes the string '42'. The empty-string prefix does not change the
            // text.
            return ("" + ID.ToString()).GetHashCode();
        }
        /// <summary>
        /// Implements IDajOpis. The text is Ref1 alone, and ModelOpisProsty reuses it.
        /// </summary>
        public string DajOpis()
        {
            return Ref1;
        }

		#endregion

		#region "Właściwości nawigacyjne do encji lub obiektu powiązanego relacją"

		/// <summary>
		/// JsonIgnore keeps this computed collection out of Newtonsoft serialization. Otherwise its
		/// getter would run a database query whenever an object is serialized.
		/// </summary>
		[JsonIgnore]
        public ObservableCollection<PKPaczki> PaczkiPrzesylkiCollection
        {
            get
            {
                // Each read runs a new PKPaczki query for rows whose PrzesylkaID equals this ID
                // and waits for it synchronously through .Result. Nothing is cached, so repeated
                // reads query again.
                var res = PKPaczki.DajWszystkoFilterByParameterList(new List<FilterParameter>
                {
                    new FilterParameter()
                    {
                        Operator = "=",
                        ParameterName = "PrzesylkaID",
                        Value =  ID
                    }
                }).Result;
                // A failed query yields null rather than an empty collection, so consumers must
                // handle both cases.
                if (res.HasErrors)
                    return null;
                // A fresh ObservableCollection is built on each read. Adding or removing items in
                // it writes nothing back here.
                return new ObservableCollection<PKPaczki>(res.Value);
            }
        }

        /// <summary>
        /// Wezwij kuriera
        /// </summary>
        [JsonIgnore]
        public static ObservableCollection<PKPrzesylki> PrzesylkiWezwijKurieraCollection
        {
            get
            {
                // Static list of rows with KurierWezwany = false and ProtokolPobrany = true.
                // Through DajWarunek this becomes 't1.KurierWezwany = @0KurierWezwany AND
                // t1.ProtokolPobrany = @1ProtokolPobrany'. Like the parcel collection, it blocks
                // on .Result and returns null on error.
                var res = PKPrzesylki.DajWszystkoFilterByParameterList(new List<FilterParameter>
                {
                    new FilterParameter()
                    {
                        Operator = "=",
                        ParameterName = "KurierWezwany",
                        Value =  false
                    },
                    new FilterParameter()
                    {
                        Operator = "=",
                        ParameterName = "ProtokolPobrany",
                        Value =  true
                    }
                }).Result;
                if (res.HasErrors)
                    return null;
                return new ObservableCollection<PKPrzesylki>(res.Value);
            }
        }
		#endregion


		#region "Metody klasy"

		/// <summary>
		/// Column names in filters must match this anchored pattern: a letter or underscore, then
		/// letters, digits or underscores. 'KurierID' passes; 't1.KurierID', '[Opis]' or 'Data
		/// Wprowadzenia' fail.
		/// </summary>
		private static readonly Regex _wzorNazwyParametru = new Regex("^[A-Za-z_][A-Za-z0-9_]*$");
		/// <summary>
		/// Accepted comparison operators, compared case-insensitively, so 'like' and 'LIKE' both
		/// pass. Anything else, such as 'IN' or an empty string, is refused.
		/// </summary>
		private static readonly HashSet<string> _dozwoloneOperatory = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE"
		};

		/// <summary>
		/// Buduje warunek filtra po sprawdzeniu nazwy kolumny i operatora
		/// </summary>
		private static string DajWarunek(FilterParameter fp, int jj)
		{
			// A null or non-matching name throws ArgumentException. Inside the list methods that
			// exception is caught and returned as the 'Błąd pobierania danych' error result.
			if (fp.ParameterName == null || !_wzorNazwyParametru.IsMatch(fp.ParameterName))
				throw new ArgumentException("Niedozwolona nazwa parametru");
			// A null operator becomes an empty string, which is not in the set and so is refused.
			// Surrounding spaces are trimmed, so ' = ' is accepted and written as '='.
			var op = fp.Operator == null ? "" : fp.Operator.Trim();
			if (!_dozwoloneOperatory.Contains(op))
				throw new ArgumentException("Niedozwolony operator");
			// The placeholder puts the list index before the column name, so one column can appear
			// twice. With indexes 0 and 1 on DataWprowadzenia this gives 't1.DataWprowadzenia >=
			// @0DataWprowadzenia' and 't1.DataWprowadzenia <= @1DataWprowadzenia'. Values must be
			// bound under exactly this '@' + index + name form.
			return string.Format("t1.{0} {1} @{2}{3}", fp.ParameterName, op, jj, fp.ParameterName);
		}

		/// <summary>
		/// Metoda statyczna zwraca wszystkie wiersze tabeli dbo.PKPrzesylki w 
		/// postaci kolekcji IEnumerable&lt;PKPrzesylki&gt;
		/// </summary>
		/// <returns></returns>
        public async static Task<Result<IEnumerable<PKPrzesylki>>> DajWszystko(SqlTransaction trn = null)
        {
			// In web-app mode nothing below runs. The call and its arguments, including trn, go
			// through WebAPICommonClient.GetResultPOST with no entity, and its result is returned
			// unchanged.
			if (App.IsWebApp)
			{
				var res1 = await WebAPICommonClient.GetResultPOST<Result<IEnumerable<PKPrzesylki>>>(null, new object[] { trn });
				return res1;
			}
            try
            {
                List<PKPrzesylki> res = new List<PKPrzesylki>();
                // GetCommand(trn) supplies the command and its connection. This method only opens
                // that connection when it is closed.
                SqlCommand cmd = GetCommand(trn);
                // The 35 t1 columns are listed in a fixed order that ReaderToObject reads by
                // index, from ID at 0 to DataCzas at 34. The five LEFT OUTER JOINs add description
                // columns by alias. A row without a matching country, courier or dictionary entry
                // is still returned, with NULL descriptions. Rows are sorted by DataWprowadzenia
                // ascending.
                cmd.CommandText = @"SELECT t1.ID, t1.NadAdres, t1.NadMiasto, t1.NadFirma, t1.NadKraj, t1.NadEmail, t1.NadImieNazwisko, t1.NadKodPocztowy, t1.NadTelefon, t1.OdbAdres, t1.OdbMiasto, t1.OdbFirma, t1.OdbKraj, t1.OdbEmail, t1.OdbImieNazwisko, t1.OdbKodPocztowy, t1.OdbTelefon, t1.Ref1, t1.Ref2, t1.Ref3, t1.KurierID, t1.KurierPrzesylkaID, t1.KurierProtokol, t1.NumerListuPrzewozowego, t1.Opis, t1.DataWprowadzenia, t1.OdbSySlow, t1.OdbSyKth, t1.NumerNadany, t1.ListPrzewozowyPobrany, t1.ProtokolPobrany, t1.KurierWezwany, t1.KurierNumerWezwania, t1.Oper, t1.DataCzas, t2.NaPL as NadKraj_OPIS, t3.NaPL as OdbKraj_OPIS, t4.Firma as KurierID_OPIS, t5.NzSlow as OdbSySlow_OPIS, t6.NaSkrKth as OdbSyKth_OPIS FROM PKPrzesylki t1 LEFT OUTER JOIN XPanstwa t2 ON t2.SyKraj = t1.NadKraj LEFT OUTER JOIN XPanstwa t3 ON t3.SyKraj = t1.OdbKraj LEFT OUTER JOIN PKKurierzy t4 ON t4.ID = t1.KurierID LEFT OUTER JOIN XNagObEw t5 ON t5.SySlow = t1.OdbSySlow LEFT OUTER JOIN XSlKth t6 ON t6.SySlow = t1.OdbSySlow AND t6.SyKth = t1.OdbSyKth ORDER BY t1.DataWprowadzenia";
                // A connection that was already open belongs to the caller or the transaction, so
                // it is left open. Only a connection this method opened is closed, also after an
                // exception.
                bool closeCnn = true;
                if (cmd.Connection.State == ConnectionState.Open)
                    closeCnn = false;
                else
                    cmd.Connection.Open();
                try
                {
                // Every row is mapped with index-based ReaderToObject, so the SELECT column order
                // and that method must change together.
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        res.Add(ReaderToObject(rdr));
                    }
                    rdr.Close();
                }
                }
                finally
                {
                if ((closeCnn) && cmd.Connection.State == ConnectionState.Open)
                    cmd.Connection.Close();
                }

				return Result<IEnumerable<PKPrzesylki>>.Success(res);
            }
            catch (Exception ex)
            {
                // Any failure, whether connection, SQL or mapping, is returned as an error result
                // carrying the exception message and the exception itself. Nothing is thrown to
                // the caller.
                return Result<IEnumerable<PKPrzesylki>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }


		/// <summary>
		/// Metoda statyczna zwraca wszystkie spełniające filtr wiersze tabeli dbo.PKPrzesylki w 
		/// postaci kolekcji IEnumerable&lt;PKPrzesylki&gt;
		/// </summary>
		/// <returns></returns>
		public async static Task<Result<IEnumerable<PKPrzesylki>>> DajWszystkoFilterByKurierID(int? _KurierID, SqlTransaction trn = null)
		{
			// In web-app mode the courier ID and trn are posted in that order and the server's
			// result is returned.
			if (App.IsWebApp)
			{
				var res1 = await WebAPICommonClient.GetResultPOST<Result<IEnumerable<PKPrzesylki>>>(null, new object[] { _KurierID, trn });
				return res1;
			}
            try
			{
				List<PKPrzesylki> res = new List<PKPrzesylki>();
                SqlCommand cmd = GetCommand(trn);
                // Same SELECT as DajWszystko, limited to one courier.
                cmd.CommandText = @"SELECT t1.ID, t1.NadAdres, t1.NadMiasto, t1.NadFirma, t1.NadKraj, t1.NadEmail, t1.NadImieNazwisko, t1.NadKodPocztowy, t1.NadTelefon, t1.OdbAdres, t1.OdbMiasto, t1.OdbFirma, t1.OdbKraj, t1.OdbEmail, t1.OdbImieNazwisko, t1.OdbKodPocztowy, t1.OdbTelefon, t1.Ref1, t1.Ref2, t1.Ref3, t1.KurierID, t1.KurierPrzesylkaID, t1.KurierProtokol, t1.NumerListuPrzewozowego, t1.Opis, t1.DataWprowadzenia, t1.OdbSySlow, t1.OdbSyKth, t1.NumerNadany, t1.ListPrzewozowyPobrany, t1.ProtokolPobrany, t1.KurierWezwany, t1.KurierNumerWezwania, t1.Oper, t1.DataCzas, t2.NaPL as NadKraj_OPIS, t3.NaPL as OdbKraj_OPIS, t4.Firma as KurierID_OPIS, t5.NzSlow as OdbSySlow_OPIS, t6.NaSkrKth as OdbSyKth_OPIS FROM PKPrzesylki t1 LEFT OUTER JOIN XPanstwa t2 ON t2.SyKraj = t1.NadKraj LEFT OUTER JOIN XPanstwa t3 ON t3.SyKraj = t1.OdbKraj LEFT OUTER JOIN PKKurierzy t4 ON t4.ID = t1.KurierID LEFT OUTER JOIN XNagObEw t5 ON t5.SySlow = t1.OdbSySlow LEFT OUTER JOIN XSlKth t6 ON t6.SySlow = t1.OdbSySlow AND t6.SyKth = t1.OdbSyKth WHERE t1.KurierID=@KurierID ORDER BY t1.DataWprowadzenia";
				// A null argument binds DBNull. With the '=' comparison and SQL Server's default
				// ANSI_NULLS setting no row matches NULL, so the list is then empty.
				cmd.Parameters.AddWithValue("@KurierID", _KurierID == null ? DBNull.Value : (object)_KurierID);
				bool closeCnn = true;
                if (cmd.Connection.State == ConnectionState.Open)
                    closeCnn = false;
                else
                    cmd.Connection.Open();
                try
                {
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        res.Add(ReaderToObject(rdr));
                    }
                    rdr.Close();
                }
                }
                finally
                {
                if ((closeCnn) && cmd.Connection.State == ConnectionState.Open)
                    cmd.Connection.Close();
                }

				return Result<IEnumerable<PKPrzesylki>>.Success(res);
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<PKPrzesylki>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }


		/// <summary>
		/// Metoda statyczna zwraca wszystkie spełniające filtr wiersze tabeli dbo.PKPrzesylki w 
		/// postaci kolekcji IEnumerable&lt;PKPrzesylki&gt;
		/// </summary>
		/// <returns></returns>
		public async static Task<Result<IEnumerable<PKPrzesylki>>> DajWszystkoFilterByParameterList(List<FilterParameter> parameters, SqlTransaction trn = null)
		{
			if (App.IsWebApp)
			{
				// Forwarded like the other methods. Here the await uses ConfigureAwait(false), so
				// the continuation need not return to the caller's synchronization context.
				var res1 = await WebAPICommonClient.GetResultPOST<Result<IEnumerable<PKPrzesylki>>>(null, new object[] { parameters, trn }).ConfigureAwait(false);
				return res1;
			}
            try
			{
				List<PKPrzesylki> res = new List<PKPrzesylki>();
                SqlCommand cmd = GetCommand(trn);
                string sql = @"SELECT t1.ID, t1.NadAdres, t1.NadMiasto, t1.NadFirma, t1.NadKraj, t1.NadEmail, t1.NadImieNazwisko, t1.NadKodPocztowy, t1.NadTelefon, t1.OdbAdres, t1.OdbMiasto, t1.OdbFirma, t1.OdbKraj, t1.OdbEmail, t1.OdbImieNazwisko, t1.OdbKodPocztowy, t1.OdbTelefon, t1.Ref1, t1.Ref2, t1.Ref3, t1.KurierID, t1.KurierPrzesylkaID, t1.KurierProtokol, t1.NumerListuPrzewozowego, t1.Opis, t1.DataWprowadzenia, t1.OdbSySlow, t1.OdbSyKth, t1.NumerNadany, t1.ListPrzewozowyPobrany, t1.ProtokolPobrany, t1.KurierWezwany, t1.KurierNumerWezwania, t1.Oper, t1.DataCzas, t2.NaPL as NadKraj_OPIS, t3.NaPL as OdbKraj_OPIS, t4.Firma as KurierID_OPIS, t5.NzSlow as OdbSySlow_OPIS, t6.NaSkrKth as OdbSyKth_OPIS FROM PKPrzesylki t1 LEFT OUTER JOIN XPanstwa t2 ON t2.SyKraj = t1.NadKraj LEFT OUTER JOIN XPanstwa t3 ON t3.SyKraj = t1.OdbKraj LEFT OUTER JOIN PKKurierzy t4 ON t4.ID = t1.KurierID LEFT OUTER JOIN XNagObEw t5 ON t5.SySlow = t1.OdbSySlow LEFT OUTER JOIN XSlKth t6 ON t6.SySlow = t1.OdbSySlow AND t6.SyKth = t1.OdbSyKth";
				// A null or empty list leaves the query without a WHERE clause and returns every
				// row, as DajWszystko does.
				if (parameters != null && parameters.Count() > 0)
				{
					// The flag is false before the first condition and true afterwards, so ' AND '
					// goes only between conditions.
					bool first = false;
					StringBuilder stb = new StringBuilder();
					stb.Append(sql);
					stb.Append(" WHERE ");
					// Two parameters produce 'WHERE t1.KurierWezwany = @0KurierWezwany AND
					// t1.ProtokolPobrany = @1ProtokolPobrany'. The loop index jj is both the
					// position and the placeholder prefix.
					for (int jj = 0; jj <  parameters.Count(); jj++)
					{
						var fp = parameters[jj];
						if (first)
							stb.Append(" AND ");
						first = true;
						// DajWarunek checks each entry as it is appended. The first invalid name
						// or operator throws, and the whole call ends in the error result.
						stb.Append(DajWarunek(fp, jj));
						// The bound name mirrors DajWarunek's placeholder. A null value binds
						// DBNull, which matches no row under '='.
						cmd.Parameters.AddWithValue(string.Format("@{0}{1}", jj, fp.ParameterName), fp.Value == null ? DBNull.Value : (object)fp.Value);
					}
					sql = stb.ToString();
				}
				// ORDER BY is appended last, after any WHERE clause.
				sql = sql + " ORDER BY t1.DataWprowadzenia";
				cmd.CommandText = sql;
				bool closeCnn = true;
                if (cmd.Connection.State == ConnectionState.Open)
                    closeCnn = false;
                else
                    cmd.Connection.Open();
                try
                {
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        res.Add(ReaderToObject(rdr));
                    }
                    rdr.Close();
                }
                }
                finally
                {
                if ((closeCnn) && cmd.Connection.State == ConnectionState.Open)
                    cmd.Connection.Close();
                }

				return Result<IEnumerable<PKPrzesylki>>.Success(res);
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<PKPrzesylki>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }


		//filtr: D

		/// <summary>
		/// Metoda statyczna zwraca wszystkie spełniające filtr wiersze tabeli dbo.PKPrzesylki w 
		/// postaci kolekcji IEnumerable&lt;PKPrzesylki&gt;
		/// </summary>
		/// <returns></returns>
		public async static Task<Result<IEnumerable<PKPrzesylki>>> DajWszystkoFiltrD(List<FilterParameter> parameters=null, SqlTransaction trn = null)
		{
			if (App.IsWebApp)
			{
				var res1 = await WebAPICommonClient.GetResultPOST<Result<IEnumerable<PKPrzesylki>>>(null, new object[] { parameters, trn });
				return res1;
			}
            try
			{
				List<PKPrzesylki> res = new List<PKPrzesylki>();
                SqlCommand cmd = GetCommand(trn);
                // Extra conditions are appended to the fixed WHERE clause with " AND ", and ORDER BY
                // goes after them, whichever CommandText is chosen.
                string sql = @"SELECT t1.ID, t1.NadAdres, t1.NadMiasto, t1.NadFirma, t1.NadKraj, t1.NadEmail, t1.NadImieNazwisko, t1.NadKodPocztowy, t1.NadTelefon, t1.OdbAdres, t1.OdbMiasto, t1.OdbFirma, t1.OdbKraj, t1.OdbEmail, t1.OdbImieNazwisko, t1.OdbKodPocztowy, t1.OdbTelefon, t1.Ref1, t1.Ref2, t1.Ref3, t1.KurierID, t1.KurierPrzesylkaID, t1.KurierProtokol, t1.NumerListuPrzewozowego, t1.Opis, t1.DataWprowadzenia, t1.OdbSySlow, t1.OdbSyKth, t1.NumerNadany, t1.ListPrzewozowyPobrany, t1.ProtokolPobrany, t1.KurierWezwany, t1.KurierNumerWezwania, t1.Oper, t1.DataCzas, t2.NaPL as NadKraj_OPIS, t3.NaPL as OdbKraj_OPIS, t4.Firma as KurierID_OPIS, t5.NzSlow as OdbSySlow_OPIS, t6.NaSkrKth as OdbSyKth_OPIS FROM PKPrzesylki t1 LEFT OUTER JOIN XPanstwa t2 ON t2.SyKraj = t1.NadKraj LEFT OUTER JOIN XPanstwa t3 ON t3.SyKraj = t1.OdbKraj LEFT OUTER JOIN PKKurierzy t4 ON t4.ID = t1.KurierID LEFT OUTER JOIN XNagObEw t5 ON t5.SySlow = t1.OdbSySlow LEFT OUTER JOIN XSlKth t6 ON t6.SySlow = t1.OdbSySlow AND t6.SyKth = t1.OdbSyKth WHERE t1.KurierWezwany=0";
				// Conditions are added only for a non-empty list. Otherwise just the fixed
				// KurierWezwany=0 condition applies.
				if (parameters != null && parameters.Count() > 0)
				{
					StringBuilder stb = new StringBuilder();
					stb.Append(sql);
					if (parameters != null)
						for (int jj = 0; jj < parameters.Count(); jj++)
						{
							var fp = parameters[jj];
							// The fixed WHERE already exists, so every added condition starts with
							// ' AND '. One parameter on Ref1 gives 'WHERE t1.KurierWezwany=0 AND
							// t1.Ref1 = @0Ref1'.
							stb.Append(" AND ");
							stb.Append(DajWarunek(fp, jj));
							cmd.Parameters.AddWithValue(string.Format("@{0}{1}", jj, fp.ParameterName), fp.Value == null ? DBNull.Value : (object)fp.Value);
						}
					cmd.CommandText = stb.ToString() + " ORDER BY t1.DataWprowadzenia";
				}
				else
				{
					cmd.CommandText = sql + " ORDER BY t1.DataWprowadzenia";
				}
				bool closeCnn = true;
                if (cmd.Connection.State == ConnectionState.Open)
                    closeCnn = false;
                else
                    cmd.Connection.Open();
                try
                {
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        res.Add(ReaderToObject(rdr));
                    }
                    rdr.Close();
                }
                }
                finally
                {
                if ((closeCnn) && cmd.Connection.State == ConnectionState.Open)
                    cmd.Connection.Close();
                }

				return Result<IEnumerable<PKPrzesylki>>.Success(res);
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<PKPrzesylki>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }


		//filtr: OM

		/// <summary>
		/// Metoda statyczna zwraca wszystkie spełniające filtr wiersze tabeli dbo.PKPrzesylki w 
		/// postaci kolekcji IEnumerable&lt;PKPrzesylki&gt;
		/// </summary>
		/// <returns></returns>
		public async static Task<Result<IEnumerable<PKPrzesylki>>> DajWszystkoFiltrOM(List<FilterParameter> parameters=null, SqlTransaction trn = null)
		{
			if (App.IsWebApp)
			{
				var res1 = await WebAPICommonClient.GetResultPOST<Result<IEnumerable<PKPrzesylki>>>(null, new object[] { parameters, trn });
				return res1;
			}
            try
			{
				List<PKPrzesylki> res = new List<PKPrzesylki>();
                SqlCommand cmd = GetCommand(trn);
                // Fixed condition: rows entered on or after @data, which is bound further down.
                string sql = @"SELECT t1.ID, t1.NadAdres, t1.NadMiasto, t1.NadFirma, t1.NadKraj, t1.NadEmail, t1.NadImieNazwisko, t1.NadKodPocztowy, t1.NadTelefon, t1.OdbAdres, t1.OdbMiasto, t1.OdbFirma, t1.OdbKraj, t1.OdbEmail, t1.OdbImieNazwisko, t1.OdbKodPocztowy, t1.OdbTelefon, t1.Ref1, t1.Ref2, t1.Ref3, t1.KurierID, t1.KurierPrzesylkaID, t1.KurierProtokol, t1.NumerListuPrzewozowego, t1.Opis, t1.DataWprowadzenia, t1.OdbSySlow, t1.OdbSyKth, t1.NumerNadany, t1.ListPrzewozowyPobrany, t1.ProtokolPobrany, t1.KurierWezwany, t1.KurierNumerWezwania, t1.Oper, t1.DataCzas, t2.NaPL as NadKraj_OPIS, t3.NaPL as OdbKraj_OPIS, t4.Firma as KurierID_OPIS, t5.NzSlow as OdbSySlow_OPIS, t6.NaSkrKth as OdbSyKth_OPIS FROM PKPrzesylki t1 LEFT OUTER JOIN XPanstwa t2 ON t2.SyKraj = t1.NadKraj LEFT OUTER JOIN XPanstwa t3 ON t3.SyKraj = t1.OdbKraj LEFT OUTER JOIN PKKurierzy t4 ON t4.ID = t1.KurierID LEFT OUTER JOIN XNagObEw t5 ON t5.SySlow = t1.OdbSySlow LEFT OUTER JOIN XSlKth t6 ON t6.SySlow = t1.OdbSySlow AND t6.SyKth = t1.OdbSyKth WHERE t1.DataWprowadzenia>=@data";
				if (parameters != null && parameters.Count() > 0)
				{
					StringBuilder stb = new StringBuilder();
					stb.Append(sql);
					if (parameters != null)
						for (int jj = 0; jj < parameters.Count(); jj++)
						{
							var fp = parameters[jj];
							stb.Append(" AND ");
							stb.Append(DajWarunek(fp, jj));
							cmd.Parameters.AddWithValue(string.Format("@{0}{1}", jj, fp.ParameterName), fp.Value == null ? DBNull.Value : (object)fp.Value);
						}
					cmd.CommandText = stb.ToString() + " ORDER BY t1.DataWprowadzenia";
				}
				else
				{
					cmd.CommandText = sql + " ORDER BY t1.DataWprowadzenia";
				}
				// Bound after CommandText is set, which works because parameters are only resolved
				// at execution. @data is today at midnight minus one month; AddMonths clamps the
				// day, so from the 31st it lands on the last day of a shorter previous month.
				// Index-prefixed names such as @0data cannot clash with it.
				cmd.Parameters.AddWithValue("@data", DateTime.Today.AddMonths(-1));
				bool closeCnn = true;
                if (cmd.Connection.State == ConnectionState.Open)
                    closeCnn = false;
                else
                    cmd.Connection.Open();
                try
                {
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        res.Add(ReaderToObject(rdr));
                    }
                    rdr.Close();
                }
                }
                finally
                {
                if ((closeCnn) && cmd.Connection.State == ConnectionState.Open)
                    cmd.Connection.Close();
                }

				return Result<IEnumerable<PKPrzesylki>>.Success(res);
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<PKPrzesylki>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }


		//filtr: ND

		/// <summary>
		/// Metoda statyczna zwraca wszystkie spełniające filtr wiersze tabeli dbo.PKPrzesylki w 
		/// postaci kolekcji IEnumerable&lt;PKPrzesylki&gt;
		/// </summary>
		/// <returns></returns>
		public async static Task<Result<IEnumerable<PKPrzesylki>>> DajWszystkoFiltrND(List<FilterParameter> parameters=null, SqlTransaction trn = null)
		{
			if (App.IsWebApp)
			{
				var res1 = await WebAPICommonClient.GetResultPOST<Result<IEnumerable<PKPrzesylki>>>(null, new object[] { parameters, trn });
				return res1;
			}
            try
			{
				List<PKPrzesylki> res = new List<PKPrzesylki>();
                SqlCommand cmd = GetCommand(trn);
                // Mirror of DajWszystkoFiltrD with the fixed condition KurierWezwany=1. Extra
                // parameters are appended with ' AND ' in the same way.
                string sql = @"SELECT t1.ID, t1.NadAdres, t1.NadMiasto, t1.NadFirma, t1.NadKraj, t1.NadEmail, t1.NadImieNazwisko, t1.NadKodPocztowy, t1.NadTelefon, t1.OdbAdres, t1.OdbMiasto, t1.OdbFirma, t1.OdbKraj, t1.OdbEmail, t1.OdbImieNazwisko, t1.OdbKodPocztowy, t1.OdbTelefon, t1.Ref1, t1.Ref2, t1.Ref3, t1.KurierID, t1.KurierPrzesylkaID, t1.KurierProtokol, t1.NumerListuPrzewozowego, t1.Opis, t1.DataWprowadzenia, t1.OdbSySlow, t1.OdbSyKth, t1.NumerNadany, t1.ListPrzewozowyPobrany, t1.ProtokolPobrany, t1.KurierWezwany, t1.KurierNumerWezwania, t1.Oper, t1.DataCzas, t2.NaPL as NadKraj_OPIS, t3.NaPL as OdbKraj_OPIS, t4.Firma as KurierID_OPIS, t5.NzSlow as OdbSySlow_OPIS, t6.NaSkrKth as OdbSyKth_OPIS FROM PKPrzesylki t1 LEFT OUTER JOIN XPanstwa t2 ON t2.SyKraj = t1.NadKraj LEFT OUTER JOIN XPanstwa t3 ON t3.SyKraj = t1.OdbKraj LEFT OUTER JOIN PKKurierzy t4 ON t4.ID = t1.KurierID LEFT OUTER JOIN XNagObEw t5 ON t5.SySlow = t1.OdbSySlow LEFT OUTER JOIN XSlKth t6 ON t6.SySlow = t1.OdbSySlow AND t6.SyKth = t1.OdbSyKth WHERE t1.KurierWezwany=1";
				if (parameters != null && parameters.Count() > 0)
				{
					StringBuilder stb = new StringBuilder();
					stb.Append(sql);
					if (parameters != null)
						for (int jj = 0; jj < parameters.Count(); jj++)
						{
							var fp = parameters[jj];
							stb.Append(" AND ");
							stb.Append(DajWarunek(fp, jj));
							cmd.Parameters.AddWithValue(string.Format("@{0}{1}", jj, fp.ParameterName), fp.Value == null ? DBNull.Value : (object)fp.Value);
						}
					cmd.CommandText = stb.ToString() + " ORDER BY t1.DataWprowadzenia";
				}
				else
				{
					cmd.CommandText = sql + " ORDER BY t1.DataWprowadzenia";
				}
				bool closeCnn = true;
                if (cmd.Connection.State == ConnectionState.Open)
                    closeCnn = false;
                else
                    cmd.Connection.Open();
                try
                {
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        res.Add(ReaderToObject(rdr));
                    }
                    rdr.Close();
                }
                }
                finally
                {
                if ((closeCnn) && cmd.Connection.State == ConnectionState.Open)
                    cmd.Connection.Close();
                }

				return Result<IEnumerable<PKPrzesylki>>.Success(res);
            }
            catch (Exception ex)
            {
                return Result<IEnumerable<PKPrzesylki>>.Error("Błąd pobierania danych", ex.Message, ex);
            }
        }


		/// <summary>
		/// Metoda statyczna zwraca obiekt POBRANY z bazy danych, opisany kluczem głównym, zdefiniowanym za pomocą kolejnych argumentów funkcji
		/// </summary>
		/// <returns></returns>
		public async static Task<Result<PKPrzesylki>> DajObiekt(int _ID, SqlTransaction trn = null)
		{
			// In web-app mode the ID and trn are posted and the server's result is returned as is.
			if (App.IsWebApp)
			{
				var res1 = await WebAPICommonClient.GetResultPOST<Result<PKPrzesylki>>(null, new object[] { _ID, trn });
				return res1;
			}
			// Stays null unless the reader returns a row. That null is what produces the
			// OBJECTNOTFOUND error below.
			PKPrzesylki res = null;
            SqlCommand cmd = GetCommand(trn);
            // Same SELECT and joins as the lists, restricted to one ID, so the returned object
            // already carries its description caches.
            cmd.CommandText = @"SELECT t1.ID, t1.NadAdres, t1.NadMiasto, t1.NadFirma, t1.NadKraj, t1.NadEmail, t1.NadImieNazwisko, t1.NadKodPocztowy, t1.NadTelefon, t1.OdbAdres, t1.OdbMiasto, t1.OdbFirma, t1.OdbKraj, t1.OdbEmail, t1.OdbImieNazwisko, t1.OdbKodPocztowy, t1.OdbTelefon, t1.Ref1, t1.Ref2, t1.Ref3, t1.KurierID, t1.KurierPrzesylkaID, t1.KurierProtokol, t1.NumerListuPrzewozowego, t1.Opis, t1.DataWprowadzenia, t1.OdbSySlow, t1.OdbSyKth, t1.NumerNadany, t1.ListPrzewozowyPobrany, t1.ProtokolPobrany, t1.KurierWezwany, t1.KurierNumerWezwania, t1.Oper, t1.DataCzas, t2.NaPL as NadKraj_OPIS, t3.NaPL as OdbKraj_OPIS, t4.Firma as KurierID_OPIS, t5.NzSlow as OdbSySlow_OPIS, t6.NaSkrKth as OdbSyKth_OPIS FROM PKPrzesylki t1 LEFT OUTER JOIN XPanstwa t2 ON t2.SyKraj = t1.NadKraj LEFT OUTER JOIN XPanstwa t3 ON t3.SyKraj = t1.OdbKraj LEFT OUTER JOIN PKKurierzy t4 ON t4.ID = t1.KurierID LEFT OUTER JOIN XNagObEw t5 ON t5.SySlow = t1.OdbSySlow LEFT OUTER JOIN XSlKth t6 ON t6.SySlow = t1.OdbSySlow AND t6.SyKth = t1.OdbSyKth WHERE t1.ID=@ID";
			cmd.Parameters.AddWithValue("@ID", _ID == null ? DBNull.Value : (object)_ID);
			bool closeCnn = true;
            if (cmd.Connection.State == ConnectionState.Open)
                closeCnn = false;
            else
                cmd.Connection.Open();
            // Unlike the list methods, there is no catch here. Connection or SQL errors reach the
            // caller as an exception from the awaited task, while the finally still closes a
            // connection this method opened.
            try
            {
            using (SqlDataReader rdr = cmd.ExecuteReader())
            {
                // Only the first row is mapped; any further rows are ignored.
                if (rdr.Read())
                {
                    res = ReaderToObject(rdr);
                }
                rdr.Close();
            }
            }
            finally
            {
            if ((closeCnn) && cmd.Connection.State == ConnectionState.Open)
                cmd.Connection.Close();
            }
            // A missing row is reported as an error result with the text OBJECTNOTFOUND, not as a
            // null value.
            if (res == null)
                return Result<PKPrzesylki>.Error("OBJECTNOTFOUND");

			return Result<PKPrzesylki>.Success(res);
        }
		#endregion;
		/// <summary>
		/// Dodanie nowego rekordu pobranego w postaci obiektu klasy PKPrzesylki
		/// </summary>
		/// <returns></returns>
		public async Task<Result<PKPrzesylki>> Dodaj(SqlTransaction trn = null)
		{
			// In web-app mode this instance is sent along with trn. This instance's ID is not
			// assigned here in that mode.
			if (App.IsWebApp)
			{
				var res1 = await WebAPICommonClient.GetResultPOST<Result<PKPrzesylki>>(this, new object[] { trn });
				return res1;
			}
			var errorMessage = "";
            if (errorMessage != "")
                return Result<PKPrzesylki>.Error(errorMessage, "RECORDNOTINSERTED");
            // Without a caller transaction the method gets its own through GetTransaction and must
            // commit or roll it back. With a caller transaction it leaves that decision to the
            // caller.
            bool internalTransaction = false;
            
			if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }
            
			SqlCommand cmd = GetCommand(trn);
            // ID is not in the column list, so the database supplies it, and OUTPUT INSERTED.ID
            // returns it as a single value for ExecuteScalar. The remaining 34 columns follow the
            // same order as the SELECT.
            cmd.CommandText = @"INSERT INTO PKPrzesylki(NadAdres, NadMiasto, NadFirma, NadKraj, NadEmail, NadImieNazwisko, NadKodPocztowy, NadTelefon, OdbAdres, OdbMiasto, OdbFirma, OdbKraj, OdbEmail, OdbImieNazwisko, OdbKodPocztowy, OdbTelefon, Ref1, Ref2, Ref3, KurierID, KurierPrzesylkaID, KurierProtokol, NumerListuPrzewozowego, Opis, DataWprowadzenia, OdbSySlow, OdbSyKth, NumerNadany, ListPrzewozowyPobrany, ProtokolPobrany, KurierWezwany, KurierNumerWezwania, Oper, DataCzas) OUTPUT INSERTED.ID VALUES(@NadAdres, @NadMiasto, @NadFirma, @NadKraj, @NadEmail, @NadImieNazwisko, @NadKodPocztowy, @NadTelefon, @OdbAdres, @OdbMiasto, @OdbFirma, @OdbKraj, @OdbEmail, @OdbImieNazwisko, @OdbKodPocztowy, @OdbTelefon, @Ref1, @Ref2, @Ref3, @KurierID, @KurierPrzesylkaID, @KurierProtokol, @NumerListuPrzewozowego, @Opis, @DataWprowadzenia, @OdbSySlow, @OdbSyKth, @NumerNadany, @ListPrzewozowyPobrany, @ProtokolPobrany, @KurierWezwany, @KurierNumerWezwania, @Oper, @DataCzas)";
			// Each property is bound by name, and null becomes DBNull. Because most strings start
			// as string.Empty, DBNull is sent only for properties that are actually null, such as
			// unset NadKraj, OdbKraj, OdbSySlow, OdbSyKth or KurierID.
			cmd.Parameters.AddWithValue("@NadAdres", NadAdres == null ? DBNull.Value : (object)NadAdres);
			cmd.Parameters.AddWithValue("@NadMiasto", NadMiasto == null ? DBNull.Value : (object)NadMiasto);
			cmd.Parameters.AddWithValue("@NadFirma", NadFirma == null ? DBNull.Value : (object)NadFirma);
			cmd.Parameters.AddWithValue("@NadKraj", NadKraj == null ? DBNull.Value : (object)NadKraj);
			cmd.Parameters.AddWithValue("@NadEmail", NadEmail == null ? DBNull.Value : (object)NadEmail);
			cmd.Parameters.AddWithValue("@NadImieNazwisko", NadImieNazwisko == null ? DBNull.Value : (object)NadImieNazwisko);
			cmd.Parameters.AddWithValue("@NadKodPocztowy", NadKodPocztowy == null ? DBNull.Value : (object)NadKodPocztowy);
			cmd.Parameters.AddWithValue("@NadTelefon", NadTelefon == null ? DBNull.Value : (object)NadTelefon);
			cmd.Parameters.AddWithValue("@OdbAdres", OdbAdres == null ? DBNull.Value : (object)OdbAdres);
			cmd.Parameters.AddWithValue("@OdbMiasto", OdbMiasto == null ? DBNull.Value : (object)OdbMiasto);
			cmd.Parameters.AddWithValue("@OdbFirma", OdbFirma == null ? DBNull.Value : (object)OdbFirma);
			cmd.Parameters.AddWithValue("@OdbKraj", OdbKraj == null ? DBNull.Value : (object)OdbKraj);
			cmd.Parameters.AddWithValue("@OdbEmail", OdbEmail == null ? DBNull.Value : (object)OdbEmail);
			cmd.Parameters.AddWithValue("@OdbImieNazwisko", OdbImieNazwisko == null ? DBNull.Value : (object)OdbImieNazwisko);
			cmd.Parameters.AddWithValue("@OdbKodPocztowy", OdbKodPocztowy == null ? DBNull.Value : (object)OdbKodPocztowy);
			cmd.Parameters.AddWithValue("@OdbTelefon", OdbTelefon == null ? DBNull.Value : (object)OdbTelefon);
			cmd.Parameters.AddWithValue("@Ref1", Ref1 == null ? DBNull.Value : (object)Ref1);
			cmd.Parameters.AddWithValue("@Ref2", Ref2 == null ? DBNull.Value : (object)Ref2);
			cmd.Parameters.AddWithValue("@Ref3", Ref3 == null ? DBNull.Value : (object)Ref3);
			cmd.Parameters.AddWithValue("@KurierID", KurierID == null ? DBNull.Value : (object)KurierID);
			cmd.Parameters.AddWithValue("@KurierPrzesylkaID", KurierPrzesylkaID == null ? DBNull.Value : (object)KurierPrzesylkaID);
			cmd.Parameters.AddWithValue("@KurierProtokol", KurierProtokol == null ? DBNull.Value : (object)KurierProtokol);
			cmd.Parameters.AddWithValue("@NumerListuPrzewozowego", NumerListuPrzewozowego == null ? DBNull.Value : (object)NumerListuPrzewozowego);
			cmd.Parameters.AddWithValue("@Opis", Opis == null ? DBNull.Value : (object)Opis);
			cmd.Parameters.AddWithValue("@DataWprowadzenia", DataWprowadzenia == null ? DBNull.Value : (object)DataWprowadzenia);
			cmd.Parameters.AddWithValue("@OdbSySlow", OdbSySlow == null ? DBNull.Value : (object)OdbSySlow);
			cmd.Parameters.AddWithValue("@OdbSyKth", OdbSyKth == null ? DBNull.Value : (object)OdbSyKth);
			cmd.Parameters.AddWithValue("@NumerNadany", NumerNadany == null ? DBNull.Value : (object)NumerNadany);
			cmd.Parameters.AddWithValue("@ListPrzewozowyPobrany", ListPrzewozowyPobrany == null ? DBNull.Value : (object)ListPrzewozowyPobrany);
			cmd.Parameters.AddWithValue("@ProtokolPobrany", ProtokolPobrany == null ? DBNull.Value : (object)ProtokolPobrany);
			cmd.Parameters.AddWithValue("@KurierWezwany", KurierWezwany == null ? DBNull.Value : (object)KurierWezwany);
			cmd.Parameters.AddWithValue("@KurierNumerWezwania", KurierNumerWezwania == null ? DBNull.Value : (object)KurierNumerWezwania);
			// Oper and DataCzas are written as they are; Dodaj does not stamp them itself, unlike
			// Usun.
			cmd.Parameters.AddWithValue("@Oper", Oper == null ? DBNull.Value : (object)Oper);
			cmd.Parameters.AddWithValue("@DataCzas", DataCzas == null ? DBNull.Value : (object)DataCzas);
			bool closeCnn = true;
            if (cmd.Connection.State == ConnectionState.Open)
                closeCnn = false;
            else
                cmd.Connection.Open();
            Result<PKPrzesylki> res = null;
            try
            {
                // The returned identity is stored in this instance before success is judged. On
                // success the same object, now carrying its key, is returned.
                ID = (int)cmd.ExecuteScalar();
                // A positive ID counts as inserted; 0 or less is reported as RECORDNOTINSERTED.
                if (ID > 0)
                    res = Result<PKPrzesylki>.Success(this);
                else
                    res = Result<PKPrzesylki>.Error("Nie dopisano pozycji", "RECORDNOTINSERTED");
                // Commit or rollback happens only for a transaction created here.
                if (internalTransaction)
                {
                    if (ID > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                // On an exception an internal transaction is rolled back, while a caller's
                // transaction is left to the caller. The error result carries the message, the
                // code RECORDNOTINSERTED and the exception.
                if (internalTransaction)
                    trn.Rollback();
                res = Result<PKPrzesylki>.Error(ex.Message, "RECORDNOTINSERTED", ex);
            }
            finally
            {
                // The connection is closed when it was opened here or when the transaction was
                // internal, since that transaction is finished by this point.
                if ((closeCnn || internalTransaction) && cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            return res;
        }


		#region "Metoda zmiany pozycji w bazie danych"

		/// <summary>
		/// Metoda wyszukuje rekord o kluczu _OldID i modyfikuje go danymi zawartymi w bieżącym objekcie klasy PKPrzesylki.
		/// </summary>
		/// <param name="_OldID">Stara wartość klucza ID.</param>
		/// <returns></returns>
		public async Task<Result<PKPrzesylki>> Zmien(int _OldID, SqlTransaction trn = null)
		{
			// In web-app mode this instance, _OldID and trn are posted and the server's result is
			// returned.
			if (App.IsWebApp)
			{
				var res1 = await WebAPICommonClient.GetResultPOST<Result<PKPrzesylki>>(this, new object[] { _OldID, trn });
				return res1;
			}
			var errorMessage = "";
            if (errorMessage != "")
                return Result<PKPrzesylki>.Error(errorMessage, "RECORDNOTMODIFIED");
            bool internalTransaction = false;
            
			if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }
            
            SqlCommand cmd = GetCommand(trn);
            // The row is found by _OldID, and ID is not in the SET list, so the object's ID is not
            // written. Every other stored column is overwritten from this instance, including Oper
            // and DataCzas.
            cmd.CommandText = @"UPDATE PKPrzesylki SET NadAdres=@NadAdres, NadMiasto=@NadMiasto, NadFirma=@NadFirma, NadKraj=@NadKraj, NadEmail=@NadEmail, NadImieNazwisko=@NadImieNazwisko, NadKodPocztowy=@NadKodPocztowy, NadTelefon=@NadTelefon, OdbAdres=@OdbAdres, OdbMiasto=@OdbMiasto, OdbFirma=@OdbFirma, OdbKraj=@OdbKraj, OdbEmail=@OdbEmail, OdbImieNazwisko=@OdbImieNazwisko, OdbKodPocztowy=@OdbKodPocztowy, OdbTelefon=@OdbTelefon, Ref1=@Ref1, Ref2=@Ref2, Ref3=@Ref3, KurierID=@KurierID, KurierPrzesylkaID=@KurierPrzesylkaID, KurierProtokol=@KurierProtokol, NumerListuPrzewozowego=@NumerListuPrzewozowego, Opis=@Opis, DataWprowadzenia=@DataWprowadzenia, OdbSySlow=@OdbSySlow, OdbSyKth=@OdbSyKth, NumerNadany=@NumerNadany, ListPrzewozowyPobrany=@ListPrzewozowyPobrany, ProtokolPobrany=@ProtokolPobrany, KurierWezwany=@KurierWezwany, KurierNumerWezwania=@KurierNumerWezwania, Oper=@Oper, DataCzas=@DataCzas WHERE ID=@OldID";
            cmd.Parameters.AddWithValue("@NadAdres", NadAdres == null ? DBNull.Value : (object)NadAdres);
			cmd.Parameters.AddWithValue("@NadMiasto", NadMiasto == null ? DBNull.Value : (object)NadMiasto);
			cmd.Parameters.AddWithValue("@NadFirma", NadFirma == null ? DBNull.Value : (object)NadFirma);
			cmd.Parameters.AddWithValue("@NadKraj", NadKraj == null ? DBNull.Value : (object)NadKraj);
			cmd.Parameters.AddWithValue("@NadEmail", NadEmail == null ? DBNull.Value : (object)NadEmail);
			cmd.Parameters.AddWithValue("@NadImieNazwisko", NadImieNazwisko == null ? DBNull.Value : (object)NadImieNazwisko);
			cmd.Parameters.AddWithValue("@NadKodPocztowy", NadKodPocztowy == null ? DBNull.Value : (object)NadKodPocztowy);
			cmd.Parameters.AddWithValue("@NadTelefon", NadTelefon == null ? DBNull.Value : (object)NadTelefon);
			cmd.Parameters.AddWithValue("@OdbAdres", OdbAdres == null ? DBNull.Value : (object)OdbAdres);
			cmd.Parameters.AddWithValue("@OdbMiasto", OdbMiasto == null ? DBNull.Value : (object)OdbMiasto);
			cmd.Parameters.AddWithValue("@OdbFirma", OdbFirma == null ? DBNull.Value : (object)OdbFirma);
			cmd.Parameters.AddWithValue("@OdbKraj", OdbKraj == null ? DBNull.Value : (object)OdbKraj);
			cmd.Parameters.AddWithValue("@OdbEmail", OdbEmail == null ? DBNull.Value : (object)OdbEmail);
			cmd.Parameters.AddWithValue("@OdbImieNazwisko", OdbImieNazwisko == null ? DBNull.Value : (object)OdbImieNazwisko);
			cmd.Parameters.AddWithValue("@OdbKodPocztowy", OdbKodPocztowy == null ? DBNull.Value : (object)OdbKodPocztowy);
			cmd.Parameters.AddWithValue("@OdbTelefon", OdbTelefon == null ? DBNull.Value : (object)OdbTelefon);
			cmd.Parameters.AddWithValue("@Ref1", Ref1 == null ? DBNull.Value : (object)Ref1);
			cmd.Parameters.AddWithValue("@Ref2", Ref2 == null ? DBNull.Value : (object)Ref2);
			cmd.Parameters.AddWithValue("@Ref3", Ref3 == null ? DBNull.Value : (object)Ref3);
			cmd.Parameters.AddWithValue("@KurierID", KurierID == null ? DBNull.Value : (object)KurierID);
			cmd.Parameters.AddWithValue("@KurierPrzesylkaID", KurierPrzesylkaID == null ? DBNull.Value : (object)KurierPrzesylkaID);
			cmd.Parameters.AddWithValue("@KurierProtokol", KurierProtokol == null ? DBNull.Value : (object)KurierProtokol);
			cmd.Parameters.AddWithValue("@NumerListuPrzewozowego", NumerListuPrzewozowego == null ? DBNull.Value : (object)NumerListuPrzewozowego);
			cmd.Parameters.AddWithValue("@Opis", Opis == null ? DBNull.Value : (object)Opis);
			cmd.Parameters.AddWithValue("@DataWprowadzenia", DataWprowadzenia == null ? DBNull.Value : (object)DataWprowadzenia);
			cmd.Parameters.AddWithValue("@OdbSySlow", OdbSySlow == null ? DBNull.Value : (object)OdbSySlow);
			cmd.Parameters.AddWithValue("@OdbSyKth", OdbSyKth == null ? DBNull.Value : (object)OdbSyKth);
			cmd.Parameters.AddWithValue("@NumerNadany", NumerNadany == null ? DBNull.Value : (object)NumerNadany);
			cmd.Parameters.AddWithValue("@ListPrzewozowyPobrany", ListPrzewozowyPobrany == null ? DBNull.Value : (object)ListPrzewozowyPobrany);
			cmd.Parameters.AddWithValue("@ProtokolPobrany", ProtokolPobrany == null ? DBNull.Value : (object)ProtokolPobrany);
			cmd.Parameters.AddWithValue("@KurierWezwany", KurierWezwany == null ? DBNull.Value : (object)KurierWezwany);
			cmd.Parameters.AddWithValue("@KurierNumerWezwania", KurierNumerWezwania == null ? DBNull.Value : (object)KurierNumerWezwania);
			cmd.Parameters.AddWithValue("@Oper", Oper == null ? DBNull.Value : (object)Oper);
			cmd.Parameters.AddWithValue("@DataCzas", DataCzas == null ? DBNull.Value : (object)DataCzas);
			cmd.Parameters.AddWithValue("@OldID", _OldID == null ? DBNull.Value : (object)_OldID);
			bool closeCnn = true;
            if (cmd.Connection.State == ConnectionState.Open)
                closeCnn = false;
            else
                cmd.Connection.Open();
            Result<PKPrzesylki> res = null;
            try
            {
                // ExecuteNonQuery returns the affected row count; 0 means no row had _OldID.
                int n = cmd.ExecuteNonQuery();
                if (n > 0)
                    res = Result<PKPrzesylki>.Success(this);
                else
                    res = Result<PKPrzesylki>.Error("Nie zmieniono żadnej pozycji", "RECORDNOTMODIFIED");
                // As in Dodaj, only an internal transaction is committed (at least one row
                // changed) or rolled back.
                if (internalTransaction)
                {
                    if (n > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                // Exceptions become a RECORDNOTMODIFIED error result, after an internal
                // transaction has been rolled back.
                if (internalTransaction)
                    trn.Rollback();
                res = Result<PKPrzesylki>.Error(ex.Message, "RECORDNOTMODIFIED", ex);
            }
            finally
            {
                if ((closeCnn || internalTransaction) && cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            return res;
        }
		#endregion


		#region "Metoda usuwania pozycji w bazie danych"

		/// <summary>
		/// Usuwanie rekordu opisywanego przez bieżący objekt klasy PKPrzesylki.
		/// </summary>
		/// <returns></returns>
		public async Task<Result<bool>> Usun(SqlTransaction trn = null)
		{
			// In web-app mode this instance and trn are posted; the Oper stamp and the update
			// below do not run locally.
			if (App.IsWebApp)
			{
				var res1 = await WebAPICommonClient.GetResultPOST<Result<bool>>(this, new object[] { trn });
				return res1;
			}
			var errorMessage = "";
            if (errorMessage != "")
                return Result<bool>.Error(errorMessage, "RECORDNOTDELETED");
            bool internalTransaction = false;
            
			if (trn == null)
            {
                trn = GetTransaction();
                internalTransaction = true;
            }
            
			// cmd starts as null because an exception can occur before GetCommand runs. The
			// finally block checks for that before touching the connection.
			Result<bool> res = null;
            bool closeCnn = true;
            SqlCommand cmd = null;
            // Oper and DataCzas are stamped with the current login and time, and then written to
            // the row through Zmien in the same transaction before the DELETE. This leaves a
            // record of who deleted the row just before it is removed. A failed update stops the
            // delete.
            Oper = App.Login;
            DataCzas = System.DateTime.Now;
            try
            {
                // Passing trn makes Zmien treat the transaction as the caller's, so it neither
                // commits nor rolls back. The update and the delete are then committed or rolled
                // back together by this method.
                var rr = await Zmien(ID, trn);
                
                cmd = GetCommand(trn);
                cmd.CommandText = @"DELETE FROM PKPrzesylki WHERE ID=@ID";
				cmd.Parameters.AddWithValue("@ID", ID == null ? DBNull.Value : (object)ID);
				// The open-state test is written the other way round from the other methods but
				// has the same effect: open the connection when it is closed, otherwise remember
				// not to close it.
				if (cmd.Connection.State != ConnectionState.Open)
                    cmd.Connection.Open();
                else
                    closeCnn = false;
                // The check runs after the command is prepared. Throwing moves control to the
                // catch, which rolls back an internal transaction and returns RECORDNOTDELETED
                // with this message.
                if (rr.HasErrors) throw new InvalidOperationException("Nie zmieniono pozycji przed usunięciem");
                int n = cmd.ExecuteNonQuery();
                if (n > 0)
                    res = Result<bool>.Success(true);
                else
                    res = Result<bool>.Error("Nie usunięto żadnej pozycji", "RECORDNOTDELETED");
                // Commit needs at least one deleted row. A delete that matched nothing rolls back
                // the internal transaction, which also undoes the Oper and DataCzas update.
                if (internalTransaction)
                {
                    if (n > 0)
                        trn.Commit();
                    else
                        trn.Rollback();
                }
            }
            catch (Exception ex)
            {
                if (internalTransaction)
                    trn.Rollback();
                res = Result<bool>.Error(ex.Message, "RECORDNOTDELETED", ex);
            }
            finally
            {
                // Besides the usual close rules, cmd must exist; it is still null when Zmien threw
                // before the command was created.
                if ((closeCnn || internalTransaction) && cmd != null && cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            return res;
        }
		#endregion
		/// <summary>
		/// Metoda statyczna ReaderToObject PK zwraca pojedynczy obiekt klasy PKPrzesylki,
		/// stworzony i wypełniony na przekazanej linii zestawu danych
		/// </summary>
		/// <param name="reader">Objekt klasy SqlDataReader z 
		/// załadowaną odpowiedzią z serwera bazy danych</param>
		/// <param name="uzyjNazwKolumnZamiastIndexow">def false</param>
		/// <returns></returns>
		public static PKPrzesylki ReaderToObject(SqlDataReader reader, Boolean uzyjNazwKolumnZamiastIndexow = false)
        {
            // -1 marks no column. The index mode resets it to 0, and the name mode sets it to each
            // column's ordinal.
            int fieldNo = -1;
            var obj = new PKPrzesylki();

            // Index mode, the default, expects the SELECT column order used in this class:
            // positions 0 to 34 run from ID to DataCzas. Any query that reorders or omits those
            // columns must use the name mode.
            if (!uzyjNazwKolumnZamiastIndexow)
            {
                fieldNo = 0;

                // NULL columns are skipped, so the property keeps its initializer. That is
                // string.Empty for most strings, null for the country and dictionary codes and
                // KurierID, false for flags, and today for DataWprowadzenia.
                if (!reader.IsDBNull(fieldNo)) 
                    obj.ID = reader.GetInt32(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.NadAdres = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.NadMiasto = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.NadFirma = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.NadKraj = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.NadEmail = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.NadImieNazwisko = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.NadKodPocztowy = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.NadTelefon = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.OdbAdres = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.OdbMiasto = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.OdbFirma = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.OdbKraj = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.OdbEmail = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.OdbImieNazwisko = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.OdbKodPocztowy = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.OdbTelefon = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.Ref1 = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.Ref2 = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.Ref3 = reader.GetString(fieldNo);
                fieldNo++;

                // Read as int and stored in the int? property; a NULL leaves it null.
                if (!reader.IsDBNull(fieldNo)) 
                    obj.KurierID = reader.GetInt32(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.KurierPrzesylkaID = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.KurierProtokol = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.NumerListuPrzewozowego = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.Opis = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.DataWprowadzenia = reader.GetDateTime(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.OdbSySlow = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.OdbSyKth = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.NumerNadany = reader.GetBoolean(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.ListPrzewozowyPobrany = reader.GetBoolean(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.ProtokolPobrany = reader.GetBoolean(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.KurierWezwany = reader.GetBoolean(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.KurierNumerWezwania = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.Oper = reader.GetString(fieldNo);
                fieldNo++;

                if (!reader.IsDBNull(fieldNo)) 
                    obj.DataCzas = reader.GetDateTime(fieldNo);
                // After this step fieldNo is 35, the first description column, but the
                // descriptions are still looked up by name below.
                fieldNo++;
            }
			else
            {
				// Name mode tolerates result sets that lack columns. GetOrdinal throws for an
				// unknown name, the catch turns that into -1, and the property keeps its default.
				try { fieldNo = reader.GetOrdinal("ID"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.ID = reader.GetInt32(fieldNo);

				try { fieldNo = reader.GetOrdinal("NadAdres"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.NadAdres = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("NadMiasto"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.NadMiasto = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("NadFirma"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.NadFirma = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("NadKraj"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.NadKraj = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("NadEmail"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.NadEmail = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("NadImieNazwisko"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.NadImieNazwisko = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("NadKodPocztowy"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.NadKodPocztowy = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("NadTelefon"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.NadTelefon = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("OdbAdres"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.OdbAdres = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("OdbMiasto"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.OdbMiasto = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("OdbFirma"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.OdbFirma = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("OdbKraj"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.OdbKraj = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("OdbEmail"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.OdbEmail = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("OdbImieNazwisko"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.OdbImieNazwisko = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("OdbKodPocztowy"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.OdbKodPocztowy = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("OdbTelefon"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.OdbTelefon = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("Ref1"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.Ref1 = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("Ref2"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.Ref2 = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("Ref3"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.Ref3 = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("KurierID"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.KurierID = reader.GetInt32(fieldNo);

				try { fieldNo = reader.GetOrdinal("KurierPrzesylkaID"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.KurierPrzesylkaID = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("KurierProtokol"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.KurierProtokol = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("NumerListuPrzewozowego"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.NumerListuPrzewozowego = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("Opis"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.Opis = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("DataWprowadzenia"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.DataWprowadzenia = reader.GetDateTime(fieldNo);

				try { fieldNo = reader.GetOrdinal("OdbSySlow"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.OdbSySlow = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("OdbSyKth"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.OdbSyKth = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("NumerNadany"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.NumerNadany = reader.GetBoolean(fieldNo);

				try { fieldNo = reader.GetOrdinal("ListPrzewozowyPobrany"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.ListPrzewozowyPobrany = reader.GetBoolean(fieldNo);

				try { fieldNo = reader.GetOrdinal("ProtokolPobrany"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.ProtokolPobrany = reader.GetBoolean(fieldNo);

				try { fieldNo = reader.GetOrdinal("KurierWezwany"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.KurierWezwany = reader.GetBoolean(fieldNo);

				try { fieldNo = reader.GetOrdinal("KurierNumerWezwania"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.KurierNumerWezwania = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("Oper"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.Oper = reader.GetString(fieldNo++);

				try { fieldNo = reader.GetOrdinal("DataCzas"); } catch { fieldNo = -1; }
				if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                    obj.DataCzas = reader.GetDateTime(fieldNo);
            }

			// This block runs in both reader modes. As in the name lookups above, a missing *_OPIS
			// column gives -1 and is skipped.
			try { fieldNo = reader.GetOrdinal("NadKraj_OPIS"); } catch { fieldNo = -1; }
			// Filling a cache here means its lazy getter does not start a lookup for rows whose
			// join found a match. A NULL description leaves the cache null, so a later read looks
			// it up.
			if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                obj.NadKraj_OPIS = reader.GetString(fieldNo);

			try { fieldNo = reader.GetOrdinal("OdbKraj_OPIS"); } catch { fieldNo = -1; }
			if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                obj.OdbKraj_OPIS = reader.GetString(fieldNo);

			try { fieldNo = reader.GetOrdinal("KurierID_OPIS"); } catch { fieldNo = -1; }
			// From the queries this is PKPrzesylki's joined PKKurierzy.Firma value, while the lazy
			// path stores PKKurierzy's DajOpis text.
			if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                obj.KurierID_OPIS = reader.GetString(fieldNo);

			try { fieldNo = reader.GetOrdinal("OdbSySlow_OPIS"); } catch { fieldNo = -1; }
			if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                obj.OdbSySlow_OPIS = reader.GetString(fieldNo);

			try { fieldNo = reader.GetOrdinal("OdbSyKth_OPIS"); } catch { fieldNo = -1; }
			if (fieldNo >= 0 && !reader.IsDBNull(fieldNo)) 
                obj.OdbSyKth_OPIS = reader.GetString(fieldNo);

			// Setting the codes above raised the *_OPIS change notifications before the caches
			// were filled here.
			return obj;
        }

		/// <summary>
		/// Metoda statyczna DataRow2Entity zwraca pojedynczy obiekt klasy PKPrzesylki
		/// utworzony na podstawie przekazanego obiektu klasy DataRow
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		public static PKPrzesylki DataRow2Entity(DataRow row)
        {
            // Maps a DataRow by column name. DataRow.IsNull(string) throws ArgumentException when
            // the table has no such column, so the row must contain all 35 stored columns. The
            // *_OPIS descriptions are not read.
            var obj = new PKPrzesylki();
            // Values are cast directly, so each column must hold the matching type: int for ID and
            // KurierID, and string, DateTime or bool for the rest.
            if (!row.IsNull("ID"))
                obj.ID = (int)row["ID"];
            if (!row.IsNull("NadAdres"))
                obj.NadAdres = (string)row["NadAdres"];
            if (!row.IsNull("NadMiasto"))
                obj.NadMiasto = (string)row["NadMiasto"];
            if (!row.IsNull("NadFirma"))
                obj.NadFirma = (string)row["NadFirma"];
            if (!row.IsNull("NadKraj"))
                obj.NadKraj = (string)row["NadKraj"];
            if (!row.IsNull("NadEmail"))
                obj.NadEmail = (string)row["NadEmail"];
            if (!row.IsNull("NadImieNazwisko"))
                obj.NadImieNazwisko = (string)row["NadImieNazwisko"];
            if (!row.IsNull("NadKodPocztowy"))
                obj.NadKodPocztowy = (string)row["NadKodPocztowy"];
            if (!row.IsNull("NadTelefon"))
                obj.NadTelefon = (string)row["NadTelefon"];
            if (!row.IsNull("OdbAdres"))
                obj.OdbAdres = (string)row["OdbAdres"];
            if (!row.IsNull("OdbMiasto"))
                obj.OdbMiasto = (string)row["OdbMiasto"];
            if (!row.IsNull("OdbFirma"))
                obj.OdbFirma = (string)row["OdbFirma"];
            if (!row.IsNull("OdbKraj"))
                obj.OdbKraj = (string)row["OdbKraj"];
            if (!row.IsNull("OdbEmail"))
                obj.OdbEmail = (string)row["OdbEmail"];
            if (!row.IsNull("OdbImieNazwisko"))
                obj.OdbImieNazwisko = (string)row["OdbImieNazwisko"];
            if (!row.IsNull("OdbKodPocztowy"))
                obj.OdbKodPocztowy = (string)row["OdbKodPocztowy"];
            if (!row.IsNull("OdbTelefon"))
                obj.OdbTelefon = (string)row["OdbTelefon"];
            if (!row.IsNull("Ref1"))
                obj.Ref1 = (string)row["Ref1"];
            if (!row.IsNull("Ref2"))
                obj.Ref2 = (string)row["Ref2"];
            if (!row.IsNull("Ref3"))
                obj.Ref3 = (string)row["Ref3"];
            // For KurierID, NumerListuPrzewozowego, OdbSySlow and OdbSyKth a NULL is set to null
            // explicitly. Other NULL columns keep their initial value; NadAdres, for example,
            // stays string.Empty.
            if (!row.IsNull("KurierID"))
                obj.KurierID = (int?)row["KurierID"];
            else
                obj.KurierID = null;
            if (!row.IsNull("KurierPrzesylkaID"))
                obj.KurierPrzesylkaID = (string)row["KurierPrzesylkaID"];
            if (!row.IsNull("KurierProtokol"))
                obj.KurierProtokol = (string)row["KurierProtokol"];
            // A NULL list number therefore becomes null here, whereas ReaderToObject leaves it as
            // string.Empty.
            if (!row.IsNull("NumerListuPrzewozowego"))
                obj.NumerListuPrzewozowego = (string)row["NumerListuPrzewozowego"];
            else
                obj.NumerListuPrzewozowego = null;
            if (!row.IsNull("Opis"))
                obj.Opis = (string)row["Opis"];
            // A NULL date leaves the default, today at midnight.
            if (!row.IsNull("DataWprowadzenia"))
                obj.DataWprowadzenia = (DateTime)row["DataWprowadzenia"];
            if (!row.IsNull("OdbSySlow"))
                obj.OdbSySlow = (string)row["OdbSySlow"];
            else
                obj.OdbSySlow = null;
            if (!row.IsNull("OdbSyKth"))
                obj.OdbSyKth = (string)row["OdbSyKth"];
            else
                obj.OdbSyKth = null;
            // NULL flags keep false.
            if (!row.IsNull("NumerNadany"))
                obj.NumerNadany = (bool)row["NumerNadany"];
            if (!row.IsNull("ListPrzewozowyPobrany"))
                obj.ListPrzewozowyPobrany = (bool)row["ListPrzewozowyPobrany"];
            if (!row.IsNull("ProtokolPobrany"))
                obj.ProtokolPobrany = (bool)row["ProtokolPobrany"];
            if (!row.IsNull("KurierWezwany"))
                obj.KurierWezwany = (bool)row["KurierWezwany"];
            if (!row.IsNull("KurierNumerWezwania"))
                obj.KurierNumerWezwania = (string)row["KurierNumerWezwania"];
            if (!row.IsNull("Oper"))
                obj.Oper = (string)row["Oper"];
            if (!row.IsNull("DataCzas"))
                obj.DataCzas = (DateTime)row["DataCzas"];
            // The returned object has empty description caches, so reading any *_OPIS property
            // with its code set starts the asynchronous lookup.
            return obj;
        }
	}
}
