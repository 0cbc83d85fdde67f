namespace ZUSKedu_2_1 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public partial class t_DORZA {
        
        private t_IdentyfikatorDeklRap_8 p1Field;
        
        /// <remarks/>
        public t_IdentyfikatorDeklRap_8 p1 {
            get {
                return this.p1Field;
            }
            set {
                this.p1Field = value;
            }
        }
    }
}
