/*
 * Shows the period's material index cards in the shared dictionary form, either as a tab of the
 * card window or alone in selection mode. Rows come from CntrlEMKAIM.DajWszystko for the period.
 * Adding, changing, deleting and the Metryczka button all go through the controller, with the
 * entity rebuilt from the row's OkresO and SyMat. WznowForme and ZawiesForme pass the current
 * SyMat between tabs, so switching tabs keeps the same index in view.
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
    /// Zakładka "Cechy ogólne" kartoteki indeksów materiałowych okresu (EMKAIM): symbol, nazwa,
    /// miary, rodzaj, grupa i typ asortymentu, VAT, PKWiU. Dopisanie wymaga zdefiniowanej struktury
    /// symbolu asortymentu. W oknie kartoteki dzieli dane i bieżący wiersz z zakładką "Opis
    /// dodatkowy"; otwarte samo przez Szukaj zwraca wskazany indeks.
    /// </summary>
    public class FrmEMKAIMCechyOgolne : FrmEMSlownik, IFormaZakladki
    {
        private readonly CntrlEMKAIM cntrl;
        private readonly XOkresy okres;
        private readonly DSEMKAIMMod ds;

        /// <summary>
        /// Used when the form stands alone: it gets its own data set and no shared binding source.
        /// </summary>
        public FrmEMKAIMCechyOgolne(Uprawnienia upr, CntrlEMKAIM cntrl, XOkresy okres)
            : this(upr, cntrl, okres, new DSEMKAIMMod(), null)
        {
        }

        /// <summary>
        /// Passing the other tab's ds and bds here is what keeps the two tabs in step; the base
        /// form receives bds.
        /// </summary>
        public FrmEMKAIMCechyOgolne(Uprawnienia upr, CntrlEMKAIM cntrl, XOkresy okres, DSEMKAIMMod ds, BindingSource bds)
            : base(upr, string.Format("Kartoteka indeksów asortymentowych w okresie od {0} do {1}", okres.dataOd.ToShortDateString(), okres.dataDo.ToShortDateString()),
                   ds, "EMKAIM", new string[] { "EM", "SLOW", "KAIM" },
                   new string[,] { { "SyMat", "Symbol" }, { "NaMat", "Nazwa asortymentu" }, { "SyJeMi", "Miara ewid." }, { "JeMi2", "Miara 2" }, { "Przel2", "Przelicznik 2" },
                                   { "JeMi3", "Miara 3" }, { "Przel3", "Przelicznik 3" }, { "SyRoAs", "Rodzaj asort." }, { "SyGrAsort", "Grupa asort." }, { "SyTypAs", "Typ asort." },
                                   { "PozVat", "Poz. VAT" }, { "ProcVat", "% VAT" }, { "ProcAkcyzy", "% akcyzy" }, { "PkwiuOpis", "PKWiU" }, { "Aktywny", "Aktywny" }, { "Status", "Status" } },
                   bds)
        {
            this.cntrl = cntrl;
            this.okres = okres;
            this.ds = ds;
            DodajPrzycisk("&Metryczka", btnMetryczka_Click);
        }

        /// <summary>Okno w trybie wyboru; zwraca wskazany indeks albo null.</summary>
        internal EMKAIM Szukaj(IWin32Window oknoRodzica)
        {
            DataRow wiersz = WybierzWiersz(oknoRodzica);
            return wiersz == null ? null : EMKAIM.DajObiekt(Convert.ToInt32(wiersz["OkresO"]), wiersz["SyMat"].ToString());
        }

        protected override void Wczytaj()
        {
            cntrl.DajWszystko(ds, okres.okresO);
        }

        protected override string[] Dopisz()
        {
            // Checked before the edit window opens: without a symbol structure the user only sees
            // a message, and null is returned just as when the edit window is cancelled.
            if (!cntrl.CzyIstniejeStrukturaSymbolu())
            {
                OknaDialogowe.AsteriskSzablon("Brak definicji symbolu asrotymentu.");
                return null;
            }
            EMKAIM ent = cntrl.Dodaj(this);
            return ent == null ? null : new string[] { "OkresO", ent.okresO.ToString(), "SyMat", ent.syMat };
        }

        protected override string[] Zmien(DataRow wiersz)
        {
            EMKAIM ent = cntrl.Modyfikuj(EMKAIM.DajObiekt(Convert.ToInt32(wiersz["OkresO"]), wiersz["SyMat"].ToString()), this);
            return ent == null ? null : new string[] { "OkresO", ent.okresO.ToString(), "SyMat", ent.syMat };
        }

        protected override void Usun(DataRow wiersz)
        {
            cntrl.Usun(EMKAIM.DajObiekt(Convert.ToInt32(wiersz["OkresO"]), wiersz["SyMat"].ToString()));
        }

        private void btnMetryczka_Click(object sender, EventArgs e)
        {
            // The button works on the current row; with an empty list or no selection it only
            // warns.
            DataRow wiersz = BiezacyWiersz;
            if (wiersz == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }
            cntrl.Metryczka(EMKAIM.DajObiekt(Convert.ToInt32(wiersz["OkresO"]), wiersz["SyMat"].ToString()), this);
        }

        /// <summary>Staje na indeksie o symbolu z parametru (zwróconym przez ZawiesForme innej zakładki).</summary>
        public void WznowForme(object parametr)
        {
            if (parametr != null)
            {
                // Find looks up the SyMat column; when the symbol is not among the loaded rows it
                // returns -1, and the list falls back to its first row.
                int pozycja = bds.Find("SyMat", parametr);
                bds.Position = pozycja >= 0 ? pozycja : 0;
            }
        }

        /// <summary>Symbol bieżącego indeksu (null przy pustej liście).</summary>
        public object ZawiesForme()
        {
            DataRow wiersz = BiezacyWiersz;
            // The raw SyMat value is what WznowForme later looks up with Find.
            return wiersz == null ? null : wiersz["SyMat"];
        }
    }
}
