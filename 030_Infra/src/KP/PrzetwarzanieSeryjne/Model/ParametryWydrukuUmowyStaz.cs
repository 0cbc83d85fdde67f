using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System;
using System.ComponentModel;

namespace Infra.KP.PrzetwarzanieSeryjne.Model
{
    /// <summary>
    /// Klasa przechowujaca parametry operacji przetwarzania dokumentow umow o prace.
    /// </summary>
    public class ParametryWydrukuUmowyStaz : INotifyPropertyChanged
    {
        #region Private fields

        /// <summary>
        /// The field is named typUmowy but holds the value exposed as PodstDodat; the property
        /// name, not the field name, is what bindings use.
        /// </summary>
        private TypUmowyOPraceEnum typUmowy;
        /// <summary>
        /// Null means no kind of service period has been chosen.
        /// </summary>
        private short? rodzajStazu;
        private TypZmianyHistoriaPracyEnum typDokumentu;
        private DateTime okresOd;
        private DateTime okresDo;
        private OpcjaDrukuUmowyEnum opcjaDruku;
        private string wzorDokumentu;
        private string symbolDziennika;
        private string wybranaDrukarka;

        #endregion Private fields

        #region Public properties

        #region PodstDodat

        /// <summary>
        /// Pobiera i ustawia kod klasyfikacji podstawy roszczen
        /// dodatkowych dokumentu dot stazu.
        /// </summary>
        public TypUmowyOPraceEnum PodstDodat
        {
            get
            {
                // PodstDodat returns the typUmowy field, of type TypUmowyOPraceEnum.
                return typUmowy;
            }
            set
            {
                typUmowy = value;
                // The notification uses "PodstDodat", the public property name, not the field
                // name, so bindings on PodstDodat refresh.
                this.OnPropertyChanged("PodstDodat");
            }
        }

        #endregion PodstDodat

        #region RodzajStazu

        /// <summary>
        /// Pobiera i ustawia id rodzaju stazu pracy dla ktorego beda drukowane dokumenty.
        /// </summary>
        public short? RodzajStazu
        {
            get
            {
                return rodzajStazu;
            }
            set
            {
                rodzajStazu = value;
                // Setting null also raises the change notification, so a view can clear its
                // selection.
                this.OnPropertyChanged("RodzajStazu");
            }
        }

        #endregion RodzajStazu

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
                // As in the other parameter models, nothing here keeps OkresOd at or before
                // OkresDo.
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
                // The option chosen here has a display text from DajOpis; an option with no case
                // there throws when described.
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
            // Handlers are invoked synchronously on the thread that set the property, so a setter
            // called off the UI thread runs bound UI code on that thread.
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
