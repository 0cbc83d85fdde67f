/*
 * Holds the state of one person-selection context: a typed dataset, a binding source and a
 * window-call collection, all created in the constructor and kept for the object's lifetime. The
 * symbol starts from the XKOP default and is a public field, so callers can change it directly
 * while the property only reads it. The dataset is exposed twice, under the interface type and
 * under its concrete type, and both return the same instance.
 */
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using System.Data;
using System.Data.SqlClient;
using Infra.Standardy;
using C1.C1Excel;

namespace Infra.GarmeTor.OKPEWOS
{
    public class WyborOsobOKontekst : XKP.IWyborOsobKontekst
    {

        private WYBOROKPEWOSDataSet wyborosobDataSet; // konkretny dataset, dostęp do niego w szczegółach, plus eksport do samego datasetu
        private BindingSource wyborosobBindingSource;
        /// <summary>
        /// Writers assign this field directly, because SymbolXNagObEw has no setter.
        /// </summary>
        public string symbolXNagObEw = XKP.XKOP.DefaultSymbolXNagObEw;
        private XKP.WywolaniaOkienKolekcjaWyborOsobXKOP wywolaniaokienWyborOsob;
        #region interface
        
        /// <summary>
        ///  Symbol jest potrzebny do pobierania danych dla SQLi
        /// </summary>
        public string SymbolXNagObEw
        {
            get
            {
                return symbolXNagObEw;
            }
        }
        public XKP.IWYBOROSOBDataSet WyborOsobDataSet
        {
            get
            {
                return wyborosobDataSet;
            }
        }

        /// <summary>
        ///  TYLKO Z powodu SQLi
        /// </summary>
        public WYBOROKPEWOSDataSet DataSet
        {
            get
            {
                return wyborosobDataSet;
            }
        }
        

        public BindingSource WyborOsobBindingSource
        {
            get { return wyborosobBindingSource; }
            // Replacing the binding source does not connect the new one to the dataset; the caller
            // has to set its data source.
            set { wyborosobBindingSource = value; }
        }

        public XKP.IWywolaniaOkienKolekcja WywolaniaOkienWyborOsob
        {
            get
            {
                return wywolaniaokienWyborOsob;
            }   
            set
            {
                // The `as` cast stores null for a collection of any other type, so the getter then
                // returns null.
                wywolaniaokienWyborOsob = value as XKP.WywolaniaOkienKolekcjaWyborOsobXKOP;
            }
        }
       #endregion

        #region konstruktor 
        public WyborOsobOKontekst(XKP.ICtrlKontekstowa ctrlkontekst)
        {
            wyborosobDataSet = new WYBOROKPEWOSDataSet();
            wyborosobBindingSource = new BindingSource();
            wywolaniaokienWyborOsob = new XKP.WywolaniaOkienKolekcjaWyborOsobXKOP();
        } 
        #endregion
     }
}
