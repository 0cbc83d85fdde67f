using System;
using System.Xml.Serialization;
using System.Xml;
using System.ComponentModel;
using Infra.GarmeTor.MDF;

namespace Faktura.MDF
{
    /// <remarks/>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.mojadobrafirma.pl/WebAPI/")]
    public class MDFKorekta : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string rejestrKorektyField;

        private System.Nullable<int> nrKorektyField;

        private System.Nullable<int> rokKorektyField;

        private System.Nullable<int> miesKorektyField;

        private string przyczynaField;

        private string rejestrFakturyField;

        private System.Nullable<int> nrFakturyField;

        private System.Nullable<int> rokSprzedazyField;

        private System.Nullable<int> miesSprzedazyField;

        private System.Nullable<System.DateTime> dataSprzedazyField;

        private System.Nullable<System.DateTime> dataWystawieniaField;

        private string sposobZaplatyField;

        private System.Nullable<System.DateTime> terminZaplatyField;

        private string wystawilField;

        private string odbieraField;

        private string miejsceWystawieniaField;

        private string kontoBankoweField;

        private string platnikNazwaSkrIdentyfikatorField;

        private string platnikNazwaField;

        private string platnikUlicaField;

        private string platnikMiejscowoscField;

        private string platnikNIPField;

        private System.Nullable<bool> zaplaconoField;

        private string uwagiNaFakturzeField;

        private string walutaField;

        private System.Nullable<decimal> kursWalutyField;

        private System.Nullable<int> jednPrzeliczField;

        private string kodRodzajuZdarzVATField;

        private MDFPozycjaFaktury[] pozycjeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string rejestrKorekty
        {
            get
            {
                return this.rejestrKorektyField;
            }
            set
            {
                this.rejestrKorektyField = value;
                this.RaisePropertyChanged("rejestrKorekty");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        public System.Nullable<int> nrKorekty
        {
            get
            {
                return this.nrKorektyField;
            }
            set
            {
                this.nrKorektyField = value;
                this.RaisePropertyChanged("nrKorekty");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 2)]
        public System.Nullable<int> rokKorekty
        {
            get
            {
                return this.rokKorektyField;
            }
            set
            {
                this.rokKorektyField = value;
                this.RaisePropertyChanged("rokKorekty");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 3)]
        public System.Nullable<int> miesKorekty
        {
            get
            {
                return this.miesKorektyField;
            }
            set
            {
                this.miesKorektyField = value;
                this.RaisePropertyChanged("miesKorekty");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string przyczyna
        {
            get
            {
                return this.przyczynaField;
            }
            set
            {
                this.przyczynaField = value;
                this.RaisePropertyChanged("przyczyna");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string rejestrFaktury
        {
            get
            {
                return this.rejestrFakturyField;
            }
            set
            {
                this.rejestrFakturyField = value;
                this.RaisePropertyChanged("rejestrFaktury");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 6)]
        public System.Nullable<int> nrFaktury
        {
            get
            {
                return this.nrFakturyField;
            }
            set
            {
                this.nrFakturyField = value;
                this.RaisePropertyChanged("nrFaktury");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 7)]
        public System.Nullable<int> rokSprzedazy
        {
            get
            {
                return this.rokSprzedazyField;
            }
            set
            {
                this.rokSprzedazyField = value;
                this.RaisePropertyChanged("rokSprzedazy");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 8)]
        public System.Nullable<int> miesSprzedazy
        {
            get
            {
                return this.miesSprzedazyField;
            }
            set
            {
                this.miesSprzedazyField = value;
                this.RaisePropertyChanged("miesSprzedazy");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 9)]
        public System.Nullable<System.DateTime> dataSprzedazy
        {
            get
            {
                return this.dataSprzedazyField;
            }
            set
            {
                this.dataSprzedazyField = value;
                this.RaisePropertyChanged("dataSprzedazy");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 10)]
        public System.Nullable<System.DateTime> dataWystawienia
        {
            get
            {
                return this.dataWystawieniaField;
            }
            set
            {
                this.dataWystawieniaField = value;
                this.RaisePropertyChanged("dataWystawienia");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public string sposobZaplaty
        {
            get
            {
                return this.sposobZaplatyField;
            }
            set
            {
                this.sposobZaplatyField = value;
                this.RaisePropertyChanged("sposobZaplaty");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 12)]
        public System.Nullable<System.DateTime> terminZaplaty
        {
            get
            {
                return this.terminZaplatyField;
            }
            set
            {
                this.terminZaplatyField = value;
                this.RaisePropertyChanged("terminZaplaty");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public string wystawil
        {
            get
            {
                return this.wystawilField;
            }
            set
            {
                this.wystawilField = value;
                this.RaisePropertyChanged("wystawil");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public string odbiera
        {
            get
            {
                return this.odbieraField;
            }
            set
            {
                this.odbieraField = value;
                this.RaisePropertyChanged("odbiera");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        public string miejsceWystawienia
        {
            get
            {
                return this.miejsceWystawieniaField;
            }
            set
            {
                this.miejsceWystawieniaField = value;
                this.RaisePropertyChanged("miejsceWystawienia");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        public string kontoBankowe
        {
            get
            {
                return this.kontoBankoweField;
            }
            set
            {
                this.kontoBankoweField = value;
                this.RaisePropertyChanged("kontoBankowe");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 17)]
        public string platnikNazwaSkrIdentyfikator
        {
            get
            {
                return this.platnikNazwaSkrIdentyfikatorField;
            }
            set
            {
                this.platnikNazwaSkrIdentyfikatorField = value;
                this.RaisePropertyChanged("platnikNazwaSkrIdentyfikator");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 18)]
        public string platnikNazwa
        {
            get
            {
                return this.platnikNazwaField;
            }
            set
            {
                this.platnikNazwaField = value;
                this.RaisePropertyChanged("platnikNazwa");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 19)]
        public string platnikUlica
        {
            get
            {
                return this.platnikUlicaField;
            }
            set
            {
                this.platnikUlicaField = value;
                this.RaisePropertyChanged("platnikUlica");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 20)]
        public string platnikMiejscowosc
        {
            get
            {
                return this.platnikMiejscowoscField;
            }
            set
            {
                this.platnikMiejscowoscField = value;
                this.RaisePropertyChanged("platnikMiejscowosc");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 21)]
        public string platnikNIP
        {
            get
            {
                return this.platnikNIPField;
            }
            set
            {
                this.platnikNIPField = value;
                this.RaisePropertyChanged("platnikNIP");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 22)]
        public System.Nullable<bool> zaplacono
        {
            get
            {
                return this.zaplaconoField;
            }
            set
            {
                this.zaplaconoField = value;
                this.RaisePropertyChanged("zaplacono");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 23)]
        public string uwagiNaFakturze
        {
            get
            {
                return this.uwagiNaFakturzeField;
            }
            set
            {
                this.uwagiNaFakturzeField = value;
                this.RaisePropertyChanged("uwagiNaFakturze");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 24)]
        public string waluta
        {
            get
            {
                return this.walutaField;
            }
            set
            {
                this.walutaField = value;
                this.RaisePropertyChanged("waluta");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 25)]
        public System.Nullable<decimal> kursWaluty
        {
            get
            {
                return this.kursWalutyField;
            }
            set
            {
                this.kursWalutyField = value;
                this.RaisePropertyChanged("kursWaluty");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 26)]
        public System.Nullable<int> jednPrzelicz
        {
            get
            {
                return this.jednPrzeliczField;
            }
            set
            {
                this.jednPrzeliczField = value;
                this.RaisePropertyChanged("jednPrzelicz");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 27)]
        public string kodRodzajuZdarzVAT
        {
            get
            {
                return this.kodRodzajuZdarzVATField;
            }
            set
            {
                this.kodRodzajuZdarzVATField = value;
                this.RaisePropertyChanged("kodRodzajuZdarzVAT");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 28)]
        public MDFPozycjaFaktury[] pozycje
        {
            get
            {
                return this.pozycjeField;
            }
            set
            {
                this.pozycjeField = value;
                this.RaisePropertyChanged("pozycje");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
