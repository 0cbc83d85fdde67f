/*
 * Adapts the TransakcjaDostepBd base transaction to the ITransakcjaBD interface. Both constructors
 * pass the database, and optionally an isolation level, straight to the base. The explicit
 * interface members only forward to the base's ZatwierdzPrzyDispose and CzyWlasnaTransakcja,
 * adding no state or behaviour of their own.
 */
using System.Data;

using Infra.Bazy;

namespace Infra.GarmeTor.Wspolne
{
    public class TransakcjaBDDostepBd : TransakcjaDostepBd, ITransakcjaBD
    {
        #region Konstruktory

        /// <param name="baza">Baza na której działa transakcja.</param>
        public TransakcjaBDDostepBd(DostepBd baza) : base(baza) { }

        /// <param name="baza">Baza na której działa transakcja.</param>
        /// <param name="iso">Poziom izolacji transakcji</param>
        public TransakcjaBDDostepBd(DostepBd baza, IsolationLevel iso)
            : base(baza, iso) 
        {
        }

        #endregion

        #region ITransakcjaBD Members

        void ITransakcjaBD.ZatwierdzPrzyDispose()
        {
            base.ZatwierdzPrzyDispose();
        }

        bool ITransakcjaBD.CzyWlasnaTransakcja
        {
            get { return base.CzyWlasnaTransakcja; }
        }

        #endregion
    }
}
