/*
 * Shows the period's warehouse cards in the shared dictionary form, either as a tab of the card
 * window or alone in selection mode. A card is identified by OkresO, SyMag, SyMat and WyrCen.
 * Obiekt rebuilds the entity from a row, and Klucz turns a saved entity into the key passed back
 * after adding or changing. Deleting first asks the controller whether the card may go. The tab
 * switching methods pass the same magazyn, asortyment and wyróżnik key that Klucz builds.
 */
namespace Infra.NEM
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Infra.Bezpieczenstwo;
    using Infra.Standardy;
    using Infra.GarmeTor;

    /// <summary>
    /// Zakładka "Cechy ogólne" kartoteki magazynowej okresu (EMKaMa): kartoteki asortymentów
    /// w magazynach z wyróżnikiem ceny, ceną ewidencyjną i bieżącymi stanami (funkcje bazy
    /// EMStanIloAkt, EMStanWartAkt, EMCenaEwAS, EMStanIloDyspAkt). Kartotekę, która wykazuje
    /// obroty, można tylko zmienić, nie usunąć. Otwarta sama przez Szukaj zwraca wskazaną kartotekę.
    /// </summary>
    public class FrmEMKaMaCechyOgolne : FrmEMSlownik, IFormaZakladki
    {
        private readonly CntrlEMKaMa cntrl;
        private readonly XOkresy okres;
        private readonly DSEMKaMaMod ds;

        /// <summary>
        /// Each instance gets its own data set; the private constructor exists only to give the
        /// base form and the ds field that same object.
        /// </summary>
        public FrmEMKaMaCechyOgolne(Uprawnienia upr, CntrlEMKaMa cntrl, XOkresy okres)
            : this(upr, cntrl, okres, new DSEMKaMaMod())
        {
        }

        private FrmEMKaMaCechyOgolne(Uprawnienia upr, CntrlEMKaMa cntrl, XOkresy okres, DSEMKaMaMod ds)
            : base(upr, string.Format("Kartoteka magazynowa w okresie od {0} do {1}", okres.dataOd.ToShortDateString(), okres.dataDo.ToShortDateString()),
                   ds, "EMKaMa", new string[] { "EM", "KART", "KAMA" },
                   new string[,] { { "SyMag", "Magazyn" }, { "SyMat", "Symbol asort." }, { "NaMat", "Nazwa asortymentu" }, { "WyrCen", "Wyróżnik ceny" },
                                   { "SyJeMi", "Miara" }, { "CenaEw", "Cena ewid." }, { "StanIloAkt", "Stan ilościowy" }, { "StanWartAkt", "Stan wartościowy" },
                                   { "CenaEwAs", "Cena średnia" }, { "StanIloDyspAkt", "Stan dyspozycyjny" }, { "IloRezerw", "Rezerwacja" },
                                   { "Blokada", "Blokada" }, { "Opis255", "Opis" } })
        {
            this.cntrl = cntrl;
            this.okres = okres;
            this.ds = ds;
            DodajPrzycisk("&Metryczka", btnMetryczka_Click);
        }

        /// <summary>Okno w trybie wyboru; zwraca wskazaną kartotekę albo null.</summary>
        internal EMKaMa Szukaj(IWin32Window oknoRodzica)
        {
            DataRow wiersz = WybierzWiersz(oknoRodzica);
            return wiersz == null ? null : Obiekt(wiersz);
        }

        private static EMKaMa Obiekt(DataRow wiersz)
        {
            // All four key columns are needed; OkresO and WyrCen are converted to int.
            return EMKaMa.DajObiekt(Convert.ToInt32(wiersz["OkresO"]), wiersz["SyMag"].ToString(), wiersz["SyMat"].ToString(), Convert.ToInt32(wiersz["WyrCen"]));
        }

        private static string[] Klucz(EMKaMa ent)
        {
            // The key leaves out OkresO and comes as column-name and value pairs; null from the
            // edit window, after a cancel or a failed save, passes through as null.
            return ent == null ? null : new string[] { "SyMag", ent.syMag, "SyMat", ent.syMat, "WyrCen", ent.wyrCen.ToString() };
        }

        protected override void Wczytaj()
        {
            cntrl.DajWszystko(ds, okres.okresO);
        }

        protected override string[] Dopisz()
        {
            return Klucz(cntrl.Dodaj(this));
        }

        protected override string[] Zmien(DataRow wiersz)
        {
            return Klucz(cntrl.Modyfikuj(Obiekt(wiersz), this));
        }

        protected override void Usun(DataRow wiersz)
        {
            EMKaMa kama = Obiekt(wiersz);
            // The check runs before the delete; when it fails, the exception carries the message
            // and the controller's Usun is not called.
            if (!cntrl.CzyMoznaUsunac(kama.okresO.Value, kama.syMag, kama.syMat, kama.wyrCen.Value))
                throw new InvalidOperationException("Kartoteka wykazuje obroty - usunięcie niemożliwe.");
            cntrl.Usun(kama);
        }

        private void btnMetryczka_Click(object sender, EventArgs e)
        {
            // Metryczka needs the current row; without one only a warning is shown.
            DataRow wiersz = BiezacyWiersz;
            if (wiersz == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }
            cntrl.Metryczka(Obiekt(wiersz), this);
        }

        /// <summary>Staje na kartotece o kluczu (magazyn, asortyment, wyróżnik) z parametru.</summary>
        public void WznowForme(object parametr)
        {
            // Anything but a string array, including null, is ignored; the array is expected in
            // the form ZawiesForme builds.
            string[] klucz = parametr as string[];
            if (klucz != null)
                dgMain._UstawNaWierszu(klucz);
        }

        public object ZawiesForme()
        {
            DataRow wiersz = BiezacyWiersz;
            // Key pairs in the same shape as Klucz, built from the row's values as text, or null
            // when no row is current.
            return wiersz == null ? null : new string[] { "SyMag", wiersz["SyMag"].ToString(), "SyMat", wiersz["SyMat"].ToString(), "WyrCen", wiersz["WyrCen"].ToString() };
        }
    }
}
