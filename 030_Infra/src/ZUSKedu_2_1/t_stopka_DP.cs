namespace ZUSKedu_2_1 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public class t_stopka_DP {
        
        private t_blad[] bladField;
        
        [System.Xml.Serialization.XmlElementAttribute("blad")]
        public t_blad[] blad {
            get {
                return this.bladField;
            }
            set {
                this.bladField = value;
            }
        }
    }
}
