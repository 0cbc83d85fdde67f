using System;
using System.Xml.Serialization;
using System.Xml;
using System.ComponentModel;

namespace Faktura.MDF
{
    /// <remarks/>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.mojadobrafirma.pl/WebAPI/")]
    public class MDFRodzajZdarzVAT : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string kodRodzajuZdarzVATField;

        private string opisField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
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
