namespace ZUSKedu_2_1 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public partial class t_IODZ {
        
        private string p1Field;
        
        private string p2Field;
        
        private t_OkresOdDo_16 p3Field;
        
        /// <remarks/>
        public string p1 {
            get {
                return this.p1Field;
            }
            set {
                this.p1Field = value;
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
        public t_OkresOdDo_16 p3 {
            get {
                return this.p3Field;
            }
            set {
                this.p3Field = value;
            }
        }
    }
}
