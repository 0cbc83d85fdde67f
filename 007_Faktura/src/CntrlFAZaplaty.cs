using System;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Faktura
{
    /// <summary>
    /// Kontroler okna zapłat (FrmFAZaplaty): filtr okresu i kontrahenta, który okno ustawia, oraz dane do gridów.
    /// </summary>
    public class CntrlFAZaplaty
    {
        private Uprawnienia upr;
        public bool zaOkres;
        public DateTime dataOd;
        public DateTime dataDo;
        public bool tylko1Kontrahent;
        public string sySlow = "";
        public string slKth = "";

        public CntrlFAZaplaty(Uprawnienia pUpr)
        {
            upr = pUpr;
        }

        public DSXSlKth GetDataXNagObEwXSlKth(DSXSlKth ds)
        {
            ds.XNagObEw.Clear();
            XNagObEw.DajWszystkoSingleTableKategoria(ds, 'K');
            ds.XSlKth.Clear();
            return ds;
        }

        // zapłaty według filtra okna: za okres i/lub jednego kontrahenta
        public DSZaplaty GetData(DSZaplaty ds)
        {
            ds.FAFaktury_Zaplaty.Clear();
            ds.FAZaplaty.Clear();
            // faktury zapłacone wpłatami: okno pokazuje te wybranej wpłaty (relacja FAZaplaty_FAFaktury_Zaplaty)
            FAFaktury_Zaplaty.DajWszystko(ds);
            if (zaOkres && tylko1Kontrahent)
                FAZaplaty.DajWszystkoDoGrida(dataOd, dataDo, sySlow, slKth, ds);
            else if (zaOkres)
                FAZaplaty.DajWszystkoDoGrida(dataOd, dataDo, ds);
            else if (tylko1Kontrahent)
                FAZaplaty.DajWszystkoDoGrida(sySlow, slKth, ds);
            else
                FAZaplaty.DajWszystkoDoGrida(ds);
            return ds;
        }

        // okno zapłat z listy faktur; filtr (okres, kontrahent) ustawia samo okno, tak jak go pokazuje
        public void PokazZaplatyFaktury(decimal pKwota, FAFaktNag pFaktura)
        {
            using (FrmFAZaplaty frm = new FrmFAZaplaty(upr, this))
            {
                frm.ShowDialog();
            }
        }
    }
}
