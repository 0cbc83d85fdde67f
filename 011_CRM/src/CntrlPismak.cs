using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Formy;

namespace CRM
{
    /// <summary>
    /// Kontroler okna Pismaka (FrmPismak): kontrahenci wybranej kartoteki (kategoria 'K') do zaznaczenia, dla których
    /// FrmWydrukWord drukuje pismo wg wzorca (CntrlPismakDok).
    /// </summary>
    [InfraExecutable("Infra", "Pismak")]
    class CntrlPismak
    {
        private Uprawnienia upr;

        public CntrlPismak(Uprawnienia pUpr)
        {
            upr = pUpr;
        }

        public static CntrlPismak DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlPismak(pUpr);
        }

        [InfraExecutable("Infra", "Pismak: Pisma do kontrahentów")]
        public void Pokaz()
        {
            new FrmPismak(upr, this).ShowDialog();
        }

        /// <summary>Kartoteki kontrahentów (XNagObEw kategorii 'K') i ich kontrahenci (XSlKth).</summary>
        public Faktura.DSXSlKth GetDataXNagObEwXSlKth(Faktura.DSXSlKth ds)
        {
            ds.XSlKth.Clear();
            ds.XNagObEw.Clear();
            XNagObEw.DajWszystkoSingleTableKategoria(ds, 'K');
            XSlKth.DajWszystko(ds);
            return ds;
        }
    }
}
