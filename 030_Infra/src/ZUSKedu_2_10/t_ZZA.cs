namespace ZUSKedu_2_10 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2021/KEDU_5_3")]
    public partial class t_ZZA {
        
        private t_naglowek_DP naglowekDPField;
        
        private t_dane_PL_id identyfikacjaPLField;
        
        private t_dane_UB_id identyfikacjaUBField;
        
        private t_cecha[] cechyDPField;
        
        private t_DOZZA iField;
        
        private t_DIPL iiField;
        
        private t_DAU iiiField;
        
        private t_DEOZ ivField;
        
        private t_TYUBZ vField;
        
        private t_DOOU viField;
        
        private t_DODU viiField;
        
        private t_ADZMAP viiiField;
        
        private t_ADKRAP ixField;
        
        private t_ADKB xField;
        
        private t_OPL1 xiField;
        
        private t_blad[] stopkaDPField;
        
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
        
        public t_DOZZA I {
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
        
        public t_DEOZ IV {
            get {
                return this.ivField;
            }
            set {
                this.ivField = value;
            }
        }
        
        public t_TYUBZ V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
        
        public t_DOOU VI {
            get {
                return this.viField;
            }
            set {
                this.viField = value;
            }
        }
        
        public t_DODU VII {
            get {
                return this.viiField;
            }
            set {
                this.viiField = value;
            }
        }
        
        public t_ADZMAP VIII {
            get {
                return this.viiiField;
            }
            set {
                this.viiiField = value;
            }
        }
        
        public t_ADKRAP IX {
            get {
                return this.ixField;
            }
            set {
                this.ixField = value;
            }
        }
        
        public t_ADKB X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        public t_OPL1 XI {
            get {
                return this.xiField;
            }
            set {
                this.xiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("stopka.DP")]
        [System.Xml.Serialization.XmlArrayItemAttribute("blad", IsNullable=false)]
        public t_blad[] stopkaDP {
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
