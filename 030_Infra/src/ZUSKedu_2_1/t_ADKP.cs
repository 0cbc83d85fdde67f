namespace ZUSKedu_2_1 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public partial class t_ADKP {
        
        private string p1Field;
        
        private string p2Field;
        
        private string p3Field;
        
        private string p4Field;
        
        private string p5Field;
        
        private string p6Field;
        
        private string p7Field;
        
        private string p8Field;
        
        private string p9Field;
        
        private string p10Field;
        
        public string p1 {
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
        
        public string p9 {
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
    }
}
