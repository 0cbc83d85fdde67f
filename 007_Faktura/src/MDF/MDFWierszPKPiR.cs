using System;
using System.Xml.Serialization;
using System.Xml;
using System.ComponentModel;

namespace Faktura.MDF
{
    /// <summary>
    /// Class MDFWierszPKPiR.
    /// </summary>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.mojadobrafirma.pl/WebAPI/")]
    public class MDFWierszPKPiR : object, System.ComponentModel.INotifyPropertyChanged
    {

        private System.Nullable<System.DateTime> dataZdarzeniaField;

        private string nrDowField;

        private string firmaField;

        private string firmaNazwaField;

        private string firmaAdresField;

        private string firmaNipField;

        private string opisField;

        private System.Nullable<decimal> przychSprzedazField;

        private System.Nullable<decimal> przychPozostaleField;

        private System.Nullable<decimal> zakupField;

        private System.Nullable<decimal> zakupKosztyField;

        private System.Nullable<decimal> wydatkiWynagrodzenieField;

        private System.Nullable<decimal> wydatkiPozostaleField;

        private System.Nullable<decimal> kolumna15Field;

        private string uwagiField;

        private System.Nullable<int> miesField;

        private System.Nullable<int> rokField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0)]
        public System.Nullable<System.DateTime> dataZdarzenia
        {
            get
            {
                return this.dataZdarzeniaField;
            }
            set
            {
                this.dataZdarzeniaField = value;
                this.RaisePropertyChanged("dataZdarzenia");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string nrDow
        {
            get
            {
                return this.nrDowField;
            }
            set
            {
                this.nrDowField = value;
                this.RaisePropertyChanged("nrDow");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string firma
        {
            get
            {
                return this.firmaField;
            }
            set
            {
                this.firmaField = value;
                this.RaisePropertyChanged("firma");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string firmaNazwa
        {
            get
            {
                return this.firmaNazwaField;
            }
            set
            {
                this.firmaNazwaField = value;
                this.RaisePropertyChanged("firmaNazwa");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string firmaAdres
        {
            get
            {
                return this.firmaAdresField;
            }
            set
            {
                this.firmaAdresField = value;
                this.RaisePropertyChanged("firmaAdres");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string firmaNip
        {
            get
            {
                return this.firmaNipField;
            }
            set
            {
                this.firmaNipField = value;
                this.RaisePropertyChanged("firmaNip");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string opis
        {
            get
            {
                return this.opisField;
            }
            set
            {
                this.opisField = value;
                this.RaisePropertyChanged("opis");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 7)]
        public System.Nullable<decimal> przychSprzedaz
        {
            get
            {
                return this.przychSprzedazField;
            }
            set
            {
                this.przychSprzedazField = value;
                this.RaisePropertyChanged("przychSprzedaz");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 8)]
        public System.Nullable<decimal> przychPozostale
        {
            get
            {
                return this.przychPozostaleField;
            }
            set
            {
                this.przychPozostaleField = value;
                this.RaisePropertyChanged("przychPozostale");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 9)]
        public System.Nullable<decimal> zakup
        {
            get
            {
                return this.zakupField;
            }
            set
            {
                this.zakupField = value;
                this.RaisePropertyChanged("zakup");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 10)]
        public System.Nullable<decimal> zakupKoszty
        {
            get
            {
                return this.zakupKosztyField;
            }
            set
            {
                this.zakupKosztyField = value;
                this.RaisePropertyChanged("zakupKoszty");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 11)]
        public System.Nullable<decimal> wydatkiWynagrodzenie
        {
            get
            {
                return this.wydatkiWynagrodzenieField;
            }
            set
            {
                this.wydatkiWynagrodzenieField = value;
                this.RaisePropertyChanged("wydatkiWynagrodzenie");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 12)]
        public System.Nullable<decimal> wydatkiPozostale
        {
            get
            {
                return this.wydatkiPozostaleField;
            }
            set
            {
                this.wydatkiPozostaleField = value;
                this.RaisePropertyChanged("wydatkiPozostale");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 13)]
        public System.Nullable<decimal> kolumna15
        {
            get
            {
                return this.kolumna15Field;
            }
            set
            {
                this.kolumna15Field = value;
                this.RaisePropertyChanged("kolumna15");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public string uwagi
        {
            get
            {
                return this.uwagiField;
            }
            set
            {
                this.uwagiField = value;
                this.RaisePropertyChanged("uwagi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 15)]
        public System.Nullable<int> mies
        {
            get
            {
                return this.miesField;
            }
            set
            {
                this.miesField = value;
                this.RaisePropertyChanged("mies");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 16)]
        public System.Nullable<int> rok
        {
            get
            {
                return this.rokField;
            }
            set
            {
                this.rokField = value;
                this.RaisePropertyChanged("rok");
            }
        }

        /// <summary>
        /// Occurs when [property changed].
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the property changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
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
