using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System;
using System.ComponentModel;

namespace Infra.KP.PrzetwarzanieSeryjne.Model
{
    /// <summary>
    /// Klasa przechowujaca parametry operacji przetwarzania dokumentow umow o prace.
    /// </summary>
    public class ParametryWydrukuUmowy : INotifyPropertyChanged
    {
        #region Private fields

        /// <summary>
        /// This model mirrors ParametryWydrukuUmowyStaz but keys on TypUmowyEnum instead of a
        /// service-period type and kind.
        /// </summary>
        private TypUmowyEnum typUmowy;
        private TypZmianyHistoriaPracyEnum typDokumentu;
        private DateTime okresOd;
        private DateTime okresDo;
        private OpcjaDrukuUmowyEnum opcjaDruku;
        private string wzorDokumentu;
        private string symbolDziennika;
        private string wybranaDrukarka;

        #endregion Private fields

        #region Public properties

        #region TypUmowy

        /// <summary>
        /// Pobiera i ustawia typ dokumentu objetego przetwarzaniem.
        /// </summary>
        public TypUmowyEnum TypUmowy
        {
            get
            {
                return typUmowy;
            }
            set
            {
                typUmowy = value;
                // Each setter raises PropertyChanged with its own property name; a renamed
                // property must have its string renamed too.
                this.OnPropertyChanged("TypUmowy");
            }
        }

        #endregion TypUmowy

        #region TypDokumentu

        /// <summary>
        /// Pobiera i ustawia typ dokumentu objetego przetwarzaniem.
        /// </summary>
        public TypZmianyHistoriaPracyEnum TypDokumentu
        {
            get
            {
                return typDokumentu;
            }
            set
            {
                typDokumentu = value;
                this.OnPropertyChanged("TypDokumentu");
            }
        }

        #endregion TypDokumentu

        #region OkresOd - Dolna granica przedzialu daty

        /// <summary>
        /// Pobiera i ustawia dolna granice przedzialu danych
        /// definiujacego wyszukiwane dokumenty.
        /// </summary>
        public DateTime OkresOd
        {
            get
            {
                return okresOd;
            }
            set
            {
                okresOd = value;
                this.OnPropertyChanged("OkresOd");
            }
        }

        #endregion OkresOd - Dolna granica przedzialu daty

        #region OkresDo - Gorna granica przedzialu daty

        /// <summary>
        /// Pobiera i ustawia górna granice przedzialu danych
        /// definiujacego wyszukiwane dokumenty.
        /// </summary>
        public DateTime OkresDo
        {
            get
            {
                return okresDo;
            }
            set
            {
                // No range check is made here; the caller is responsible for the period ending on
                // or after OkresOd.
                okresDo = value;
                this.OnPropertyChanged("OkresDo");
            }
        }

        #endregion OkresDo - Gorna granica przedzialu daty

        #region OpcjaDruku

        /// <summary>
        /// Pobiera i ustawia opcja wykonania dla wybranego dokumentu.
        /// </summary>
        public OpcjaDrukuUmowyEnum OpcjaDruku
        {
            get
            {
                return opcjaDruku;
            }
            set
            {
                opcjaDruku = value;
                this.OnPropertyChanged("OpcjaDruku");
            }
        }

        #endregion OpcjaDruku

        #region WzorDokumentu

        /// <summary>
        /// Pobiera i ustawia wzor dokumentu.
        /// </summary>
        public string WzorDokumentu
        {
            get
            {
                return wzorDokumentu;
            }
            set
            {
                wzorDokumentu = value;
                this.OnPropertyChanged("WzorDokumentu");
            }
        }

        #endregion WzorDokumentu

        #region SymbolDziennika

        /// <summary>
        /// Pobiera i ustawia symbol dzienniak wydruku.
        /// </summary>
        public string SymbolDziennika
        {
            get
            {
                return symbolDziennika;
            }
            set
            {
                symbolDziennika = value;
                this.OnPropertyChanged("SymbolDziennika");
            }
        }

        #endregion SymbolDziennika

        #region WybranaDrukarka

        /// <summary>
        /// Pobiera i ustawia wybrana drukarke.
        /// </summary>
        public string WybranaDrukarka
        {
            get
            {
                return wybranaDrukarka;
            }
            set
            {
                wybranaDrukarka = value;
                this.OnPropertyChanged("WybranaDrukarka");
            }
        }

        #endregion WybranaDrukarka
        #endregion Public properties

        #region Public methods

        /// <summary>
        /// Wywoluje zdarzenie PropertyChanged.
        /// </summary>
        /// <param name="property">Nazwa zmiany.</param>
        public void OnPropertyChanged(string property)
        {
            // Without a subscriber the call does nothing, so setting properties before binding is
            // harmless.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        #endregion Public methods

        #region INotifyPropertyChanged implementation

        /// <summary>
        /// Zdarzenie zmiany właściwości obiektu.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion INotifyPropertyChanged implementation
    }
}
