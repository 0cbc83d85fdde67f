namespace ZUSKedu_2_2 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.zus.pl/2013/KEDU_4")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class t_DIOP {
        
        private string p1Field;
        
        private string p2Field;
        
        private string p3Field;
        
        private string p4Field;
        
        private string p5Field;
        
        private string p6Field;
        
        private System.DateTime p7Field;
        
        private bool p7FieldSpecified;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p7 {
            get {
                return this.p7Field;
            }
            set {
                this.p7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p7Specified {
            get {
                return this.p7FieldSpecified;
            }
            set {
                this.p7FieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.zus.pl/2013/KEDU_4")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class t_ADIU {
        
        private string p1Field;
        
        private string p2Field;
        
        private string p3Field;
        
        private string p4Field;
        
        private string p5Field;
        
        private string p6Field;
        
        private System.DateTime p7Field;
        
        private bool p7FieldSpecified;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p7 {
            get {
                return this.p7Field;
            }
            set {
                this.p7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p7Specified {
            get {
                return this.p7FieldSpecified;
            }
            set {
                this.p7FieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.zus.pl/2013/KEDU_4")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class t_ZPA {
        
        private t_naglowek_DP naglowekDPField;
        
        private t_dane_PL_id identyfikacjaPLField;
        
        private t_cecha[] cechyDPField;
        
        private t_DOZPF iField;
        
        private t_DAIP iiField;
        
        private t_DEWPLP iIIField;
        
        private t_DORB ivField;
        
        private t_ADSAPAP vField;
        
        private t_ADKP viField;
        
        private t_DOBR vIIField;
        
        private t_OPL2 vIIIField;
        
        private t_blad[] stopkaDPField;
        
        private string id_dokumentuField;
        
        private string kolejnoscField;
        
        private t_status_weryfikacji status_weryfikacjiField;
        
        private bool status_weryfikacjiFieldSpecified;
        
        private t_status_kontroli status_kontroliField;
        
        private bool status_kontroliFieldSpecified;
        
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
        
        public t_DOZPF I {
            get {
                return this.iField;
            }
            set {
                this.iField = value;
            }
        }
        
        public t_DAIP II {
            get {
                return this.iiField;
            }
            set {
                this.iiField = value;
            }
        }
        
        public t_DEWPLP III {
            get {
                return this.iIIField;
            }
            set {
                this.iIIField = value;
            }
        }
        
        public t_DORB IV {
            get {
                return this.ivField;
            }
            set {
                this.ivField = value;
            }
        }
        
        public t_ADSAPAP V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
        
        public t_ADKP VI {
            get {
                return this.viField;
            }
            set {
                this.viField = value;
            }
        }
        
        public t_DOBR VII {
            get {
                return this.vIIField;
            }
            set {
                this.vIIField = value;
            }
        }
        
        public t_OPL2 VIII {
            get {
                return this.vIIIField;
            }
            set {
                this.vIIIField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.zus.pl/2013/KEDU_4")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class t_DAIP {
        
        private string p1Field;
        
        private string p2Field;
        
        private string p3Field;
        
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
        
        public string p3 {
            get {
                return this.p3Field;
            }
            set {
                this.p3Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.zus.pl/2013/KEDU_4")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class t_DEWPLP {
        
        private string p1Field;
        
        private bool p2Field;
        
        private bool p2FieldSpecified;
        
        private bool p3Field;
        
        private bool p3FieldSpecified;
        
        private string p4Field;
        
        private bool p5Field;
        
        private bool p5FieldSpecified;
        
        private System.DateTime p6Field;
        
        private bool p6FieldSpecified;
        
        private string p7Field;
        
        private string p8Field;
        
        private System.DateTime p9Field;
        
        public string p1 {
            get {
                return this.p1Field;
            }
            set {
                this.p1Field = value;
            }
        }
        
        public bool p2 {
            get {
                return this.p2Field;
            }
            set {
                this.p2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p2Specified {
            get {
                return this.p2FieldSpecified;
            }
            set {
                this.p2FieldSpecified = value;
            }
        }
        
        public bool p3 {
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
        
        public bool p5 {
            get {
                return this.p5Field;
            }
            set {
                this.p5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p5Specified {
            get {
                return this.p5FieldSpecified;
            }
            set {
                this.p5FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p6 {
            get {
                return this.p6Field;
            }
            set {
                this.p6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p6Specified {
            get {
                return this.p6FieldSpecified;
            }
            set {
                this.p6FieldSpecified = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.zus.pl/2013/KEDU_4")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class t_ZSWA {
        
        private t_naglowek_DP naglowekDPField;
        
        private t_dane_PL_id identyfikacjaPLField;
        
        private t_cecha[] cechyDPField;
        
        private t_DOZD iField;
        
        private t_DIPL iiField;
        
        private t_DOOPWSW[] iIIField;
        
        private t_OPL1 vIIField;
        
        private t_blad[] stopkaDPField;
        
        private string id_dokumentuField;
        
        private string kolejnoscField;
        
        private t_status_weryfikacji status_weryfikacjiField;
        
        private bool status_weryfikacjiFieldSpecified;
        
        private t_status_kontroli status_kontroliField;
        
        private bool status_kontroliFieldSpecified;
        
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
        
        public t_DOZD I {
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
        public t_DOOPWSW[] III {
            get {
                return this.iIIField;
            }
            set {
                this.iIIField = value;
            }
        }
        
        public t_OPL1 VII {
            get {
                return this.vIIField;
            }
            set {
                this.vIIField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.zus.pl/2013/KEDU_4")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class t_DOZD {
        
        private t_IdentyfikatorZgl_7 p1Field;
        
        private System.DateTime p2Field;
        
        private bool p2FieldSpecified;
        
        private string p3Field;
        
        public t_IdentyfikatorZgl_7 p1 {
            get {
                return this.p1Field;
            }
            set {
                this.p1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p2 {
            get {
                return this.p2Field;
            }
            set {
                this.p2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p2Specified {
            get {
                return this.p2FieldSpecified;
            }
            set {
                this.p2FieldSpecified = value;
            }
        }
        
        public string p3 {
            get {
                return this.p3Field;
            }
            set {
                this.p3Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.zus.pl/2013/KEDU_4")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class t_IdentyfikatorZgl_7 {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.zus.pl/2013/KEDU_4")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class t_DOOPWSW {
        
        private t_dane_UB_id identyfikacjaUBField;
        
        private t_cecha[] cechyBLField;
        
        private t_DOOPWSW_A aField;
        
        private t_DOOPWSW_B bField;
        
        private string id_blokuField;
        
        private t_status_weryfikacji status_weryfikacjiField;
        
        private bool status_weryfikacjiFieldSpecified;
        
        private t_status_kontroli status_kontroliField;
        
        private bool status_kontroliFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("identyfikacja.UB")]
        public t_dane_UB_id identyfikacjaUB {
            get {
                return this.identyfikacjaUBField;
            }
            set {
                this.identyfikacjaUBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("cechy.BL")]
        [System.Xml.Serialization.XmlArrayItemAttribute("cecha", IsNullable=false)]
        public t_cecha[] cechyBL {
            get {
                return this.cechyBLField;
            }
            set {
                this.cechyBLField = value;
            }
        }
        
        public t_DOOPWSW_A A {
            get {
                return this.aField;
            }
            set {
                this.aField = value;
            }
        }
        
        public t_DOOPWSW_B B {
            get {
                return this.bField;
            }
            set {
                this.bField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string id_bloku {
            get {
                return this.id_blokuField;
            }
            set {
                this.id_blokuField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.zus.pl/2013/KEDU_4")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class t_DOOPWSW_A {
        
        private bool p1Field;
        
        private bool p1FieldSpecified;
        
        private bool p2Field;
        
        private bool p2FieldSpecified;
        
        private string p3Field;
        
        private string p4Field;
        
        private string p5Field;
        
        private string p6Field;
        
        private string p7Field;
        
        private string p8Field;
        
        private System.DateTime p9Field;
        
        private bool p9FieldSpecified;
        
        public bool p1 {
            get {
                return this.p1Field;
            }
            set {
                this.p1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p1Specified {
            get {
                return this.p1FieldSpecified;
            }
            set {
                this.p1FieldSpecified = value;
            }
        }
        
        public bool p2 {
            get {
                return this.p2Field;
            }
            set {
                this.p2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p2Specified {
            get {
                return this.p2FieldSpecified;
            }
            set {
                this.p2FieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.zus.pl/2013/KEDU_4")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class t_DOOPWSW_B {
        
        private t_KodTytuluUbezpieczenia_6 p1Field;
        
        private string p2Field;
        
        private System.DateTime p3Field;
        
        private bool p3FieldSpecified;
        
        private System.DateTime p4Field;
        
        private bool p4FieldSpecified;
        
        private t_WymiarCzasuPracy_6 p5Field;
        
        private string p6Field;
        
        private System.DateTime p7Field;
        
        private bool p7FieldSpecified;
        
        private System.DateTime p8Field;
        
        private bool p8FieldSpecified;
        
        private t_WymiarCzasuPracy_6 p9Field;
        
        private string p10Field;
        
        private System.DateTime p11Field;
        
        private bool p11FieldSpecified;
        
        private System.DateTime p12Field;
        
        private bool p12FieldSpecified;
        
        private t_WymiarCzasuPracy_6 p13Field;
        
        private string p14Field;
        
        private System.DateTime p15Field;
        
        private bool p15FieldSpecified;
        
        private System.DateTime p16Field;
        
        private bool p16FieldSpecified;
        
        private t_WymiarCzasuPracy_6 p17Field;
        
        public t_KodTytuluUbezpieczenia_6 p1 {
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p4 {
            get {
                return this.p4Field;
            }
            set {
                this.p4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p4Specified {
            get {
                return this.p4FieldSpecified;
            }
            set {
                this.p4FieldSpecified = value;
            }
        }
        
        public t_WymiarCzasuPracy_6 p5 {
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p7 {
            get {
                return this.p7Field;
            }
            set {
                this.p7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p7Specified {
            get {
                return this.p7FieldSpecified;
            }
            set {
                this.p7FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p8 {
            get {
                return this.p8Field;
            }
            set {
                this.p8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p8Specified {
            get {
                return this.p8FieldSpecified;
            }
            set {
                this.p8FieldSpecified = value;
            }
        }
        
        public t_WymiarCzasuPracy_6 p9 {
            get {
                return this.p9Field;
            }
            set {
                this.p9Field = value;
            }
        }
        
        public string p10 {
            get {
                return this.p10Field;
            }
            set {
                this.p10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p11 {
            get {
                return this.p11Field;
            }
            set {
                this.p11Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p11Specified {
            get {
                return this.p11FieldSpecified;
            }
            set {
                this.p11FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p12 {
            get {
                return this.p12Field;
            }
            set {
                this.p12Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p12Specified {
            get {
                return this.p12FieldSpecified;
            }
            set {
                this.p12FieldSpecified = value;
            }
        }
        
        public t_WymiarCzasuPracy_6 p13 {
            get {
                return this.p13Field;
            }
            set {
                this.p13Field = value;
            }
        }
        
        public string p14 {
            get {
                return this.p14Field;
            }
            set {
                this.p14Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p15 {
            get {
                return this.p15Field;
            }
            set {
                this.p15Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p15Specified {
            get {
                return this.p15FieldSpecified;
            }
            set {
                this.p15FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p16 {
            get {
                return this.p16Field;
            }
            set {
                this.p16Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p16Specified {
            get {
                return this.p16FieldSpecified;
            }
            set {
                this.p16FieldSpecified = value;
            }
        }
        
        public t_WymiarCzasuPracy_6 p17 {
            get {
                return this.p17Field;
            }
            set {
                this.p17Field = value;
            }
        }
    }
}
