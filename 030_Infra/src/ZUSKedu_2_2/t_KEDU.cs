namespace ZUSKedu_2_2 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2013/KEDU_4")]
    [System.Xml.Serialization.XmlRootAttribute("KEDU", Namespace="http://www.zus.pl/2013/KEDU_4", IsNullable=false)]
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
}
