using System.Data;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.NFK.WykazAnalityk
{
    /// <summary>
    /// Wykaz analityk słownika analitycznego w okresie firmy (CntrlXSlAnal); tytuł to nazwa
    /// słownika z jego nagłówka. W trybie wyboru OK zwraca wskazaną analitykę.
    /// </summary>
    public class FrmXSlAnalWyk : FrmWykazSlownika<XSlAnal>
    {
        private readonly CntrlXSlAnal cntrl;

        public FrmXSlAnalWyk(Uprawnienia upr, CntrlXSlAnal cntrl, DictionaryHeader nag)
            : base(upr, nag != null ? nag.nzSlow : "Wykaz analityk", "XSlAnal", "okresO", "sySlow", "syAnal")
        {
            this.cntrl = cntrl;
            Kolumny("syAnal|Symbol", "nazwaSkr|Nazwa skrócona", "nzPelna|Nazwa pełna", "konto|Konto", "blokada|Blokada");
            UkryjEdycje();
        }

        /// <summary>Otwiera okno w trybie wyboru; zwraca wybrany obiekt albo null.</summary>
        internal XSlAnal Wybierz(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            return Szukaj(oknoRodzica);
        }

        protected override DataSet Wczytaj(DataSet ds)
        {
            return cntrl.GetData(ds ?? new DataSet());
        }

        protected override XSlAnal DajObiekt(DataRow wiersz) { return cntrl.DajObiekt(System.Convert.ToInt32(wiersz["okresO"]), wiersz["syAnal"].ToString()); }
        protected override object[] Klucz(XSlAnal ent) { return new object[] { ent.okresO, ent.sySlow, ent.syAnal }; }
    }
}
