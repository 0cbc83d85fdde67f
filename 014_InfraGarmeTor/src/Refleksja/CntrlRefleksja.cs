/*
 * Sends requests for lookup dictionaries to the module that owns them, chosen by a dictionary code
 * string. Four public dispatchers cover the search dialog that returns the picked object, the
 * dictionary window, the object by key, and all rows as a DataTable. Each branches first on the
 * code's first character and, for codes starting with 'X', on the whole code. Many branches load
 * NFK.dll, kpnet.dll or Melvonia.dll from the application folder at call time and reach types by
 * name through reflection, usually taking an instance from a static DajUchwyt(upr) and then
 * invoking a method on it; the rest call directly referenced types. The permissions in upr are the
 * only state: they go to DajUchwyt and to constructors that accept them, while object and all-rows
 * lookups build types with parameterless constructors and do not use them.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Infra.GarmeTor.Refleksja
{
  /// <summary>
  /// Klasa zawiera wszystkie metody do wywo³ywania s³owników i klas czy te¿ jednostek
  /// redakcyjnych dla muduwu wyroby.
  /// </summary>
  public class CntrlRefleksja: Infra.Standardy.IKlasaDziedzinowa
  {
    /// <summary>
    /// Permissions passed to every DajUchwyt call and to the controller constructors that accept
    /// them. Only the one-argument constructor sets this field; after the parameterless constructor
    /// it stays null, and null is passed on as it is.
    /// </summary>
    private Infra.Bezpieczenstwo.Uprawnienia upr;

    /// <summary>
    /// Konstruktor klasy.
    /// </summary>
    /// <param name="upr">Uprawnienia. Potrzebne do wywolania okna slownika/metod metod </param>
    public CntrlRefleksja(Infra.Bezpieczenstwo.Uprawnienia upr)
    {
      this.upr = upr;
    }

    /// <summary>
    /// Leaves upr null. DajObiekt, DajWszystko and the IKlasaDziedzinowa members never read upr, so
    /// they work the same after either constructor. The dialog routes and the MELVONIA helpers
    /// still pass the null on to DajUchwyt or to a constructor.
    /// </summary>
    public CntrlRefleksja()
    {
      
    }

    #region Szukanie

    /// <summary>
    /// Metoda wywo³uj¹ca s³ownik do wybrania interesuj¹cego nas obiektu.
    /// </summary>
    /// <param name="sySlow">skr deskryptora s³ownika </param>
    /// <param name="oknoRodzica">okno rodzica</param>
    public Infra.Standardy.IKlasaDziedzinowa DajObiektSzukanie(string sySlow, IWin32Window oknoRodzica)
    {

      // Stays null when no branch matches. An unknown first character, or an 'X' code missing from
      // the inner switch, returns null without opening anything. XGA and XFP are examples; only
      // DajObiekt and DajWszystko handle them.
      Infra.Standardy.IKlasaDziedzinowa res = null;
      // Branches on the first character only, so 'K1' and 'K2' both reach DajKSzukanie, which
      // receives the full code. An empty sySlow throws IndexOutOfRangeException and a null one
      // throws NullReferenceException before any dialog opens.
      switch (sySlow[0])
      {
        case 'K':
          res = DajKSzukanie(sySlow, oknoRodzica);
          break;
        // 'I' and 'R' share one route. The full code goes to the NFK handle, whose DajUchwyt
        // receives the code together with upr.
        case 'I':
          res = DajIRSzukanie(sySlow, oknoRodzica);
          break;
        case 'R':
          res = DajIRSzukanie(sySlow, oknoRodzica);
          break;
        case 'O':
          res = DajOSzukanie(sySlow, oknoRodzica);
          break;
        case 'S':
          res = DajSSzukanie(sySlow, oknoRodzica);
          break;
        case 'X':
          // Codes starting with 'X' need an exact match of the whole string, so 'XUS' followed by
          // a trailing space falls through and the method returns null.
          switch (sySlow)
          {
          case "XUS":
            res = DajXUSSzukanie(oknoRodzica);
            break;
          // XKP reuses the 'O' route and passes the literal code 'XKP' to XSLKOPSzukanie.
          case "XKP":
            res = DajOSzukanie(sySlow, oknoRodzica);
            break;
          case "XSK":
            res = DajXSKSzukanie(oknoRodzica);
            break;
          case "XSS":
            res = DajXSSSzukanie(oknoRodzica);
            break;
          case "XSW":
            res = DajXSWSzukanie(oknoRodzica);
            break;
          case "XSZ":
            res = DajXSZSzukanie(oknoRodzica);
            break;
          case "XSM":
            res = DajXSMSzukanie(oknoRodzica);
            break;
          case "XST":
            res = DajXSTSzukanie(oknoRodzica);
            break;
          case "XMW":
            res = DajXMWSzukanie(oknoRodzica);
            break;
          }
          break;
      }
      return res;
    }

    /// <summary>
    /// The code is wrapped in a one-element array because CntrlXSlKth.Szukaj takes a string array
    /// here.
    /// </summary>
    private Standardy.IKlasaDziedzinowa DajKSzukanie(string sySlow, IWin32Window oknoRodzica)
    {
      return CntrlXSlKth.DajUchwyt(upr).Szukaj(new string[] { sySlow }, oknoRodzica);
    }

    private Standardy.IKlasaDziedzinowa DajSSzukanie(string sySlow, IWin32Window oknoRodzica)
    {
      // CntrlXSlowSO is called directly with the code as a plain string, so no assembly is loaded
      // at run time.
      return CntrlXSlowSO.DajUchwyt(upr).Szukaj(sySlow, oknoRodzica);
    }

    /// <summary>
    /// Loads NFK.dll at call time and reaches CntrlXSlAnal by name. A missing file makes LoadFile
    /// throw FileNotFoundException. An unknown type name makes GetType return null, and the next
    /// line then throws NullReferenceException.
    /// </summary>
    private Standardy.IKlasaDziedzinowa DajIRSzukanie(string sySlow, IWin32Window oknoRodzica)
    {
      Type t = 
        Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "NFK.dll").GetType("Infra.NFK.WykazAnalityk.CntrlXSlAnal");
      // The DajUchwyt overload is picked by its (string, Uprawnienia) signature, and the target is
      // null because DajUchwyt is static. Exceptions raised inside any method invoked this way
      // arrive wrapped in TargetInvocationException.
      object uchwyt = t.GetMethod("DajUchwyt", new Type[] { typeof(string), typeof(Infra.Bezpieczenstwo.Uprawnienia) }).Invoke(null, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { sySlow, upr }, CultureInfo.CurrentUICulture);
      // The result is cast with as, so a null result, or an object that does not implement
      // IKlasaDziedzinowa, comes back as null.
      return t.GetMethod("Szukaj", new Type[] { typeof(IWin32Window) }).Invoke(uchwyt, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { oknoRodzica }, CultureInfo.CurrentUICulture) as Standardy.IKlasaDziedzinowa;
    }

    /// <summary>
    /// Finds DajUchwyt by name alone. If the type declares more than one DajUchwyt, GetMethod
    /// throws AmbiguousMatchException. The handle then runs XSLKOPSzukanie with the code, so one
    /// handle type serves every 'O' code and XKP.
    /// </summary>
    private Standardy.IKlasaDziedzinowa DajOSzukanie(string sySlow, IWin32Window oknoRodzica)
    {
      Type t =
        Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.GarmeTor.OKPEWOS.CntrlOKPEWOSParWywolanieMenu");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      return t.GetMethod("XSLKOPSzukanie", new Type[] { typeof(string), typeof(IWin32Window) }).Invoke(uchwyt, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { sySlow, oknoRodzica }, CultureInfo.CurrentUICulture) as Standardy.IKlasaDziedzinowa;
    }
        
    /// <summary>
    /// Calls TaxOfficeController directly, so XUS loads no assembly.
    /// </summary>
    private Standardy.IKlasaDziedzinowa DajXUSSzukanie(IWin32Window oknoRodzica)
    {
      return TaxOfficeController.DajUchwyt(upr).ShowSearchDialog(oknoRodzica);
    }

    /// <summary>
    /// Passes the current value of CntrlXOkresy.okresFirmy.okresO as the int argument and null as
    /// the string argument. Reflection needs one array element per parameter of the (int,
    /// IWin32Window, string) signature; otherwise it throws TargetParameterCountException.
    /// </summary>
    private Standardy.IKlasaDziedzinowa DajXSKSzukanie(IWin32Window oknoRodzica)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.Slowniki.CtrlKPSlKOrg");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      return t.GetMethod("WywolanieSlKOrgPomocZPelnaObsluga", new Type[] { typeof(int), typeof(IWin32Window), typeof(string) }).Invoke(uchwyt, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(),
              new object[] { CntrlXOkresy.okresFirmy.okresO, oknoRodzica, null }, CultureInfo.CurrentUICulture) as Standardy.IKlasaDziedzinowa;
    }

    

    /// <summary>
    /// Same pattern as DajXSKSzukanie, but the target takes only (int, IWin32Window), so the
    /// argument array has two elements.
    /// </summary>
    private Standardy.IKlasaDziedzinowa DajXSSSzukanie(IWin32Window oknoRodzica)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.Slowniki.CtrlKPSlStPr");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      return t.GetMethod("WywolanieSlStPrPomocZPelnaObsluga", new Type[] { typeof(int), typeof(IWin32Window) }).Invoke(uchwyt, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(),
              new object[] { CntrlXOkresy.okresFirmy.okresO, oknoRodzica }, CultureInfo.CurrentUICulture) as Standardy.IKlasaDziedzinowa;
    }

    /// <summary>
    /// Like DajXSKSzukanie with CtrlKPSlSysPl: period, parent window and a null third argument.
    /// </summary>
    private Standardy.IKlasaDziedzinowa DajXSWSzukanie(IWin32Window oknoRodzica)
    {
      Type t =
        Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.Slowniki.CtrlKPSlSysPl");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      return t.GetMethod("WywolanieSlSysPlPomocZPelnaObsluga", new Type[] { typeof(int), typeof(IWin32Window), typeof(string) }).Invoke(uchwyt, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(),
        new object[] { CntrlXOkresy.okresFirmy.okresO, oknoRodzica, null }, CultureInfo.CurrentUICulture) as Standardy.IKlasaDziedzinowa;
    }

    /// <summary>
    /// Builds a new CntrlXZaklady with upr on every call instead of asking for a shared handle.
    /// </summary>
    private Standardy.IKlasaDziedzinowa DajXSZSzukanie(IWin32Window oknoRodzica)
    {
      CntrlXZaklady cntrlXZaklady = new CntrlXZaklady(upr);
      return cntrlXZaklady.Szukaj(oknoRodzica);
    }

    /// <summary>
    /// Loads Melvonia.dll, gets the CntrlEMMagazyny handle and returns its single-argument Szukaj
    /// result cast with as.
    /// </summary>
    private Standardy.IKlasaDziedzinowa DajXSMSzukanie(IWin32Window oknoRodzica)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "Melvonia.dll").GetType("Infra.NEM.CntrlEMMagazyny");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      // The same search is reused by MELVONIAWyszukajSyMag.
      return t.GetMethod("Szukaj", new Type[] { typeof(IWin32Window) }).Invoke(uchwyt, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { oknoRodzica }, CultureInfo.CurrentUICulture) as Standardy.IKlasaDziedzinowa;
    }
    
    /// <summary>
    /// Passes the current period and the parent window to the two-argument search method of
    /// CtrlKPSlMWyp.
    /// </summary>
    private Standardy.IKlasaDziedzinowa DajXMWSzukanie(IWin32Window oknoRodzica)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.Slowniki.CtrlKPSlMWyp");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      return t.GetMethod("WywolanieSlMWypPomocZPelnaObsluga", new Type[] { typeof(int), typeof(IWin32Window) }).Invoke(uchwyt, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(),
              new object[] { CntrlXOkresy.okresFirmy.okresO, oknoRodzica }, CultureInfo.CurrentUICulture) as Standardy.IKlasaDziedzinowa;
    }

    /// <summary>
    /// Like DajXSZSzukanie: a fresh CntrlXStanKosz is built with upr on each call.
    /// </summary>
    private Standardy.IKlasaDziedzinowa DajXSTSzukanie(IWin32Window oknoRodzica)
    {
      CntrlXStanKosz cntrlXStanKosz = new CntrlXStanKosz(upr);
      return cntrlXStanKosz.Szukaj(oknoRodzica);
    }    

    #endregion

    #region DajSlownik

    /// <summary>
    /// Metoda wywo³uje s³ownik.
    /// </summary>
    /// <param name="sySlow">skr deskryptora s³ownika </param>
    public void DajSlownik(string sySlow, IWin32Window oknoRodzica)
    {
      // Uses the same code table as DajObiektSzukanie. An unmatched code does nothing, and the
      // caller is not told. Codes without a window route here, such as XGA, XRA, XTA, XPA and XFP,
      // fall into that case.
      switch (sySlow[0])
      {
        case 'K':
          DajKSlownik(sySlow, oknoRodzica);
          break;
        case 'I':
          DajIRSlownik(sySlow, oknoRodzica);
          break;
        case 'R':
          DajIRSlownik(sySlow, oknoRodzica);
          break;
        case 'O':
          DajOSlownik(sySlow, oknoRodzica);
          break;
        case 'S':
          DajSSlownik(sySlow, oknoRodzica);
          break;
        case 'X':
          switch (sySlow)
          {
          case "XUS":
            DajXUSSlownik(oknoRodzica);
            break;
          case "XKP":
            DajOSlownik(sySlow, oknoRodzica);
            break;
          case "XSK":
            DajXSKSlownik(oknoRodzica);
            break;
          case "XSS":
            DajXSSSlownik(oknoRodzica);
            break;
          case "XSW":
            DajXSWSlownik(oknoRodzica);
            break;
          case "XSZ":
            DajXSZSlownik(oknoRodzica);
            break;
          case "XSM":
            DajXSMSlownik(oknoRodzica);
            break;
          case "XST":
            DajXSTSlownik(oknoRodzica);
            break;
          case "XMW":
            DajXMWSlownik(oknoRodzica);
            break;
          }
          break; 
      }
    }

    private void DajKSlownik(string sySlow, IWin32Window oknoRodzica)
    {
      // Only shows the window. Anything PokazSlownik returns is not used, unlike DajKSzukanie,
      // which returns the chosen object.
      CntrlXSlKth.DajUchwyt(upr).PokazSlownik(new string[] { sySlow }, oknoRodzica);
    }

    private void DajIRSlownik(string sySlow, IWin32Window oknoRodzica)
    {
      Type t =
        Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "NFK.dll").GetType("Infra.NFK.WykazAnalityk.CntrlXSlAnal");
      object uchwyt = t.GetMethod("DajUchwyt", new Type[] { typeof(string), typeof(Infra.Bezpieczenstwo.Uprawnienia) }).Invoke(null, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { sySlow, upr }, CultureInfo.CurrentUICulture);
      // Calls the single-argument PokazSlownik overload on the handle obtained with the code and
      // upr; any return value is discarded.
      t.GetMethod("PokazSlownik", new Type[] { typeof(IWin32Window) }).Invoke(uchwyt, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { oknoRodzica }, CultureInfo.CurrentUICulture);
    }

    private void DajOSlownik(string sySlow, IWin32Window oknoRodzica)
    {
      Type t =
        Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.GarmeTor.OKPEWOS.CntrlOKPEWOSParWywolanieMenu");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      // Calls XSLKOP with the same (code, window) pair that DajOSzukanie passes to XSLKOPSzukanie.
      t.GetMethod("XSLKOP", new Type[] { typeof(string), typeof(IWin32Window) }).Invoke(uchwyt, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { sySlow, oknoRodzica }, CultureInfo.CurrentUICulture); 
    }

    private void DajSSlownik(string sySlow, IWin32Window oknoRodzica)
    {
      // Direct call to CntrlXSlowSO with the code, the same handle DajSSzukanie uses.
      CntrlXSlowSO.DajUchwyt(upr).PokazSlownik(sySlow, oknoRodzica);
    }

    

    private void DajXUSSlownik(IWin32Window oknoRodzica)
    {
      TaxOfficeController.DajUchwyt(upr).PokazSlownik(true, oknoRodzica);
    }

    private void DajXSKSlownik(IWin32Window oknoRodzica)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.Slowniki.CtrlKPSlKOrg");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      // Unlike DajXSKSzukanie, the method called here takes only the parent window, so no period
      // and no string argument are passed.
      t.GetMethod("WywolanieSlKOrgPelnaObsluga", new Type[] { typeof(IWin32Window) }).Invoke(uchwyt, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(),
              new object[] { oknoRodzica }, CultureInfo.CurrentUICulture);
    }

    private void DajXSSSlownik(IWin32Window oknoRodzica)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.Slowniki.CtrlKPSlStPr");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      // Same single-argument form as DajXSKSlownik, on CtrlKPSlStPr.
      t.GetMethod("WywolanieSlStPrPelnaObsluga", new Type[] { typeof(IWin32Window) }).Invoke(uchwyt, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(),
              new object[] { oknoRodzica }, CultureInfo.CurrentUICulture);
    }

    private void DajXSWSlownik(IWin32Window oknoRodzica)
    {
      Type t =
        Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.Slowniki.CtrlKPSlSysPl");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      // Same single-argument form as DajXSKSlownik, on CtrlKPSlSysPl.
      t.GetMethod("WywolanieSlSysPlPelnaObsluga", new Type[] { typeof(IWin32Window) }).Invoke(uchwyt, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(),
        new object[] { oknoRodzica }, CultureInfo.CurrentUICulture);
    }

    private void DajXSZSlownik(IWin32Window oknoRodzica)
    {
      // A new CntrlXZaklady is built per call, as in DajXSZSzukanie.
      CntrlXZaklady cntrlXZaklady = new CntrlXZaklady(upr);
      cntrlXZaklady.PokazSlownik(oknoRodzica);
    }

    private void DajXSMSlownik(IWin32Window oknoRodzica)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "melvonia.dll").GetType("Infra.NEM.CntrlEMMagazyny");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      // Same type and handle as DajXSMSzukanie, but calls PokazSlownik(IWin32Window) and discards
      // any return value.
      t.GetMethod("PokazSlownik", new Type[] { typeof(IWin32Window) }).Invoke(uchwyt, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { oknoRodzica }, CultureInfo.CurrentUICulture);
    }

    private void DajXMWSlownik(IWin32Window oknoRodzica)
    {
      Type t =
        Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.Slowniki.CtrlKPSlMWyp");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      // Same single-argument form as DajXSKSlownik, on CtrlKPSlMWyp.
      t.GetMethod("WywolanieSlMWypPelnaObsluga", new Type[] { typeof(IWin32Window) }).Invoke(uchwyt, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(),
        new object[] { oknoRodzica }, CultureInfo.CurrentUICulture);
    }

    private void DajXSTSlownik(IWin32Window oknoRodzica)
    {
      CntrlXStanKosz cntrlXStanKosz = new CntrlXStanKosz(upr);
      // A fresh CntrlXStanKosz per call, as in DajXSTSzukanie.
      cntrlXStanKosz.PokazSlownik(oknoRodzica);
    }

    #endregion

    #region DajObiekt

    /// <summary>
    /// Reads CntrlXOkresy.okresFirmy.okresO at the moment of the call. Routes that ignore the
    /// period give the same result through either overload.
    /// </summary>
    public Infra.Standardy.IKlasaDziedzinowa DajObiekt(string sySlow, string klucz)
    {
      return DajObiekt(sySlow, klucz, CntrlXOkresy.okresFirmy.okresO);
    }

    /// <summary>
    /// Metoda wywo³uje odpowiednia metode Ctrl
    /// </summary>
    /// <param name="klucz">klucz s³ownika</param>
    /// <param name="sySlow">deskryptor s³ownika </param>
    /// <param name="okresO">Okres obrachunkowy</param>
    public Infra.Standardy.IKlasaDziedzinowa DajObiekt(string sySlow, string klucz, int okresO)
    {
      // Stays null for an unknown first character or an 'X' code missing from the inner switch. It
      // is also null when the chosen route itself returns null.
      Infra.Standardy.IKlasaDziedzinowa res = null;
      // Same first-character dispatch as DajObiektSzukanie, with the same exceptions on an empty
      // or null code. Only the I, R, S, XSZ, XSM, XST, XGA, XRA, XTA and XPA routes use okresO;
      // all the others ignore it.
      switch (sySlow[0])
      {        
        case 'K':
          res = DajK(klucz, sySlow);
          break;
        case 'I':
          res = DajIR(klucz, sySlow, okresO);
          break;
        case 'R':
          res = DajIR(klucz, sySlow, okresO);
          break;
        case 'O':
          res = DajOXKP(klucz, sySlow);
          break;
        case 'S':
          res = DajS(klucz, sySlow, okresO);
          break;
        case 'X':
          // Also handles XGA, XRA, XTA, XPA and XFP, which the search and window dispatchers do
          // not.
          switch (sySlow)
          {
            case "XUS":
              res = DajXUS(klucz);
              break;
            case "XKP":
              res = DajOXKP(klucz, sySlow);
              break;
            case "XSK":
              res = DajXSK(klucz, sySlow);
              break;
            case "XSS":
              res = DajXSS(klucz, sySlow);
              break;
            case "XSW":
              res = DajXSW(klucz, sySlow);
              break;
            case "XSZ":
              res = DajXSZ(klucz, sySlow, okresO);
              break; 
            case "XSM":
              res = DajXSM(klucz, sySlow, okresO);
              break;
            case "XST":
              res = DajXST(klucz, sySlow, okresO);
              break;
            case "XGA":
              res = DajXGA(klucz, sySlow, okresO);
              break;
            case "XRA":
              res = DajXRA(klucz, sySlow, okresO);
              break;
            case "XTA":
              res = DajXTA(klucz, sySlow, okresO);
              break;
            case "XPA":
              res = DajXPA(klucz, sySlow, okresO);
              break;
            case "XMW":
              res = DajXMW(klucz, sySlow);
              break;
            case "XFP":
              res = DajXFP(klucz);
              break;
          }
          break; 
      }
      return res;
    }

    private Standardy.IKlasaDziedzinowa DajK(string klucz, string sySlow)
    {
      // The argument order differs from route to route and must match each callee. Here it is code
      // then key; DajIR passes period, code, key, and DajS passes code, period, key.
      return Counterparty.GetObject(sySlow, klucz);
    }

    private Standardy.IKlasaDziedzinowa DajIR(string klucz, string sySlow, int okresO)
    {
      return XSlAnal.DajObiekt(okresO, sySlow, klucz);
    }

    private Standardy.IKlasaDziedzinowa DajOXKP(string klucz, string sySlow)
    {
      // The key is parsed as int. A non-numeric or empty key such as 'A1' or '' throws
      // FormatException, and a null key throws ArgumentNullException, instead of returning null.
      return XKP.XKOP.DajObiekt(sySlow, int.Parse(klucz));
    }
    
    private Standardy.IKlasaDziedzinowa DajS(string klucz, string sySlow, int okresO)
    {
      return XSlowSO.DajObiekt(sySlow, okresO, klucz);
    }

    private Standardy.IKlasaDziedzinowa DajXUS(string klucz)
    {
      // Looks the key up with TaxOffice.GetByNumber; the code is not passed on.
      return TaxOffice.GetByNumber(klucz);
    }

    /// <summary>
    /// Creates a KPSlKOrg through its parameterless constructor and asks it for the object by a
    /// composite key: the code and the key joined by a newline. Code 'XSK' with key 'A1' gives
    /// 'XSK', newline, 'A1'. The cast throws InvalidCastException if the type does not implement
    /// IKlasaDziedzinowa.
    /// </summary>
    private Standardy.IKlasaDziedzinowa DajXSK(string klucz, string sySlow)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.Slowniki.KPSlKOrg");
      // GetConstructor with an empty type array finds only a public parameterless constructor.
      // Without one it returns null, and Invoke throws NullReferenceException.
      object okresObiekt = t.GetConstructor(new System.Type[] { }).Invoke(new object[] { });
      return ((Standardy.IKlasaDziedzinowa)okresObiekt).I_PobierzObiekt(sySlow + "\n" + klucz);
    }

    private Standardy.IKlasaDziedzinowa DajXSS(string klucz, string sySlow)
    {
      // Same code-first composite key as DajXSK, on KPSlStPr.
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.Slowniki.KPSlStPr");
      object okresObiekt = t.GetConstructor(new System.Type[] { }).Invoke(new object[] { });
      return ((Standardy.IKlasaDziedzinowa)okresObiekt).I_PobierzObiekt(sySlow + "\n" + klucz);
    }

    private Standardy.IKlasaDziedzinowa DajXSW(string klucz, string sySlow)
    {
      // Same code-first composite key as DajXSK, on KPSlSysPl.
      Type t =
        Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.Slowniki.KPSlSysPl");
      object okresObiekt = t.GetConstructor(new System.Type[] { }).Invoke(new object[] { });
      return ((Standardy.IKlasaDziedzinowa)okresObiekt).I_PobierzObiekt(sySlow + "\n" + klucz);
    }

    /// <summary>
    /// XZaklady.DajObiekt takes the period, then the key; sySlow is not used.
    /// </summary>
    private Standardy.IKlasaDziedzinowa DajXSZ(string klucz, string sySlow, int okresO)
    {
      return XZaklady.DajObiekt(okresO, klucz);
    }

    /// <summary>
    /// Unlike DajXSK, the composite key starts with the period instead of the code: okresO 7 with
    /// key 'M1' gives '7', newline, 'M1'.
    /// </summary>
    private Standardy.IKlasaDziedzinowa DajXSM(string klucz, string sySlow, int okresO)
    {
      Type t =
        Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "melvonia.dll").GetType("Infra.NEM.EMMagazyny");
      object okresObiekt = t.GetConstructor(new System.Type[] { }).Invoke(new object[] { });
      return ((Standardy.IKlasaDziedzinowa)okresObiekt).I_PobierzObiekt(okresO + "\n" + klucz);
    }

    /// <summary>
    /// XStanKosz.DajObiekt takes the period, then the key; sySlow is not used.
    /// </summary>
    private Standardy.IKlasaDziedzinowa DajXST(string klucz, string sySlow, int okresO)
    {
      return XStanKosz.DajObiekt(okresO, klucz);
    }

    /// <summary>
    /// XGA, XRA, XTA and XPA all follow DajXSM: a Melvonia type with a parameterless constructor,
    /// and a period-first key such as '7', newline, key.
    /// </summary>
    private Standardy.IKlasaDziedzinowa DajXGA(string klucz, string sySlow, int okresO)
    {
      Type t =
            Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "melvonia.dll").GetType("Infra.NEM.EMGrAsort");
      object okresObiekt = t.GetConstructor(new System.Type[] { }).Invoke(new object[] { });
      return ((Standardy.IKlasaDziedzinowa)okresObiekt).I_PobierzObiekt(okresO + "\n" + klucz);
    }

    private Standardy.IKlasaDziedzinowa DajXRA(string klucz, string sySlow, int okresO)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "melvonia.dll").GetType("Infra.NEM.EMRoAsort");
      object okresObiekt = t.GetConstructor(new System.Type[] { }).Invoke(new object[] { });
      return ((Standardy.IKlasaDziedzinowa)okresObiekt).I_PobierzObiekt(okresO + "\n" + klucz);
    }

    private Standardy.IKlasaDziedzinowa DajXTA(string klucz, string sySlow, int okresO)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "melvonia.dll").GetType("Infra.NEM.EMTypyAsort");
      object okresObiekt = t.GetConstructor(new System.Type[] { }).Invoke(new object[] { });
      return ((Standardy.IKlasaDziedzinowa)okresObiekt).I_PobierzObiekt(okresO + "\n" + klucz);
    }

    private Standardy.IKlasaDziedzinowa DajXPA(string klucz, string sySlow, int okresO)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "melvonia.dll").GetType("Infra.NEM.EMParRoAsort");
      object okresObiekt = t.GetConstructor(new System.Type[] { }).Invoke(new object[] { });
      return ((Standardy.IKlasaDziedzinowa)okresObiekt).I_PobierzObiekt(okresO + "\n" + klucz);
    }

    /// <summary>
    /// The key goes to I_PobierzObiekt as it is, with neither code nor period, so 'W1' is looked up
    /// as 'W1'.
    /// </summary>
    private Standardy.IKlasaDziedzinowa DajXMW(string klucz, string sySlow)
    {
      Type t =
        Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.Slowniki.KPSlMWyp");
      object okresObiekt = t.GetConstructor(new System.Type[] { }).Invoke(new object[] { });
      return ((Standardy.IKlasaDziedzinowa)okresObiekt).I_PobierzObiekt(klucz);
    }

    private Standardy.IKlasaDziedzinowa DajXFP(string klucz)
    {
      // Hands only the key to XFormyPrawne; the code and the period are not used.
      return XFormyPrawne.DajXFormyPrawne(klucz);
    }

    #endregion

    #region DajWszystko

    /// <summary>
    /// Metoda wywo³uje odpowiednia metode Ctrl
    /// </summary>
    /// <param name="sySlow">deskryptor s³ownika </param>
    public System.Data.DataTable DajWszystko(string sySlow)
    {
      // Each route fills this DataSet through DajWszystkoOkresO or DajWszystko, and only its first
      // table is returned. An unknown code leaves the set without tables, and Tables[0] then
      // throws instead of returning null or an empty table.
      System.Data.DataSet ds = new System.Data.DataSet();
      // Same code table as DajObiekt, including XGA, XRA, XTA, XPA and XFP. The DataSet each
      // helper returns is not used; the result is read from ds itself.
      switch (sySlow[0])
      {
        case 'K':
          DajWszystkoK(sySlow, ds);
          break;
        case 'I':
          DajWszystkoIR(sySlow, ds);
          break;
        case 'R':
          DajWszystkoIR(sySlow, ds);
          break;
        case 'O':
          DajWszystkoOXKP(sySlow, ds);
          break;
        case 'S':
          DajWszystkoS(sySlow, ds);
          break;
        case 'X':
          switch (sySlow)
          {
            case "XUS":
              DajWszystkoXUS(sySlow, ds);
              break;
            case "XKP":
              DajWszystkoOXKP(sySlow, ds);
              break;
            case "XSK":
              DajWszystkoXSK(sySlow, ds);
              break;
            case "XSS":
              DajWszystkoXSS(sySlow, ds);
              break;
            case "XSW":
              DajWszystkoXSW(sySlow, ds);
              break;
            case "XSZ":
              DajWszystkoXSZ(sySlow, ds);
              break;
            case "XSM":
              DajWszystkoXSM(sySlow, ds);
              break;
            case "XST":
              DajWszystkoXST(sySlow, ds);
              break;
            case "XGA":
              DajWszystkoXGA(sySlow, ds);
              break;
            case "XRA":
              DajWszystkoXRA(sySlow, ds);
              break;
            case "XTA":
              DajWszystkoXTA(sySlow, ds);
              break;
            case "XPA":
              DajWszystkoXPA(sySlow, ds);
              break;
            case "XMW":
              DajWszystkoXMW(sySlow, ds);
              break;
            case "XFP":
              DajWszystkoXFP(sySlow, ds);
              break;
          }
          break;
      }
      return ds.Tables[0];
    }

    /// <summary>
    /// Creates a Counterparty with its parameterless constructor and lets it fill ds for the given
    /// code.
    /// </summary>
    private System.Data.DataSet DajWszystkoK(string sySlow, System.Data.DataSet ds)
    {
      Counterparty cntrlXSlKth = new Counterparty();
      return cntrlXSlKth.DajWszystkoOkresO(ds, sySlow);
    }

    private System.Data.DataSet DajWszystkoIR(string sySlow, System.Data.DataSet ds)
    {
      XSlAnal cntrlXSlAnal = new XSlAnal();
      return cntrlXSlAnal.DajWszystkoOkresO(ds, sySlow);
    }

    private System.Data.DataSet DajWszystkoOXKP(string sySlow, System.Data.DataSet ds)
    {
      XKP.XKOP cntrlXKOP = new XKP.XKOP();
      return cntrlXKOP.DajWszystkoOkresO(ds, sySlow);
    }

    private System.Data.DataSet DajWszystkoS(string sySlow, System.Data.DataSet ds)
    {
      XSlowSO cntrlXSO = new XSlowSO();
      return cntrlXSO.DajWszystkoOkresO(ds, sySlow);
    }

    private System.Data.DataSet DajWszystkoXUS(string sySlow, System.Data.DataSet ds)
    {
      TaxOffice cntrlXSlUS = new TaxOffice();
      return cntrlXSlUS.DajWszystkoOkresO(ds, sySlow);
    }

    /// <summary>
    /// Casts the reflected KPSlKOrg to IDajWszystko, not IKlasaDziedzinowa. An instance without
    /// that interface throws InvalidCastException.
    /// </summary>
    private System.Data.DataSet DajWszystkoXSK(string sySlow, System.Data.DataSet ds)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.Slowniki.KPSlKOrg");
      object okresObiekt = t.GetConstructor(new System.Type[] { }).Invoke(new object[] { });    
      return ((Standardy.IDajWszystko)okresObiekt).DajWszystkoOkresO(ds, sySlow);
    }

    private System.Data.DataSet DajWszystkoXSS(string sySlow, System.Data.DataSet ds)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.Slowniki.KPSlStPr");
      object okresObiekt = t.GetConstructor(new System.Type[] { }).Invoke(new object[] { });
      return ((Standardy.IDajWszystko)okresObiekt).DajWszystkoOkresO(ds, sySlow);
    }

    private System.Data.DataSet DajWszystkoXSW(string sySlow, System.Data.DataSet ds)
    {
      Type t =
        Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.Slowniki.KPSlSysPl");
      object okresObiekt = t.GetConstructor(new System.Type[] { }).Invoke(new object[] { });
      return ((Standardy.IDajWszystko)okresObiekt).DajWszystkoOkresO(ds, sySlow);
    }

    private System.Data.DataSet DajWszystkoXSZ(string sySlow, System.Data.DataSet ds)
    {
      XZaklady cntrlXZaklady = new XZaklady();
      return cntrlXZaklady.DajWszystkoOkresO(ds, sySlow);
    }
    /// <summary>
    /// The Melvonia type used here, like those in the XGA, XRA, XTA and XPA helpers, must implement
    /// IDajWszystko for the cast to succeed.
    /// </summary>
    private System.Data.DataSet DajWszystkoXSM(string sySlow, System.Data.DataSet ds)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "melvonia.dll").GetType("Infra.NEM.EMMagazyny");
      object okresObiekt = t.GetConstructor(new System.Type[] { }).Invoke(new object[] { });
      return ((Standardy.IDajWszystko)okresObiekt).DajWszystkoOkresO(ds, sySlow);
    }
    private System.Data.DataSet DajWszystkoXST(string sySlow, System.Data.DataSet ds)
    {
      XStanKosz cntrlXStanKosz = new XStanKosz();
      return cntrlXStanKosz.DajWszystkoOkresO(ds, sySlow);
    }

    private System.Data.DataSet DajWszystkoXGA(string sySlow, System.Data.DataSet ds)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "melvonia.dll").GetType("Infra.NEM.EMGrAsort");
      object okresObiekt = t.GetConstructor(new System.Type[] { }).Invoke(new object[] { });
      return ((Standardy.IDajWszystko)okresObiekt).DajWszystkoOkresO(ds, sySlow);
    }

    private System.Data.DataSet DajWszystkoXRA(string sySlow, System.Data.DataSet ds)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "melvonia.dll").GetType("Infra.NEM.EMRoAsort");
      object okresObiekt = t.GetConstructor(new System.Type[] { }).Invoke(new object[] { });
      return ((Standardy.IDajWszystko)okresObiekt).DajWszystkoOkresO(ds, sySlow);
    }

    private System.Data.DataSet DajWszystkoXTA(string sySlow, System.Data.DataSet ds)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "melvonia.dll").GetType("Infra.NEM.EMTypyAsort");
      object okresObiekt = t.GetConstructor(new System.Type[] { }).Invoke(new object[] { });
      return ((Standardy.IDajWszystko)okresObiekt).DajWszystkoOkresO(ds, sySlow);
    }

    private System.Data.DataSet DajWszystkoXPA(string sySlow, System.Data.DataSet ds)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "melvonia.dll").GetType("Infra.NEM.EMParRoAsort");
      object okresObiekt = t.GetConstructor(new System.Type[] { }).Invoke(new object[] { });
      return ((Standardy.IDajWszystko)okresObiekt).DajWszystkoOkresO(ds, sySlow);
    }
    
    private System.Data.DataSet DajWszystkoXMW(string sySlow, System.Data.DataSet ds)
    {
      Type t =
        Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.Slowniki.KPSlMWyp");
      object okresObiekt = t.GetConstructor(new System.Type[] { }).Invoke(new object[] { });
      return ((Standardy.IDajWszystko)okresObiekt).DajWszystkoOkresO(ds, sySlow);
    }

    /// <summary>
    /// XFormyPrawne.DajWszystko receives only ds; the code is not passed.
    /// </summary>
    private System.Data.DataSet DajWszystkoXFP(string sySlow, System.Data.DataSet ds)
    {
      return XFormyPrawne.DajWszystko(ds);
    }

    #endregion

    /// <summary>
    /// Metoda wywo³uje okno pelnej nazwy konta.
    /// </summary>
    public void NazwaPelnaKonta(System.Windows.Forms.Form frm, System.Data.DataTable dt)
    {
      // Loads NFK.dll and builds FrmPelnaNazwaKonta through its constructor that takes a
      // DataTable, passing dt.
      Type t =
        Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + @"NFK.dll").GetType("Infra.NFK.PlanKont.FrmPelnaNazwaKonta");
      object uchwyt = t.GetConstructor(new System.Type[] { typeof(System.Data.DataTable) }).Invoke(new object[] { dt });
      // The using block disposes the form after ShowDialog returns, because a form shown modally
      // is not disposed when it closes. frm becomes the owner of the dialog.
      using (Form okno = uchwyt as Form)
      {
        okno.ShowDialog(frm);
      }
    }

    public Standardy.IParametr DajParametr(string modul, string klasa, string parametr, int okresO)
    {
      // Unlike every other loader here, resolves modul against the folder of the assembly that
      // holds this class, not AppDomain.CurrentDomain.BaseDirectory. Path.Combine returns modul
      // unchanged when it is a rooted path.
      var dir = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
      var combine = System.IO.Path.Combine(dir, modul);
      // klasa must be a full type name including its namespace; GetType returns null for an
      // unknown name.
      Type t = Assembly.LoadFile(combine).GetType(klasa);
      object okresObiekt = t.GetConstructor(new System.Type[] { }).Invoke(new object[] { });
      // The type needs a public parameterless constructor and must implement IParametr. Its
      // DajParametr receives the period first, then the parameter name.
      return ((Standardy.IParametr)okresObiekt).DajParametr(okresO, parametr);
    }

    /// <summary>
    /// Picks the three-argument SzukajXTPKOpis (account, status, window), while the overload below
    /// uses the two-argument form without an account. A result of another type comes back as null
    /// through as.
    /// </summary>
    public XTPKOpis WczytajKonto(string konto, string status, IWin32Window oknoRodzica)
    {
      Type t = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "NFK.dll").GetType("Infra.NFK.PlanKont.CntrlPlanKont");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      return t.GetMethod("SzukajXTPKOpis", new Type[] { typeof(string), typeof(string), typeof(IWin32Window) }).Invoke(uchwyt, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), 
      new object[] { konto, status, oknoRodzica }, CultureInfo.CurrentUICulture) as XTPKOpis;
    }

    public XTPKOpis WczytajKonto(string status, IWin32Window oknoRodzica)
    {
      // Same NFK handle as the overload above, but SzukajXTPKOpis is picked by the (string,
      // IWin32Window) signature.
      Type t = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "NFK.dll").GetType("Infra.NFK.PlanKont.CntrlPlanKont");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      return t.GetMethod("SzukajXTPKOpis", new Type[] { typeof(string), typeof(IWin32Window) }).Invoke(uchwyt, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { status, oknoRodzica }, CultureInfo.CurrentUICulture) as XTPKOpis;
    }

    /// <summary>
    /// Calls the single-argument Szukaj of CntrlKPSlRodzPrzy. The overload below calls
    /// SzukajRodzajPrzych, which also takes a code.
    /// </summary>
    public Standardy.IKlasaDziedzinowa DajKPSlRodzPrzySzukanie(IWin32Window oknoRodzica)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.Slowniki.CntrlKPSlRodzPrzy");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      return t.GetMethod("Szukaj", new Type[] { typeof(IWin32Window) }).Invoke(uchwyt, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(),
        new object[] { oknoRodzica }, CultureInfo.CurrentUICulture) as Standardy.IKlasaDziedzinowa;
    }

    public Standardy.IKlasaDziedzinowa DajKPSlRodzPrzySzukanie(string kodPrzych, IWin32Window oknoRodzica)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.Slowniki.CntrlKPSlRodzPrzy");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      return t.GetMethod("SzukajRodzajPrzych", new Type[] { typeof(string), typeof(IWin32Window) }).Invoke(uchwyt, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(),
        new object[] { kodPrzych, oknoRodzica }, CultureInfo.CurrentUICulture) as Standardy.IKlasaDziedzinowa;
    }

    /// <summary>
    /// Unboxes the reflected result to bool, so a null return throws NullReferenceException. The
    /// period goes first, then the unit symbol, matching the (int, string) signature.
    /// </summary>
    public bool MELVONIACzyIstniejeJednostkaWKAIM(int okresO, string syJedn)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "Melvonia.dll").GetType("Infra.NEM.CntrlEMKAIM");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, 
        new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      return (bool)t.GetMethod("CzySymbolJednostkiWystepuje", new Type[] { typeof(int), typeof(string) }).Invoke(uchwyt, BindingFlags.InvokeMethod,
        new Infra.Reflection.SimpleBinder(),
        new object[] { okresO, syJedn }, CultureInfo.CurrentUICulture);
    }

    /// <summary>
    /// Same unboxing rule for int: DajIloscWierszy must return an int, not null.
    /// </summary>
    public int MELVONIAIloscWierszyWKAIM(int okresO)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "Melvonia.dll").GetType("Infra.NEM.CntrlEMKAIM");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod,
        new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      return (int)t.GetMethod("DajIloscWierszy", new Type[] { typeof(int) }).Invoke(uchwyt, BindingFlags.InvokeMethod,
        new Infra.Reflection.SimpleBinder(),
        new object[] { okresO }, CultureInfo.CurrentUICulture);
    }

    /// <summary>
    /// Arguments follow the (string, int, int) order: symbol, period, odZnaku. The bool result is
    /// unboxed as in MELVONIACzyIstniejeJednostkaWKAIM.
    /// </summary>
    public bool MELVONIACzyIstniejeFragmentEMGrAsort(string syGrAsort, int okresO, int odZnaku)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "Melvonia.dll").GetType("Infra.NEM.CntrlEMGrAsort");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, 
        new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      return (bool)t.GetMethod("CzyIstniejeFragmentEMGrAsort", new Type[] { typeof(string), typeof(int), typeof(int) }).Invoke(uchwyt, BindingFlags.InvokeMethod, 
        new Infra.Reflection.SimpleBinder(),
        new object[] { syGrAsort, okresO, odZnaku }, CultureInfo.CurrentUICulture);
    }

    /// <summary>
    /// Same form as MELVONIACzyIstniejeFragmentEMGrAsort, on CntrlEMMagazyny.
    /// </summary>
    public bool MELVONIACzyIstniejeFragmentEMMagazyny(string syMag, int okresO, int odZnaku)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "Melvonia.dll").GetType("Infra.NEM.CntrlEMMagazyny");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod, 
        new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      return (bool)t.GetMethod("CzyIstniejeFragmentEMMagazyny", new Type[] { typeof(string), typeof(int), typeof(int) }).Invoke(uchwyt, BindingFlags.InvokeMethod,
        new Infra.Reflection.SimpleBinder(),
        new object[] { syMag, okresO, odZnaku }, CultureInfo.CurrentUICulture);
    }

    /// <summary>
    /// Same form as MELVONIACzyIstniejeFragmentEMGrAsort, on CntrlEMTypyAsort.
    /// </summary>
    public bool MELVONIACzyIstniejeFragmentEMTypyAsort(string syTypAs, int okresO, int odZnaku)
    {
      Type t =
                      Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "Melvonia.dll").GetType("Infra.NEM.CntrlEMTypyAsort");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod,
        new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      return (bool)t.GetMethod("CzyIstniejeFragmentEMTypyAsort", new Type[] { typeof(string), typeof(int), typeof(int) }).Invoke(uchwyt, BindingFlags.InvokeMethod,
        new Infra.Reflection.SimpleBinder(),
        new object[] { syTypAs, okresO, odZnaku }, CultureInfo.CurrentUICulture);
    }
    
    /// <summary>
    /// The Assembly is kept in a variable because it is needed twice: once for the handle type and
    /// once for EMGrAsort, whose field is read below.
    /// </summary>
    public string MELVONIAWyszukajSyGrAsort(IWin32Window oknoRodzica)
    {
      Assembly assembly = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "Melvonia.dll");
      Type t = assembly.GetType("Infra.NEM.CntrlEMGrAsort");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod,
        new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      MethodInfo method = t.GetMethod("Szukaj", new Type[] { typeof(IWin32Window) });
      // Stays null when the search returns null, so the caller gets null rather than an exception.
      string syGrAsort = null;
      object emGrAsort = method.Invoke(uchwyt, BindingFlags.InvokeMethod,
        new Infra.Reflection.SimpleBinder(), new object[] { oknoRodzica }, CultureInfo.CurrentUICulture);
      if (emGrAsort != null)
      {
        // The field is read by name through reflection. Renaming syGrAsort in Melvonia.dll makes
        // GetField return null and this line throw.
        syGrAsort = assembly.GetType("Infra.NEM.EMGrAsort").GetField("syGrAsort").GetValue(emGrAsort).ToString();
      }
      return syGrAsort;
    }

    /// <summary>
    /// Reads the key through I_DajKlucz instead of a field by name, so unlike the other
    /// MELVONIAWyszukaj methods it does not depend on a field name in Melvonia.dll. A null search
    /// result gives null.
    /// </summary>
    public string MELVONIAWyszukajSyMag(IWin32Window oknoRodzica)
    {
      string syMag = null;
      Standardy.IKlasaDziedzinowa emMagazyny = DajXSMSzukanie(oknoRodzica);
      if (emMagazyny != null)
      {
        syMag = emMagazyny.I_DajKlucz();
      }
      return syMag;
    }

    /// <summary>
    /// Like MELVONIAWyszukajSyGrAsort, with CntrlEMTypyAsort and the syTypAs field of EMTypyAsort.
    /// </summary>
    public string MELVONIAWyszukajSyTypAs(IWin32Window oknoRodzica)
    {
      Assembly assembly = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "Melvonia.dll");
      Type t = assembly.GetType("Infra.NEM.CntrlEMTypyAsort");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod,
        new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      MethodInfo method = t.GetMethod("Szukaj", new Type[] { typeof(IWin32Window) });
      string syTypAs = null;
      object emTypAs = method.Invoke(uchwyt, BindingFlags.InvokeMethod,
        new Infra.Reflection.SimpleBinder(), new object[] { oknoRodzica }, CultureInfo.CurrentUICulture);
      if (emTypAs != null)
      {
        // A null field value makes ToString throw NullReferenceException, even though a non-null
        // search result was found.
        syTypAs = assembly.GetType("Infra.NEM.EMTypyAsort").GetField("syTypAs").GetValue(emTypAs).ToString();
      }
      return syTypAs;
    }

    /// <summary>
    /// Same pattern as MELVONIAWyszukajSyGrAsort, with CntrlEMKAIM and the syMat field of EMKAIM.
    /// </summary>
    public string MELVONIAWyszukajSyMat(IWin32Window oknoRodzica)
    {
      Assembly assembly = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "Melvonia.dll");
      Type t = assembly.GetType("Infra.NEM.CntrlEMKAIM");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod,
        new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      MethodInfo method = t.GetMethod("Szukaj", new Type[] { typeof(IWin32Window) });
      string syMat = null;
      object emKaim = method.Invoke(uchwyt, BindingFlags.InvokeMethod,
        new Infra.Reflection.SimpleBinder(), new object[] { oknoRodzica }, CultureInfo.CurrentUICulture);
      if (emKaim != null)
      {
        syMat = assembly.GetType("Infra.NEM.EMKAIM").GetField("syMat").GetValue(emKaim).ToString();
      }
      return syMat;
    }

    /// <summary>
    /// Reads the field straight from an object the caller already holds, without opening a search.
    /// </summary>
    internal string MELVONIADajSyMat(Standardy.IKlasaDziedzinowa emKaim)
    {
      Assembly assembly = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "Melvonia.dll");
      // The object passed in must be an EMKAIM instance from Melvonia.dll, or GetValue throws
      // ArgumentException. A null object throws TargetException.
      return assembly.GetType("Infra.NEM.EMKAIM").GetField("syMat").GetValue(emKaim).ToString();
    }

    internal string MELVONIADajSyJeMi(Standardy.IKlasaDziedzinowa emKaim)
    {
      Assembly assembly = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "Melvonia.dll");
      // Same rule as MELVONIADajSyMat, but the field read is syJeMi.
      return assembly.GetType("Infra.NEM.EMKAIM").GetField("syJeMi").GetValue(emKaim).ToString();
    }

    /// <summary>
    /// Uses the plain Invoke(object, object[]) overload, without the binder the other calls pass.
    /// The as int? cast turns a null or non-int result into null instead of throwing.
    /// </summary>
    internal int? EMATEMParGlobDajParametrRokStruSym(int okresO)
    {
      Type t =
        Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "Melvonia.dll").GetType("Infra.NEM.CntrlEMParGlob");
      object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, BindingFlags.InvokeMethod,
        new Infra.Reflection.SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
      return t.GetMethod("DajParametrRokStruSym", new Type[] { typeof(int) }).Invoke(uchwyt, new object[] { okresO }) as int?;
    }

    /// <summary>
    /// Builds a new CntrlKPZATR_XSlowSO through its (Uprawnienia, string) constructor rather than
    /// through DajUchwyt, then calls its parameterless PokazSlownikWszystkie.
    /// </summary>
    public void DajKPZATRXSlowSO(string sySlow)
    {
      Type t = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.Kadry.KPZATR_XSlowSO.CntrlKPZATR_XSlowSO");
      // If no constructor matches (Uprawnienia, string), c is null and c.Invoke throws
      // NullReferenceException.
      var c = t.GetConstructor(new Type[] { typeof(Bezpieczenstwo.Uprawnienia), typeof(string) });
      var m = t.GetMethod("PokazSlownikWszystkie", new Type[] { });
      var o = c.Invoke(new object[] { upr, sySlow });
      m.Invoke(o, new object[] {});
    }

    /// <summary>
    /// Delegates to RunMethodOnCntrlClass; the returned handle is not used.
    /// </summary>
    public void WycofajKPWyplatyPrzelewy(int okresO, int nrPrzelewu)
    {
      RunMethodOnCntrlClass("kpnet.dll", "Infra.KP.ListaPlac.CntrlListaPlac", "WycofajKPWyplatyPrzelewy", new Type[] { typeof(int), typeof(int) }, new object[] { okresO, nrPrzelewu });
    }

    /// <summary>
    /// Generic form of the handle pattern. It loads file from the base directory, finds cntrlClass,
    /// takes objectToRunOn if given and otherwise DajUchwyt(upr), then runs the method chosen by
    /// paramTypes with parameters. The method's own return value is discarded and the handle is
    /// returned. A caller can pass that handle back as objectToRunOn to run a second method on the
    /// same instance.
    /// </summary>
    public object RunMethodOnCntrlClass(string file, string cntrlClass, string method, Type[] paramTypes, object[] parameters, object objectToRunOn = null)
    {
      Type t = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + file).GetType(cntrlClass);
      // DajUchwyt is looked up even when objectToRunOn is supplied, so cntrlClass must not declare
      // more than one method with that name.
      var uchwytMI = t.GetMethod("DajUchwyt");
      var uchwyt = objectToRunOn ??
        uchwytMI.Invoke(null, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), 
        new object[] { upr }, CultureInfo.CurrentUICulture);
      // GetMethod returns null when no public method matches the name and paramTypes, and m.Invoke
      // then throws NullReferenceException.
      var m = t.GetMethod(method, paramTypes);
      m.Invoke(uchwyt, BindingFlags.InvokeMethod,
        new Infra.Reflection.SimpleBinder(),
        parameters, CultureInfo.CurrentUICulture);
      return uchwyt;
    }

    /// <summary>
    /// Builds a fresh instance through the (Uprawnienia) constructor on each call and picks the
    /// overload from the runtime types of parametry: 5 and "A" look for (Int32, String). A null
    /// element makes p.GetType() throw NullReferenceException, and any return value of the method
    /// is discarded.
    /// </summary>
    public void WywolajMetode(string klasa, string nazwaMetody, string plikDLL, params object[] parametry)
    {
      Type t =
              Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + plikDLL).GetType(klasa);
      var c = t.GetConstructor(new Type[] { typeof(Bezpieczenstwo.Uprawnienia) });
      var m = t.GetMethod(nazwaMetody, parametry.Select(p => p.GetType()).ToArray());
      var o = c.Invoke(new object[] {upr});
      m.Invoke(o, parametry);
    }    

    #region IKlasaDziedzinowa Members

    public bool I_SprawdzPoprawnosc(string klucz)
    {
      // Splits the composite key on newline. 'K1', newline, '42' gives two parts and uses the
      // current period; 'XSZ', newline, 'A1', newline, '7' gives three parts and period 7. A key
      // without a newline leaves one part, so klucze[1] throws IndexOutOfRangeException. Parts
      // after the third are ignored, and a non-numeric third part throws FormatException.
      string[] klucze = klucz.Split('\n');
      if (klucze.Length < 3)
      {
        // Valid means only that DajObiekt returned a non-null object; exceptions thrown by a route
        // are not caught and reach the caller.
        return DajObiekt(klucze[0], klucze[1]) != null;
      }
      return DajObiekt(klucze[0], klucze[1], int.Parse(klucze[2])) != null;
    }

    /// <summary>
    /// Same splitting rules as I_SprawdzPoprawnosc, but returns the object itself.
    /// </summary>
    public Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
    {
      string[] klucze = klucz.Split('\n');
      if (klucze.Length < 3)
      {
        return DajObiekt(klucze[0], klucze[1]);
      }
      return DajObiekt(klucze[0], klucze[1], int.Parse(klucze[2]));
    }

    /// <summary>
    /// Metoda zwraca opis obiektu.
    /// </summary>
    public string I_PobierzOpis(string klucz)
    {
      Standardy.INazwaSkr nazwa = null;
      string[] klucze = klucz.Split('\n');
      // The cast to INazwaSkr throws InvalidCastException when the found object lacks that
      // interface. A null object passes the cast and then fails with NullReferenceException at
      // DajNazweSkr.
      if (klucze.Length < 3)
      {
        nazwa = (Standardy.INazwaSkr)DajObiekt(klucze[0], klucze[1]);
      }
      else
      {
        nazwa = (Standardy.INazwaSkr)DajObiekt(klucze[0], klucze[1], int.Parse(klucze[2]));
      }
      return nazwa.DajNazweSkr();
    }

    /// <summary>
    /// Returns null for every instance; the dispatcher has no key of its own.
    /// </summary>
    public string I_DajKlucz()
    {
      return null;
    }

    #endregion

  }
}
