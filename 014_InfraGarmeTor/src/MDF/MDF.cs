namespace Infra.GarmeTor.MDF {
    // Ten kod źródłowy został automatycznie wygenerowany przez wersję xsd.exe 4.7.3056.0.
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mojadobrafirma.pl/WebAPI/")]
    public class MDFWierszPKPiR : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<System.DateTime> dataZdarzenia {
            get {
                return this.dataZdarzeniaField;
            }
            set {
                this.dataZdarzeniaField = value;
                this.RaisePropertyChanged("dataZdarzenia");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string nrDow {
            get {
                return this.nrDowField;
            }
            set {
                this.nrDowField = value;
                this.RaisePropertyChanged("nrDow");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string firma {
            get {
                return this.firmaField;
            }
            set {
                this.firmaField = value;
                this.RaisePropertyChanged("firma");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string firmaNazwa {
            get {
                return this.firmaNazwaField;
            }
            set {
                this.firmaNazwaField = value;
                this.RaisePropertyChanged("firmaNazwa");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string firmaAdres {
            get {
                return this.firmaAdresField;
            }
            set {
                this.firmaAdresField = value;
                this.RaisePropertyChanged("firmaAdres");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string firmaNip {
            get {
                return this.firmaNipField;
            }
            set {
                this.firmaNipField = value;
                this.RaisePropertyChanged("firmaNip");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
                this.RaisePropertyChanged("opis");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<decimal> przychSprzedaz {
            get {
                return this.przychSprzedazField;
            }
            set {
                this.przychSprzedazField = value;
                this.RaisePropertyChanged("przychSprzedaz");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<decimal> przychPozostale {
            get {
                return this.przychPozostaleField;
            }
            set {
                this.przychPozostaleField = value;
                this.RaisePropertyChanged("przychPozostale");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<decimal> zakup {
            get {
                return this.zakupField;
            }
            set {
                this.zakupField = value;
                this.RaisePropertyChanged("zakup");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<decimal> zakupKoszty {
            get {
                return this.zakupKosztyField;
            }
            set {
                this.zakupKosztyField = value;
                this.RaisePropertyChanged("zakupKoszty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<decimal> wydatkiWynagrodzenie {
            get {
                return this.wydatkiWynagrodzenieField;
            }
            set {
                this.wydatkiWynagrodzenieField = value;
                this.RaisePropertyChanged("wydatkiWynagrodzenie");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<decimal> wydatkiPozostale {
            get {
                return this.wydatkiPozostaleField;
            }
            set {
                this.wydatkiPozostaleField = value;
                this.RaisePropertyChanged("wydatkiPozostale");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<decimal> kolumna15 {
            get {
                return this.kolumna15Field;
            }
            set {
                this.kolumna15Field = value;
                this.RaisePropertyChanged("kolumna15");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string uwagi {
            get {
                return this.uwagiField;
            }
            set {
                this.uwagiField = value;
                this.RaisePropertyChanged("uwagi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<int> mies {
            get {
                return this.miesField;
            }
            set {
                this.miesField = value;
                this.RaisePropertyChanged("mies");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<int> rok {
            get {
                return this.rokField;
            }
            set {
                this.rokField = value;
                this.RaisePropertyChanged("rok");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mojadobrafirma.pl/WebAPI/")]
    public class MDFRodzajZdarzVAT : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string kodRodzajuZdarzVATField;
        
        private string opisField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string kodRodzajuZdarzVAT {
            get {
                return this.kodRodzajuZdarzVATField;
            }
            set {
                this.kodRodzajuZdarzVATField = value;
                this.RaisePropertyChanged("kodRodzajuZdarzVAT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
                this.RaisePropertyChanged("opis");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mojadobrafirma.pl/WebAPI/")]
    public class MDFKorekta : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string rejestrKorekty {
            get {
                return this.rejestrKorektyField;
            }
            set {
                this.rejestrKorektyField = value;
                this.RaisePropertyChanged("rejestrKorekty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> nrKorekty {
            get {
                return this.nrKorektyField;
            }
            set {
                this.nrKorektyField = value;
                this.RaisePropertyChanged("nrKorekty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> rokKorekty {
            get {
                return this.rokKorektyField;
            }
            set {
                this.rokKorektyField = value;
                this.RaisePropertyChanged("rokKorekty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> miesKorekty {
            get {
                return this.miesKorektyField;
            }
            set {
                this.miesKorektyField = value;
                this.RaisePropertyChanged("miesKorekty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string przyczyna {
            get {
                return this.przyczynaField;
            }
            set {
                this.przyczynaField = value;
                this.RaisePropertyChanged("przyczyna");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string rejestrFaktury {
            get {
                return this.rejestrFakturyField;
            }
            set {
                this.rejestrFakturyField = value;
                this.RaisePropertyChanged("rejestrFaktury");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<int> nrFaktury {
            get {
                return this.nrFakturyField;
            }
            set {
                this.nrFakturyField = value;
                this.RaisePropertyChanged("nrFaktury");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<int> rokSprzedazy {
            get {
                return this.rokSprzedazyField;
            }
            set {
                this.rokSprzedazyField = value;
                this.RaisePropertyChanged("rokSprzedazy");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> miesSprzedazy {
            get {
                return this.miesSprzedazyField;
            }
            set {
                this.miesSprzedazyField = value;
                this.RaisePropertyChanged("miesSprzedazy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<System.DateTime> dataSprzedazy {
            get {
                return this.dataSprzedazyField;
            }
            set {
                this.dataSprzedazyField = value;
                this.RaisePropertyChanged("dataSprzedazy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<System.DateTime> dataWystawienia {
            get {
                return this.dataWystawieniaField;
            }
            set {
                this.dataWystawieniaField = value;
                this.RaisePropertyChanged("dataWystawienia");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string sposobZaplaty {
            get {
                return this.sposobZaplatyField;
            }
            set {
                this.sposobZaplatyField = value;
                this.RaisePropertyChanged("sposobZaplaty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<System.DateTime> terminZaplaty {
            get {
                return this.terminZaplatyField;
            }
            set {
                this.terminZaplatyField = value;
                this.RaisePropertyChanged("terminZaplaty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string wystawil {
            get {
                return this.wystawilField;
            }
            set {
                this.wystawilField = value;
                this.RaisePropertyChanged("wystawil");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string odbiera {
            get {
                return this.odbieraField;
            }
            set {
                this.odbieraField = value;
                this.RaisePropertyChanged("odbiera");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string miejsceWystawienia {
            get {
                return this.miejsceWystawieniaField;
            }
            set {
                this.miejsceWystawieniaField = value;
                this.RaisePropertyChanged("miejsceWystawienia");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string kontoBankowe {
            get {
                return this.kontoBankoweField;
            }
            set {
                this.kontoBankoweField = value;
                this.RaisePropertyChanged("kontoBankowe");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string platnikNazwaSkrIdentyfikator {
            get {
                return this.platnikNazwaSkrIdentyfikatorField;
            }
            set {
                this.platnikNazwaSkrIdentyfikatorField = value;
                this.RaisePropertyChanged("platnikNazwaSkrIdentyfikator");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string platnikNazwa {
            get {
                return this.platnikNazwaField;
            }
            set {
                this.platnikNazwaField = value;
                this.RaisePropertyChanged("platnikNazwa");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string platnikUlica {
            get {
                return this.platnikUlicaField;
            }
            set {
                this.platnikUlicaField = value;
                this.RaisePropertyChanged("platnikUlica");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string platnikMiejscowosc {
            get {
                return this.platnikMiejscowoscField;
            }
            set {
                this.platnikMiejscowoscField = value;
                this.RaisePropertyChanged("platnikMiejscowosc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string platnikNIP {
            get {
                return this.platnikNIPField;
            }
            set {
                this.platnikNIPField = value;
                this.RaisePropertyChanged("platnikNIP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<bool> zaplacono {
            get {
                return this.zaplaconoField;
            }
            set {
                this.zaplaconoField = value;
                this.RaisePropertyChanged("zaplacono");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string uwagiNaFakturze {
            get {
                return this.uwagiNaFakturzeField;
            }
            set {
                this.uwagiNaFakturzeField = value;
                this.RaisePropertyChanged("uwagiNaFakturze");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string waluta {
            get {
                return this.walutaField;
            }
            set {
                this.walutaField = value;
                this.RaisePropertyChanged("waluta");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<decimal> kursWaluty {
            get {
                return this.kursWalutyField;
            }
            set {
                this.kursWalutyField = value;
                this.RaisePropertyChanged("kursWaluty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<int> jednPrzelicz {
            get {
                return this.jednPrzeliczField;
            }
            set {
                this.jednPrzeliczField = value;
                this.RaisePropertyChanged("jednPrzelicz");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string kodRodzajuZdarzVAT {
            get {
                return this.kodRodzajuZdarzVATField;
            }
            set {
                this.kodRodzajuZdarzVATField = value;
                this.RaisePropertyChanged("kodRodzajuZdarzVAT");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=28)]
        public MDFPozycjaFaktury[] pozycje {
            get {
                return this.pozycjeField;
            }
            set {
                this.pozycjeField = value;
                this.RaisePropertyChanged("pozycje");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mojadobrafirma.pl/WebAPI/")]
    public class MDFPozycjaFaktury : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string pozycjaFakturowanaField;
        
        private string jmField;
        
        private System.Nullable<decimal> iloscField;
        
        private System.Nullable<decimal> cenaField;
        
        private System.Nullable<bool> cenaBruttoField;
        
        private System.Nullable<double> procentVATField;
        
        private System.Nullable<bool> zwolnionaField;
        
        private System.Nullable<bool> niePodlegaVATField;
        
        private string sWWField;
        
        private System.Nullable<decimal> wartNettoField;
        
        private System.Nullable<decimal> wartVATField;
        
        private System.Nullable<decimal> wartBruttoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string pozycjaFakturowana {
            get {
                return this.pozycjaFakturowanaField;
            }
            set {
                this.pozycjaFakturowanaField = value;
                this.RaisePropertyChanged("pozycjaFakturowana");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string jm {
            get {
                return this.jmField;
            }
            set {
                this.jmField = value;
                this.RaisePropertyChanged("jm");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<decimal> ilosc {
            get {
                return this.iloscField;
            }
            set {
                this.iloscField = value;
                this.RaisePropertyChanged("ilosc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<decimal> cena {
            get {
                return this.cenaField;
            }
            set {
                this.cenaField = value;
                this.RaisePropertyChanged("cena");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<bool> cenaBrutto {
            get {
                return this.cenaBruttoField;
            }
            set {
                this.cenaBruttoField = value;
                this.RaisePropertyChanged("cenaBrutto");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<double> procentVAT {
            get {
                return this.procentVATField;
            }
            set {
                this.procentVATField = value;
                this.RaisePropertyChanged("procentVAT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<bool> zwolniona {
            get {
                return this.zwolnionaField;
            }
            set {
                this.zwolnionaField = value;
                this.RaisePropertyChanged("zwolniona");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<bool> niePodlegaVAT {
            get {
                return this.niePodlegaVATField;
            }
            set {
                this.niePodlegaVATField = value;
                this.RaisePropertyChanged("niePodlegaVAT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string SWW {
            get {
                return this.sWWField;
            }
            set {
                this.sWWField = value;
                this.RaisePropertyChanged("SWW");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<decimal> wartNetto {
            get {
                return this.wartNettoField;
            }
            set {
                this.wartNettoField = value;
                this.RaisePropertyChanged("wartNetto");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<decimal> wartVAT {
            get {
                return this.wartVATField;
            }
            set {
                this.wartVATField = value;
                this.RaisePropertyChanged("wartVAT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<decimal> wartBrutto {
            get {
                return this.wartBruttoField;
            }
            set {
                this.wartBruttoField = value;
                this.RaisePropertyChanged("wartBrutto");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mojadobrafirma.pl/WebAPI/")]
    public class MDFFaktura : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string rejestrField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> nrFaktury {
            get {
                return this.nrFakturyField;
            }
            set {
                this.nrFakturyField = value;
                this.RaisePropertyChanged("nrFaktury");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> rokSprzedazy {
            get {
                return this.rokSprzedazyField;
            }
            set {
                this.rokSprzedazyField = value;
                this.RaisePropertyChanged("rokSprzedazy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> miesSprzedazy {
            get {
                return this.miesSprzedazyField;
            }
            set {
                this.miesSprzedazyField = value;
                this.RaisePropertyChanged("miesSprzedazy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> dataSprzedazy {
            get {
                return this.dataSprzedazyField;
            }
            set {
                this.dataSprzedazyField = value;
                this.RaisePropertyChanged("dataSprzedazy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<System.DateTime> dataWystawienia {
            get {
                return this.dataWystawieniaField;
            }
            set {
                this.dataWystawieniaField = value;
                this.RaisePropertyChanged("dataWystawienia");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string sposobZaplaty {
            get {
                return this.sposobZaplatyField;
            }
            set {
                this.sposobZaplatyField = value;
                this.RaisePropertyChanged("sposobZaplaty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<System.DateTime> terminZaplaty {
            get {
                return this.terminZaplatyField;
            }
            set {
                this.terminZaplatyField = value;
                this.RaisePropertyChanged("terminZaplaty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string wystawil {
            get {
                return this.wystawilField;
            }
            set {
                this.wystawilField = value;
                this.RaisePropertyChanged("wystawil");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string odbiera {
            get {
                return this.odbieraField;
            }
            set {
                this.odbieraField = value;
                this.RaisePropertyChanged("odbiera");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string miejsceWystawienia {
            get {
                return this.miejsceWystawieniaField;
            }
            set {
                this.miejsceWystawieniaField = value;
                this.RaisePropertyChanged("miejsceWystawienia");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string kontoBankowe {
            get {
                return this.kontoBankoweField;
            }
            set {
                this.kontoBankoweField = value;
                this.RaisePropertyChanged("kontoBankowe");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string platnikNazwaSkrIdentyfikator {
            get {
                return this.platnikNazwaSkrIdentyfikatorField;
            }
            set {
                this.platnikNazwaSkrIdentyfikatorField = value;
                this.RaisePropertyChanged("platnikNazwaSkrIdentyfikator");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string platnikNazwa {
            get {
                return this.platnikNazwaField;
            }
            set {
                this.platnikNazwaField = value;
                this.RaisePropertyChanged("platnikNazwa");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string platnikUlica {
            get {
                return this.platnikUlicaField;
            }
            set {
                this.platnikUlicaField = value;
                this.RaisePropertyChanged("platnikUlica");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string platnikMiejscowosc {
            get {
                return this.platnikMiejscowoscField;
            }
            set {
                this.platnikMiejscowoscField = value;
                this.RaisePropertyChanged("platnikMiejscowosc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string platnikNIP {
            get {
                return this.platnikNIPField;
            }
            set {
                this.platnikNIPField = value;
                this.RaisePropertyChanged("platnikNIP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<bool> zaplacono {
            get {
                return this.zaplaconoField;
            }
            set {
                this.zaplaconoField = value;
                this.RaisePropertyChanged("zaplacono");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string uwagiNaFakturze {
            get {
                return this.uwagiNaFakturzeField;
            }
            set {
                this.uwagiNaFakturzeField = value;
                this.RaisePropertyChanged("uwagiNaFakturze");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string waluta {
            get {
                return this.walutaField;
            }
            set {
                this.walutaField = value;
                this.RaisePropertyChanged("waluta");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public System.Nullable<decimal> kursWaluty {
            get {
                return this.kursWalutyField;
            }
            set {
                this.kursWalutyField = value;
                this.RaisePropertyChanged("kursWaluty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<int> jednPrzelicz {
            get {
                return this.jednPrzeliczField;
            }
            set {
                this.jednPrzeliczField = value;
                this.RaisePropertyChanged("jednPrzelicz");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string kodRodzajuZdarzVAT {
            get {
                return this.kodRodzajuZdarzVATField;
            }
            set {
                this.kodRodzajuZdarzVATField = value;
                this.RaisePropertyChanged("kodRodzajuZdarzVAT");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=23)]
        public MDFPozycjaFaktury[] pozycje {
            get {
                return this.pozycjeField;
            }
            set {
                this.pozycjeField = value;
                this.RaisePropertyChanged("pozycje");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
