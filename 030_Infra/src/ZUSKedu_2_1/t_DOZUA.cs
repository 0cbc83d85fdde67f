namespace ZUSKedu_2_1 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public partial class t_DOZUA {
        
        private bool p1Field;
        
        private bool p1FieldSpecified;
        
        private string p2Field;
        
        private System.DateTime p3Field;
        
        private bool p3FieldSpecified;
        
        private string p4Field;
        
        /// <remarks/>
        public bool p1 {
            get {
                return this.p1Field;
            }
            set {
                this.p1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p1Specified {
            get {
                return this.p1FieldSpecified;
            }
            set {
                this.p1FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string p2 {
            get {
                return this.p2Field;
            }
            set {
                this.p2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p3 {
            get {
                return this.p3Field;
            }
            set {
                this.p3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p3Specified {
            get {
                return this.p3FieldSpecified;
            }
            set {
                this.p3FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string p4 {
            get {
                return this.p4Field;
            }
            set {
                this.p4Field = value;
            }
        }
    }
}
