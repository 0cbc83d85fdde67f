/*
 * Handles the medical examinations view for one selected person, working on the parent
 * CtrlKPZATR's shared dataset, its chosen person and its chosen contract. Loading data fills the
 * person's XKOP record and examination rows. If the chosen contract is missing or belongs to
 * someone else, loading also picks a default contract. Adding, changing and deleting each check
 * operator rights first, then go through a dialog form and the entity's own save methods. Printing
 * builds a title and subtitle, and either a contract line or a legend of contracts, from the bound
 * rows before showing a print preview.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.Formy;
using Infra.GarmeTor.DaneFirmy;
using Infra.KP.Slowniki;
using Infra.KP.Dziedzinowa;


namespace Infra.KP.Kadry.KPZATR
{
    public class CtrlKPZATR_BADANIA : CtrlOknoWybranaOsobaXKOP
    {
        public const string idElementKolekcji = "KPZATR_BADANIA";
        public const string opismenuElementKolekcji = "Badania lekarskie";

        /// <summary>
        /// Cached edit window, reused while it is still usable.
        /// </summary>
        private FrmKPZATR_BADANIA oknoEdycji;
        private CtrlKPZATR cntrlKPZATR;
        /// <summary>
        /// Set by WczytanieDanychWybranejOsobyDataSet; null before that call or when the person has
        /// no XKOP record.
        /// </summary>
        private XKOP xKop;

        public CtrlKPZATR_BADANIA(CtrlKPZATR cntrlKPZATR)
            : base(cntrlKPZATR)
        {
            this.cntrlKPZATR = cntrlKPZATR;
            // The base field gets the parent's selected person, so Drukuj reads the names from the
            // same object.
            this.wybranaosobaXKOP = cntrlKPZATR.WybranaOsoba;
        }

        public override string IDElementKolekcji
        {
            get { return idElementKolekcji; }
        }

        public override string OPISMENUElementKolekcji
        {
            get { return opismenuElementKolekcji; }
        }

        public CtrlKPZATR CntrlKPZATR
        {
            get { return cntrlKPZATR; }
        }

        public XKOP WybranyXKOP
        {
            get { return xKop; }
        }

        public void WywolanieKPZATR_BADANIA(Form oknowywolujace)
        {
            WywolanieKPZATR_BADANIA(oknowywolujace, false, false, false);
        }

        public void WywolanieKPZATR_BADANIA(Form oknowywolujace, bool showInTaskbar, bool dialog, bool ukryjMenu)
        {

            // The selected-persons collection is initialised from the person-selection dataset
            // before the window opens.
            CntrlKPZATR.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(
                    WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            OtwarcieOknaDoEdycji(oknowywolujace, showInTaskbar, dialog, ukryjMenu);
        }


        public override void OtwarcieOknaDoEdycji(Form oknowywolania)
        {
            OtwarcieOknaDoEdycji(oknowywolania, false, false, false);
        }

        public void OtwarcieOknaDoEdycji(Form oknowywolania, bool showInTaskbar, bool dialog, bool ukryjMenu)
        {
            // A new form is created when none exists yet, the old one is being disposed, or it
            // cannot take focus. Otherwise the same window is opened again.
            if (oknoEdycji == null || oknoEdycji.Disposing || !oknoEdycji.CanFocus)
            {
                oknoEdycji = new FrmKPZATR_BADANIA(this);
            }

            oknoEdycji.OtworzOknoDoEdycji(oknowywolania, showInTaskbar, dialog, ukryjMenu);
        }

        public override Boolean WczytanieDanychWybranejOsobyDataSet()
        {
            // Contracts and work history are loaded first, because the contract search below reads
            // the parent's KPKUPiC table.
            cntrlKPZATR.WczytanieDanychWybranejOsobyDataSet_Umowy();
            cntrlKPZATR.WczytanieDanychWybranejOsobyDataSet_HistoriaPracy();

            KPZATRDataSet.XKOPRow zkRow =
                    cntrlKPZATR.ZATRDataSet.XKOP.PobierzRekord(
                            WybranaOsoba.SymbolXNagObEw,
                            WybranaOsoba.NrEwid);

            // With no matching row, xKop is reset so WybranyXKOP does not keep the previous
            // person's data.
            if (zkRow != null)
            {
                xKop = XKOP.DataRow2XKOP(zkRow);
            }
            else
            {
                xKop = null;
            }

            // Loads every examination for the person's registry number, not limited to one
            // contract; WczytanieDanychWybranejUmowy narrows this.
            cntrlKPZATR.ZATRDataSet.KPKOPBadania.PobierzRekordy(this.WybranaOsoba.NrEwid);

            
            // The current contract is kept only when it belongs to this person.
            if ((cntrlKPZATR.WybranaUmowa == null) || (cntrlKPZATR.WybranaUmowa.nrEwid != this.WybranaOsoba.NrEwid))
            {
                DateTime dataRef = DateTime.Now;
                
                // Searches for the latest "P" contract between DateTime.MinValue and now, and
                // falls back to "D" only when none is found. If both searches fail, WybranaUmowa
                // becomes null, Dopisz then returns null, and WczytanieDanychWybranejUmowy loads
                // nothing.
                KPKUPiC umInicjujaca = 
                            CtrlKPZATR.FindOstatniaUmowaOkres(
                               this.WybranaOsoba.NrEwid,
                               "P",
                               DateTime.MinValue,
                               dataRef,
                               cntrlKPZATR.ZATRDataSet.KPKUPiC);
                
                if (umInicjujaca == null)
                {
                    umInicjujaca =
                            CtrlKPZATR.FindOstatniaUmowaOkres(
                               this.WybranaOsoba.NrEwid,
                               "D",
                               DateTime.MinValue,
                               dataRef,
                               cntrlKPZATR.ZATRDataSet.KPKUPiC);
                }

                cntrlKPZATR.WybranaUmowa = umInicjujaca;

            }
            
            // Always returns true, whether or not a record or contract was found.
            return true;
        }

        public Boolean WczytanieDanychWybranejUmowy()
        {
            KPKUPiC umInicjujaca = cntrlKPZATR.WybranaUmowa;

            // Without a chosen contract nothing is reloaded, so the rows from the per-person load
            // stay in place.
            if (umInicjujaca != null)
            {
                cntrlKPZATR.ZATRDataSet.KPKOPBadania.PobierzRekordy(
                        this.WybranaOsoba.NrEwid,
                        umInicjujaca.typUmowy,
                        umInicjujaca.nrUmowy);
            }

            return true;
        }

        /// <summary>
        /// Either the general EDYCJA right or the specific NOWY right is enough. Returns null when
        /// no contract is chosen or the dialog is not confirmed, and then nothing is saved.
        /// </summary>
        public KPKOPBadania Dopisz(IWin32Window oknoRodzica)
        {
            Uprawnienia upr = cntrlKPZATR.UprawnieniaOperatora;
            if (!upr.CzyUprawniony("KP", "ZATR", "BADANIA", "EDYCJA")
                    && !upr.CzyUprawniony("KP", "ZATR", "BADANIA", "NOWY"))
            {
                throw new BrakUprawnienException();
            }

            KPKUPiC wybranaUmowa = cntrlKPZATR.WybranaUmowa;
            KPKOPBadania ent = null;

            if (wybranaUmowa == null)
            {
                return ent;
            }

            FrmKPZATR_BADANIA_Dopisz okno = new FrmKPZATR_BADANIA_Dopisz(upr);
            // The dialog gets the chosen contract's registry number, type and number. The new
            // entry is saved only when the result is OK.
            if (okno.Dopisz(wybranaUmowa.nrEwid, wybranaUmowa.typUmowy, wybranaUmowa.nrUmowy, oknoRodzica) == DialogResult.OK)
            {
                ent = okno.KPKOPBadania;
                ent.Dopisz();
            }

            return ent;
        }

        public KPKOPBadania Modyfikuj(KPKOPBadania ent, IWin32Window oknoRodzica)
        {
            Uprawnienia upr = cntrlKPZATR.UprawnieniaOperatora;
            if (!upr.CzyUprawniony("KP", "ZATR", "BADANIA", "EDYCJA") && !upr.CzyUprawniony("KP", "ZATR", "BADANIA", "ZMIANA"))
            {
                throw new BrakUprawnienException();
            }

            KPKOPBadania wpis = null;
            FrmKPZATR_BADANIA_Dopisz okno = new FrmKPZATR_BADANIA_Dopisz(upr);

            if (okno.Modyfikuj(ent, oknoRodzica) == DialogResult.OK)
            {
                wpis = okno.KPKOPBadania;
                // The date and code come from the entry passed in, not from the dialog's result,
                // so dataBadania must have a value or .Value throws.
                wpis.Modyfikuj(ent.dataBadania.Value, ent.kodBadania);
            }

            return wpis;
        }

        /// <summary>
        /// Needs either the EDYCJA or the USUN right; the entry is deleted straight away, with no
        /// confirmation step here.
        /// </summary>
        public void UsunInt(KPKOPBadania ent)
        {
            Uprawnienia upr = cntrlKPZATR.UprawnieniaOperatora;
            if (!upr.CzyUprawniony("KP", "ZATR", "BADANIA", "EDYCJA") && !upr.CzyUprawniony("KP", "ZATR", "BADANIA", "USUN"))
            {
                throw new BrakUprawnienException();
            }

            ent.Usun();
        }

        public void Drukuj(InfraFlexGrid grid, System.Windows.Forms.BindingSource dane, bool pojedynczaUmowa, IWin32Window oknoRodzica)
        {
            // Printing needs the DRUK right itself; EDYCJA alone is not enough.
            if (!cntrlKPZATR.UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "BADANIA", "DRUK"))
            {
                throw new BrakUprawnienException();
            }

            string tytul = "Ewidencja osobowa. Badania.";
            // Trim removes only outer spaces: parts "A", "B", "" give "A B", but an empty middle
            // part leaves a double space inside.
            string nazwisko = string.Format("{0} {1} {2}",
                    this.wybranaosobaXKOP.Nazwisko,
                    this.wybranaosobaXKOP.Imie1,
                    this.wybranaosobaXKOP.Imie2).Trim();
            string podtytul = "Pracownik: " + nazwisko;

            string legenda = null;
            XFirmaCechy xfirCechy;

            if (pojedynczaUmowa)
            {
                KPKUPiC wybranaUmowa = cntrlKPZATR.WybranaUmowa;
                string nazwaUmowy = KPSlUmowy.DajNazwe(wybranaUmowa.typUmowy, wybranaUmowa.kodUmowy);
                DateTime? dataDo = null;
                // The actual termination date wins over the contract's planned end date. When both
                // equal the zero date, the subtitle ends after "od dnia".
                if (wybranaUmowa.dataZakoncz != XKPConst.DataZerowa)
                {
                    dataDo = wybranaUmowa.dataZakoncz;
                }
                else if (wybranaUmowa.dataUmowyDo != XKPConst.DataZerowa)
                {
                    dataDo = wybranaUmowa.dataUmowyDo;
                }
                
                string dataUmowy = string.Format("Dotyczy umowy: {0} od dnia {1}",
                                        nazwaUmowy,
                                        wybranaUmowa.dataUmowyOd.ToShortDateString());
                if (dataDo.HasValue)
                    dataUmowy += " do dnia " + dataDo.Value.ToShortDateString();

                podtytul = podtytul + Environment.NewLine + dataUmowy;
            }
            else
            {
                legenda = "Legenda: " + Environment.NewLine;
                // Used as a set, so each contract number gets one legend line, in the order first
                // seen. For example, rows with numbers 5, 5, 7 give two lines.
                Dictionary<string, bool> umowy = new Dictionary<string, bool>();
                
                // Walks the binding source's current list, so only the rows the grid currently
                // shows feed the legend.
                foreach (var obj in dane.List)
                {
                    KPZATRDataSet.KPKOPBadaniaRow row =
                        (KPZATRDataSet.KPKOPBadaniaRow)((DataRowView)obj).Row;

                    if (!umowy.ContainsKey(row.NrUmowy))
                    {
                        umowy.Add(row.NrUmowy, true);
                        legenda += string.Format("Nr umowy {0}: {1}{2}",
                                        row.NrUmowy, row.CustomDaneUmowy, Environment.NewLine);
                    }


                }
            }
            DrukowanieGrida wydruk = new DrukowanieGrida(grid, dane)
            {
                Tytul = tytul,
                Podtytul = podtytul
            };

            xfirCechy = CntrlDaneFirmy.DajDomyslneXFirmaCechy();
            // The company name stays null when there is no default company data.
            wydruk.NazwaFirmy = xfirCechy == null ? null : xfirCechy.naSkrFirmy;
            // In single-contract mode legenda is still null here, so no legend is set.
            wydruk.Legenda = legenda;
            wydruk.PokazPodgladWydruku(oknoRodzica);
        }
    }
}
