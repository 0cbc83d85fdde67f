/*
 * Loads and filters the media records attached to one parent row of a chosen dictionary, and opens
 * the dialogs that add, modify or delete them. The mode picks which columns of the parent row
 * become the two keys sySlow and syKlucz. When a BindingSource is given, every change of its
 * current row recomputes those keys and reloads the dataset last handed to GetData. A form must
 * therefore call GetData once to register its dataset before selection changes have any visible
 * effect. Rows flagged confidential are dropped unless their confidential operator is the
 * logged-in user.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;


namespace Infra.GarmeTor
{
    /// <summary>
    /// Kontroler dla formy FrmXMedia oraz FrmXMediaDM. Przetrzymuje informacje o dziedzinie 
    /// (jednen ze słowników do którego odwołuje się klasa XMedia). Na start przyjmuje 
    /// BindingSource zawierający tabelaryczną reprezentację obiektu z dziedziny oraz 
    /// referencje do uprawnień. BindingSource służy do określenia trybu(tzn słownika
    /// dziedziny) oraz obiektu rodzica dla klasy XMedia.
    /// </summary>
    public class CntrlXMedia
    {
        /// <summary>
        /// OsobaFizycznaKP shares the value of XKOP, so every switch in this class treats it
        /// exactly as XKOP.
        /// </summary>
        public enum Slownik { XSlKth, XFirmaCechy, XKOP, XSlBank, XSlUS, OsobaFizycznaKP = XKOP }
        
        /// <summary>
        /// Set once by the constructor; it selects both the key columns read from the parent row
        /// and the loader used by GetData.
        /// </summary>
        Slownik tryb;
        Uprawnienia upr;
        BindingSource bds;
        /// <summary>
        /// Dictionary code and parent key passed to the loaders and to the add/modify dialog. They
        /// are reset to empty on each selection change before being read again.
        /// </summary>
        string sySlow="";
        string syKlucz="";
        /// <summary>
        /// Dataset remembered from the last GetData call, so that selection changes can reload into
        /// it; it stays null until a form calls GetData.
        /// </summary>
        DSXMedia ds;

        public CntrlXMedia(Slownik tryb, Uprawnienia upr, BindingSource bds)
        {
            this.tryb = tryb;
            this.upr = upr;
            this.bds = bds;

            // Subscribing here keeps the keys in step with the grid's current row for the life of
            // the controller.
            this.bds.CurrentChanged += new EventHandler(bds_CurrentChanged);
            
            // Called directly to read the keys from the row that is already current. At this point
            // ds is still null, so the GetData call inside only stores null and returns.
            bds_CurrentChanged(null, null);
        }

        /// <summary>
        /// Fixed-key variant with no BindingSource: bds stays null, no event is attached, and the
        /// keys never change after construction.
        /// </summary>
        public CntrlXMedia(Slownik tryb, Infra.Bezpieczenstwo.Uprawnienia upr, string sySlow, string syKlucz)
        {
            this.tryb = tryb;
            this.upr = upr;
            this.sySlow = sySlow;
            this.syKlucz = syKlucz;
        }

        void bds_CurrentChanged(object sender, EventArgs e)
        {
            // Clearing first means that if a row's columns cannot be read, the keys are left empty
            // rather than keeping the previous row's values.
            sySlow = "";
            syKlucz = "";

            // With no current row the listed media are emptied instead of being reloaded.
            if (bds.Current == null && ds != null)
                ds.XMedia.Clear();

            if (bds.Current != null)
                try
                {
                    // Expects the BindingSource to be bound to a DataTable or DataView. Any other
                    // item type throws here and is swallowed by the outer catch, leaving the keys
                    // empty.
                    DataRow row = ((DataRowView)(bds.Current)).Row;
                    switch (tryb)
                    {
                        case Slownik.XFirmaCechy:
                            sySlow = row["SySlow"].ToString();
                            syKlucz = row["SyPodm"].ToString();
                            break;
                        case Slownik.XKOP:
                            sySlow = row["SySlow"].ToString();
                            syKlucz = row["NrEwid"].ToString();
                            break;
                        case Slownik.XSlBank:
                            syKlucz = row["NrBanku"].ToString();
                            // Bank and tax office rows supply no dictionary column, so a fixed
                            // code is used instead.
                            sySlow = "XBA";
                            break;
                        case Slownik.XSlKth:
                            sySlow = row["SySlow"].ToString();
                            syKlucz = row["SyKth"].ToString();
                            break;
                        case Slownik.XSlUS:
                            sySlow = "XUS";
                            syKlucz = row["NrUS"].ToString();
                            break;
                    }
                    // Reloads into the dataset last passed to GetData. Errors are shown to the user
                    // so that no exception escapes the CurrentChanged event.
                    try
                    {
                        GetData(ds);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                catch
                { }
        }


        public FrmXMedia DajFrmXMedia(Form topForm)
        {
            return new FrmXMedia(upr, this, tryb, topForm);
        }


        /// <summary>
        /// Registers the target dataset and refills its XMedia table for the current keys. A null
        /// dataset is still stored, which turns later selection changes into no-ops.
        /// </summary>
        internal void GetData(DSXMedia ds)
        {
            this.ds = ds; ;

            if (ds == null)
                return;

            ds.XMedia.Clear();

            switch(tryb)
            {
                case Slownik.XFirmaCechy:
                    // The three single-key modes pass only syKlucz; sySlow is used only by the
                    // XKOP and XSlKth loaders.
                    XMedia.DajWszystkoXFirmaCechy(ds, syKlucz);
                    break;
                case Slownik.XKOP:
                    XMedia.DajWszystkoXKOP(ds, sySlow, syKlucz);
                    break;
                case Slownik.XSlBank:
                    XMedia.DajWszystkoXSlBank(ds, syKlucz);
                    break;
                case Slownik.XSlKth:
                    XMedia.DajWszystkoXSlKth(ds, sySlow, syKlucz);
                    break;
                case Slownik.XSlUS:
                    XMedia.DajWszystkoXSlUS(ds, syKlucz);
                    break;
            }

            // Walks backwards so that RemoveAt does not shift rows not yet visited. With three
            // rows where 0 and 2 are confidential to another operator, index 2 is removed, 1 is
            // kept, then 0 is removed, leaving the former row 1.
            for (int i = ds.XMedia.Rows.Count - 1; i >= 0; i--)
                if (ds.XMedia[i].Poufny && ds.XMedia[i].OperPoufny != upr.Login)
                    ds.XMedia.Rows.RemoveAt(i);
        }

        /// <summary>
        /// Loads the three lookup tables used by the add/modify dialog, clearing each first so that
        /// repeated calls do not duplicate rows.
        /// </summary>
        internal void GetDataDM(DSXMediaDM ds)
        {
            ds.XMediaInstal.Clear();
            ds.XMediaKategorie.Clear();
            ds.XSlMedia.Clear();

            XMediaInstal.DajWszystko(ds);
            XMediaKategorie.DajWszystko(ds);
            XSlMedia.DajWszystko(ds);

            // DajWszystko has just made KategoriaM the key. Removing it lets the column accept
            // null and the blank row added below, which gives the category list an empty choice.
            ds.Tables["XMediaKategorie"].PrimaryKey = new DataColumn[0] { };

            ds.XMediaKategorie.KategoriaMColumn.AllowDBNull=true ;
            ds.XMediaKategorie.AddXMediaKategorieRow(null,null,"",System.DateTime.Now);
        }

        /// <summary>
        /// Ta metoda zwraca nazwę używaną przez aplikacje do pobierania informacji o 
        /// dziedzinie na podstawie obiektu przechowywanego w dziedzinie.
        /// </summary>
        internal string DajNazwe(XMedia ent)
        {
            // Builds a display label from the parent object's name fields, followed by its city
            // name when that lookup succeeds; names A and B with city C give "A B C". An unmatched
            // mode returns an empty string.
            string ret = "";
            switch (tryb)
            {
                case Slownik.XFirmaCechy:
                    // Only the city lookups are guarded. An error while fetching the parent object
                    // itself propagates to the caller, while a failed city lookup just leaves the
                    // label without the city.
                    XFirmaCechy firmaCechy = XFirmaCechy.DajObiekt(
                        CntrlXOkresy.okresFirmy.okresO, ent.sySlow, ent.syPodm);
                    ret = firmaCechy.naSkrFirmy;
                    try
                    {
                        XSlMiast miasto = XSlMiast.GetByNumber(firmaCechy.idMiejscowosc);
                        ret = ret + " " + miasto.nMiasta;
                    }
                    catch
                    {
                    }
                    break;
                case Slownik.XKOP:
                    Infra.GarmeTor.XKP.XKOP kop = Infra.GarmeTor.XKP.XKOP.DajObiekt(ent.sySlow, (int)ent.nrEwid);
                    ret = kop.nazwisko + " " + kop.imie1;
                    try
                    {
                        XSlMiast miasto = XSlMiast.GetByNumber(kop.adStNrMiasta);
                        ret = ret + " " + miasto.nMiasta;
                    }
                    catch
                    {
                    }
                    break;
                case Slownik.XSlBank:
                    XSlBank bank = XSlBank.DajObiekt(ent.nrBanku);
                    ret = bank.nzBank1 + " " + bank.nzBank2;
                    try
                    {
                        XSlMiast miasto = XSlMiast.GetByNumber(bank.nrMiasta);
                        ret = ret + " " + miasto.nMiasta;
                    }
                    catch
                    {
                    }
                    break;
                case Slownik.XSlKth:
                    Counterparty kth = Counterparty.GetObject(ent.sySlow, ent.syKth);
                    ret = kth.ShortName;
                    try
                    {
                        XSlMiast miasto = XSlMiast.GetByNumber(kth.idMiejscowosc);
                        ret = ret + " " + miasto.nMiasta;
                    }
                    catch
                    {
                    }
                    break;
                case Slownik.XSlUS:
                    TaxOffice us = TaxOffice.GetByNumber(ent.nrUS);
                    ret = us.OfficeName1 + " " + us.OfficeName2;
                    try
                    {
                        XSlMiast miasto = XSlMiast.GetByNumber((int)us.nrMiasta);
                        ret = ret + " " + miasto.nMiasta;
                    }
                    catch
                    {
                    }
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Tworzy i wyświetla okno dialogowe, tworzące nowy obiekt dla dziedziny.
        /// </summary>
        /// <param name="oknoRodzica">Okno dialogowe Dopisz jest dziecięciem przekazanego okna. </param>
        /// <returns>
        /// Obiekt zwracany jest po wciśnięciu przycisku "OK" na formie.
        /// Przycisk anuluj zwraca null.
        /// </returns>
        public XMedia Dopisz(IWin32Window oknoRodzica)
        {
            // The dialog receives the keys current at call time, so the new record belongs to the
            // parent row selected when Dopisz is called.
            FrmXMediaDM frm = new FrmXMediaDM(sySlow, syKlucz, this, tryb, upr);
            return frm.Dopisz(oknoRodzica);
        }

        /// <summary>
        /// Tworzy i wyświetla okno dialogowe, służące do modyfikacji obiektu dla dziedziny.
        /// </summary>
        /// <param name="ent">Obiekt dziedziny, który będzie modyfikowany.</param>
        /// <param name="oknoRodzica">Okno dialogowe Modyfikuj jest dziecięciem przekazanego okna. </param>
        /// <returns>
        /// Obiekt zwracany jest po wciśnięciu przycisku "OK" na formie.
        /// Przycisk anuluj zwraca null.
        /// </returns>
        public XMedia Modyfikuj(XMedia ent, IWin32Window oknoRodzica)
        {
            FrmXMediaDM frm = new FrmXMediaDM(sySlow, syKlucz, this, tryb, upr);
            return frm.Modyfikuj(ent, oknoRodzica);
        }

        /// <summary>
        /// Called back by the dialog to perform the actual write; exceptions from the entity reach
        /// the dialog unchanged.
        /// </summary>
        internal void DopiszInt(XMedia ent)
        {
            ent.Dopisz();
        }

        internal void ModyfikujInt(XMedia ent)
        {
            ent.Modyfikuj();
        }

        /// <summary>
        /// Deletion runs directly on the entity, with no dialog in between.
        /// </summary>
        public void UsunInt(XMedia ent)
        {
            ent.Usun();
        }
    }
}
