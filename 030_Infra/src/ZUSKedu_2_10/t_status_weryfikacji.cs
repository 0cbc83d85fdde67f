namespace ZUSKedu_2_10 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2021/KEDU_5_3")]
    public enum t_status_weryfikacji {
        
        [System.Xml.Serialization.XmlEnumAttribute("N")]
        N,
        
        [System.Xml.Serialization.XmlEnumAttribute("P")]
        P,
        
        [System.Xml.Serialization.XmlEnumAttribute("B")]
        B,
    }
}
