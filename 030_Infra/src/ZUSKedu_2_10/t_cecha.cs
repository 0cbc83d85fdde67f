namespace ZUSKedu_2_10 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2021/KEDU_5_3")]
    public class t_cecha {
        
        private string wartoscField;
        
        private string nazwaField;
        
        public string wartosc {
            get {
                return this.wartoscField;
            }
            set {
                this.wartoscField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
    }
}
