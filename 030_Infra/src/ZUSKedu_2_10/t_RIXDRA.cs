namespace ZUSKedu_2_10 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2021/KEDU_5_3")]
    public class t_RIXDRA {

        private decimal p1Field;

        private bool p1FieldSpecified;

        private decimal p2Field;

        private bool p2FieldSpecified;

        /// <remarks/>
        public decimal p1 {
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
        public decimal p2 {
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
    }
}
