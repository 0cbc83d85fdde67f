using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using System.Windows.Forms;

namespace Infra.GarmeTor
{
/// <summary>
/// Kontroler odpowiadający za zarządzanie modelami struktury organizacyjnej
/// </summary>
[InfraExecutable("Infra", "Modele struktury organizacyjnej")]
[DbVersion(1, 23)]
public class CntrlXSOWykaz
{
    private Uprawnienia upr;

    /// <summary>
    /// Konstruktor obiektu controllera.
    /// </summary>
    /// <param name="upr">Uprawnienia.</param>
    public CntrlXSOWykaz(Uprawnienia upr)
    {
        // Every window and data access opened by this controller uses these rights.
        this.upr=upr;
    }
    /// <summary>
    /// Metoda DajUchwyt tworzy nowy obiekt kontrolera.
    /// </summary>
    /// <returns> Metoda zwraca nowy obiekt klasy CntrlXSOWykaz.</returns>
    public static CntrlXSOWykaz DajUchwyt(Uprawnienia upr)
    {
        return new CntrlXSOWykaz(upr);
    }


    /// <summary>
    /// Otwiera Okno wykazu wszystkich struktur organizacyjnych.
    /// </summary>
    [InfraExecutable("Infra", "Wykaz wszystkich struktur organizacyjnych")]
    public void PokazWykazWszystkich()
    {
        // The list opens for the current company period CntrlXOkresy.okresFirmy and blocks until
        // it is closed.
        FrmXSOWykaz frmXSOWykaz=new FrmXSOWykaz(upr, this, CntrlXOkresy.okresFirmy);
        frmXSOWykaz.ShowDialog();
    }

    /// <summary>
    /// Dodaje nowy model (XSOWykaz, XSOUser i słownik XSOModel) - wywołuje go okienko wyboru słownika. 
    /// Wyjście z okienka dodawania uaktualnia definicję w bazie.
    /// </summary>
    /// <param name="symbolModulu">Symbol modułu</param>
    /// <param name="showInTaskbar">Pokazanie formy na pasku zadań</param>
    /// <param name="oknoRodzica">Rodzic formy (używane w trybie Modeless)</param>
    /// <returns>Zwraca wykaz jeżeli zostanie dodany</returns>
    internal XSOWykaz DodajModel(string symbolModulu, bool showInTaskbar, IWin32Window oknoRodzica)
    {
        FrmXSOWykazD frmXSOWykazD=new FrmXSOWykazD(upr, this, symbolModulu) { ShowInTaskbar = showInTaskbar };
        frmXSOWykazD.ShowDialog(oknoRodzica);
        // The form sets both objects only when a record has actually been added, so cancelling
        // leaves at least one of them null.
        XSOWykaz wykaz=frmXSOWykazD.DodanyWykaz;
        XSOUser user=frmXSOWykazD.DodanyUser;
        if (wykaz != null && user != null) //gdy został dodany
            CntrlXSODef.DajUchwyt(upr).ModyfikujDefinicje(wykaz, showInTaskbar, oknoRodzica); //wyzwala wypełnianie definicji słownika
        return wykaz;
    }

    /// <summary>
    /// Metoda 'Szukaj' otwiera okno formy FrmXSOWykaz, służące do przeglądania i
	  /// wybrania Wykazu. 
    /// </summary>
    /// <param name="oknoRodzica">Okno będące rodzicem przywoływanego okna.</param>
    /// <returns> Metoda zwraca wybrany obiekt klasy XSOWykaz.</returns>
    public XSOWykaz Szukaj(IWin32Window oknoRodzica)
    {
        FrmXSOWykaz frmXSOWykaz=new FrmXSOWykaz(upr, this, CntrlXOkresy.okresFirmy);
        return frmXSOWykaz.Szukaj(oknoRodzica);
    }

    /// <summary>
    /// Zwraca wszystkie numery definicji słowników od wzorców dla wskazanego modułu w okresie okresO
    /// </summary>
    /// <param name="modul">Symbol modułu</param>
    /// <param name="okresO">Numer okresu</param>
    /// <param name="symboleSegmentow">Kryteria segmentowe występowanie modułu w danym słowniku</param>
    /// <returns>Tablica numerów słowników</returns>
    public int[] DajNumeryDefinicjiDlaModeliZSegmentami(string modul, int okresO, params string[] symboleSegmentow)
    {
        return XSOWykaz.DajNumeryDefinicjiDlaModeliZSegmentami(okresO, modul, symboleSegmentow);
    }

    /// <summary>
    /// Załadowuje do datasetu wszystkie wykazy dla wskazanego okresu obrachunkowego
    /// </summary>
    /// <param name="ds">Wypełniany dataset</param>
    /// <param name="okresO">Numer okresu</param>
    internal void GetData(DataSet ds, int okresO)
    {
        // Clearing first stops rows from an earlier period mixing with the new load.
        ds.Clear();
        XSOWykaz.DajWszystkoStatusSlownie(okresO, ds);      
    }

    /// <summary>
    /// Metoda dodaje wykaz i użytkownika modułu do bazy danych
    /// </summary>
    /// <param name="wykaz">Dodawany wykaz</param>
    /// <param name="user">Dodawany użytkownik</param>
    /// <returns>True w przypadku powodzenia, inaczej rollback całej transakcj i false</returns>
    internal bool DodajWykaz(XSOWykaz wykaz, XSOUser user)
    {
        bool retValue = false;
        // The connection comes from the rights object and is assumed to be the one the static
        // Dopisz methods use, so both inserts join this transaction.
        DostepBd dostep = upr.DajDostepBd();
        dostep.OtworzPolaczenie();
        try
        {
            dostep.OtworzTransakcje();
            wykaz.Dopisz();
            // The list entry is written before its user row, and both are committed or rolled back
            // together.
            user.Dopisz();
            dostep.ZamknijTransakcje(true);
            retValue = true;
        }
        catch
        {
            // Any exception is swallowed and reported only through a false return, so the cause is
            // lost to the caller.
            dostep.ZamknijTransakcje(false);
        }
        finally
        {
            dostep.ZamknijPolaczenie();
        }
        return retValue;
    }

    /// <summary>
    /// Zwraca obowiązującą nazwę skróconą firmy lub informację, że nazwa nie istnieje
    /// </summary>
    /// <returns>Nazwa skrócona firmy</returns>
    internal string DajNazweFirmy()
    {
        string retValue = "Nie zdefiniowano nazwy firmy";
        XFirmaCechy dfc=GarmeTor.DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy();
        // The placeholder text is kept when no default company data exists.
        if (dfc != null)
            retValue = dfc.naSkrFirmy;
        return retValue;
    }

    /// <summary>
    /// Pokazuje listę modułów używających wybranej struktury organizacyjnej
    /// </summary>
    /// <param name="nrDef">Numer definicji identyfikującej strukturę organizacyjną</param>
    /// <param name="okresO">Okres obrachunkowy pozycji w bazie</param>
    /// <param name="oknoNadrzedne">Okno nadrzędne (używane w trybie modeless)</param>
    internal void PokazModulyUzytkujace(int nrDef, int okresO, IWin32Window oknoNadrzedne)
    {
        CntrlXSOUser.DajUchwyt(upr).PokazModulyUzytkujace(nrDef, okresO, oknoNadrzedne);
    }
}
}
