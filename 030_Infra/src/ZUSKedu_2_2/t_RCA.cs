namespace ZUSKedu_2_2 {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2013/KEDU_4")]
    public partial class t_RCA {
        
        private t_naglowek_DP naglowekDPField;
        
        private t_dane_PL_id identyfikacjaPLField;
        
        private t_cecha[] cechyDPField;
        
        private t_DORCA iField;
        
        private t_DIPL iiField;
        
        private t_DDORCA[] iIIField;
        
        private t_OPLR vField;
        
        private t_blad[] stopkaDPField;
        
        private string id_dokumentuField;
        
        private string kolejnoscField;
        
        private t_status_weryfikacji status_weryfikacjiField;
        
        private bool status_weryfikacjiFieldSpecified;
        
        private t_status_kontroli status_kontroliField;
        
        private bool status_kontroliFieldSpecified;
        
        private t_status_wyliczenia status_wyliczeniaField;
        
        private bool status_wyliczeniaFieldSpecified;
        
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
        
        public t_DORCA I {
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
        public t_DDORCA[] III {
            get {
                return this.iIIField;
            }
            set {
                this.iIIField = value;
            }
        }
        
        public t_OPLR V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string kolejnosc {
            get {
                return this.kolejnoscField;
            }
            set {
                this.kolejnoscField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_weryfikacji status_weryfikacji {
            get {
                return this.status_weryfikacjiField;
            }
            set {
                this.status_weryfikacjiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status_weryfikacjiSpecified {
            get {
                return this.status_weryfikacjiFieldSpecified;
            }
            set {
                this.status_weryfikacjiFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_kontroli status_kontroli {
            get {
                return this.status_kontroliField;
            }
            set {
                this.status_kontroliField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status_kontroliSpecified {
            get {
                return this.status_kontroliFieldSpecified;
            }
            set {
                this.status_kontroliFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public t_status_wyliczenia status_wyliczenia
        {
            get
            {
                return this.status_wyliczeniaField;
            }
            set
            {
                this.status_wyliczeniaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool status_wyliczeniaSpecified
        {
            get
            {
                return this.status_wyliczeniaFieldSpecified;
            }
            set
            {
                this.status_wyliczeniaFieldSpecified = value;
            }
        }
    }
}
