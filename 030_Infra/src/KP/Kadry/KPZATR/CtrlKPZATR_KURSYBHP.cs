/*
 * Runs the "Kursy BHP" view for the person chosen in a parent CtrlKPZATR. It keeps one
 * FrmKPZATR_KURSYBHP window and reuses it, loads the person's XKOP record and course rows into the
 * parent's ZATRDataSet, and picks a current contract when the parent has none for this person.
 * Add, change and delete first check the operator's rights held by the parent, then go through a
 * FrmKPZATR_KURSYBHP_Dopisz dialog or the entity's own methods. Printing builds a title and a
 * subtitle, plus either the contract's period or a legend of contracts, and shows a preview of the
 * grid. The chosen person, the chosen contract and the data set all belong to the parent and are
 * shared by these calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Kadry.KPZATR
{
    public class CtrlKPZATR_KURSYBHP : CtrlOknoWybranaOsobaXKOP
    {
        public const string idElementKolekcji = "KPZATR_KURSYBHP";
        public const string opismenuElementKolekcji = "Kursy BHP";

        /// <summary>
        /// The one edit window for this control. It is built again only when OtwarcieOknaDoEdycji
        /// finds it missing or unusable.
        /// </summary>
        private FrmKPZATR_KURSYBHP oknoEdycji;
        private CtrlKPZATR cntrlKPZATR;

        /// <summary>
        /// Set by WczytanieDanychWybranejOsobyDataSet, and null when the data set has no XKOP row
        /// for the chosen person.
        /// </summary>
        Infra.GarmeTor.XKP.XKOP xKop;
        KPKUPiC kpkupic;

        public CtrlKPZATR_KURSYBHP(CtrlKPZATR cntrlKPZATR) : base(cntrlKPZATR)
        {
            this.cntrlKPZATR = cntrlKPZATR;
            // Copies the parent's chosen person into the base field, which Drukuj later reads for
            // the employee's name.
            this.wybranaosobaXKOP = cntrlKPZATR.WybranaOsoba;
        }
        public override string IDElementKolekcji { get { return idElementKolekcji; } }
        public override string OPISMENUElementKolekcji { get { return opismenuElementKolekcji; } }

        public CtrlKPZATR CntrlKPZATR { get { return this.cntrlKPZATR; } }
        public XKOP WybranyXKOP {
            get { return this.xKop; }
        }

        public void WywolanieKPZATR_KURSYBHP(Form oknowywolujace)
        {
            WywolanieKPZATR_KURSYBHP(oknowywolujace, false, false, false);
        }

        public void WywolanieKPZATR_KURSYBHP(Form oknowywolujace, bool showInTaskbar, bool dialog, bool ukryjMenu)
        {
            // Sets up the parent's collection of chosen people from the selection data set before
            // the window opens.
            cntrlKPZATR.WybranaOsoba.InicjowanieKolekcjiWybranychOsob(WyborOsobKontekst.WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
            OtwarcieOknaDoEdycji(oknowywolujace, showInTaskbar, dialog, ukryjMenu);
        }

        public override void OtwarcieOknaDoEdycji(Form oknowywolania)
        {
            OtwarcieOknaDoEdycji(oknowywolania, false, false, false);
        }
        public void OtwarcieOknaDoEdycji(Form oknowywolania, bool showInTaskbar, bool dialog, bool ukryjMenu)
        {
            // A new window is made when none exists yet, when the old one is being disposed, or
            // when it can no longer take focus, for example after it has been closed.
            if (oknoEdycji == null || oknoEdycji.Disposing || !oknoEdycji.CanFocus)
            {
                this.oknoEdycji = new FrmKPZATR_KURSYBHP(this);
            }

            this.oknoEdycji.OtworzOknoDoEdycji(oknowywolania, showInTaskbar, dialog, ukryjMenu);
        }

        public override bool WczytanieDanychWybranejOsobyDataSet()
        {
            // Contracts and work history are loaded first so that the KPKUPiC table is filled
            // before the contract search below.
            cntrlKPZATR.WczytanieDanychWybranejOsobyDataSet_Umowy();
            cntrlKPZATR.WczytanieDanychWybranejOsobyDataSet_HistoriaPracy();
            KPZATRDataSet.XKOPRow xop = cntrlKPZATR.ZATRDataSet.XKOP.PobierzRekord(WybranaOsoba.SymbolXNagObEw, WybranaOsoba.NrEwid);
            if (xop != null)
                this.xKop = GarmeTor.XKP.XKOP.DataRow2XKOP(xop);
            else
                this.xKop = null;

            // Loads the course rows for every contract of the person. WczytanieDanychWybranejUmowy
            // narrows them to one contract.
            cntrlKPZATR.ZATRDataSet.KPKOPKursBHP.PobierzRekordy(WybranaOsoba.NrEwid);

            // The chosen contract is replaced only when there is none or it belongs to another
            // person. The search runs up to the current time and tries type "P" first, then "D".
            // If neither is found, the contract stays null.
            if ((this.cntrlKPZATR.WybranaUmowa == null) || (this.cntrlKPZATR.WybranaUmowa.nrEwid != WybranaOsoba.NrEwid))
            {
                DateTime data = DateTime.Now;
                KPKUPiC kpkupic_;
                kpkupic_ = CtrlKPZATR.FindOstatniaUmowaOkres(WybranaOsoba.NrEwid, "P", DateTime.MinValue, data, cntrlKPZATR.ZATRDataSet.KPKUPiC);
                if (kpkupic_ == null)
                {
                    kpkupic_ = CtrlKPZATR.FindOstatniaUmowaOkres(WybranaOsoba.NrEwid, "D", DateTime.MinValue, data, cntrlKPZATR.ZATRDataSet.KPKUPiC);
                }
                cntrlKPZATR.WybranaUmowa = kpkupic_;
            }
            return true;
        }

        public bool WczytanieDanychWybranejUmowy()
        {
            KPKUPiC kpkupic_;
            kpkupic_ = this.cntrlKPZATR.WybranaUmowa;
            // With no chosen contract, the rows loaded earlier stay as they are.
            if (kpkupic_ != null)
                this.cntrlKPZATR.ZATRDataSet.KPKOPKursBHP.PobierzRekordy(WybranaOsoba.NrEwid, kpkupic_.typUmowy, kpkupic_.nrUmowy);
            return true;
        }

        public KPKOPKursBHP Dopisz(IWin32Window oknoRodzica)
        {
            Uprawnienia uprawnienia = this.cntrlKPZATR.UprawnieniaOperatora;
            // Either EDYCJA or NOWY is enough. Only an operator with neither right gets
            // BrakUprawnienException.
            if (!uprawnienia.CzyUprawniony("KP", "ZATR", "KBHP", "EDYCJA") && (!uprawnienia.CzyUprawniony("KP", "ZATR", "KBHP", "NOWY")))
                throw new BrakUprawnienException();

            KPKUPiC kpkupic_ = this.cntrlKPZATR.WybranaUmowa;
            KPKOPKursBHP ent = null;

            // Without a chosen contract nothing is added and null is returned.
            if (kpkupic_ == null)
                return ent;

            FrmKPZATR_KURSYBHP_Dopisz frm = new FrmKPZATR_KURSYBHP_Dopisz(uprawnienia);
            // The entity from the dialog is saved only on OK. On cancel, null is returned.
            if (frm.Dopisz(kpkupic_.nrEwid, kpkupic_.typUmowy, kpkupic_.nrUmowy, oknoRodzica) == DialogResult.OK)
            {
                ent = frm.KPKOPKursBHP;
                ent.Dopisz();
            }
            return ent;
        }

        public KPKOPKursBHP Modyfikuj(KPKOPKursBHP ent, IWin32Window oknoRodzica)
        {
            Uprawnienia uprawnienia = this.cntrlKPZATR.UprawnieniaOperatora;
            if (!uprawnienia.CzyUprawniony("KP", "ZATR", "KBHP", "EDYCJA") && (!uprawnienia.CzyUprawniony("KP", "ZATR", "KBHP", "ZMIANA")))
                throw new BrakUprawnienException();

            KPKOPKursBHP result = null;

            FrmKPZATR_KURSYBHP_Dopisz frm = new FrmKPZATR_KURSYBHP_Dopisz(uprawnienia);
            if (frm.Modyfikuj(ent, oknoRodzica) == DialogResult.OK)
            {
                result = frm.KPKOPKursBHP;
                // The save is given the course date read from ent, the entity that was passed in.
                result.Modyfikuj(ent.dataKursu.Value);
            }
            return result;
        }

        public void UsunInt(KPKOPKursBHP ent)
        {
            Uprawnienia uprawnienia = this.cntrlKPZATR.UprawnieniaOperatora;
            // Either EDYCJA or USUN allows the deletion.
            if (!uprawnienia.CzyUprawniony("KP", "ZATR", "KBHP", "EDYCJA") && (!uprawnienia.CzyUprawniony("KP", "ZATR", "KBHP", "USUN")))
                throw new BrakUprawnienException();

            ent.Usun();
        }

        public void Drukuj(InfraFlexGrid grid, BindingSource dane, bool pojedynczaUmowa, IWin32Window oknoRodzica)
        {
            // Printing needs only the DRUK right, whatever the editing rights.
            if (!this.cntrlKPZATR.UprawnieniaOperatora.CzyUprawniony("KP", "ZATR", "KBHP", "DRUK"))
                throw new BrakUprawnienException();

            string tytul = "Ewidencja osobowa. Kursy BHP.";
            // Trim drops the trailing space left when Imie2 is empty.
            string osoba = string.Format("{0} {1} {2}", wybranaosobaXKOP.Nazwisko, wybranaosobaXKOP.Imie1, wybranaosobaXKOP.Imie2).Trim();
            string podtytul = "Pracownik: " + osoba;
            string legenda = null;

            Infra.GarmeTor.XFirmaCechy xFirma;

            if (pojedynczaUmowa)
            {
                // In single-contract mode the parent's chosen contract is read directly.
                Infra.KP.Dziedzinowa.KPKUPiC umowa = this.cntrlKPZATR.WybranaUmowa;
                string nazwaUmowy = KPSlUmowy.DajNazwe(umowa.typUmowy, umowa.kodUmowy);
                DateTime? dataDo;
                dataDo = null;
                // XKPConst.DataZerowa marks an unset date. The actual end date dataZakoncz takes
                // precedence over the planned dataUmowyDo. If both are unset, the subtitle has no
                // "do dnia" part.
                if (umowa.dataZakoncz != XKPConst.DataZerowa)
                    dataDo = umowa.dataZakoncz;
                else if (umowa.dataUmowyDo != XKPConst.DataZerowa)
                    dataDo = umowa.dataUmowyDo;

                string dotyczyokresu = string.Format("Dotyczy umowy: {0} od dnia {1}", nazwaUmowy, umowa.dataUmowyOd.ToShortDateString());
                if (dataDo != null)
                    dotyczyokresu += " do dnia " + ((DateTime)dataDo).ToShortDateString();
                podtytul += Environment.NewLine + dotyczyokresu;
            }
            else
            {
                // In all-contracts mode each contract number appears once in the legend, in the
                // order it is first met in the bound list. The dictionary only records which
                // numbers have already been written.
                legenda = "Legenda: " + Environment.NewLine;
                Dictionary<string, bool> slownikUmowKodow = new Dictionary<string, bool>();
                foreach (object obj in dane.List)
                {
                    var row = (KPZATRDataSet.KPKOPKursBHPRow)((DataRowView)obj).Row;
                    if (!slownikUmowKodow.ContainsKey(row.NrUmowy))
                    {
                        slownikUmowKodow.Add(row.NrUmowy, true);
                        legenda += string.Format("Nr umowy {0}: {1}{2}", row.NrUmowy, row.CustomDaneUmowy, Environment.NewLine);

                    }
                }
            }

            // The grid is cast to C1FlexGrid so the printing helper can use it together with the
            // same bound rows.
            var dgrida = new DrukowanieGrida((C1.Win.C1FlexGrid.C1FlexGrid)grid, dane) 
            { Tytul = tytul, Podtytul = podtytul };
            xFirma= GarmeTor.DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy();
            // When no default company features are returned, the company name stays null.
            dgrida.NazwaFirmy = xFirma?.naSkrFirmy;
            dgrida.Legenda = legenda;
            dgrida.PokazPodgladWydruku(oknoRodzica);
        }
    }
}
