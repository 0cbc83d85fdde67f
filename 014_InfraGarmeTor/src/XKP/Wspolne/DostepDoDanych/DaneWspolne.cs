/*
 * Implements IDaneWspolne over a DostepBd connection given at construction. Global KP parameters
 * are loaded through KPParGlob into the DataSet of the given table, and the current time is read
 * from the database server.
 */
using System;
using Infra.Bazy;
using Infra.GarmeTor.XKP.Dziedzinowa;

namespace Infra.GarmeTor.XKP.Wspolne.DostepDoDanych
{
    public class DaneWspolne : IDaneWspolne
    {
        private DostepBd baza;

        public DaneWspolne(DostepBd baza)
        {
            this.baza = baza;
        }

        public void DajParametryGlobalneKP(DSXParGlob.XParGlobDataTable dt)
        {
            // Passes dt.DataSet rather than dt itself, so the table must already belong to a
            // DataSet such as DSXParGlob.
            KPParGlob.DajWszystkoJakoXParGlob(dt.DataSet);
        }

        public DateTime DajDateCzasSerwera()
        {
            // The time comes from the database server's clock through GETDATE, not from the local
            // machine.
            const string sql = @"SELECT GETDATE()";
            return baza.PolDajDateTime(sql);
        }

    }
}
