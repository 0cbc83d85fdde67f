namespace Infra.GarmeTor.MDF {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mojadobrafirma.pl/WebAPI/")]
    public class MDFRejestr : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string rejestrField;
        
        private string nazwaField;
        
        private bool numeracjaMiesiecznaField;
        
        private string formatNumeruField;
        
        private string rozdzielenieField;
        
        private string rodzZdarzVATField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string rejestr {
            get {
                return this.rejestrField;
            }
            set {
                this.rejestrField = value;
                this.RaisePropertyChanged("rejestr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
                this.RaisePropertyChanged("nazwa");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool numeracjaMiesieczna {
            get {
                return this.numeracjaMiesiecznaField;
            }
            set {
                this.numeracjaMiesiecznaField = value;
                this.RaisePropertyChanged("numeracjaMiesieczna");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string formatNumeru {
            get {
                return this.formatNumeruField;
            }
            set {
                this.formatNumeruField = value;
                this.RaisePropertyChanged("formatNumeru");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string rozdzielenie {
            get {
                return this.rozdzielenieField;
            }
            set {
                this.rozdzielenieField = value;
                this.RaisePropertyChanged("rozdzielenie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string rodzZdarzVAT {
            get {
                return this.rodzZdarzVATField;
            }
            set {
                this.rodzZdarzVATField = value;
                this.RaisePropertyChanged("rodzZdarzVAT");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WebAPISoapClient : System.ServiceModel.ClientBase<WebAPISoap>, WebAPISoap {
        
        public WebAPISoapClient() {
        }
        
        public WebAPISoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WebAPISoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebAPISoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebAPISoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public MDFKontrahent MDFDajKontrahenta(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, string KontrahentIdentyfikator) {
            return base.Channel.MDFDajKontrahenta(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI, KontrahentIdentyfikator);
        }
        
        public MDFKontrahent[] MDFDajKontrahentow(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI) {
            return base.Channel.MDFDajKontrahentow(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI);
        }
        
        public string MDFDopiszModyfikujKontrahenta(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, MDFKontrahent kontrahent) {
            return base.Channel.MDFDopiszModyfikujKontrahenta(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI, kontrahent);
        }
        
        public string MDFUsunKontrahenta(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, string KontrahentIdentyfikator) {
            return base.Channel.MDFUsunKontrahenta(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI, KontrahentIdentyfikator);
        }
        
        public MDFRejestr[] MDFDajRejestryFaktur(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI) {
            return base.Channel.MDFDajRejestryFaktur(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI);
        }
        
        public MDFFaktura[] MDFDajFakturyWystawioneWMiesiacu(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, int miesiac, int rok, string rejestr) {
            return base.Channel.MDFDajFakturyWystawioneWMiesiacu(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI, miesiac, rok, rejestr);
        }
        
        public string MDFZapamietajFakture(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, MDFFaktura faktura) {
            return base.Channel.MDFZapamietajFakture(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI, faktura);
        }
        
        public string MDFZapamietajKorekte(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, MDFKorekta korekta) {
            return base.Channel.MDFZapamietajKorekte(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI, korekta);
        }
        
        public string MDFUsunFakture(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, int miesiac, int rok, string rejestr, int nrFaktury) {
            return base.Channel.MDFUsunFakture(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI, miesiac, rok, rejestr, nrFaktury);
        }
        
        public MDFRodzajZdarzVAT[] MDFRodzajeZdarzenVAT(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI) {
            return base.Channel.MDFRodzajeZdarzenVAT(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI);
        }
        
        public string MDFZapiszWierszPkPiR(string UserDoSerwisu, string PasswordDoSerwisu, string UserAPI, string PasswordAPI, MDFWierszPKPiR w) {
            return base.Channel.MDFZapiszWierszPkPiR(UserDoSerwisu, PasswordDoSerwisu, UserAPI, PasswordAPI, w);
        }
    }
}
