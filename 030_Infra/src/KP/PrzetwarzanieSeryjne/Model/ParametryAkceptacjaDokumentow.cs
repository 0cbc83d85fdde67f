using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System;
using System.ComponentModel;

namespace Infra.KP.PrzetwarzanieSeryjne.Model
{
    /// <summary>
    /// Klasa zawierajaca parametry operacji seryjnej akceptacji zaznaczonych dokumentow.
    /// </summary>
    public class ParametryAkceptacjaDokumentow : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields are set only through the properties so that every change raises
        /// PropertyChanged for bound views.
        /// </summary>
        private TypUmowyEnum typUmowy;
        private string komorka;
        private DateTime dataOd;
        private DateTime dataDo;

        /// <summary>
        /// Pobiera i ustawia typ dokumentu objetego przetwarzaniem.
        /// </summary>
        public TypUmowyEnum TypUmowy
        {
            get { return typUmowy; }
            set
            {
                typUmowy = value;
                // The event name must match the property name exactly, otherwise data bindings on
                // this property are not refreshed.
                this.OnPropertyChanged("TypUmowy");
            }
        }

        /// <summary>
        /// Pobiera i ustawia kod komorki uczestniczacej w przetwarzaniu.
        /// </summary>
        public string Komorka
        {
            get { return komorka; }
            set
            {
                komorka = value;
                this.OnPropertyChanged("Komorka");
            }
        }

        /// <summary>
        /// Pobiera i ustawia dolna granice przedzialu czasu definiujacego wyszukiwane dokumenty.
        /// </summary>
        public DateTime DataOd
        {
            get { return dataOd; }
            set
            {
                // No check keeps DataOd at or before DataDo; the dialog that fills these values is
                // the only place shown that proposes a consistent pair.
                dataOd = value;
                this.OnPropertyChanged("DataOd");
            }
        }

        /// <summary>
        /// Pobiera i ustawia górna granice przedzialu czasu definiujacego wyszukiwane dokumenty.
        /// </summary>
        public DateTime DataDo
        {
            get { return dataDo; }
            set
            {
                dataDo = value;
                this.OnPropertyChanged("DataDo");
            }
        }

        /// <summary>
        /// Wywoluje zdarzenie PropertyChanged.
        /// </summary>
        /// <param name="property">Nazwa zmiany.</param>
        public void OnPropertyChanged(string property)
        {
            // The event is raised even when the new value equals the old one, so listeners may be
            // notified with no real change.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        #region INotifyPropertyChanged implementation

        /// <summary>
        /// Zdarzenie zmiany właściwości obiektu.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion INotifyPropertyChanged implementation
    }
}
