namespace ZUSKedu_2_1 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public partial class t_ZUA {
        
        private t_naglowek_DP naglowekDPField;
        
        private t_dane_PL_id identyfikacjaPLField;
        
        private t_dane_UB_id identyfikacjaUBField;
        
        private t_cecha[] cechyDPField;
        
        private t_DOZUA iField;
        
        private t_DIPL iiField;
        
        private t_DAU iiiField;
        
        private t_DEOZ ivField;
        
        private t_TYUB vField;
        
        private t_DOWP viField;
        
        private t_DOOU viiField;
        
        private t_DOBU viiiField;
        
        private t_DODU ixField;
        
        private t_IODZ xField;
        
        private t_ADZMAP xiField;
        
        private t_ADKRAP xiiField;
        
        private t_ADKB xiiiField;
        
        private t_OPL1 xivField;
        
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
        
        public t_DOZUA I {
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
        
        public t_TYUB V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
        
        public t_DOWP VI {
            get {
                return this.viField;
            }
            set {
                this.viField = value;
            }
        }
        
        public t_DOOU VII {
            get {
                return this.viiField;
            }
            set {
                this.viiField = value;
            }
        }
        
        public t_DOBU VIII {
            get {
                return this.viiiField;
            }
            set {
                this.viiiField = value;
            }
        }
        
        public t_DODU IX {
            get {
                return this.ixField;
            }
            set {
                this.ixField = value;
            }
        }
        
        public t_IODZ X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        public t_ADZMAP XI {
            get {
                return this.xiField;
            }
            set {
                this.xiField = value;
            }
        }
        
        public t_ADKRAP XII {
            get {
                return this.xiiField;
            }
            set {
                this.xiiField = value;
            }
        }
        
        public t_ADKB XIII {
            get {
                return this.xiiiField;
            }
            set {
                this.xiiiField = value;
            }
        }
        
        public t_OPL1 XIV {
            get {
                return this.xivField;
            }
            set {
                this.xivField = value;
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
