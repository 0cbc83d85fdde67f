/*
 * Defines an abstract base for context controls reached through menu calls, plus simple
 * implementations of the window-call collection and the person-selection context. The collection
 * keys each element by its IDElementKolekcji in a dictionary. The simple context keeps its symbol
 * and collection across reads. Its dataset and binding source come back new on every read.
 */
using System.Collections.Generic;
using Infra.Formy;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP;
using System.Data.SqlClient;
using Infra.Standardy;
using C1.C1Excel;

namespace Infra.GarmeTor.XKP
{
    #region abstraktowa ctrlokno
    /// <summary>
    /// Abstraktowa kontrolka Okna dostarczająca interfejsu
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class CtrlKontekstowaXKOPAbstract<T> : WywolaniePozycjiInfraMenu<IObslugaWywolaniaInfraMenu>
    {
        protected CntrlXSODef ctrlXSODef;
        public abstract CntrlXSODef RefCtrlXSODef { get; }

        protected CtrlKontekstowaXKOPAbstract(Uprawnienia par_uprawnienia) : base(par_uprawnienia) { }

        // każdorazowe przejście z interface na referencję obj Ctrlkontekst
        public static ICtrlKontekstowa WywolanieInterfejsem(ICtrlKontekstowa ctrlkontekstowa)
        {
            // Shows the XKP006 message template for the closed generic type and returns the
            // argument unchanged.
            OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP006(typeof(CtrlKontekstowaXKOPAbstract<IObslugaWywolaniaInfraMenu>)));
            return ctrlkontekstowa;
        }
    }
    #endregion

    public class ProstyWywolaniaOkienKolekcja : IWywolaniaOkienKolekcja
    {
        Dictionary<string, IWywolaniaOkienElementKolekcji> slownik = new Dictionary<string, IWywolaniaOkienElementKolekcji>();

        #region interface
        public void Add(IWywolaniaOkienElementKolekcji elementkolekcji)
        {
            // Dictionary.Add throws ArgumentException when an element with the same ID is already
            // present, and ArgumentNullException for a null ID.
            slownik.Add(elementkolekcji.IDElementKolekcji, elementkolekcji);
        }

        public int Count
        {
            get { return slownik.Count; }
        }

        public IEnumerable<IWywolaniaOkienElementKolekcji> Values
        {
            get
            {
                // Returns the dictionary's live value view, so later additions show up in it;
                // Dictionary guarantees no order.
                return slownik.Values;
            }
        }

        public IWywolaniaOkienElementKolekcji this[string idelementkolekcji]
        {
            get
            {
                // Throws KeyNotFoundException for an ID that was never added.
                return slownik[idelementkolekcji];
            }
        }
        #endregion

    }

    public class ProstyWyborOsobKontekst : IWyborOsobKontekst
    {
        string symbolXNagObEw;

        public ProstyWyborOsobKontekst(string symbolXNagObEw)
        {
            this.symbolXNagObEw = symbolXNagObEw;
        }

        /// <summary>
        /// The collection is shared across reads of WywolaniaOkienWyborOsob until the setter
        /// replaces it.
        /// </summary>
        IWywolaniaOkienKolekcja kolekcja = new ProstyWywolaniaOkienKolekcja();

        public string SymbolXNagObEw { get { return symbolXNagObEw; }}
        /// <summary>
        /// A fresh dataset on every read means data loaded through one read is not visible through
        /// the next; callers must keep the returned reference.
        /// </summary>
        public IWYBOROSOBDataSet WyborOsobDataSet { get { return new WYBOROSOBXKOPDataSet() ; } }
        public BindingSource WyborOsobBindingSource { get { return new BindingSource(); } }
        public IWywolaniaOkienKolekcja WywolaniaOkienWyborOsob { get { return kolekcja; }
            set { kolekcja = value; }
        }
    }

}
