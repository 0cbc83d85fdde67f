namespace ZUSKedu_2_1 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.zus.pl/2009/KEDU_3")]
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
