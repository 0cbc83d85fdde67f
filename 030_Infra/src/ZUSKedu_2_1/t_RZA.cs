namespace ZUSKedu_2_1 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public partial class t_RZA {
        
        private t_naglowek_DP naglowekDPField;
        
        private t_dane_PL_id identyfikacjaPLField;
        
        private t_cecha[] cechyDPField;
        
        private t_DORZA iField;
        
        private t_DIPL iiField;
        
        private t_DDORZA[] iiiField;
        
        private t_OPLR xiiiField;
        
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
        
        public t_DORZA I {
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
        
        [System.Xml.Serialization.XmlElementAttribute("III")]
        public t_DDORZA[] III {
            get {
                return this.iiiField;
            }
            set {
                this.iiiField = value;
            }
        }
        
        public t_OPLR XIII {
            get {
                return this.xiiiField;
            }
            set {
                this.xiiiField = value;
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
