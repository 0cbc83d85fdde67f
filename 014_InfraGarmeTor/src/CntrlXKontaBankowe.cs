/*
 * Looks up, lists and edits bank accounts for one of two dictionaries, chosen by the Slownik mode:
 * counterparties (SySlow/SyKth) or company attributes (SySlow/SyPodm). The mode and a pair of key
 * values, sySlow and syKlucz, set which accounts are loaded and which keys the edit form gets. The
 * keys are either fixed at construction or taken from the current row of a BindingSource on every
 * change. GetData fills a dataset and remembers it, so that later row changes reload it. Szukaj,
 * Dopisz and Modyfikuj open modal forms that call back into this controller; the Int methods pass
 * saves straight to the entity.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    //---------------------------------------------------------------------

    /// <summary>
    /// Kontroler do obsługi wyszukiwania w słownikach łącznika
    /// </summary>
    public class CntrlXKontaBankowe
    {
        //-----------------------------------------------

        public enum Slownik { XSlKth, XFirmaCechy};
        /// <summary>
        /// Picks both which columns of the bound row give the keys and which loader GetData calls.
        /// </summary>
        private Slownik tryb;

        private Uprawnienia upr;
        /// <summary>
        /// Stays empty until a constructor or a row change sets it; the outer catch in
        /// bds_CurrentChanged resets it to empty.
        /// </summary>
        private string sySlow = "";
        private string syKlucz = "";
        private BindingSource bds;
        /// <summary>
        /// Null until GetData is first called. Row changes reload only after that.
        /// </summary>
        private DSXKontaBankowe ds;

        //-----------------------------------------------

        public CntrlXKontaBankowe(Slownik tryb, Uprawnienia upr, BindingSource bds)
        {
            this.tryb = tryb;
            this.upr = upr;
            this.bds = bds;

            this.bds.CurrentChanged += new EventHandler(bds_CurrentChanged);

            // Reads the keys from the row that is already current. At this point ds is still null,
            // so the reload inside throws and its message is suppressed; only the keys are set.
            bds_CurrentChanged(null, null);
        }
        //-----------------------------------------------

        public CntrlXKontaBankowe(Slownik tryb, Uprawnienia upr, string sySlow, string syKlucz)
        {
            this.tryb = tryb;
            this.upr = upr;
            this.sySlow = sySlow;
            this.syKlucz = syKlucz;
        }

        //-----------------------------------------------
        public XKontaBankowe DajDomysleKonto(string sySlow, string syKlucz, DateTime data)
        {
            // No currency is passed, so this overload gives the lookup a null currency.
            return DajDomysleKonto(sySlow, syKlucz, data, null);
        }
        //-----------------------------------------------

        public XKontaBankowe DajDomysleKonto(string sySlow, string syKlucz, DateTime? data, string syWaluty)
        {
            return XKontaBankowe.DajKontoDomyslne(sySlow, syKlucz, data, syWaluty);
        }
        //-----------------------------------------------

        void bds_CurrentChanged(object sender, EventArgs e)
        {

            try
            {
                // A null Current or a row that is not a DataRowView throws here. The outer catch
                // then clears both keys.
                DataRow row = ((DataRowView)bds.Current).Row;

                switch (tryb)
                {
                    case Slownik.XSlKth:
                        // A missing column also throws an ArgumentException, which is caught by
                        // the outer handler.
                        sySlow = row["SySlow"].ToString();
                        syKlucz = row["SyKth"].ToString();
                        break;
                    case Slownik.XFirmaCechy:
                        sySlow = row["SySlow"].ToString();
                        syKlucz = row["SyPodm"].ToString();
                        break;
                    default:
                        break;
                }

                try
                {
                    GetData(ds);
                }
                catch (Exception ex)
                {
                    // The error is only shown once a dataset has been bound. Before that, failures
                    // are silent.
                    if (ds != null)
                        MessageBox.Show(ex.Message);
                }
            }
            catch
            {
                sySlow = "";
                syKlucz = "";
            }
        }
        //-----------------------------------------------
        public XKontaBankowe Szukaj(IWin32Window oknoRodzica)
        {
            return Szukaj(false, oknoRodzica);
        }

        public XKontaBankowe Szukaj(bool czyWyborTylkoAktywne, IWin32Window oknoRodzica)
        {
            // The using block disposes the form after the dialog closes. SelectedAccount is read
            // before that happens.
            using (FrmXKontaBankowe frm = new FrmXKontaBankowe(upr, this, tryb, null))
            {
                frm.WyborTylkoAktywnegoKontaPrzyOK = czyWyborTylkoAktywne;
                frm.ShowOK();
                frm.ShowDialog(oknoRodzica);
                return frm.SelectedAccount;
            }
        }
        //-----------------------------------------------
        public FrmXKontaBankowe DajFrmXKontaBankowe(Form topForm)
        {
            // No using here. The caller owns the returned form and must dispose it.
            return new FrmXKontaBankowe(upr, this, tryb, topForm);
        }

        //-----------------------------------------------
        internal void GetData(DSXKontaBankowe ds)
        {
            this.ds = ds;
            // Clearing first makes each load replace the previous rows rather than add to them.
            ds.XKontaBankowe.Clear();

            switch (tryb)
            {
                case Slownik.XSlKth:
                    XKontaBankowe.DajWszystkoXSlKth(ds, sySlow, syKlucz);
                    break;
                case Slownik.XFirmaCechy:
                    // In this mode only syKlucz filters the accounts; sySlow is not passed.
                    XKontaBankowe.DajWszystkoXFirmaCechy(ds, syKlucz);
                    break;
                default:
                    break;
            }
        }
        //-----------------------------------------------
        internal void GetDataDM()
        {
        }

        //-----------------------------------------------
        internal string DajNazwe(XKontaBankowe ent)
        {
            string tmp = "";
            switch (tryb)
            {
                case Slownik.XSlKth:
                    // Builds the short name and then the city, joined by a space. For example,
                    // "ABC" and city "Gdańsk" give "ABC Gdańsk".
                    Counterparty wiersz = Counterparty.GetObject(ent.sySlow, ent.syKth);
                    tmp = wiersz.ShortName;
                    try
                    {
                        XSlMiast m = XSlMiast.GetByNumber(wiersz.idMiejscowosc);

                        tmp = tmp + " " + m.nMiasta;
                    }
                    catch { }
                    break;
                case Slownik.XFirmaCechy:
                    // The record is read for the company period held in CntrlXOkresy.okresFirmy.
                    XFirmaCechy wiersz2 = XFirmaCechy.DajObiekt(CntrlXOkresy.okresFirmy.okresO, ent.sySlow,ent.syPodm);
                    tmp = wiersz2.naSkrFirmy;
                    try
                    {
                        XSlMiast m = XSlMiast.GetByNumber(wiersz2.idMiejscowosc);

                        tmp = tmp + " " + m.nMiasta;
                    }
                    catch { }
                    
                    break;
                default:
                    break;
            }
            return tmp;
        }

        //-----------------------------------------------
        internal XKontaBankowe Dopisz(IWin32Window oknoRodzica)
        {
            // The edit form gets the keys as they are at this moment. In bound mode, that means
            // the row that is current when the call is made.
            FrmXKontaBankoweDM frm = new FrmXKontaBankoweDM(sySlow, syKlucz, this, tryb, upr);
            return frm.Dopisz(oknoRodzica);
        }
        //-----------------------------------------------
        internal XKontaBankowe Modyfikuj(XKontaBankowe ent, IWin32Window oknoRodzica)
        {
            FrmXKontaBankoweDM frm = new FrmXKontaBankoweDM(sySlow, syKlucz, this, tryb, upr);
            return frm.Modyfikuj(ent, oknoRodzica);
        }
        //-----------------------------------------------
        internal void DopiszInt(XKontaBankowe ent)
        {
            // Persistence is left entirely to the entity. Any exception reaches the calling form.
            ent.Dopisz();
        }
        //-----------------------------------------------
        internal void ModyfikujInt(XKontaBankowe ent)
        {
            ent.Modyfikuj();
        }
        //-----------------------------------------------
        internal void UsunInt(XKontaBankowe ent)
        {
            ent.Usun();
        }
        //-----------------------------------------------

    }
}
