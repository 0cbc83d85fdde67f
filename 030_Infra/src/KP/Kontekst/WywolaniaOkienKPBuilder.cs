/*
 * Fills a window-invocation collection with entries, each pairing an id and a menu label with the
 * controller method that opens the window. The constructor resolves two controllers from one
 * context interface. The fill method reads the operator's permissions from the first controller
 * and checks a permission under KP and EWOSOB before adding each guarded entry. A second group of
 * entries is added only when the second controller's symbol equals the XKP constant, and seven
 * entries in that group need no permission. Entries are added in source order.
 */
using Infra.KP.Kadry.KPEWOS;
using Infra.GarmeTor.XKP.XKOPEWOS;
using Infra.GarmeTor.XKP;
using Infra.KP.Kadry.KPZATR;
using Infra.Bezpieczenstwo;

namespace Infra.KP.Kontekst
{
  public class WywolaniaOkienKPBuilder
  {
    private CtrlKPEWOS ctrlkpewos;
    private CtrlKPZATR ctrlkpzatr;
    /// <summary>
    /// Both controllers come from the same context. The EWOS one supplies the permissions and most
    /// handlers; the ZATR one supplies the symbol check and the handlers of the permission-free
    /// entries.
    /// </summary>
    public WywolaniaOkienKPBuilder(ICtrlKontekstowaXKOP ctrlkontekst)
    {
      this.ctrlkpewos = CtrlKPEWOS.WywolanieInterfejsem(ctrlkontekst);
      this.ctrlkpzatr = CtrlKPZATR.WywolanieInterfejsem(ctrlkontekst);
    }
    /// <summary>
    /// Nothing is cleared first, so the collection only grows. With no permission granted and a
    /// non-matching symbol, nothing is added.
    /// </summary>
    public void InicjowanieKolekcjiWywolaniaOkien(IWywolaniaOkienKolekcja wywolaniaokienkolekcja)
    {
      Uprawnienia uprawnienia = this.ctrlkpewos.UprawnieniaOperatora;

      WywolaniaOkienElementKolekcji element;
      // opis is shared by every block, while each block declares its own id in its own scope,
      // which is why the permission-free entries below sit in bare braces.
      string opis;

      // The third argument is a permission name and need not equal the entry id: below, NIEPELNOSP
      // guards the INWAL entry and UPRZAW guards UPRZAWOD.
      if (uprawnienia.CzyUprawniony("KP", "EWOSOB", "PERSONAL"))
      {
        string id = CtrlXKOPEWOS_PERSONAL.idElementKolekcji;
        opis = CtrlXKOPEWOS_PERSONAL.opismenuElementKolekcji;
        element = new WywolaniaOkienElementKolekcji(id, opis);
        // The method is stored, not called; the window opens only when something invokes the
        // element's OtwarcieOknaDoEdycji.
        element.OtwarcieOknaDoEdycji = ctrlkpewos.WywolanieOknaElementemKolekcjiXKOPEWOS_PERSONAL;
        wywolaniaokienkolekcja.Add(element);
      }
      if (uprawnienia.CzyUprawniony("KP", "EWOSOB", "KONTAB"))
      {
        string id = CtrlXKOPEWOS_KONTAB.idElementKolekcji;
        opis = CtrlXKOPEWOS_KONTAB.opismenuElementKolekcji;
        element = new WywolaniaOkienElementKolekcji(id, opis);
        element.OtwarcieOknaDoEdycji = ctrlkpewos.WywolanieOknaElementemKolekcjiXKOPEWOS_KONTAB;
        wywolaniaokienkolekcja.Add(element);
      }
      if (uprawnienia.CzyUprawniony("KP", "EWOSOB", "KONTAKTY"))
      {
        string id = CtrlXKOPEWOS_KONTAKT.idElementKolekcji;
        opis = CtrlXKOPEWOS_KONTAKT.opismenuElementKolekcji;
        element = new WywolaniaOkienElementKolekcji(id, opis);
        element.OtwarcieOknaDoEdycji = ctrlkpewos.WywolanieOknaElementemKolekcjiXKOPEWOS_KONTAKT;
        wywolaniaokienkolekcja.Add(element);
      }
      if (uprawnienia.CzyUprawniony("KP", "EWOSOB", "RODZINA"))
      {
        // Unlike the neighbouring blocks, the id and label are literal strings written here rather
        // than constants read from a controller class.
        string id = "XKOPEWOS_RODZINA";
        opis = "Członkowie rodziny";
        element = new WywolaniaOkienElementKolekcji(id, opis);
        element.OtwarcieOknaDoEdycji = ctrlkpewos.WywolanieOknaElementemKolekcjiXKOPEWOS_RODZINA;
        wywolaniaokienkolekcja.Add(element);
      }

      //wywołania okien pozostałe

      if (this.ctrlkpzatr.SymbolXNagObEw == XKPConst.SymbolXNagObEw)
      {
        // Every entry in this branch depends on the ZATR controller's symbol equalling
        // XKPConst.SymbolXNagObEw. For any other symbol, none of them is added, whether or not a
        // permission is required.
        if (uprawnienia.CzyUprawniony("KP", "EWOSOB", "JEZYKI"))
        {
          string id = CtrlXKOPEWOS_JEZYKI.idElementKolekcji;
          opis = CtrlXKOPEWOS_JEZYKI.opismenuElementKolekcji;
          element = new WywolaniaOkienElementKolekcji(id, opis);
          element.OtwarcieOknaDoEdycji = ctrlkpewos.WywolanieOknaElementemKolekcjiXKOPEWOS_JEZYKI;
          wywolaniaokienkolekcja.Add(element);
        }
        if (uprawnienia.CzyUprawniony("KP", "EWOSOB", "NIEPELNOSP"))
        {
          string id = CtrlXKOPEWOS_INWAL.idElementKolekcji;
          opis = CtrlXKOPEWOS_INWAL.opismenuElementKolekcji;
          element = new WywolaniaOkienElementKolekcji(id, opis);
          element.OtwarcieOknaDoEdycji = ctrlkpewos.WywolanieOknaElementemKolekcjiXKOPEWOS_INWAL;
          wywolaniaokienkolekcja.Add(element);
        }
        if (uprawnienia.CzyUprawniony("KP", "EWOSOB", "KURSY"))
        {
          string id = CtrlXKOPEWOS_KURSY.idElementKolekcji;
          opis = CtrlXKOPEWOS_KURSY.opismenuElementKolekcji;
          element = new WywolaniaOkienElementKolekcji(id, opis);
          element.OtwarcieOknaDoEdycji = ctrlkpewos.WywolanieOknaElementemKolekcjiXKOPEWOS_KURSY;
          wywolaniaokienkolekcja.Add(element);
        }
        if (uprawnienia.CzyUprawniony("KP", "EWOSOB", "UPRZAW"))
        {
          string id = CtrlXKOPEWOS_UPRZAWOD.idElementKolekcji;
          opis = CtrlXKOPEWOS_UPRZAWOD.opismenuElementKolekcji;
          element = new WywolaniaOkienElementKolekcji(id, opis);
          element.OtwarcieOknaDoEdycji = ctrlkpewos.WywolanieOknaElementemKolekcjiXKOPEWOS_UPRZAWOD;
          wywolaniaokienkolekcja.Add(element);
        }
        if (uprawnienia.CzyUprawniony("KP", "EWOSOB", "WYKSZT"))
        {
          string id = CtrlXKOPEWOS_WYKSZT.idElementKolekcji;
          opis = CtrlXKOPEWOS_WYKSZT.opismenuElementKolekcji;
          element = new WywolaniaOkienElementKolekcji(id, opis);
          element.OtwarcieOknaDoEdycji = ctrlkpewos.WywolanieOknaElementemKolekcjiXKOPEWOS_WYKSZT;
          wywolaniaokienkolekcja.Add(element);
        }
        if (uprawnienia.CzyUprawniony("KP", "EWOSOB", "OSOBISTE"))
        {
          // Like the other blocks, this one and the next one build an element and call Add, so
          // these windows appear in the collection.
          string id = CtrlXKOPEWOS_OSOBISTE.idElementKolekcji;
          opis = CtrlXKOPEWOS_OSOBISTE.opismenuElementKolekcji;
          element = new WywolaniaOkienElementKolekcji(id, opis);
          element.OtwarcieOknaDoEdycji = ctrlkpewos.WywolanieOknaElementemKolekcjiXKOPEWOS_OSOBISTE;
          wywolaniaokienkolekcja.Add(element);
        }
        if (uprawnienia.CzyUprawniony("KP", "EWOSOB", "OBCYPRAC"))
        {
          string id = CtrlXKOPEWOS_OBCYPRAC.idElementKolekcji;
          opis = CtrlXKOPEWOS_OBCYPRAC.opismenuElementKolekcji;
          element = new WywolaniaOkienElementKolekcji(id, opis);
          element.OtwarcieOknaDoEdycji = ctrlkpewos.WywolanieOknaElementemKolekcjiXKOPEWOS_OBCYPRAC;
          wywolaniaokienkolekcja.Add(element);
        }

        {
          // From here to the end there is no permission check, so every operator gets these
          // entries once the symbol matches. Their handlers come from the ZATR controller.
          string id = CtrlKPZATR_UP.idElementKolekcji;
          opis = CtrlKPZATR_UP.opismenuElementKolekcji;
          element = new WywolaniaOkienElementKolekcji(id, opis);
          element.OtwarcieOknaDoEdycji = ctrlkpzatr.WywolanieOknaElementemKolekcjiKPZATR_UP;
          wywolaniaokienkolekcja.Add(element);
        }

        {
          string id = CtrlKPZATR_LIMITYABS.idElementKolekcji;
          opis = CtrlKPZATR_LIMITYABS.opismenuElementKolekcji;
          element = new WywolaniaOkienElementKolekcji(id, opis);
          element.OtwarcieOknaDoEdycji = ctrlkpzatr.WywolanieOknaElementemKolekcjiKPZATR_LIMITYABS;
          wywolaniaokienkolekcja.Add(element);
        }

        {
          // As with the RODZINA entry, the ids and labels from here on are literal strings.
          string id = "KPZATR_KURSYBHP";
          opis = "Kursy BHP";
          element = new WywolaniaOkienElementKolekcji(id, opis);
          element.OtwarcieOknaDoEdycji = ctrlkpzatr.WywolanieOknaElementemKolekcjiKPZATR_KURSYBHP;
          wywolaniaokienkolekcja.Add(element);
        }

        {
          string id = "KPZATR_BADANIA";
          opis = "Badania lekarskie";
          element = new WywolaniaOkienElementKolekcji(id, opis);
          element.OtwarcieOknaDoEdycji = ctrlkpzatr.WywolanieOknaElementemKolekcjiKPZATR_BADANIA;
          wywolaniaokienkolekcja.Add(element);
        }

        {
          string id = "KPZATR_NAGRODY";
          opis = "Nagrody, wyróżnienia";
          element = new WywolaniaOkienElementKolekcji(id, opis);
          element.OtwarcieOknaDoEdycji = ctrlkpzatr.WywolanieOknaElementemKolekcjiKPZATR_NAGRODY;
          wywolaniaokienkolekcja.Add(element);
        }

        {
          string id = "KPZATR_KARY";
          opis = "Kary";
          element = new WywolaniaOkienElementKolekcji(id, opis);
          element.OtwarcieOknaDoEdycji = ctrlkpzatr.WywolanieOknaElementemKolekcjiKPZATR_KARY;
          wywolaniaokienkolekcja.Add(element);
        }

        {
          // Despite its KPZUS id, this entry's handler is taken from the ZATR controller like the
          // ones before it.
          string id = "KPZUS_OKUB";
          opis = "Okresy ubezpieczenia";
          element = new WywolaniaOkienElementKolekcji(id, opis);
          element.OtwarcieOknaDoEdycji = ctrlkpzatr.WywolanieOknaElementemKolekcjiKPZUS_OKUB;
          wywolaniaokienkolekcja.Add(element);
        }

      }
    }
  }
}
