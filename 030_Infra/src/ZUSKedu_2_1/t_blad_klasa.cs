namespace ZUSKedu_2_1 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zus.pl/2009/KEDU_3")]
    public enum t_blad_klasa {
        
        [System.Xml.Serialization.XmlEnumAttribute("B")]
        B,
        
        [System.Xml.Serialization.XmlEnumAttribute("O")]
        O,
    }
}
