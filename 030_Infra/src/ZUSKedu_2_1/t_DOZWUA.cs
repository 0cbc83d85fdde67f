namespace ZUSKedu_2_1 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public partial class t_DOZWUA {
        
        private bool p1Field;
        
        private bool p1FieldSpecified;
        
        private bool p2Field;
        
        private bool p2FieldSpecified;
        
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
    }
}
