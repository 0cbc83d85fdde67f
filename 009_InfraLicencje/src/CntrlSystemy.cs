using Infra;
using Infra.Bezpieczenstwo;
using Infra.BazaDanych;

namespace Infra.Licencje {
  /// <summary>
  /// Obsługa Systemów
  /// </summary>
  public class CntrlSystemy {

    /// <summary>
    /// Passed unchanged to every form this controller creates.
    /// </summary>
    private Infra.Bezpieczenstwo.Uprawnienia upr;

    /// <summary>
    /// Utworzenie obiektu sterującego na podstawie uprawnień użytkownika
    /// </summary>
    /// <param name="upr">Uprawnienia</param>
    public CntrlSystemy(Infra.Bezpieczenstwo.Uprawnienia upr) { this.upr = upr; }

    /// <summary>
    /// Uchwyt do tworzenia obiektu sterującego systemami
    /// </summary>
    /// <param name="upr">Uprawnienia</param>
    /// <returns>Obiekt sterujący Systemami</returns>
    public static CntrlSystemy DajUchwyt(Infra.Bezpieczenstwo.Uprawnienia upr) {
      return new CntrlSystemy(upr);
    }

    /// <summary>
    /// Pokaż Słownik Systemów w formie modalnej
    /// </summary>
    public void PokazSlownik() { this.PokazSlownik(true); }

    /// <summary>
    /// Pokazanie okna z listą systemów
    /// </summary>
    /// <param name="modal">true - okno jest modalne, false - wyświetlenie bez zablokowania pozostałych okien w aplikacji</param>
    public void PokazSlownik(bool modal) {
      // A new form is built on every call. In modal mode this blocks until the window closes;
      // otherwise it returns at once.
      FrmSystemy frmSystemy = new FrmSystemy(upr, this);
      if (modal) frmSystemy.ShowDialog(); else frmSystemy.Show();
    }

    /// <summary>
    /// Wyszukiwanie systemu
    /// </summary>
    public Systemy Szukaj() {
      // The search runs on its own new form instance, separate from any dictionary window already
      // open.
      FrmSystemy frmSystemy = new FrmSystemy(this.upr, this);
      return frmSystemy.Szukaj();
    }

    /// <summary>
    /// Dodawanie systemu
    /// </summary>
    /// <returns>Nowa instancja modelu, null w przypadku klinięcia ANULUJ</returns>
    internal Systemy Dodaj() {
      FrmSystemyDM frm = new FrmSystemyDM(this.upr, this);
      return frm.Dodaj();
    }

    /// <summary>
    /// Modyfikacja systemu
    /// </summary>
    /// <returns>Instancja modelu, ew. null gdyby użytkownik kliknął ANULOWANIE</returns>
    internal Systemy Modyfikuj(Systemy ent) {
      FrmSystemyDM frm = new FrmSystemyDM(this.upr, this);
      return frm.Modyfikuj(ent);
    }

    /// <summary>
    /// Dodawanie nowego systemu w wersji brutalnej (bez informowania użytkownika)
    /// </summary>
    /// <param name="ent">Zainicjowany obiekt modelu</param>
    internal void DodajInt(Systemy ent) { ent.Dopisz(); }

    /// <summary>
    /// Modyfikacja systemu w wersji brutalnej (bez informowania użytkownika)
    /// </summary>
    /// <param name="ent">Zainicjowany obiekt modelu</param>
    internal void ModyfikujInt(Systemy ent) { ent.Modyfikuj(); }

    /// <summary>
    /// Usunięcie rekordu w bazie danych
    /// </summary>
    internal void Usun(Systemy ent) { ent.Usun(); }

    /// <summary>
    /// Pobieranie DataSetu
    /// </summary>
    internal DSSystemy GetData(DSSystemy ds) {
      // Emptied before refilling so rows from an earlier load do not remain. The as cast gives
      // null if DajWszystko returns a set of another type.
      ds.Systemy.Clear();
      return Systemy.DajWszystko(ds) as DSSystemy;
    }

  }
}
