namespace ZUSKedu_2_1 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public partial class t_DOBU {
        
        private bool p1Field;
        
        private bool p1FieldSpecified;
        
        private System.DateTime p2Field;
        
        private bool p2FieldSpecified;
        
        private bool p3Field;
        
        private bool p3FieldSpecified;
        
        private System.DateTime p4Field;
        
        private bool p4FieldSpecified;
        
        private bool p5Field;
        
        private bool p5FieldSpecified;
        
        private System.DateTime p6Field;
        
        private bool p6FieldSpecified;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p2 {
            get {
                return this.p2Field;
            }
            set {
                this.p2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p2Specified {
            get {
                return this.p2FieldSpecified;
            }
            set {
                this.p2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool p3 {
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p4 {
            get {
                return this.p4Field;
            }
            set {
                this.p4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p4Specified {
            get {
                return this.p4FieldSpecified;
            }
            set {
                this.p4FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool p5 {
            get {
                return this.p5Field;
            }
            set {
                this.p5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p5Specified {
            get {
                return this.p5FieldSpecified;
            }
            set {
                this.p5FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p6 {
            get {
                return this.p6Field;
            }
            set {
                this.p6Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool p6Specified {
            get {
                return this.p6FieldSpecified;
            }
            set {
                this.p6FieldSpecified = value;
            }
        }
    }
}
