using System.Windows.Forms;
using Infra.GarmeTor.XKP;


namespace Infra.GarmeTor.OPERWOS
{
    /// <summary>
    /// Kontekst pracy okna wyboru osób dla ewidencji OPERWOS
    /// </summary>
    public class WyborOsobOPERWOSKontekst : IWyborOsobKontekst
    {
        /// <summary>
        /// Symbol słownika ewidencji osób
        /// </summary>
        public string SymbolXNagObEw
        {
            get { return symbolXNagObEw; }
        }
        /// <summary>
        /// Starts with the default register symbol until a caller assigns a different one.
        /// </summary>
        public string symbolXNagObEw = XKP.XKOP.DefaultSymbolXNagObEw;

        /// <summary>
        /// Dane zawarte w bierzącym DataSet
        /// </summary>
        public virtual IWYBOROSOBDataSet WyborOsobDataSet
        {
            get
            {
                return wyborosobDataSet;
            }
        }

        /// <summary>
        /// Dane zawarte w bierzącym <c>WYBOROPERWOSDataSet</c>.
        /// </summary>
        public WYBOROPERWOSDataSet DataSet
        {
            //  Dane zawarte w DataSet
            get { return wyborosobDataSet; }
        } 

        /// <summary>
        /// Źródło powiązania danych dla wyników wyszukiwania osób
        /// </summary>
        public System.Windows.Forms.BindingSource WyborOsobBindingSource
        {
            get { return wyborosobBindingSource; }
            set { wyborosobBindingSource = value; }
        }

        /// <summary>
        /// Kolekcja wywołań okien dla wyboru osób
        /// </summary>
        public IWywolaniaOkienKolekcja WywolaniaOkienWyborOsob
        {
            // A collection of any other type is stored as null.
            set { wywolaniaokienWyborOsob = value as WywolaniaOkienKolekcjaWyborOsobXKOP; }
            get { return wywolaniaokienWyborOsob; }
        }

        private WYBOROPERWOSDataSet wyborosobDataSet = null;
        private BindingSource wyborosobBindingSource = null;
        private WywolaniaOkienKolekcjaWyborOsobXKOP wywolaniaokienWyborOsob = null;


        public WyborOsobOPERWOSKontekst(ICtrlKontekstowa ctrlkontekst)
        {
            // Each context owns its own data set, binding source and window-call collection,
            // created here.
            wyborosobDataSet = new WYBOROPERWOSDataSet();
            wyborosobBindingSource = new BindingSource();
            wywolaniaokienWyborOsob = new WywolaniaOkienKolekcjaWyborOsobXKOP();
        }
    }
}
