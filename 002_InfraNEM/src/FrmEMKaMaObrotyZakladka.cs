/*
 * Lists the monthly turnover rows of all warehouse cards of the period in the shared dictionary
 * form, read-only. Rows come from CntrlEMKaMaObroty.DajWszystko. The tab switching methods
 * exchange the same magazyn, asortyment and wyróżnik key as the general-features tab, so switching
 * tabs keeps the same card.
 */
namespace Infra.NEM
{
    using System.Data;
    using Infra.Bezpieczenstwo;
    using Infra.Standardy;
    using Infra.GarmeTor;

    /// <summary>
    /// Zakładka "Obroty i stany" kartoteki magazynowej: miesiące obrotów kartotek okresu (bilans
    /// otwarcia, przychód, rozchód i bilans zamknięcia miesiąca ilościowo i wartościowo, cena
    /// średnia), po kolei dla każdej kartoteki. Tylko przeglądanie.
    /// </summary>
    public class FrmEMKaMaObrotyZakladka : FrmEMSlownik, IFormaZakladki
    {
        private readonly CntrlEMKaMaObroty cntrl;
        private readonly XOkresy okres;
        private readonly DSEMKaMaObroty ds;

        /// <summary>
        /// Each instance gets its own data set, shared with the base form through the private
        /// constructor.
        /// </summary>
        public FrmEMKaMaObrotyZakladka(Uprawnienia upr, CntrlEMKaMaObroty cntrl, XOkresy okres)
            : this(upr, cntrl, okres, new DSEMKaMaObroty())
        {
        }

        private FrmEMKaMaObrotyZakladka(Uprawnienia upr, CntrlEMKaMaObroty cntrl, XOkresy okres, DSEMKaMaObroty ds)
            : base(upr, string.Format("Obroty i stany kartotek magazynowych w okresie od {0} do {1}", okres.dataOd.ToShortDateString(), okres.dataDo.ToShortDateString()),
                   ds, "EMKaMaObroty", new string[] { "EM", "KART", "KAMA" },
                   new string[,] { { "SyMag", "Magazyn" }, { "SyMat", "Symbol asort." }, { "NaMat", "Nazwa asortymentu" }, { "WyrCen", "Wyróżnik ceny" },
                                   { "Rok", "Rok" }, { "Mies", "Miesiąc" }, { "IloscStanNaBOMM", "BO ilość" }, { "IloscPrzychodMM", "Przychód ilość" },
                                   { "IloscRozchodMM", "Rozchód ilość" }, { "IloscStanNaBZMM", "BZ ilość" }, { "WartoscStanNaBOMM", "BO wartość" },
                                   { "WartoscPrzychodMM", "Przychód wartość" }, { "WartoscRozchodMM", "Rozchód wartość" }, { "WartoscStanNaBZMM", "BZ wartość" },
                                   { "CenaEwASM", "Cena średnia" }, { "SyJeMi", "Miara" } })
        {
            this.cntrl = cntrl;
            this.okres = okres;
            this.ds = ds;
            // Called in the constructor so the form opens in browse-only mode; the three edit
            // overrides below change nothing.
            TylkoPrzegladanie();
        }

        protected override void Wczytaj()
        {
            cntrl.DajWszystko(ds, okres.okresO);
        }

        /// <summary>
        /// These are required overrides of the base class; they change no data.
        /// </summary>
        protected override string[] Dopisz() { return null; }

        protected override string[] Zmien(DataRow wiersz) { return null; }

        protected override void Usun(DataRow wiersz) { }

        /// <summary>Staje na pierwszym miesiącu kartoteki o kluczu (magazyn, asortyment, wyróżnik) z zakładki cech ogólnych.</summary>
        public void WznowForme(object parametr)
        {
            string[] klucz = parametr as string[];
            // Non-array parameters, including null, leave the position unchanged.
            if (klucz != null)
                dgMain._UstawNaWierszu(klucz);
        }

        public object ZawiesForme()
        {
            DataRow wiersz = BiezacyWiersz;
            // The key names the card of the current month row, not the month itself, so the other
            // tab can find the card by it.
            return wiersz == null ? null : new string[] { "SyMag", wiersz["SyMag"].ToString(), "SyMat", wiersz["SyMat"].ToString(), "WyrCen", wiersz["WyrCen"].ToString() };
        }
    }
}
