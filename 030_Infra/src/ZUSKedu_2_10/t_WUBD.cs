namespace ZUSKedu_2_10 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2021/KEDU_5_3")]
    public partial class t_WUBD {
        
        private t_KodTytuluUbezpieczenia_6 p1Field;
        
        private System.DateTime p2Field;
        
        private string p3Field;
        
        public t_KodTytuluUbezpieczenia_6 p1 {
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
        
        public string p3 {
            get {
                return this.p3Field;
            }
            set {
                this.p3Field = value;
            }
        }
    }
}
