namespace ZUSKedu_2_1 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public partial class t_RSA {
        
        private t_naglowek_DP naglowekDPField;
        
        private t_dane_PL_id identyfikacjaPLField;
        
        private t_cecha[] cechyDPField;
        
        private t_DORSA iField;
        
        private t_DIPL iiField;
        
        private t_DDORSA[] iiiField;
        
        private t_OPLR xiField;
        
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
        
        public t_DORSA I {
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
        public t_DDORSA[] III {
            get {
                return this.iiiField;
            }
            set {
                this.iiiField = value;
            }
        }
        
        public t_OPLR XI {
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
}
