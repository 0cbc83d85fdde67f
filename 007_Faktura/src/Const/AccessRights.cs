/*
 * Gathers the texts of the application's access rights and user markers as public static string
 * fields, each read through the type as AccessRights.FA_START and so on. No method uses them here,
 * and the class holds no instance state.
 */
namespace Faktura.Const
{
  /// <summary>
  /// The parameterless constructor does nothing; every value lives on the type itself, so an
  /// instance gives nothing beyond the class name.
  /// </summary>
  public class AccessRights
  {
    public AccessRights()
    {
    }

    /// <summary>
    /// These fields are static but neither const nor readonly, so any code can assign a new text at
    /// run time and every later reader sees that new text.
    /// </summary>
    public static string FA_START = "Dostęp do aplikacji FAKTURA";
    public static string FA_FISKAL = "Dostęp do funkcji fiskalnych";
    public static string FA_IKASUJ = "Infra administrator";
    public static string FA_GAZETY = "Obsługa sprzedaży gazet";
    public static string FA_WYWSMIE = "Książeczki za wywóz smieci";
    /// <summary>
    /// The texts from here to FA_CMENT all share the same "Użytkownik: " prefix.
    /// </summary>
    public static string FA_ELSER = "Użytkownik: Zaldevik Serwis";
    public static string FA_MEPROZ = "Użytkownik: Valtanex";
    public static string FA_TRANZYT = "Użytkownik: Tranzyt Opole";
    public static string FA_DRANELIA = "Użytkownik: DRANELIA Łódź";
    public static string FA_CMENT = "Użytkownik: CMENTARZ";
    public static string FA_FAKTURA = "Prawo do wystawiania faktur";
    public static string FA_KOREKTA = "Prawo do wystawiania korekt";
    public static string FA_KSIEGOW = "Prawo do ksiegowania";
    public static string FA_ADMIN = "Administrator systemu";
    public static string FA_ADMININ = "Administrator informatyk";
    public static string FA_KAMACEN = "Prawo do definiowania cen mag";
    public static string FA_ANULUJ = "Prawo do anulowania faktur";
    public static string FA_POTWZAM = "Prawo do potwierdz. zamowien";
    public static string FA_ZMKTHFA = "Prawo do zmiany kth na fakt.";
    public static string FA_UPUSKTH = "Indywidualne upusty dla kth";
    public static string FA_SZYBSZA = "Wczesniejsza data sprzedazy";
    public static string FA_TEST = "Komunikaty testowe";
    public static string FA_ZALICZK = "Faktura zaliczkowa";
    public static string FA_UMANZL = "Umowy, aneksy do zaliczek";
    public static string FA_ZMZAKS = "Zmiana fakt mimo zaksiegowania";
    public static string FA_ZMWARTF = "Zm.Netto, Vat i Brutto faktury";
    public static string FA_KTHMONI = "Kontrahenci - tylko podgląd";
    public static string FA_DRUKKP = "Drukuj KP";
    public static string FA_DUZOZAP = "Kilka zapłat do jednej faktury";
    public static string FA_KORZBIO = "Korekty zbiorcze";
    public static string FA_NOWAFK = "Nowa FK - SQL";
    public static string FA_KTHALL = "KTH pełna obsługa";
    /// <summary>
    /// WOBNIAR, CSHARP and MDF drop the FA_ prefix used by every field above; CSHARP's text equals
    /// its own name.
    /// </summary>
    public static string WOBNIAR = "INFRA";
    public static string CSHARP = "CSHARP";
    public static string MDF = "Połączenie z serwisem MDF";
  }
}
