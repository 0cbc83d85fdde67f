namespace ZUSKedu_2_1 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public partial class t_ZWUA {
        
        private t_naglowek_DP naglowekDPField;
        
        private t_dane_PL_id identyfikacjaPLField;
        
        private t_dane_UB_id identyfikacjaUBField;
        
        private t_cecha[] cechyDPField;
        
        private t_DOZWUA iField;
        
        private t_DIPL iiField;
        
        private t_DAU iiiField;
        
        private t_WUBD ivField;
        
        private t_OPL1 vField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("identyfikacja.UB")]
        public t_dane_UB_id identyfikacjaUB {
            get {
                return this.identyfikacjaUBField;
            }
            set {
                this.identyfikacjaUBField = value;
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
        
        public t_DOZWUA I {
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
        
        public t_DAU III {
            get {
                return this.iiiField;
            }
            set {
                this.iiiField = value;
            }
        }
        
        public t_WUBD IV {
            get {
                return this.ivField;
            }
            set {
                this.ivField = value;
            }
        }
        
        public t_OPL1 V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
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
}
