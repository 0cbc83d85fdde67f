// Klasy formularza TW-1 w wariancie 5 (schemat e-TW1), tylko z elementami, które wypełnia TW1FormWITD.eTW1_5internal.
namespace ETw.Forms.TW1_5
{
    using System;
    using System.Xml.Serialization;
    /// <summary>
    /// The root document type. Its description and data parts are declared without members, so any
    /// instance set there serializes as an empty element. A null member is left out of the XML.
    /// </summary>
    [Serializable]
    public class TDokument
    {
        public OpisDokumentuTyp OpisDokumentu;
        public DaneDokumentuTyp DaneDokumentu;
        public TTrescDokumentu TrescDokumentu;
    }
    [Serializable]
    public class OpisDokumentuTyp
    {
    }
    [Serializable]
    public class DaneDokumentuTyp
    {
    }
    [Serializable]
    public class TTrescDokumentu
    {
        public TWniosek Wniosek;
        /// <summary>
        /// format, kodowanie and rodzaj are written as attributes of the content element rather
        /// than as child elements.
        /// </summary>
        [XmlAttribute]
        public string format;
        [XmlAttribute]
        public kodowanieTyp kodowanie;
        [XmlAttribute]
        public rodzajTyp rodzaj;
        /// <summary>
        /// XmlSerializer writes rodzaj only when rodzajSpecified is true, so setting rodzaj alone
        /// leaves the attribute out.
        /// </summary>
        [XmlIgnore]
        public bool rodzajSpecified;
    }
    /// <summary>
    /// Enum member names are written verbatim as XML text, so renaming a member changes the
    /// produced document.
    /// </summary>
    [Serializable]
    public enum kodowanieTyp
    {
        base64,
        URI,
        XML
    }
    [Serializable]
    public enum rodzajTyp
    {
        decyzja,
        wniosek,
        pismo,
        inny
    }
    [Serializable]
    public class TWniosek
    {
        public TNaglowekTW1 Naglowek;
        public TTW1 TW1;
    }
    [Serializable]
    public class TNaglowekTW1
    {
        public TNaglowekTW1KodFormularza KodFormularza;
        public int WariantFormularza;
        public string KodUrzedu;
        public string NazwaPliku;
        public string UUID;
    }
    [Serializable]
    public class TNaglowekTW1KodFormularza
    {
    }
    [Serializable]
    public class TTW1
    {
        public TDaneReferencyjneTW1 DaneReferencyjne;
        public TTW1Zobowiazany Zobowiazany;
        public TNaleznosc Naleznosc;
        public TWierzyciel Wierzyciel;
    }
    [Serializable]
    public class TDaneReferencyjneTW1
    {
        public string Sygnatura;
        /// <summary>
        /// The date data type writes only the calendar day, so any time of day in DataWystawienia
        /// is dropped.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime DataWystawienia;
        public int RodzajDokumentu;
    }
    [Serializable]
    public class TTW1Zobowiazany
    {
        /// <summary>
        /// The element name follows the runtime type of Item: OsobaFizyczna or OsobaNiefizyczna.
        /// Any other type makes serialization throw.
        /// </summary>
        [XmlElement("OsobaFizyczna", typeof(TTW1ZobowiazanyOsobaFizyczna))]
        [XmlElement("OsobaNiefizyczna", typeof(TTW1ZobowiazanyOsobaNiefizyczna))]
        public object Item;
    }
    [Serializable]
    public class TTW1ZobowiazanyOsobaFizyczna
    {
        public string Imie;
        public string Nazwisko;
        [XmlIgnore]
        public bool DataUrodzeniaSpecified;
        public TOsobaFizycznaMinimalnaAdmId AdmId;
        public TOsobaFizycznaAdres Adres;
        public int Odpowiedzialnosc;
    }
    [Serializable]
    public class TTW1ZobowiazanyOsobaNiefizyczna
    {
        public string Nazwa;
        public TOsobaNiefizycznaMinimalnaAdmId AdmId;
        public TOsobaNiefizycznaAdres Adres;
        public int Odpowiedzialnosc;
    }
    [Serializable]
    public class TOsobaFizycznaAdres
    {
        /// <summary>
        /// Only the Polish address form is mapped, so Item must hold a TAdresPolski.
        /// </summary>
        [XmlElement("AdresPol", typeof(TAdresPolski))]
        public object Item;
    }
    [Serializable]
    public class TOsobaNiefizycznaAdres
    {
        [XmlElement("AdresPol", typeof(TAdresPolski))]
        public object Item;
    }
    [Serializable]
    public class TAdresPolski
    {
        public TKodKraju KodKraju;
        public TAdresPolskiPodzialAdm PodzialAdm;
        public string NrDomu;
        public string NrLokalu;
        public string KodPocztowy;
    }
    [Serializable]
    public enum TKodKraju
    {
        PL
    }
    [Serializable]
    public class TAdresPolskiPodzialAdm
    {
        [XmlElement("Opisowy", typeof(TAdresPolskiPodzialAdmOpisowy))]
        public object Item;
    }
    [Serializable]
    public class TAdresPolskiPodzialAdmOpisowy
    {
        public string Wojewodztwo;
        public string Powiat;
        public string Gmina;
        public string Miejscowosc;
        public string NazwaUlicy;
    }
    [Serializable]
    public class TOsobaFizycznaMinimalnaAdmId
    {
        /// <summary>
        /// Items and ItemsElementName are parallel arrays. The value at index k is written under
        /// the name in ItemsElementName[k], so a one-element pair of a number and PESEL yields a
        /// single PESEL element. Both arrays need the same length.
        /// </summary>
        [XmlElement("NIP", typeof(string))]
        [XmlElement("PESEL", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items;
        [XmlIgnore]
        public ItemsChoiceType2[] ItemsElementName;
    }
    [Serializable]
    public enum ItemsChoiceType2
    {
        NIP,
        PESEL
    }
    [Serializable]
    public class TOsobaNiefizycznaMinimalnaAdmId
    {
        /// <summary>
        /// This works like the natural-person identifier, with the choice between NIP and REGON.
        /// </summary>
        [XmlElement("NIP", typeof(string))]
        [XmlElement("REGON", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items;
        [XmlIgnore]
        public ItemsChoiceType3[] ItemsElementName;
    }
    [Serializable]
    public enum ItemsChoiceType3
    {
        NIP,
        REGON
    }
    [Serializable]
    public class TNaleznosc
    {
        public string AktNormatywny;
        public TNaleznoscRodzajNaleznosci RodzajNaleznosci;
        public TNaleznoscInformacjeDotNalPienieznej InformacjeDotNalPienieznej;
        public TNaleznoscObowiazek Obowiazek;
        public TNaleznoscZobowiazanie Zobowiazanie;
        public string Zabezpieczenia;
        public TNaleznoscDoreczenia Doreczenia;
        public string InnaPodstawaPrawna;
    }
    [Serializable]
    public class TNaleznoscRodzajNaleznosci
    {
        /// <summary>
        /// kodPodstawyPrawnej and rodzaj become attributes of RodzajNaleznosci, and Value becomes
        /// its text content.
        /// </summary>
        [XmlAttribute]
        public string kodPodstawyPrawnej;
        [XmlAttribute]
        public int rodzaj;
        [XmlText]
        public string Value;
    }
    [Serializable]
    public class TNaleznoscInformacjeDotNalPienieznej
    {
        public bool ObowiazekScisleZwiazanyZeZobowiazanym;
    }
    [Serializable]
    public class TNaleznoscObowiazek
    {
        /// <summary>
        /// There is only one choice, and the default of ItemElementName is already its single
        /// member Orzeczenie.
        /// </summary>
        [XmlElement("Orzeczenie", typeof(TNaleznoscObowiazekOrzeczenie))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item;
        [XmlIgnore]
        public ItemChoiceType ItemElementName;
    }
    [Serializable]
    public enum ItemChoiceType
    {
        Orzeczenie
    }
    [Serializable]
    public class TNaleznoscObowiazekOrzeczenie
    {
        /// <summary>
        /// dataWydania is written as a date-only attribute, with Value as the element text.
        /// </summary>
        [XmlAttribute(DataType = "date")]
        public DateTime dataWydania;
        [XmlText]
        public string Value;
    }
    [Serializable]
    public class TNaleznoscZobowiazanie
    {
        /// <summary>
        /// The runtime type of Item decides between an Odsetki element (interest positions) and a
        /// BrakOdsetek element (positions without interest).
        /// </summary>
        [XmlElement("Odsetki", typeof(TNaleznoscZobowiazanieOdsetki))]
        [XmlElement("BrakOdsetek", typeof(TNaleznoscZobowiazanieBrakOdsetek))]
        public object Item;
    }
    [Serializable]
    public class TNaleznoscZobowiazanieOdsetki
    {
        /// <summary>
        /// stawka is the only choice and is held as a boxed decimal. ItemElementName defaults to
        /// it.
        /// </summary>
        [XmlElement("stawka", typeof(decimal))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item;
        [XmlIgnore]
        public ItemChoiceType1 ItemElementName;
        /// <summary>
        /// The array has no wrapping element, so each position is written as its own Pozycja
        /// element inside Odsetki.
        /// </summary>
        [XmlElement("Pozycja")]
        public TNaleznoscZobowiazanieOdsetkiPozycja[] Pozycja;
        [XmlAttribute]
        public int rodzaj;
    }
    [Serializable]
    public enum ItemChoiceType1
    {
        stawka
    }
    [Serializable]
    public class TNaleznoscZobowiazanieOdsetkiPozycja
    {
        public TNaleznoscZobowiazanieOdsetkiPozycjaOkres Okres;
        public decimal Kwota;
        [XmlElement(DataType = "date")]
        public DateTime OdsetkiDniaOd;
        public decimal KwotaOdsetek;
        [XmlIgnore]
        public bool DochodzicDniaDoSpecified;
    }
    [Serializable]
    public class TNaleznoscZobowiazanieOdsetkiPozycjaOkres
    {
        [XmlElement(DataType = "date")]
        public DateTime DniaOd;
        [XmlIgnore]
        public bool DniaDoSpecified;
    }
    [Serializable]
    public class TNaleznoscZobowiazanieBrakOdsetek
    {
        /// <summary>
        /// As with interest positions, each entry becomes a separate Pozycja element.
        /// </summary>
        [XmlElement("Pozycja")]
        public TNaleznoscZobowiazanieBrakOdsetekPozycja[] Pozycja;
    }
    [Serializable]
    public class TNaleznoscZobowiazanieBrakOdsetekPozycja
    {
        public TNaleznoscZobowiazanieBrakOdsetekPozycjaOkres Okres;
        public decimal Kwota;
        [XmlIgnore]
        public bool KwotaOdsetekSpecified;
        [XmlIgnore]
        public bool DochodzicDniaDoSpecified;
    }
    [Serializable]
    public class TNaleznoscZobowiazanieBrakOdsetekPozycjaOkres
    {
        [XmlElement(DataType = "date")]
        public DateTime DniaOd;
    }
    [Serializable]
    public class TNaleznoscDoreczenia
    {
        [XmlElement("Upomnienie", typeof(TNaleznoscDoreczeniaUpomnienie))]
        public object Item;
    }
    [Serializable]
    public class TNaleznoscDoreczeniaUpomnienie
    {
        /// <summary>
        /// Each date in the array becomes its own date-only dataDoreczenia element.
        /// </summary>
        [XmlElement("dataDoreczenia", DataType = "date")]
        public DateTime[] dataDoreczenia;
        public decimal KosztyUpomnienia;
    }
    [Serializable]
    public class TWierzyciel
    {
        public string Nazwa;
        public TAdresPolski Adres;
        public TWierzycielMinimalnyAdmId AdmId;
        public TWierzycielBeneficjent Beneficjent;
        public TOsobaUpowazniona OsobaUpowazniona;
        public int WniosekOWszczecie;
        /// <summary>
        /// kodWierzyciela is written as an attribute of the creditor element.
        /// </summary>
        [XmlAttribute]
        public string kodWierzyciela;
    }
    [Serializable]
    public class TWierzycielMinimalnyAdmId
    {
        /// <summary>
        /// Both are plain optional elements here. A null string is omitted, so either identifier or
        /// both can be given.
        /// </summary>
        public string NIP;
        public string REGON;
    }
    [Serializable]
    public class TWierzycielBeneficjent
    {
        public string Nazwa;
        public TAdresPolski Adres;
        public string NrRachunkuPL;
    }
    [Serializable]
    public class TOsobaUpowazniona
    {
    }
}
