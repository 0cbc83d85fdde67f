namespace ZUSKedu_2_1 {
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class t_DOIWA {
        
        private t_IdentyfikatorInf_6 p1Field;
        
        private string p2Field;
        
        private System.DateTime p3Field;
        
        private bool p3FieldSpecified;
        
        private string p4Field;
        
        private System.DateTime p5Field;
        
        private bool p5FieldSpecified;
        
        private string p6Field;
        
        public t_IdentyfikatorInf_6 p1 {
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
        
        public string p4 {
            get {
                return this.p4Field;
            }
            set {
                this.p4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime p5 {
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
        
        public string p6 {
            get {
                return this.p6Field;
            }
            set {
                this.p6Field = value;
            }
        }
    }
}
