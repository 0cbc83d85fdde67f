namespace ZUSKedu_2_2 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2013/KEDU_4")]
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
}
