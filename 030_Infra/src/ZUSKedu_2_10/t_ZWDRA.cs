namespace ZUSKedu_2_10 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2021/KEDU_5_3")]
    public class t_ZWDRA {

        private decimal p1Field;

        private bool p1FieldSpecified;

        private decimal p2Field;

        private bool p2FieldSpecified;

        private decimal p3Field;

        private bool p3FieldSpecified;

        private decimal p4Field;

        private bool p4FieldSpecified;

        private decimal p5Field;

        private bool p5FieldSpecified;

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

        /// <remarks/>
        public decimal p3 {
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
        public decimal p4 {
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
        public decimal p5 {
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
    }
}
