namespace ZUSKedu_2_1
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    [System.Xml.Serialization.XmlRootAttribute("KEDU", Namespace="http://www.zus.pl/2009/KEDU_3", IsNullable=false)]
    public class t_KEDU {
        
        private t_naglowek_KEDU naglowekKEDUField;
        
        private t_cecha[] cechyKEDUField;
        
        private object[] itemsField;
        
        private string wersja_schematuField;
        
        public t_KEDU() {
            this.wersja_schematuField = "1";
        }
        
        [System.Xml.Serialization.XmlElementAttribute("naglowek.KEDU")]
        public t_naglowek_KEDU naglowekKEDU {
            get {
                return this.naglowekKEDUField;
            }
            set {
                this.naglowekKEDUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("cechy.KEDU")]
        [System.Xml.Serialization.XmlArrayItemAttribute("cecha", IsNullable=false)]
        public t_cecha[] cechyKEDU {
            get {
                return this.cechyKEDUField;
            }
            set {
                this.cechyKEDUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ZUSDRA", typeof(t_DRA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSIWA", typeof(t_IWA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSRCA", typeof(t_RCA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSRSA", typeof(t_RSA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSRZA", typeof(t_RZA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZAA", typeof(t_ZAA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZBA", typeof(t_ZBA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZCNA", typeof(t_ZCNA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZFA", typeof(t_ZFA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZIPA", typeof(t_ZIPA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZIUA", typeof(t_ZIUA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZPA", typeof(t_ZPA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZSWA", typeof(t_ZSWA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZUA", typeof(t_ZUA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZWPA", typeof(t_ZWPA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZWUA", typeof(t_ZWUA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZZA", typeof(t_ZZA))]
        [System.Xml.Serialization.XmlElementAttribute("zestaw", typeof(t_zestaw))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string wersja_schematu {
            get {
                return this.wersja_schematuField;
            }
            set {
                this.wersja_schematuField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public class t_naglowek_KEDU {
        
        private t_program programField;
        
        private string iD_KEDUField;
        
        private System.DateTime data_utworzenia_KEDUField;
        
        private bool data_utworzenia_KEDUFieldSpecified;
        
        private string id_nadawcy_ID_KEDUField;
        
        private string id_miejsca_utworzeniaField;
        
        public t_program program {
            get {
                return this.programField;
            }
            set {
                this.programField = value;
            }
        }
        
        public string ID_KEDU {
            get {
                return this.iD_KEDUField;
            }
            set {
                this.iD_KEDUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime data_utworzenia_KEDU {
            get {
                return this.data_utworzenia_KEDUField;
            }
            set {
                this.data_utworzenia_KEDUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool data_utworzenia_KEDUSpecified {
            get {
                return this.data_utworzenia_KEDUFieldSpecified;
            }
            set {
                this.data_utworzenia_KEDUFieldSpecified = value;
            }
        }
        
        public string id_nadawcy_ID_KEDU {
            get {
                return this.id_nadawcy_ID_KEDUField;
            }
            set {
                this.id_nadawcy_ID_KEDUField = value;
            }
        }
        
        public string id_miejsca_utworzenia {
            get {
                return this.id_miejsca_utworzeniaField;
            }
            set {
                this.id_miejsca_utworzeniaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public class t_program {
        
        private string producentField;
        
        private string symbolField;
        
        private string wersjaField;
        
        public string producent {
            get {
                return this.producentField;
            }
            set {
                this.producentField = value;
            }
        }
        
        public string symbol {
            get {
                return this.symbolField;
            }
            set {
                this.symbolField = value;
            }
        }
        
        public string wersja {
            get {
                return this.wersjaField;
            }
            set {
                this.wersjaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public class t_zestaw {
        
        private t_dane_PL_id identyfikacjaPLField;
        
        private t_cecha[] cechyzestawuField;
        
        private object[] itemsField;
        
        private string id_zestawuField;
        
        private string id_platnikaField;
        
        private string p_NipField;
        
        private string p_RegonField;
        
        private string p_NazwaSkrField;
        
        private string p_PeselField;
        
        private string p_RodzDokField;
        
        private string p_SeriaNrDokField;
        
        private string p_NazwiskoField;
        
        private string p_ImieField;
        
        [System.Xml.Serialization.XmlElementAttribute("identyfikacja.PL")]
        public t_dane_PL_id identyfikacjaPL {
            get {
                return this.identyfikacjaPLField;
            }
            set {
                this.identyfikacjaPLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("cechy.zestawu")]
        [System.Xml.Serialization.XmlArrayItemAttribute("cecha", IsNullable=false)]
        public t_cecha[] cechyzestawu {
            get {
                return this.cechyzestawuField;
            }
            set {
                this.cechyzestawuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ZUSDRA", typeof(t_DRA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSIWA", typeof(t_IWA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSRCA", typeof(t_RCA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSRSA", typeof(t_RSA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSRZA", typeof(t_RZA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZAA", typeof(t_ZAA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZBA", typeof(t_ZBA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZCNA", typeof(t_ZCNA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZFA", typeof(t_ZFA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZIPA", typeof(t_ZIPA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZIUA", typeof(t_ZIUA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZPA", typeof(t_ZPA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZSWA", typeof(t_ZSWA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZUA", typeof(t_ZUA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZWPA", typeof(t_ZWPA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZWUA", typeof(t_ZWUA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZZA", typeof(t_ZZA))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string id_zestawu {
            get {
                return this.id_zestawuField;
            }
            set {
                this.id_zestawuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string id_platnika {
            get {
                return this.id_platnikaField;
            }
            set {
                this.id_platnikaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string P_Nip {
            get {
                return this.p_NipField;
            }
            set {
                this.p_NipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string P_Regon {
            get {
                return this.p_RegonField;
            }
            set {
                this.p_RegonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string P_NazwaSkr {
            get {
                return this.p_NazwaSkrField;
            }
            set {
                this.p_NazwaSkrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string P_Pesel {
            get {
                return this.p_PeselField;
            }
            set {
                this.p_PeselField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string P_RodzDok {
            get {
                return this.p_RodzDokField;
            }
            set {
                this.p_RodzDokField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string P_SeriaNrDok {
            get {
                return this.p_SeriaNrDokField;
            }
            set {
                this.p_SeriaNrDokField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string P_Nazwisko {
            get {
                return this.p_NazwiskoField;
            }
            set {
                this.p_NazwiskoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string P_Imie {
            get {
                return this.p_ImieField;
            }
            set {
                this.p_ImieField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public class t_dane_PL_id {
        
        private string id_PL_systemowyField;
        
        private string id_PL_ZUSField;
        
        public string id_PL_systemowy {
            get {
                return this.id_PL_systemowyField;
            }
            set {
                this.id_PL_systemowyField = value;
            }
        }
        
        public string id_PL_ZUS {
            get {
                return this.id_PL_ZUSField;
            }
            set {
                this.id_PL_ZUSField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public class t_cecha {
        
        private string wartoscField;
        
        private string nazwaField;
        
        public string wartosc {
            get {
                return this.wartoscField;
            }
            set {
                this.wartoscField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public class t_DRA {
        
        private t_naglowek_DP naglowekDPField;
        
        private t_dane_PL_id identyfikacjaPLField;
        
        private t_cecha[] cechyDPField;
        
        private t_DADRA iField;
        
        private t_DIPL iiField;
        
        private t_INNI iIIField;
        
        private t_ZSDRAI ivField;
        
        private t_ZWDRA vField;
        
        private t_RIVDRA viField;
        
        private t_ZSDRA vIIField;
        
        private t_ZDRAV vIIIField;
        
        private t_LSKD ixField;
        
        private t_DDDU xField;
        
        private t_OPLS xiField;
        
        private t_stopka_DP stopkaDPField;
        
        private string id_dokumentuField;
        
        [System.Xml.Serialization.XmlElementAttribute("naglowek.DP")]
        public t_naglowek_DP naglowekDP {
            get {
                return this.naglowekDPField;
            }
            set {
                this.naglowekDPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("identyfikacja.PL")]
        public t_dane_PL_id identyfikacjaPL {
            get {
                return this.identyfikacjaPLField;
            }
            set {
                this.identyfikacjaPLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("cechy.DP")]
        [System.Xml.Serialization.XmlArrayItemAttribute("cecha", IsNullable=false)]
        public t_cecha[] cechyDP {
            get {
                return this.cechyDPField;
            }
            set {
                this.cechyDPField = value;
            }
        }
        
        public t_DADRA I {
            get {
                return this.iField;
            }
            set {
                this.iField = value;
            }
        }
        
        public t_DIPL II {
            get {
                return this.iiField;
            }
            set {
                this.iiField = value;
            }
        }
        
        public t_INNI III {
            get {
                return this.iIIField;
            }
            set {
                this.iIIField = value;
            }
        }
        
        public t_ZSDRAI IV {
            get {
                return this.ivField;
            }
            set {
                this.ivField = value;
            }
        }
        
        public t_ZWDRA V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
        
        public t_RIVDRA VI {
            get {
                return this.viField;
            }
            set {
                this.viField = value;
            }
        }
        
        public t_ZSDRA VII {
            get {
                return this.vIIField;
            }
            set {
                this.vIIField = value;
            }
        }
        
        public t_ZDRAV VIII {
            get {
                return this.vIIIField;
            }
            set {
                this.vIIIField = value;
            }
        }
        
        public t_LSKD IX {
            get {
                return this.ixField;
            }
            set {
                this.ixField = value;
            }
        }
        
        public t_DDDU X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        public t_OPLS XI {
            get {
                return this.xiField;
            }
            set {
                this.xiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("stopka.DP")]
        public t_stopka_DP stopkaDP {
            get {
                return this.stopkaDPField;
            }
            set {
                this.stopkaDPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string id_dokumentu {
            get {
                return this.id_dokumentuField;
            }
            set {
                this.id_dokumentuField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public class t_naglowek_DP {
        
        private string id_DP_zrodloField;
        
        private string id_DP_pozycjaField;
        
        private System.DateTime data_nadania_DPField;
        
        private bool data_nadania_DPFieldSpecified;
        
        private System.DateTime data_przyjecia_zrodla_w_KSIField;
        
        private bool data_przyjecia_zrodla_w_KSIFieldSpecified;
        
        private string miejsce_przyjecia_zrodla_w_KSIField;
        
        private System.DateTime data_nadania_id_DP_zrodloField;
        
        private bool data_nadania_id_DP_zrodloFieldSpecified;
        
        private string miejsce_nadania_id_DP_zrodloField;
        
        private string id_nadawcy_id_DP_zrodloField;
        
        private System.DateTime data_nadania_id_DP_pozycjaField;
        
        private bool data_nadania_id_DP_pozycjaFieldSpecified;
        
        private string miejsce_nadania_id_DP_pozycjaField;
        
        private string id_nadawcy_id_DP_pozycjaField;
        
        private t_kanal_wprowadzenia kanal_wprowadzeniaField;
        
        private bool kanal_wprowadzeniaFieldSpecified;
        
        private string status_DPField;
        
        private string wersja_biblioteki_weryfikacjiField;
        
        private string wersja_dokumentuField;
        
        private string rodzaj_formularzaField;
        
        public string id_DP_zrodlo {
            get {
                return this.id_DP_zrodloField;
            }
            set {
                this.id_DP_zrodloField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string id_DP_pozycja {
            get {
                return this.id_DP_pozycjaField;
            }
            set {
                this.id_DP_pozycjaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime data_nadania_DP {
            get {
                return this.data_nadania_DPField;
            }
            set {
                this.data_nadania_DPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool data_nadania_DPSpecified {
            get {
                return this.data_nadania_DPFieldSpecified;
            }
            set {
                this.data_nadania_DPFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime data_przyjecia_zrodla_w_KSI {
            get {
                return this.data_przyjecia_zrodla_w_KSIField;
            }
            set {
                this.data_przyjecia_zrodla_w_KSIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool data_przyjecia_zrodla_w_KSISpecified {
            get {
                return this.data_przyjecia_zrodla_w_KSIFieldSpecified;
            }
            set {
                this.data_przyjecia_zrodla_w_KSIFieldSpecified = value;
            }
        }
        
        public string miejsce_przyjecia_zrodla_w_KSI {
            get {
                return this.miejsce_przyjecia_zrodla_w_KSIField;
            }
            set {
                this.miejsce_przyjecia_zrodla_w_KSIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime data_nadania_id_DP_zrodlo {
            get {
                return this.data_nadania_id_DP_zrodloField;
            }
            set {
                this.data_nadania_id_DP_zrodloField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool data_nadania_id_DP_zrodloSpecified {
            get {
                return this.data_nadania_id_DP_zrodloFieldSpecified;
            }
            set {
                this.data_nadania_id_DP_zrodloFieldSpecified = value;
            }
        }
        
        public string miejsce_nadania_id_DP_zrodlo {
            get {
                return this.miejsce_nadania_id_DP_zrodloField;
            }
            set {
                this.miejsce_nadania_id_DP_zrodloField = value;
            }
        }
        
        public string id_nadawcy_id_DP_zrodlo {
            get {
                return this.id_nadawcy_id_DP_zrodloField;
            }
            set {
                this.id_nadawcy_id_DP_zrodloField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime data_nadania_id_DP_pozycja {
            get {
                return this.data_nadania_id_DP_pozycjaField;
            }
            set {
                this.data_nadania_id_DP_pozycjaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool data_nadania_id_DP_pozycjaSpecified {
            get {
                return this.data_nadania_id_DP_pozycjaFieldSpecified;
            }
            set {
                this.data_nadania_id_DP_pozycjaFieldSpecified = value;
            }
        }
        
        public string miejsce_nadania_id_DP_pozycja {
            get {
                return this.miejsce_nadania_id_DP_pozycjaField;
            }
            set {
                this.miejsce_nadania_id_DP_pozycjaField = value;
            }
        }
        
        public string id_nadawcy_id_DP_pozycja {
            get {
                return this.id_nadawcy_id_DP_pozycjaField;
            }
            set {
                this.id_nadawcy_id_DP_pozycjaField = value;
            }
        }
        
        public t_kanal_wprowadzenia kanal_wprowadzenia {
            get {
                return this.kanal_wprowadzeniaField;
            }
            set {
                this.kanal_wprowadzeniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kanal_wprowadzeniaSpecified {
            get {
                return this.kanal_wprowadzeniaFieldSpecified;
            }
            set {
                this.kanal_wprowadzeniaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string status_DP {
            get {
                return this.status_DPField;
            }
            set {
                this.status_DPField = value;
            }
        }
        
        public string wersja_biblioteki_weryfikacji {
            get {
                return this.wersja_biblioteki_weryfikacjiField;
            }
            set {
                this.wersja_biblioteki_weryfikacjiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string wersja_dokumentu {
            get {
                return this.wersja_dokumentuField;
            }
            set {
                this.wersja_dokumentuField = value;
            }
        }
        
        public string rodzaj_formularza {
            get {
                return this.rodzaj_formularzaField;
            }
            set {
                this.rodzaj_formularzaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public class t_DADRA {
        
        private string p1Field;
        
        private t_IdentyfikatorDeklRap_8 p2Field;
        
        private System.DateTime p3Field;
        
        private bool p3FieldSpecified;
        
        private string p4Field;
        
        private string p5Field;
        
        public string p1 {
            get {
                return this.p1Field;
            }
            set {
                this.p1Field = value;
            }
        }
        
        public t_IdentyfikatorDeklRap_8 p2 {
            get {
                return this.p2Field;
            }
            set {
                this.p2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p3 {
            get {
                return this.p3Field;
            }
            set {
                this.p3Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p3Specified {
            get {
                return this.p3FieldSpecified;
            }
            set {
                this.p3FieldSpecified = value;
            }
        }
        
        public string p4 {
            get {
                return this.p4Field;
            }
            set {
                this.p4Field = value;
            }
        }
        
        public string p5 {
            get {
                return this.p5Field;
            }
            set {
                this.p5Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public class t_IdentyfikatorDeklRap_8 {
        
        private string p1Field;
        
        private string p2Field;
        
        public string p1 {
            get {
                return this.p1Field;
            }
            set {
                this.p1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth")]
        public string p2 {
            get {
                return this.p2Field;
            }
            set {
                this.p2Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public class t_DIPL {
        
        private string p1Field;
        
        private string p2Field;
        
        private string p3Field;
        
        private string p4Field;
        
        private string p5Field;
        
        private string p6Field;
        
        private string p7Field;
        
        private string p8Field;
        
        private System.DateTime p9Field;
        
        private bool p9FieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string p1 {
            get {
                return this.p1Field;
            }
            set {
                this.p1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string p2 {
            get {
                return this.p2Field;
            }
            set {
                this.p2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string p3 {
            get {
                return this.p3Field;
            }
            set {
                this.p3Field = value;
            }
        }
        
        public string p4 {
            get {
                return this.p4Field;
            }
            set {
                this.p4Field = value;
            }
        }
        
        public string p5 {
            get {
                return this.p5Field;
            }
            set {
                this.p5Field = value;
            }
        }
        
        public string p6 {
            get {
                return this.p6Field;
            }
            set {
                this.p6Field = value;
            }
        }
        
        public string p7 {
            get {
                return this.p7Field;
            }
            set {
                this.p7Field = value;
            }
        }
        
        public string p8 {
            get {
                return this.p8Field;
            }
            set {
                this.p8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p9 {
            get {
                return this.p9Field;
            }
            set {
                this.p9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p9Specified {
            get {
                return this.p9FieldSpecified;
            }
            set {
                this.p9FieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public class t_INNI {
        
        private string p1Field;
        
        private string p2Field;
        
        private decimal p3Field;
        
        private bool p3FieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string p1 {
            get {
                return this.p1Field;
            }
            set {
                this.p1Field = value;
            }
        }
        
        public string p2 {
            get {
                return this.p2Field;
            }
            set {
                this.p2Field = value;
            }
        }
        
        public decimal p3 {
            get {
                return this.p3Field;
            }
            set {
                this.p3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p3Specified {
            get {
                return this.p3FieldSpecified;
            }
            set {
                this.p3FieldSpecified = value;
            }
        }
    }
}
