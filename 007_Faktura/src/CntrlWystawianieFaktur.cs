/*
 * Drives the issuing, editing and copying of invoices, both for the forms that edit them and for
 * batch copying. Entry points first check permissions, then open forms that receive this
 * controller and share its public fields: the header being edited, its extra-info record, the item
 * dataset, the edit-mode flag and the lists of VAT markers. Loader methods fill typed datasets
 * with registers, contractors, currencies, payment methods, bank accounts and price lists.
 * ZapiszFakture writes the header, extra info, items, advance links, warehouse updates, rent rows
 * and markers inside one database transaction. FakturaZParagonu copies one invoice into a new one
 * and reopens it for editing, while GenerujFaktury copies a numbered range into new invoices.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Kasa;
using Infra.NFK;
using Infra.GarmeTor;
using Infra.Narzedzia;
using Infra.Standardy;
using System.Collections.Generic;

namespace Faktura
{
    /// <summary>
    /// One instance holds the state of a single invoice session. Forms get it through their
    /// constructors and read and write its public fields, so the fields below are state shared
    /// between this controller and those forms.
    /// </summary>
    [InfraExecutable("FAKT", "FAKTURA")
    ,DbVersion(3, 53)]
    public class CntrlWystawianieFaktur
    {
        /// <summary>
        /// Header as it stood when editing began. In edit mode ZapiszFakture reads its key to
        /// detach linked CRMZlecNag rows and then deletes it, using faFaktNag instead when this is
        /// null.
        /// </summary>
        public FAFaktNag faFaktNagOld;
        /// <summary>
        /// Header being built or edited. ZapiszFakture gives it a number when it is 0, inserts it
        /// and rewrites walutaKwota as the sum of the items' net and VAT values.
        /// </summary>
        public FAFaktNag faFaktNag;
        public FAFaktPoz faFaktPoz;
        /// <summary>
        /// Extra-info record that belongs to the header. In edit mode ZapiszFakture loads it by the
        /// header key when it is null. On a new invoice ZapiszFakture dereferences it directly, so
        /// it must already be set before that call.
        /// </summary>
        public FAFaktNagDodInfo faFaktNagDodInfo;
        public decimal przeterminowane;   // nie przeterminowane - to mam na WW i akcept - po zaksięgowaniu one są w NFK !!!
        public decimal przekroczenie;
        /// <summary>
        /// Period key copied from CntrlXOkresy.okresFirmy when the instance is built and passed on
        /// to the settlement lookup.
        /// </summary>
        public short okresO;
        public DSFaktNagPoz ds;
        /// <summary>
        /// Holds the advances chosen in the selection form. It stays null until DajZaliczki has run
        /// once.
        /// </summary>
        public ArrayList zaliczki;
        public InfraDF df;
        /// <summary>
        /// True when the user fails the permission check made in the constructor. It is computed
        /// once per instance.
        /// </summary>
        public bool    tylkoWidok;
        /// <summary>
        /// False while a new invoice has not been saved yet. Modyfikuj sets it, and so does
        /// ZapiszFakture after a successful save, so every later save takes the delete-and-reinsert
        /// path.
        /// </summary>
        public bool    modyfikacja;
        /// <summary>
        /// Cleared by DodajPozycje each time before it opens the item form. Only a value set during
        /// that form's run triggers the pull of WZ documents.
        /// </summary>
        public bool    WZ_MELVONIA;
        /// <summary>
        /// When true, the final save that prints a receipt also uses the receipt number as the
        /// invoice number.
        /// </summary>
        public bool paragonBezFaktury;
        /// <summary>
        /// Once set, WystawKP returns at once. It is set after a cash document has been added, and
        /// on the controller that FakturaZParagonu creates.
        /// </summary>
        public bool byloKP;
        /// <summary>
        /// Set only on the controller that FakturaZParagonu creates for the copied invoice.
        /// </summary>
        public bool fakturaZParagonu;
        /// <summary>
        /// Set by DajDaneCennikiPoz when the header's register equals the FAREJFIRMA or
        /// FAREJNIEFIRMA parameter. In that case only the CZYNSZ price list is offered.
        /// </summary>
        public bool    czynsz;
        public string vStartPlatnikSySlow = "";
        public string vStartPlatnikSyKth  = "";
        /// <summary>
        /// Each entry, taken through ToString, becomes one FAFaktNagZnaczniki row in group GTU_S
        /// when the invoice is saved. Entries of proceduryVat go to group PROC_S in the same way,
        /// and empty lists write no rows.
        /// </summary>
        public ArrayList grupyTowarowVat = new ArrayList();
        public ArrayList proceduryVat    = new ArrayList();
        /// <summary>
        /// Permission object for the session. It also supplies database access, the operator login
        /// and the description copied into the header.
        /// </summary>
        private Uprawnienia upr;

        #region Konstruktor i zarzadzane zmienne

        /// <summary>
        /// The view-only flag and the period key are computed here once. Later changes to
        /// permissions or to the company period are not seen by this instance.
        /// </summary>
        public CntrlWystawianieFaktur(Uprawnienia pUpr)
        {
            this.upr     = pUpr;
            tylkoWidok   = !upr.CzyUprawniony("FAKT", "FAKTURY", "WIDOK", "EDYCJA");
            okresO       = (short)CntrlXOkresy.okresFirmy.okresO;
        }


        #endregion Konstruktor

        #region UchwytDoObiektu
        /// <summary>
        /// Returns a new instance on every call, so no invoice state carries over between two
        /// callers.
        /// </summary>
        public static CntrlWystawianieFaktur DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlWystawianieFaktur(pUpr);
        }
        #endregion UchwytDoObiektu

        /// <summary>
        /// Needs only the WIDOK permission. It opens the warehouse selection form on a CntrlTT that
        /// has no header and no item table, uses today's year and month, and is set to show-only.
        /// </summary>
        [InfraExecutable("FAKT", "FAKTURY: Przeglądanie stanów magazynowych")
        ,InfraPerm("FAKT", "FAKTURY", "WIDOK")]
        public void PrzegladanieStanowMagazynowych()
        {
            if (upr.CzyUprawniony("FAKT", "FAKTURY", "WIDOK"))
            {
                FrmWyborZakMag frm = new FrmWyborZakMag(new CntrlTT(null, null, DateTime.Today.Year, DateTime.Today.Month, upr) { tylkoPokaz = true });
                frm.Pokaz(null);
            }
            else 
                OknaDialogowe.BrakUprawnieniaDoFunkcji();

        }

        #region WystawianieFaktur - dodawanie
        /// <summary>
        /// Starts a new invoice. The start form gets read-only false and this controller, so
        /// anything the form sets on the public fields stays on this instance.
        /// </summary>
        [InfraExecutable("FAKT", "FAKTURA: Wystawianie faktur")
        ,InfraPerm("FAKT", "FAKTURY", "EDYCJA")]
        public void Dopisz()
        {
            if (upr.CzyUprawniony("FAKT", "FAKTURY", "WIDOK", "EDYCJA"))
            {
                using (FrmWystawianieFakturStart frm = new FrmWystawianieFakturStart(false, upr, this))
                    frm.Dodaj(null);
            }
            else 
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        /// <summary>
        /// Opens the pattern form. When the form reports utworzonaFaktura, the header it picked is
        /// copied into the register it returned, and the copy runs before the form is disposed.
        /// </summary>
        [InfraExecutable("FAKT", "FAKTURA: Wystawianie faktury na podstawie wzorca")
        ,InfraPerm("FAKT", "FAKTURY", "EDYCJA")]
        public void WgWzorca()
        {
            if (upr.CzyUprawniony("FAKT", "FAKTURY", "WIDOK", "EDYCJA"))
            {
                using (FrmPobierzWzor f = new FrmPobierzWzor(upr, this))
                {
                    f.ShowDialog();
                    if (f.utworzonaFaktura)
                    {
                        FakturaZParagonu(f.fN, f.rejestrNowejFaktury);
                    }
                }
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        /// <summary>
        /// The form gets this controller. GenerujFaktury below does the copying of a range once it
        /// is given a register, a period, a number range, new dates and a payment method.
        /// </summary>
        [InfraExecutable("FAKT", "FAKTURA: Generowanie wielu faktur na podstawie wzorca")
        ,InfraPerm("FAKT", "FAKTURY", "EDYCJA")]
        public void GenerujPrzedzialWgPoprzednich()
        {
            if (upr.CzyUprawniony("FAKT", "FAKTURY", "WIDOK", "EDYCJA"))
            {
                using (FrmGenerujPrzedzialWgPoprzednich frm = new FrmGenerujPrzedzialWgPoprzednich(upr, this))
                {
                    frm.ShowDialog();
                }
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }
        /// <summary>
        /// With pTylkoPrzegladanie true no permission is checked and the form opens read-only. Both
        /// branches set edit mode and point faFaktNagOld and faFaktNag at the same ent object, so a
        /// change made through one field shows through the other.
        /// </summary>
        public void Modyfikuj(bool pTylkoPrzegladanie, FAFaktNag ent, IWin32Window oknoRodzica)
        {
            if (pTylkoPrzegladanie)
            {
                using (FrmWystawianieFakturStart frm = new FrmWystawianieFakturStart(pTylkoPrzegladanie, upr, this))
                {
                    this.modyfikacja = true;
                    this.faFaktNagOld = ent;
                    this.faFaktNag = ent;
                    frm.Modyfikuj(oknoRodzica);
                }
            }
            else if (upr.CzyUprawniony("FAKT", "FAKTURY", "WIDOK", "EDYCJA"))
            {
                this.modyfikacja = true;
                this.faFaktNagOld = ent;
                this.faFaktNag = ent;
                using (FrmWystawianieFakturStart frm = new FrmWystawianieFakturStart(false, upr, this))
                {
                    frm.Modyfikuj(oknoRodzica);
                }
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        #endregion

        #region Rejestry faktur

        /// <summary>
        /// Clears and reloads the register list. Only for a new invoice outside view mode, and only
        /// when CZYOPERDOREJESTRU is "T", does it drop registers the login has no FAOper_Rejestr
        /// link to. Login and register are compared in upper case.
        /// </summary>
        public DSRejFakt GetDataRejFakt(DSRejFakt ds, bool pTylkoPrzegladanie)
        {
            ds.FARejFakt.Clear();
            FARejFakt.DajTylkoFaktury(ds);
            if (!this.modyfikacja && !pTylkoPrzegladanie)
            {
                if (FAParGlob.DajObiekt("CZYOPERDOREJESTRU").wartoscParam != "T")
                    return ds;

                // The loop runs backwards so a removal never shifts rows that are still to be
                // checked. With rows A, B, C where only B is linked: C is removed at index 2, B is
                // kept at index 1 and A is removed at index 0.
                for (int i = ds.FARejFakt.Rows.Count - 1; i >= 0; i--)
                {
                    DSRejFakt.FARejFaktRow r = (DSRejFakt.FARejFaktRow)ds.FARejFakt.Rows[i];
                    if (!FAOper_Rejestr.CzyIstnieje(upr.Login.ToUpper(), r.RejestrFaktur.ToUpper()))
                        ds.FARejFakt.RemoveFARejFaktRow(r);
                }
            }
            return ds;
        }

        /// <summary>
        /// Keeps only the two rent registers named by the FAREJFIRMA and FAREJNIEFIRMA parameters,
        /// read from CZParGlob on every call. When no CZYNSZ price list exists the table is
        /// emptied, so rent invoicing then offers no register at all.
        /// </summary>
        public DSRejFakt UsunRejestryNieCzynsz(DSRejFakt ds)
        {
            if (FAWykCen.CzyIstnieje("CZYNSZ"))
            {
                DostepBd vPom = upr.DajDostepBd();
                string vRejFirma = vPom.PolDajStr("select WartoscParam from CZParGlob where SyParam='FAREJFIRMA'");
                string vRejNieFirma = vPom.PolDajStr("select WartoscParam from CZParGlob where SyParam='FAREJNIEFIRMA'");
                for (int i = ds.FARejFakt.Rows.Count - 1; i >= 0; i--)
                {
                    DSRejFakt.FARejFaktRow r = (DSRejFakt.FARejFaktRow)ds.FARejFakt.Rows[i];
                    if (r.RejestrFaktur != vRejFirma && r.RejestrFaktur != vRejNieFirma)
                        ds.FARejFakt.RemoveFARejFaktRow(r);
                }
            }
            else
                    ds.FARejFakt.Clear();
            return ds;
       }

        /// <summary>
        /// The opposite filter to UsunRejestryNieCzynsz: it removes the two rent registers and
        /// keeps the rest. Without a CZYNSZ price list the table is left as it is, so the two
        /// methods split the list into two parts only when that list exists.
        /// </summary>
        public DSRejFakt UsunRejestryDlaCzynszy(DSRejFakt ds)
        {
            if (FAWykCen.CzyIstnieje("CZYNSZ"))
            {
                DostepBd vPom = upr.DajDostepBd();
                string vRejFirma = vPom.PolDajStr("select WartoscParam from CZParGlob where SyParam='FAREJFIRMA'");
                string vRejNieFirma = vPom.PolDajStr("select WartoscParam from CZParGlob where SyParam='FAREJNIEFIRMA'");
                for (int i = ds.FARejFakt.Rows.Count - 1; i >= 0; i--)
                {
                    DSRejFakt.FARejFaktRow r = (DSRejFakt.FARejFaktRow)ds.FARejFakt.Rows[i];
                    if (r.RejestrFaktur == vRejFirma || r.RejestrFaktur == vRejNieFirma)
                        ds.FARejFakt.RemoveFARejFaktRow(r);
                }
            }
            return ds;
        }

        #endregion Rejestry faktur

        #region Kontrahenci, Waluty, Sposoby Zaplaty, Konta bankowe

        /// <summary>
        /// Loads only category K rows into XNagObEw and empties XSlKth, so contractor rows have to
        /// be filled separately afterwards.
        /// </summary>
        public DSXSlKth GetDataXNagObEwXSlKth(DSXSlKth ds)
        {
            ds.XNagObEw.Clear();
            XNagObEw.DajWszystkoSingleTableKategoria(ds, 'K');
            ds.XSlKth.Clear();
            return ds;
        }


        /// <summary>
        /// Clears the table first, so repeated calls replace the rows instead of adding to them.
        /// </summary>
        public DSXWykazWalut GetDataXWykazWalut(DSXWykazWalut dsXWykazWalut)
        {
            dsXWykazWalut.XWykazWalut.Clear();
            XWykazWalut.DajWszystko(dsXWykazWalut);
            return dsXWykazWalut;
        }

        /// <summary>
        /// Clears the table and reloads every payment method.
        /// </summary>
        public DSXSposobyZaplaty GetDataSposobyZaplaty(DSXSposobyZaplaty ds)
        {
            ds.XSposobyZaplaty.Clear();
            XSposobyZaplaty.DajWszystko(ds);
            return ds;
        }

        /// <summary>
        /// Bank accounts come from the XFirmaCechy record active for the current period under code
        /// XFC, keyed by its syPodm.
        /// </summary>
        public DSFaktNagPoz GetKontaBankowe(DSFaktNagPoz ds)
        {
            XFirmaCechy vXFC = XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC");
            ds.XKontaBankowe.Clear();
            XKontaBankowe.DajWszystkoXFirmaCechyDlaFaktury(ds, vXFC.syPodm);
            return ds;
        }

        #endregion Kontrahenci, Waluty, Sposoby Zaplaty, Konta bankowe

        /// <summary>
        /// The dictionary code comes from the SLOWSPRZEDAWCA parameter. Each entry has its newlines
        /// turned into spaces and is trimmed, so "A\r\nB " becomes "A B". Any exception is
        /// swallowed and returns whatever had been loaded up to that point.
        /// </summary>
        public DSXSlowPom GetHandlowcow(DSXSlowPom ds)
        {
            try
            {
                string vSlowSprzedawca = FAParGlob.DajObiekt("SLOWSPRZEDAWCA").wartoscParam;
                XSlowPomPozycje.DajWszystkoDlaModuluSlownika("FAKT", vSlowSprzedawca, ds);
                foreach (DSXSlowPom.XSlowPomPozycjeRow r in ds.XSlowPomPozycje.Rows)
                    r.Pozycja = r.Pozycja.Replace(Environment.NewLine, " ").Trim();
            }
            catch
            { }
            return ds;
        }





        #region Nagłówki Faktur - Wyszukiwarka

        /// <summary>
        /// Clears the help table and fills it with the headers of one register for one sales year
        /// and month.
        /// </summary>
        public DSFaktNagPoz DajFaNagHelp(string pRejFakt, int pRokSprzedazy, int pMiesSprzedazy, DSFaktNagPoz dss)
        {
            dss.FAFaktNagHelp.Clear();
            FAFaktNag.DajFAFaktNagHelpRejRokMies(pRejFakt, pRokSprzedazy, pMiesSprzedazy, dss);
            return dss;
        }

        #endregion
        #region WystawianieFaktur - Nagłówek

        /// <summary>
        /// The group dictionary code comes from GRUPAPLATNIK. The payer's first assignment row
        /// supplies SyGrKth2, and the group name is then looked up, giving a text such as "G1 -
        /// name". A blank parameter, no assignment row or any exception gives an empty string.
        /// </summary>
        public string DajGrupaPlatnika(string pSySlow, string pSyKth)
        {
            try
            {
                string vKod = FAParGlob.DajObiekt("GRUPAPLATNIK").wartoscParam;
                if (!string.IsNullOrWhiteSpace(vKod))
                {
                    DataSet vDs = new DataSet();
                    vDs = XGrSyKth.DajWszystkoSySlowSyKth(vKod, pSySlow, pSyKth, vDs);
                    if (vDs.Tables[0].Rows.Count > 0)
                    {
                        string vSyGr = vDs.Tables[0].Rows[0]["SyGrKth2"].ToString();
                        XGrKthNag vG = XGrKthNag.DajObiekt(vKod, vSyGr);
                        return vSyGr + " - " + vG.nzGrKth;
                    }
                    return "";
                }
                return "";
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Returns the text picked in the form. When nothing or only whitespace comes back, the
        /// remarks passed in are returned unchanged.
        /// </summary>
        public string UwagiHelp(string pUwagi, IWin32Window pOknoRodzica)
        {
            string z = "";
            using (FrmUwagiHelp frm = new FrmUwagiHelp(upr, this))
                z = frm.Szukaj(pOknoRodzica);
            if (string.IsNullOrWhiteSpace(z))
                return pUwagi;
            else
                return z;
        }

        public void DajPrzeterminowaneNaleznosciIKredyt(string pSySlow, string pSyKth)
        {
            FKRDekrety.DajRDekretyDoRozliczenWN(okresO, pSySlow, pSyKth);
            this.przeterminowane = 0;
            this.przekroczenie = 0;
        }

        public decimal DajKwotePrzekroczeniaKredytuKupieckiego(string pSySlow, string pSyKth)
        {
            return 0;
        }

        #endregion WystawianieFaktur - Nagłówek
        #region WystawianieFaktur - Pozycje

        /// <summary>
        /// Returns the item the form produced. It returns null when the save needed before pulling
        /// WZ documents fails.
        /// </summary>
        public FAFaktPoz DodajPozycje(IWin32Window oknoRodzica)
        {
            WZ_MELVONIA = false;
            FAFaktPoz fp = null;

            using (FrmWystawianieFakturDM frm = new FrmWystawianieFakturDM(upr, this))
                fp = frm.Dodaj(oknoRodzica);

            // WZ_MELVONIA is set by the line form when WZ documents are to be pulled in. The invoice
            // is saved first so they attach to a real number, then the dataset is reloaded so the
            // total is recomputed.
            if (WZ_MELVONIA)
            {
                if (!ZapiszFakture(false, oknoRodzica))  // tylko dopisz
                    return null;
                // The invoice now exists in the database, so later saves must take the edit path
                // that deletes it and writes it again.
                modyfikacja = true;

                // Needs the sales year and month to have values, because both are read with
                // .Value. The helper works on the same item table that the invoice dataset holds.
                CntrlTT cTT = new CntrlTT(faFaktNag, ds.FAFaktPoz, faFaktNag.rokSprzedazy.Value, faFaktNag.miesiacSprzedazy.Value, upr);
                cTT.PobraniePozycjiWZ(oknoRodzica);

                DopiszNaglowekFaktury();  // przeliczenie kwoty faktury
            }
            return fp;
        }
        /// <summary>
        /// Returns whatever the item form returns for the edited item.
        /// </summary>
        public FAFaktPoz ModyfikujPozycje(FAFaktPoz ent, IWin32Window oknoRodzica)
        {
            FAFaktPoz fp = null;
            using (FrmWystawianieFakturDM frm = new FrmWystawianieFakturDM(upr, this))
                fp = frm.Modyfikuj(ent, oknoRodzica);
            return fp;
        }
        /// <summary>
        /// Finds the row by register, number, year, month and Lp. Removing an advance item clears
        /// rozliczonaZaliczka on the source invoice's extra info straight away, through its own
        /// Modyfikuj call, outside any save transaction. The remaining rows are then renumbered
        /// from 1, and the new item count is returned.
        /// </summary>
        public int UsunPozycje(FAFaktPoz pPoz)
        {
            DSFaktNagPoz.FAFaktPozRow fR = ds.FAFaktPoz.FindByRejestrFakturNrFakturyRokSprzedazyMiesiacSprzedazyLp(pPoz.rejestrFaktur, (int)pPoz.nrFaktury, (int)pPoz.rokSprzedazy, (int)pPoz.miesiacSprzedazy, (int)pPoz.lp);
            if (fR.PozycjaZaliczkowa)
            {
                FAFaktNagDodInfo f = FAFaktNagDodInfo.DajObiekt(fR.ZalRejestrFaktur, fR.ZalNrFaktury, fR.ZalRokSprzedazy, fR.ZalMiesiacSprzedazy);
                if (f != null)
                {
                    f.rozliczonaZaliczka = false;
                    f.Modyfikuj();
                }
            }
            ds.FAFaktPoz.Rows.Remove(fR);

            // Renumbering keeps Lp dense. After the second of items 1, 2, 3 is removed, the old 1
            // and 3 become 1 and 2.
            for (int i = 0; i < ds.FAFaktPoz.Rows.Count; i++)
            {
                DSFaktNagPoz.FAFaktPozRow fR2 = (DSFaktNagPoz.FAFaktPozRow)ds.FAFaktPoz.Rows[i];
                FAFaktPoz p = FAFaktPoz.DajObiekt(fR2.RejestrFaktur, fR2.NrFaktury, fR2.RokSprzedazy, fR2.MiesiacSprzedazy, fR2.Lp);
                fR2.Lp = i + 1;
            }
            return ds.FAFaktPoz.Rows.Count;
        }

        #endregion Pozycje
        #region Zaliczki

        /// <summary>
        /// Stores the selection in zaliczki and reports whether at least one advance was chosen.
        /// </summary>
        public bool DajZaliczki(string pSySlow, string pSyKth, IWin32Window pOknoRodzica)
        {
            using (FrmWyborZaliczki frm = new FrmWyborZaliczki(upr, this))
            {
                zaliczki = frm.WybierzZaliczki(pSySlow, pSyKth, pOknoRodzica);
            }
            return zaliczki.Count > 0;
        }


        #endregion Zaliczki
        #region Cenniki

        /// <summary>
        /// Fills the Cenniki and PozycjeCennika tables. All price lists and their items are first
        /// loaded into a local dataset. After that, either only the CZYNSZ list is offered for a
        /// rent register, returning early, or every list is offered and then CRM product groups and
        /// products are added.
        /// </summary>
        public DSFaktNagPoz DajDaneCennikiPoz(DSFaktNagPoz ds, bool pokazywacMelvonia)
        {
            ds.PozycjeCennika.Clear();
            ds.Cenniki.Clear();
            DataSet dzCe = new DataSet();
            FAWykCen.DajWszystko(dzCe);
            // The placeholder row "Z" is added before the rent check. The rent path clears it
            // again, so only the general path keeps it.
            ds.Cenniki.AddCennikiRow("Z", "", "Pozycja poza cennikiem");
            FAPozCen.DajWszystko(dzCe);

            #region Pobieranie cenników dla faktur za czynsze
            try
            {
                // Rent mode is decided by comparing the header's register with both rent
                // parameters. If any query here fails, the exception is swallowed and the general
                // path below runs.
                DostepBd vPom = upr.DajDostepBd();
                string vRejFirma = vPom.PolDajStr("select WartoscParam from CZParGlob where SyParam='FAREJFIRMA'");
                czynsz = vRejFirma == faFaktNag.rejestrFaktur;
                if (!czynsz)
                {
                    vRejFirma = vPom.PolDajStr("select WartoscParam from CZParGlob where SyParam='FAREJNIEFIRMA'");
                    czynsz = vRejFirma == faFaktNag.rejestrFaktur;
                }
                // Only the CZYNSZ list and its items are kept. Returning here also skips the CRM
                // section.
                if (czynsz)
                {
                    ds.Cenniki.Clear();
                    ds.PozycjeCennika.Clear();
                    foreach (DataRow drW in dzCe.Tables["FAWykCen"].Rows)
                    {
                        if (drW["KodCennika"].ToString() == "CZYNSZ")
                            ds.Cenniki.AddCennikiRow("CENNIKI", drW["KodCennika"].ToString(), drW["Nazwa"].ToString());
                    }
                    foreach (DataRow dr in dzCe.Tables["FAPozCen"].Rows)
                    {
                        FAPozCen d = FAPozCen.DataRow2FAPozCen(dr);
                        if (d.kodCennika == "CZYNSZ")
                            ds.PozycjeCennika.AddPozycjeCennikaRow("CENNIKI", d.kodCennika, d.kodPozycjiCennikowej, d.nazwaPozycji1, d.nazwaPozycji2, d.nazwaPozycji3, d.nazwaPozycji4, d.nazwaPozycji5, d.jednostkaMiary, d.vATProcent.ToString(), d.sWW, d.cena1.Value, d.cena1.Value, d.cena2.Value, d.cena3.Value, d.cena4.Value, d.cena5.Value);
                    }
                    return ds;
                }
            }
            catch
            {
            } 
            #endregion

            #region Faktury inne niż za czynsze

            // vPokazMELVONIA becomes true only when CENNIKSTART is "MELVONIA" and the caller did
            // not ask to show MELVONIA. A failed parameter read leaves it false.
            bool vPokazMELVONIA = false;
            try
            { vPokazMELVONIA = FAParGlob.DajObiekt("CENNIKSTART").wartoscParam == "MELVONIA" && !pokazywacMelvonia; }
            catch { vPokazMELVONIA = false; pokazywacMelvonia = false; }
            foreach (DataRow dr in dzCe.Tables["FAWykCen"].Rows)
            {
                // When CENNIKSTART is "MELVONIA" and the caller did not ask for MELVONIA, the MELVONIA list is
                // hidden while its items are still added.
                if (!(dr["KodCennika"].ToString() == "MELVONIA" && vPokazMELVONIA))
                    ds.Cenniki.AddCennikiRow("CENNIKI", dr["KodCennika"].ToString(), dr["Nazwa"].ToString());
            }
            // Items are added for every list, including a list hidden above.
            foreach (DataRow dr in dzCe.Tables["FAPozCen"].Rows)
            {
                FAPozCen d = FAPozCen.DataRow2FAPozCen(dr);
                ds.PozycjeCennika.AddPozycjeCennikaRow("CENNIKI", d.kodCennika, d.kodPozycjiCennikowej, d.nazwaPozycji1, d.nazwaPozycji2, d.nazwaPozycji3,
                                        d.nazwaPozycji4, d.nazwaPozycji5, d.jednostkaMiary, d.vATProcent.ToString(), d.sWW, d.cena1.Value, d.cena1.Value, d.cena2.Value, d.cena3.Value, d.cena4.Value, d.cena5.Value);
            }

            #endregion Faktury inne niż za czynsze

            #region CRM

            // CRM.dll is loaded from the application base directory at run time. The static
            // DajWszystko of CRMGrupyProduktow and of CRMProdukty is called by reflection with a
            // DataSet. Groups become PRODUKTY price lists and products become their items. Any
            // failure is only traced, and the lists added earlier stay in place.
            try
            {
                DataSet dsC = new DataSet();
                Assembly ass = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "CRM.dll");
                Type oGrup = ass.GetType("CRM.CRMGrupyProduktow");
                object[] vPaG2 = new object[1] { dsC };
                dsC = (DataSet)oGrup.GetMethod("DajWszystko").Invoke(null, vPaG2);
                foreach (DataRow dr in dsC.Tables["CRMGrupyProduktow"].Rows)
                    ds.Cenniki.AddCennikiRow("PRODUKTY", dr["Kod"].ToString(), dr["Nazwa"].ToString());
                // The dataset is emptied before it is reused for products, so group rows are not
                // mixed into the product query.
                dsC.Clear();

                Type oProd = ass.GetType("CRM.CRMProdukty");
                vPaG2 = new object[1] { dsC };
                dsC = (DataSet)oProd.GetMethod("DajWszystko").Invoke(null, vPaG2);
                foreach (DataRow dr in dsC.Tables["CRMProdukty"].Rows)
                {
                    // The product name is cut into 100-character pieces over five name fields, and
                    // the fifth takes all that remains. A 250-character name gives characters
                    // 0-99, 100-199 and 200-249 in the first three fields.
                    string vN1 = "", vN2 = "", vN3 = "", vN4 = "", vN5 = "";
                    string vTmp = dr["Nazwa"].ToString();
                    if (vTmp.Length <= 100) vN1 = vTmp;
                    else if (vTmp.Length <= 200) { vN1 = vTmp.Substring(0, 100); vN2 = vTmp.Substring(100); }
                    else if (vTmp.Length <= 300) { vN1 = vTmp.Substring(0, 100); vN2 = vTmp.Substring(100, 100); vN3 = vTmp.Substring(200); }
                    else if (vTmp.Length <= 400) { vN1 = vTmp.Substring(0, 100); vN2 = vTmp.Substring(100, 100); vN3 = vTmp.Substring(200, 100); vN4 = vTmp.Substring(300); }
                    else { vN1 = vTmp.Substring(0, 100); vN2 = vTmp.Substring(100, 100); vN3 = vTmp.Substring(200, 100); vN4 = vTmp.Substring(300, 100); vN5 = vTmp.Substring(400); }
                    // The VAT rate comes from XTabVat by the product's period and position. When
                    // none is found, "23" is used. Prices for CRM products are all entered as 0.
                    XTabVat xVAT = XTabVat.DajObiekt(int.Parse(dr["OkresOVat"].ToString()), dr["PozVat"].ToString());
                    string vProcVAT = xVAT == null ? "23" : xVAT.procVat.ToString();
                    ds.PozycjeCennika.AddPozycjeCennikaRow("PRODUKTY", dr["KodGrupy"].ToString(), dr["KodProduktu"].ToString(), vN1, vN2, vN3, vN4, vN5,
                                            dr["JednMiary"].ToString(), vProcVAT, dr["SWW"].ToString(), 0, 0, 0, 0, 0, 0);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Nie udało się pobrać wyrobów ze zleceń do cenników: " + ex.ToString());
            }
            #endregion
            return ds;
        }

        /// <summary>
        /// Adds the VAT table rows of the current company period to the dataset without clearing it
        /// first.
        /// </summary>
        public DSFaktNagPoz DajXTabVAT(DSFaktNagPoz ds)
        {
            XTabVat.DajWszystkoOkresO(CntrlXOkresy.okresFirmy.okresO, ds);
            return ds;
        }

        /// <summary>
        /// Loads CRM.dll and calls DajProcVatProduktu by reflection. The result is unboxed to
        /// decimal, so a return of any other type throws InvalidCastException.
        /// </summary>
        public decimal DajVATProduktu(string pKodGrupy, string pKodProduktu)
        {
            Assembly ass = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "CRM.dll");
            return (decimal)ass.GetType("CRM.CRMProdukty").GetMethod("DajProcVatProduktu").Invoke(null, new object[] { pKodGrupy, pKodProduktu });            
        }
        #endregion Cenniki

        #region Zapis Faktury

        /// <summary>
        /// Returns true only after a commit. Receipt handling runs first, and only when df is set
        /// and koniec is true. Then a new invoice whose number already exists is refused. After
        /// that a single transaction rewrites the header, its extra info, the items, the advance
        /// links, the warehouse rows, the rent rows, the linked CRM orders and the markers. Once
        /// committed, the rent recalculation in Czynsze.dll runs.
        /// </summary>
        public bool ZapiszFakture(bool koniec, IWin32Window oknoRodzica)
        {
            if (df != null && koniec)
            {
                // The register code is stored as the till number before the receipt is attempted.
                faFaktNag.nrKasyFis = faFaktNag.rejestrFaktur;
                try
                {
                    // If Paragon throws, the operator is asked whether the receipt printed anyway.
                    // The default button is No, so pressing Enter refuses the save.
                    faFaktNag.nrParag = Paragon();
                }
                catch (Exception ex)
                {
                    #region Dziennik
                    try
                    {
                        // Each step of the receipt handling appends a timestamped line to a fixed
                        // local log file. Failures to write the log are ignored and never affect
                        // the save.
                        string vStrA = "c:\\temp\\df.log";
                        File.AppendAllText(vStrA, DateTime.Now.ToString("HH:mm:ss:fff") + " Paragon dał błąd: " + ex.Message + Environment.NewLine);
                    }
                    catch { }
                    #endregion Dziennik

                    // On Yes the operator types the receipt number. A number of 0 or below refuses
                    // the save, and any other number becomes nrParag.
                    if (MessageBox.Show("Czy paragon wydrukował się prawidłowo?", "Odpowiedz", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        FrmPodajNrParagonu p = new FrmPodajNrParagonu(faFaktNag.rejestrFaktur, (int)faFaktNag.rokSprzedazy, (int)faFaktNag.miesiacSprzedazy, upr);
                        p.ShowDialog(oknoRodzica);
                        int vNr = p.nrParagonu;

                        if (vNr <= 0)
                        {
                            #region Dziennik
                            try
                            {
                                string vStrA = "c:\\temp\\df.log";
                                File.AppendAllText(vStrA, DateTime.Now.ToString("HH:mm:ss:fff") + " 'Podaj numer paragonu' dał w wyniku 0, operator: " + upr.Login + Environment.NewLine);
                            }
                            catch { }
                            #endregion Dziennik
                            MessageBox.Show("Podany został błędny numer paragonu - faktura nie została zapisana!!!");
                            return false;
                        }
                        #region Dziennik
                        try
                        {
                            string vStrA = "c:\\temp\\df.log";
                            File.AppendAllText(vStrA, DateTime.Now.ToString("HH:mm:ss:fff") + " Podaj numer paragonu operator: " + upr.Login + " podał numer " + vNr.ToString() + Environment.NewLine);
                        }
                        catch { }
                        #endregion Dziennik

                        faFaktNag.nrParag = vNr;
                    }
                    else
                    {
                        #region Dziennik
                        try
                        {
                            string vStrA = "c:\\temp\\df.log";
                            File.AppendAllText(vStrA, DateTime.Now.ToString("HH:mm:ss:fff") + " Czy paragon wydrukował się prawidłowo? Operator: " + upr.Login + " powidział, że NIE" + Environment.NewLine);
                        }
                        catch { }
                        #endregion Dziennik

                        MessageBox.Show("Wydruk paragonu fiskalnego nie powiódł się - faktura nie została zapisana!" + Environment.NewLine + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                // The receipt number becomes the invoice number. Receipt 57 gives invoice 57,
                // which is then checked for duplicates just below.
                if (paragonBezFaktury)
                    faFaktNag.nrFaktury = faFaktNag.nrParag;
            }
                    
            // New invoices normally carry number 0 and get their number inside the transaction. A
            // new invoice that arrives with a number already taken in the same register, year and
            // month is refused before any transaction opens.
            if (!modyfikacja && faFaktNag.nrFaktury.Value > 0 && FAFaktNag.CzyIstnieje(faFaktNag.rejestrFaktur, faFaktNag.nrFaktury, faFaktNag.rokSprzedazy, faFaktNag.miesiacSprzedazy))
            {
                #region Dziennik
                try
                {
                    string vStrA = "c:\\temp\\df.log";
                    File.AppendAllText(vStrA, DateTime.Now.ToString("HH:mm:ss:fff") + " Faktura o podanym numerze już istnieje. Dla nowej faktury podano numer " + faFaktNag.rejestrFaktur + "/" + faFaktNag.nrFaktury.Value.ToString() + Environment.NewLine);
                }
                catch { }
                #endregion Dziennik

                MessageBox.Show("Faktura o podanym numerze już istnieje. Dla nowej faktury jej numer zawsze = 0" + Environment.NewLine + "Faktura nie została zapisana!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Everything from here to the commit runs in one transaction. Any exception rolls it
            // back, shows the message and returns false.
            DostepBd vBaza = upr.DajDostepBd();
            vBaza.OtworzPolaczenie();
            vBaza.OtworzTransakcje();
            // ejeet switches on the rent update. dygs holds the four parts of the rent key.
            bool ejeet = false;
            string[] dygs = null;
            DataSet vDs = new DataSet();
            try
            {
                if (modyfikacja)
                {
                    if (faFaktNagOld == null)
                        faFaktNagOld = faFaktNag;
                    // Orders linked to the old key are read into vDs before their links are
                    // cleared, so they can be relinked once the header has been written again.
                    vBaza.PolDajDS_DA("select * from CRMZlecNag where RejestrFaktur=@0 and NrFaktury=@1 and RokSprzedazy=@2 and MiesiacSprzedazy=@3", "CRMZlecNag", vDs,
                        faFaktNagOld.rejestrFaktur, DbType.String, faFaktNagOld.rejestrFaktur.Length, faFaktNagOld.nrFaktury.Value, DbType.Int32, 32, faFaktNagOld.rokSprzedazy.Value, DbType.Int32, 32, faFaktNagOld.miesiacSprzedazy.Value, DbType.Int32, 32);
                    vBaza.PolBezW("update CRMZlecNag set RejestrFaktur=null, NrFaktury=null, RokSprzedazy=null, MiesiacSprzedazy=null where RejestrFaktur=@0 and NrFaktury=@1 and RokSprzedazy=@2 and MiesiacSprzedazy=@3",
                        faFaktNagOld.rejestrFaktur, DbType.String, faFaktNagOld.rejestrFaktur.Length, faFaktNagOld.nrFaktury.Value, DbType.Int32, 32, faFaktNagOld.rokSprzedazy.Value, DbType.Int32, 32, faFaktNagOld.miesiacSprzedazy.Value, DbType.Int32, 32);

                    if (faFaktNagDodInfo == null)
                        faFaktNagDodInfo = FAFaktNagDodInfo.DajObiekt(faFaktNag.rejestrFaktur, faFaktNag.nrFaktury.Value, faFaktNag.rokSprzedazy.Value, faFaktNag.miesiacSprzedazy.Value);
                    // Saving in edit mode deletes the old header and then inserts faFaktNag again
                    // below.
                    faFaktNagOld.Usun();
                    // The rent key must split on '|' into exactly four parts. They feed
                    // KodBudynku, NrDomu, NrLokalu and LpLokatora in the rent queries. "A|1|2|3"
                    // turns the rent update on, while "A|1|2" leaves it off.
                    if (!string.IsNullOrWhiteSpace(faFaktNagDodInfo.czynszKlucz))
                    {
                        dygs = faFaktNagDodInfo.czynszKlucz.Split('|');
                        ejeet = dygs.Length == 4;
                    }
                }

                #region Dopisanie nowej faktury
                // Only a zero number is replaced. Monthly numbering is requested when the
                // register's sposobNumeracji is "M".
                if (faFaktNag.nrFaktury.Value == 0)
                {
                    FARejFakt r = FARejFakt.DajObiekt(faFaktNag.rejestrFaktur);
                    if (faFaktNag.nrFaktury.Value == 0)
                        faFaktNag.nrFaktury = FAFaktNag.DajKolejnyNrFakt(faFaktNag.rejestrFaktur, r.sposobNumeracji == "M", (int)faFaktNag.miesiacSprzedazy, (int)faFaktNag.rokSprzedazy);
                }
                // Unless CZYTAJSPORZADZIL is "T", the issuer becomes the user's description, cut
                // to its first 30 characters.
                if (FAParGlob.DajObiekt("CZYTAJSPORZADZIL").wartoscParam != "T")
                {
                    if (upr.Opis.Length > 30)
                        faFaktNag.wystawilUpowazniony = upr.Opis.Substring(0, 30);
                    else
                        faFaktNag.wystawilUpowazniony = upr.Opis;
                }
                // The extra-info record takes the header's final key before it is inserted, so
                // both rows share the same number.
                faFaktNag.Dopisz();
                faFaktNagDodInfo.nrFaktury = faFaktNag.nrFaktury.Value;
                faFaktNagDodInfo.rejestrFaktur = faFaktNag.rejestrFaktur;
                faFaktNagDodInfo.rokSprzedazy = faFaktNag.rokSprzedazy.Value;
                faFaktNagDodInfo.miesiacSprzedazy = faFaktNag.miesiacSprzedazy.Value;
                faFaktNagDodInfo.Dopisz();
                #endregion Dopisanie nowej faktury
                // The total is rebuilt from the items rather than trusted from the form.
                faFaktNag.walutaKwota = 0;
                // Items are inserted in table order with Lp set to position plus one, whatever Lp
                // the row held before.
                for (int i = 0; i < ds.FAFaktPoz.Rows.Count; i++)
                {
                    DataRow dr = ds.FAFaktPoz.Rows[i];
                    DSFaktNagPoz.FAFaktPozRow fR = (DSFaktNagPoz.FAFaktPozRow)dr;
                    FAFaktPoz f = FAFaktPoz.DataRow2FAFaktPoz(dr);
                    // An item without a VAT position gets the one that matches its rate in the
                    // current period's VAT table.
                    if (string.IsNullOrEmpty(f.pozVat))
                    {
                        XTabVat xV = XTabVat.DajObiekt(CntrlXOkresy.okresFirmy.okresO, (float)f.vatProcent);
                        f.pozVat = xV.pozVat;
                    }
                    f.nrFaktury = faFaktNag.nrFaktury.Value;
                    f.lp = (i + 1);
                    f.Dopisz();

                    #region Pozycje zaliczkowe - dopisz informację o tym, że faktura została rozliczona zaliczką
                    // An advance item gets a record that ties it to the source invoice's key and
                    // item number, and the record is flagged as settled.
                    if (fR.PozycjaZaliczkowa)
                    {
                        FAFaktPozDodInfo fpri = new FAFaktPozDodInfo
                        {
                            dataCzas = DateTime.Now,
                            lp = f.lp.Value,
                            lpZal = (int)fR.ZalLp,
                            miesiacSprzedazy = f.miesiacSprzedazy.Value,
                            miesiacSprzedazyZal = (int)fR.ZalMiesiacSprzedazy,
                            nrFaktury = f.nrFaktury.Value,
                            nrFakturyZal = fR.ZalNrFaktury,
                            oper = upr.Login,
                            rejestrFaktur = f.rejestrFaktur,
                            rejestrFakturZal = fR.ZalRejestrFaktur,
                            rokSprzedazy = f.rokSprzedazy.Value,
                            rokSprzedazyZal = (int)fR.ZalRokSprzedazy,
                            rozliczonaZaliczka = true
                        };
                        fpri.Dopisz();
                    }
                    #endregion Pozycje zaliczkowe - dopisz informację o tym, że faktura została rozliczona zaliczką

                    #region Tworzenie podsumy dokumentu
                    // Each item adds its net and VAT value. An item of 100.00 net and 23.00 VAT
                    // adds 123.00.
                    faFaktNag.walutaKwota = faFaktNag.walutaKwota + f.nettoWartosc + f.vatWartosc;
                    #endregion Tworzenie podsumy dokumentu

                    #region Pozycje z MELVONIA - aktualizacja TRAN i DOKOPER
                    // For MELVONIA lines the item code carries the source document. Chars 0-2 are the
                    // document symbol, 3-7 the document number, 9-12 the year and 14-15 the month.
                    // If the year or month cannot be parsed, the invoice period is used instead.
                    if (f.kodCennika == "MELVONIA")
                    {
                        int vMies = 0;
                        int vRok = 0;
                        try
                        {
                            vRok = int.Parse(f.kodPozycjiCennikowej.Substring(9, 4));
                            vMies = int.Parse(f.kodPozycjiCennikowej.Substring(14, 2));
                        }
                        catch
                        {
                            vRok = faFaktNag.rokSprzedazy.Value;
                            vMies = faFaktNag.miesiacSprzedazy.Value;
                        }
                        new CntrlTT(faFaktNag, ds.FAFaktPoz, vRok, vMies, upr);
                        // The warehouse row is found by store, warehouse, document symbol,
                        // document number taken from characters 3-7 (so "00042" gives 42), year,
                        // month, material and price. It takes the sale price, net, VAT and rate of
                        // the item.
                        Tran vTran = Tran.DajObiekt(f.syZak.Value, f.syMag.Value, f.kodPozycjiCennikowej.Substring(0, 3), long.Parse(f.kodPozycjiCennikowej.Substring(3, 5)), vRok, vMies, f.syMat, f.wyrCen.Value);
                        vTran.cenaSp = f.cenaPoUpuscie.Value;
                        vTran.warSprz = f.nettoWartosc.Value;
                        vTran.warVAT = f.vatWartosc;
                        vTran.proVat = f.vatProcent.Value;
                        vTran.Modyfikuj();
                        // The matching document is flagged as invoiced and given the invoice
                        // number and text. When it is missing, a message is shown and the save
                        // still continues.
                        DokOper vDokOper = DokOper.DajObiekt(vTran.syZak.Value, vTran.syMag.Value, vTran.syDok, vTran.nrDok.Value, vTran.rok.Value, vTran.mies.Value);
                        if (vDokOper != null)
                        {
                            vDokOper.bylaFaktura = true;
                            vDokOper.dowodKth = f.nrFaktury.ToString();
                            vDokOper.koment = faFaktNag.DajNrFaktText();
                            vDokOper.Modyfikuj();
                        }
                        else
                            MessageBox.Show("Jest pozycja w TRAN dla której brak nagłówka w DOKOPER:" + Environment.NewLine + vTran.syZak.ToString() + "/" + vTran.syMag.ToString() + "/" + vTran.syDok + "/" + vTran.nrDok.ToString() + "/" + vTran.rok.ToString() + "/" + vTran.mies.ToString(), "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    #endregion Pozycje z MELVONIA - aktualizacja TRAN i DOKOPER

                    #region Czynsze (akcelerator do dystrybucji wartości czynszu)
                    // Runs only for CZYNSZ items when the extra info carried a four-part rent key.
                    // It updates the monthly charge row keyed by sales year and month, the four
                    // key parts, the invoice number as text and the item code.
                    if (ejeet && f.kodCennika == "CZYNSZ")
                    {
                        string stmt = "select * from CZNaliczeniaMc where Rok=@0 and Mc=@1 and KodBudynku=@2 and NrDomu=@3 and NrLokalu=@4 and LpLokatora=@5\r\n"
                                    + "                                                                     and NrDowodu=@6 and KodSkladnika=@7";
                        DataTable vTbTmp = new DataTable();
                        vBaza.PolDajDT_DA(stmt
                            , Convert.ToInt16(f.rokSprzedazy.Value), DbType.Int16, 16, Convert.ToInt16(f.miesiacSprzedazy.Value), DbType.Int16, 16, dygs[0], DbType.String, dygs[0].Length, dygs[1], DbType.String, dygs[1].Length, dygs[2], DbType.String, dygs[2].Length, short.Parse(dygs[3].ToString()), DbType.Int16, 16, faFaktNag.nrFaktury.Value.ToString(), DbType.String, faFaktNag.nrFaktury.Value.ToString().Length, f.kodPozycjiCennikowej, DbType.String, f.kodPozycjiCennikowej.Length);
                        // Despite their names, brutto holds the VAT amount and netto the gross
                        // unit price. For quantity 2, price 50.00 and 23%: brutto = 23.00 and
                        // netto = (23.00 + 100.00) / 2 = 61.500. A negative rate counts as 0.
                        decimal brutto =Math.Round((f.ilosc.Value * f.cenaPoUpuscie.Value) * (f.vatProcent.Value>0 ? f.vatProcent.Value: 0) /100, 2, MidpointRounding.AwayFromZero);
                        decimal netto = Math.Round((brutto + f.nettoWartosc.Value) / f.ilosc.Value, 3, MidpointRounding.AwayFromZero);
                        // CenaNetto gets the discounted price, CenaBrutto gets the gross unit
                        // price, WartoscBrutto gets VAT plus net and WartoscVat gets the VAT.
                        // ProcVat is the rate formatted without decimals and parsed back, so 23.00
                        // becomes 23.
                        stmt = " update CZNaliczeniaMC set Ilosc=@8, CenaNetto=@9, CenaBrutto=@10, PozVat=@11, ProcVat=@12, WartoscNetto=@13,\r\n"
                             + "                           WartoscBrutto=@14, WartoscVat=@15, KodObliczen='O' \r\n"
                             + "        where Rok=@0 and Mc=@1 and KodBudynku=@2 and NrDomu=@3 and NrLokalu=@4 and LpLokatora=@5    \r\n"
                             + "          and NrDowodu=@6 and KodSkladnika=@7";
                        vBaza.PolBezW(stmt, 
                            Convert.ToInt16(f.rokSprzedazy.Value), DbType.Int16, 16, Convert.ToInt16(f.miesiacSprzedazy.Value), DbType.Int16, 16, dygs[0], DbType.String, dygs[0].Length, dygs[1], DbType.String, dygs[1].Length, dygs[2], DbType.String, dygs[2].Length, short.Parse(dygs[3].ToString()), DbType.Int16, 16, faFaktNag.nrFaktury.Value.ToString(), DbType.String, faFaktNag.nrFaktury.Value.ToString().Length, f.kodPozycjiCennikowej, DbType.String, f.kodPozycjiCennikowej.Length
                            , new Paczka(f.ilosc.Value, 11, 5), DbType.Decimal, 11, new Paczka(f.cenaPoUpuscie.Value, 9, 2), DbType.Decimal, 9, new Paczka(netto, 9, 2), DbType.Decimal, 9, f.pozVat, DbType.String, f.pozVat.Length, int.Parse(f.vatProcent.Value.ToString("n0")), DbType.Int16, 16, new Paczka(f.nettoWartosc.Value, 9, 2), DbType.Decimal, 9, new Paczka(brutto + f.nettoWartosc, 9, 2), DbType.Decimal, 9, new Paczka(brutto, 9, 2), DbType.Decimal, 9
                            );
                    }
                    #endregion Czynsze (akcelerator do dystrybucji wartości czynszu)

                }
                // Writes the total rebuilt in the loop back to the header that was just inserted.
                faFaktNag.Modyfikuj();

                if (modyfikacja)
                {
                    // usuń wszystkie Wpisy w tabeli CRMZlecNag identyfikujące usuwaną fakturę a następnie ponownie wpisz te same informacje do CRMZlecNag
                    for (int i = 0; i < vDs.Tables["CRMZlecNag"].Rows.Count; i++)
                    {
                        // Each order read before the delete is pointed at the header's current
                        // key, which may differ from the old one.
                        string vNrZl = vDs.Tables["CRMZlecNag"].Rows[i]["NrZlec"].ToString();
                        vBaza.PolBezW("update CRMZlecNag set RejestrFaktur=@0, NrFaktury=@1, RokSprzedazy=@2, MiesiacSprzedazy=@3 where NrZlec=@4", faFaktNag.rejestrFaktur, DbType.String, faFaktNag.rejestrFaktur.Length, faFaktNag.nrFaktury.Value, DbType.Int32, 32, faFaktNag.rokSprzedazy.Value, DbType.Int32, 32, faFaktNag.miesiacSprzedazy.Value, DbType.Int32, 32, vNrZl, DbType.String, vNrZl.Length);
                    }
                }
                // One marker object is reused. Each Dopisz writes a row with the symbol set just
                // before it: first all GTU_S entries, then all PROC_S entries.
                FAFaktNagZnaczniki fnz = new FAFaktNagZnaczniki
                {
                    dataCzas = DateTime.Now,
                    miesiacSprzedazy = faFaktNag.miesiacSprzedazy.Value,
                    nrFaktury = faFaktNag.nrFaktury.Value,
                    oper = upr.Login,
                    rejestrFaktur = faFaktNag.rejestrFaktur,
                    rokSprzedazy = faFaktNag.rokSprzedazy.Value,

                    znacznikiGrupa = "GTU_S",
                    znacznikiSymb = ""
                };
                for (int i = 0; i < grupyTowarowVat.Count; i++)
                {
                    fnz.znacznikiSymb = grupyTowarowVat[i].ToString();
                    fnz.Dopisz();
                }
                fnz.znacznikiGrupa = "PROC_S";
                for (int i = 0; i < proceduryVat.Count; i++)
                {
                    fnz.znacznikiSymb = proceduryVat[i].ToString();
                    fnz.Dopisz();
                }
                // Commit happens only after every item and marker has been written.
                vBaza.ZamknijTransakcje(true);
                vBaza.ZamknijPolaczenie();
            }
            catch (Exception ex)
            {
                vBaza.ZamknijTransakcje(false);
                vBaza.ZamknijPolaczenie();
                MessageBox.Show((modyfikacja ? "Modyfikacja faktury " : "Dopisanie faktury ") + "nie powiodło się." + Environment.NewLine + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // From now on any further save of this instance goes through the edit path.
            modyfikacja = true;
            // The rent recalculation runs after the commit, through reflection into Czynsze.dll
            // with the header and permissions. It is outside the transaction, so a failure there
            // does not undo the saved invoice.
            if (ejeet)
            {
                bool vRes = (bool)Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "Czynsze.dll").GetType("Infra.Czynsze.CntrlUstalenieWymiaruCzynszu").GetMethod("ObliczWgFaktury").Invoke(null, new object[] { faFaktNag, upr });
            }
            return true;
        }


        /// <summary>
        /// Rebuilds the dataset from the saved header: it clears header and item tables, copies the
        /// header fields into a new row, reloads the items from the database, computes each item's
        /// gross value and restores the advance link fields. Sale date, issue date, number, receipt
        /// number, year, month and both contractor types must have values, because they are read
        /// with .Value.
        /// </summary>
        public void DopiszNaglowekFaktury()  // tylko dla WZ z MELVONIA
        {
            ds.FAFaktNag.Clear();
            ds.FAFaktPoz.Clear();
            FAFaktNag nag = faFaktNag;
            DSFaktNagPoz.FAFaktNagRow faktNagDSRow = ds.FAFaktNag.NewFAFaktNagRow();
            faktNagDSRow.DataCzas = System.DateTime.Now;
            faktNagDSRow.DataSprzedazy = nag.dataSprzedazy.Value;
            faktNagDSRow.DataWystawienia = nag.dataWystawienia.Value;
            faktNagDSRow.FormatNumeruFaktury = nag.formatNumeruFaktury;
            faktNagDSRow.MiejsceWystawienia = nag.miejsceWystawienia;
            faktNagDSRow.MiesiacSprzedazy = nag.miesiacSprzedazy.Value;
            faktNagDSRow.NazwaSposobuZaplaty = nag.nazwaSposobuZaplaty;
            faktNagDSRow.NrFaktury = nag.nrFaktury.Value;
            faktNagDSRow.NrKasyFis = nag.nrKasyFis;
            faktNagDSRow.NrParag = nag.nrParag.Value;
            faktNagDSRow.NrTabeliKursow = nag.nrTabeliKursow;
            faktNagDSRow.OdbiorcaKodPoczt = nag.odbiorcaKodPoczt;
            faktNagDSRow.OdbiorcaMiejscowosc = "";
            faktNagDSRow.OdbiorcaNaKth1 = nag.odbiorcaNaKth1;
            faktNagDSRow.OdbiorcaNaKth2 = nag.odbiorcaNaKth2;
            faktNagDSRow.OdbiorcaNaKth3 = nag.odbiorcaNaKth3;
            faktNagDSRow.OdbiorcaNaKth4 = nag.odbiorcaNaKth4;
            faktNagDSRow.OdbiorcaNaKth5 = nag.odbiorcaNaKth5;
            faktNagDSRow.OdbiorcaNaKth6 = nag.odbiorcaNaKth6;
            faktNagDSRow.OdbiorcaNaSkrKth = nag.odbiorcaNaSkrKth;
            faktNagDSRow.OdbiorcaNIP = nag.odbiorcaNIP;
            faktNagDSRow.OdbiorcaNrDomu = nag.odbiorcaNrDomu;
            faktNagDSRow.OdbiorcaNrLokalu = nag.odbiorcaNrLokalu;
            faktNagDSRow.OdbiorcaPoczta = "";
            faktNagDSRow.OdbiorcaSyKraj = nag.odbiorcaSyKraj;
            faktNagDSRow.OdbiorcaSyKth = nag.odbiorcaSyKth;
            faktNagDSRow.OdbiorcaSySlow = nag.odbiorcaSySlow;
            faktNagDSRow.OdbiorcaTypKth = nag.odbiorcaTypKth.Value.ToString();
            faktNagDSRow.OdbiorcaUlica = nag.odbiorcaUlica;
            faktNagDSRow.Oper = "";
            faktNagDSRow.PlatnikKodPoczt = nag.platnikKodPoczt;
            faktNagDSRow.PlatnikMiejscowosc = "";
            faktNagDSRow.PlatnikNaKth1 = nag.platnikNaKth1;
            faktNagDSRow.PlatnikNaKth2 = nag.platnikNaKth2;
            faktNagDSRow.PlatnikNaKth3 = nag.platnikNaKth3;
            faktNagDSRow.PlatnikNaKth4 = nag.platnikNaKth4;
            faktNagDSRow.PlatnikNaKth5 = nag.platnikNaKth5;
            faktNagDSRow.PlatnikNaKth6 = nag.platnikNaKth6;
            faktNagDSRow.PlatnikNaSkrKth = nag.platnikNaSkrKth;
            faktNagDSRow.PlatnikNIP = nag.platnikNIP;
            faktNagDSRow.PlatnikNrDomu = nag.platnikNrDomu;
            faktNagDSRow.PlatnikNrLokalu = nag.platnikNrLokalu;
            faktNagDSRow.PlatnikPoczta = "";
            faktNagDSRow.PlatnikSyKraj = nag.platnikSyKraj;
            faktNagDSRow.PlatnikSyKth = nag.platnikSyKth;
            faktNagDSRow.PlatnikSySlow = nag.platnikSySlow;
            faktNagDSRow.PlatnikTypKth = nag.platnikTypKth.Value.ToString();
            faktNagDSRow.PlatnikUlica = nag.platnikUlica;
            faktNagDSRow.Pole30 = nag.pole30;
            faktNagDSRow.PrzetranDoFK = (bool)nag.przetranDoFK;
            faktNagDSRow.RejestrFaktur = nag.rejestrFaktur;
            faktNagDSRow.RokSprzedazy = nag.rokSprzedazy.Value;
            faktNagDSRow.SposobZaplaty = nag.sposobZaplaty;
            faktNagDSRow.SrodekTransportu = nag.srodekTransportu;
            faktNagDSRow.TekstDodatkowy = nag.tekstDodatkowy;
            // The payment due date is copied only when the header has one. Otherwise the row keeps
            // its default.
            if (nag.terminZaplaty.HasValue)
                faktNagDSRow.TerminZaplaty = nag.terminZaplaty.Value;
            faktNagDSRow.TypZaplaty = nag.typZaplaty;
            faktNagDSRow.WalutaKwota = (decimal)nag.walutaKwota;
            faktNagDSRow.WalutaPrzelwZl = (decimal)nag.walutaPrzelwZl;
            faktNagDSRow.WalutaSymbol = nag.walutaSymbol;
            faktNagDSRow.Wydrukowano = (bool)nag.wydrukowano;
            faktNagDSRow.WystawilUpowazniony = nag.wystawilUpowazniony;
            faktNagDSRow.ZamowienieOferta = nag.zamowienieOferta;
            faktNagDSRow.ZnakRozdzielajacy = nag.znakRozdzielajacy;
            ds.FAFaktNag.AddFAFaktNagRow(faktNagDSRow);

            // Items are read from the database by the header key, so they show what the last save
            // wrote.
            FAFaktPoz.DajPozycjeFaktury(faktNagDSRow.RejestrFaktur, faktNagDSRow.NrFaktury, faktNagDSRow.RokSprzedazy, faktNagDSRow.MiesiacSprzedazy, ds);
            for (int i = 0; i < ds.FAFaktPoz.Rows.Count; i++)
            {
                DSFaktNagPoz.FAFaktPozRow fR = (DSFaktNagPoz.FAFaktPozRow)ds.FAFaktPoz.Rows[i];
                fR.BruttoWartosc = fR.NettoWartosc + fR.VatWartosc;
                // An advance item whose link record is missing loses its advance flag. Otherwise
                // the source invoice's key and item number are copied back into the row.
                if (fR.PozycjaZaliczkowa)
                {
                    FAFaktPozDodInfo f = FAFaktPozDodInfo.DajObiekt(fR.RejestrFaktur, fR.NrFaktury, fR.RokSprzedazy, fR.MiesiacSprzedazy, fR.Lp);
                    if (f == null)
                        fR.PozycjaZaliczkowa = false;
                    else
                    {
                        fR.ZalLp = (short)f.lpZal;
                        fR.ZalMiesiacSprzedazy = (short)f.miesiacSprzedazyZal;
                        fR.ZalNrFaktury = (int)f.nrFakturyZal;
                        fR.ZalRejestrFaktur = f.rejestrFakturZal;
                        fR.ZalRokSprzedazy = (short)f.rokSprzedazyZal;
                    }
                }
            }

        }

        #region Góra -> Paragony
        /// <summary>
        /// Returns the receipt number. With DFTYLKOTEST "T" nothing is printed: a counter kept
        /// under registry key FaktTest/NrParag is increased and returned, so a stored 41 gives 42
        /// and a missing or unreadable value gives 1.
        /// </summary>
        private int Paragon()
        {
            FAParGlob pg1 = FAParGlob.DajObiekt("DFTYLKOTEST");
            if (pg1 != null && pg1.wartoscParam == "T")
            {
                int nrPar = 0;
                Int32.TryParse(ObslugaRejestru.DajWartoscKlucza("FaktTest", "NrParag"), out nrPar);
                nrPar++;
                ObslugaRejestru.ZapiszWartoscKlucza("FaktTest", "NrParag", nrPar.ToString());
                return nrPar;
            }

            // The payment text stays empty unless PARAGONFORMYZAPLATY is "T" and the payment
            // method has a due date or a card. It is then "KARTA" for a card and "PRZELEW"
            // otherwise.
            bool vCzyPlatBezno;
            FAParGlob pg = FAParGlob.DajObiekt("PARAGONFORMYZAPLATY");
            string z = "";
            if (pg != null)
            {
                Infra.GarmeTor.XSposobyZaplaty xf = XSposobyZaplaty.DajObiekt(faFaktNag.sposobZaplaty);
                if (xf != null)
                    vCzyPlatBezno = pg.wartoscParam == "T" && (xf.czyTermin.Value || xf.czyKarta.Value);
                else
                    vCzyPlatBezno = false;
                if (vCzyPlatBezno)
                    if ((bool)xf.czyKarta)
                        z = "KARTA";
                    else
                        z = "PRZELEW";
            }
            // Arrays run parallel to the items, one slot per row: name, unit, rate, gross unit
            // price, gross value and quantity.
            string[] dSt = new string[ds.FAFaktPoz.Rows.Count];
            string[] jMS = new string[ds.FAFaktPoz.Rows.Count];
            decimal[] pSt = new decimal[ds.FAFaktPoz.Rows.Count];
            decimal[] cJD = new decimal[ds.FAFaktPoz.Rows.Count];
            decimal[] wBD = new decimal[ds.FAFaktPoz.Rows.Count];
            decimal[] qi = new decimal[ds.FAFaktPoz.Rows.Count];
            for (int i = 0; i < ds.FAFaktPoz.Rows.Count; i++)
            {
                DSFaktNagPoz.FAFaktPozRow fR = (DSFaktNagPoz.FAFaktPozRow)ds.FAFaktPoz.Rows[i];
                // Only rows with a positive rate are checked. Because Paragon runs before the
                // items are written, any VAT and net values it adjusts here are the ones saved.
                if (fR.VatProcent > 0)
                {
                    decimal a = fR.NettoWartosc + fR.VatWartosc;
                    decimal b = fR.VatProcent;
                    // The VAT is recomputed from the gross as gross - gross*100/(100+rate).
                    // Example: 123.00 at 23% gives 23.00. If the stored VAT differs by more than
                    // 0.10, VAT takes the recomputed value and net is reset so that net plus VAT
                    // still equals the gross.
                    decimal c = a - a * 100 / (100 + b);
                    if (Math.Abs(c - fR.VatWartosc) > 0.1M)
                    {
                        fR.VatWartosc = Math.Round(c, 2, MidpointRounding.AwayFromZero);
                        fR.NettoWartosc = a - fR.VatWartosc;
                    }
                }
                // The printed name joins all five name fields with nothing between them.
                dSt[i] = fR.NazwaPozycji1 + fR.NazwaPozycji2 + fR.NazwaPozycji3 + fR.NazwaPozycji4 + fR.NazwaPozycji5;
                jMS[i] = fR.JednostkaMiary;
                pSt[i] = fR.VatProcent;
                // Gross unit price is the gross value divided by quantity, rounded to 2 places, so
                // 10.00 for 3 units gives 3.33. A quantity of 0 throws DivideByZeroException.
                cJD[i] = Math.Round((fR.NettoWartosc + fR.VatWartosc) / fR.Ilosc, 2, MidpointRounding.AwayFromZero);
                wBD[i] = fR.NettoWartosc + fR.VatWartosc;
                qi[i] = fR.Ilosc;
            }
            // The returned text is parsed as the receipt number. A non-numeric reply throws, and
            // ZapiszFakture then asks the operator.
            return int.Parse(df.PiszParagon(dSt, pSt, cJD, wBD, qi, jMS, z, faFaktNag.platnikNIP));
        }

        #endregion Paragony

        /// <summary>
        /// Copies an invoice into a new one in register pRejFakt, numbered and dated for today's
        /// month and year. Header, extra info and items are written in one transaction, and the new
        /// invoice then opens in a fresh controller in edit mode.
        /// </summary>
        public void FakturaZParagonu(FAFaktNag fN, string pRejFakt)
        {
            #region Dziennik
            try
            {
                string vStrA = "c:\\temp\\df.log";
                File.AppendAllText(vStrA, DateTime.Now.ToString("HH:mm:ss:fff") + " Faktura z wzorca. Stara faktura " + fN.rejestrFaktur + "/" + fN.nrFaktury.Value.ToString() + " Nowa w rejestrze " + pRejFakt + Environment.NewLine);
            }
            catch { }
            #endregion Dziennik
            DostepBd vBazaDanych = upr.DajDostepBd();
            vBazaDanych.OtworzPolaczenie();
            vBazaDanych.OtworzTransakcje();
            FAFaktNag fNowa = new FAFaktNag();
            fNowa.WpiszPuste();
            FARejFakt vRF = new FARejFakt();
            vRF = FARejFakt.DajObiekt(pRejFakt);
            // The connection and transaction are already open when this returns early, so both
            // are rolled back and closed on this path.
            if (vRF == null)
            {
                vBazaDanych.ZamknijTransakcje(false);
                vBazaDanych.ZamknijPolaczenie();
                MessageBox.Show("Brak rejestru " + pRejFakt + " - utworzenie faktury niemożliwe", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                fNowa.rejestrFaktur = vRF.rejestrFaktur;
                // The number is taken for today's month and year, not for the source invoice's
                // sales period.
                fNowa.nrFaktury = FAFaktNag.DajKolejnyNrFakt(fNowa.rejestrFaktur, vRF.sposobNumeracji == "M", DateTime.Today.Month, DateTime.Today.Year);
                fNowa.formatNumeruFaktury = vRF.formatNumeruFaktury;
                fNowa.znakRozdzielajacy = vRF.znakRozdzielenia;
                fNowa.rokSprzedazy = DateTime.Today.Year;
                fNowa.miesiacSprzedazy = DateTime.Today.Month;
                // The source sale date is kept only when the source had a receipt number above 0.
                // Otherwise today is used.
                fNowa.dataSprzedazy = fN.nrParag > 0 ? fN.dataSprzedazy.Value : System.DateTime.Today;
                fNowa.dataWystawienia = System.DateTime.Today;
                fNowa.sposobZaplaty = fN.sposobZaplaty;
                fNowa.nazwaSposobuZaplaty = fN.nazwaSposobuZaplaty;
                fNowa.typZaplaty = fN.typZaplaty;
                // Due date, print flag and transfer-to-ledger flag start empty or false on the
                // copy.
                fNowa.terminZaplaty = null;

                fNowa.wystawilUpowazniony = upr.Login;
                fNowa.wydrukowano = false;
                fNowa.przetranDoFK = false;

                fNowa.platnikSySlow = fN.platnikSySlow;
                fNowa.platnikSyKth = fN.platnikSyKth;
                fNowa.platnikTypKth = fN.platnikTypKth;
                fNowa.platnikSyKraj = fN.platnikSyKraj;
                fNowa.platnikNaSkrKth = fN.platnikNaSkrKth;
                fNowa.platnikNaKth1 = fN.platnikNaKth1;
                fNowa.platnikNaKth2 = fN.platnikNaKth2;
                fNowa.platnikNaKth3 = fN.platnikNaKth3;
                fNowa.platnikNaKth4 = fN.platnikNaKth4;
                fNowa.platnikNaKth5 = fN.platnikNaKth5;
                fNowa.platnikNaKth6 = fN.platnikNaKth6;
                fNowa.platnikUlica = fN.platnikUlica;
                fNowa.platnikMiejscowosc = fN.platnikMiejscowosc;
                fNowa.platnikKodPoczt = fN.platnikKodPoczt;
                fNowa.platnikPoczta = fN.platnikPoczta;
                fNowa.platnikNrDomu = fN.platnikNrDomu;
                fNowa.platnikNrLokalu = fN.platnikNrLokalu;
                fNowa.platnikNIP = fN.platnikNIP;
                fNowa.miejsceWystawienia = fN.miejsceWystawienia;
                fNowa.walutaSymbol = fN.walutaSymbol;
                fNowa.wystawilUpowazniony = fN.wystawilUpowazniony;
                fNowa.Dopisz();

                // A source printed through a receipt marks this instance as already having its
                // cash document.
                if (fN.nrParag > 0)
                    byloKP = true;

                // Without the source invoice's own record, the new one has no bank or account of ours.
                FAFaktNagDodInfo f = FAFaktNagDodInfo.DajObiekt(fN.rejestrFaktur, fN.nrFaktury.Value, fN.rokSprzedazy.Value, fN.miesiacSprzedazy.Value) ?? new FAFaktNagDodInfo();
                // Only our bank and account are carried over. Seller, preparer and pattern are
                // blank, and the VAT document type is "FP".
                FAFaktNagDodInfo fNdi = new FAFaktNagDodInfo
                {
                    bankNasz = f.bankNasz,
                    dataCzas = DateTime.Now,
                    kontoNasze = f.kontoNasze,
                    miesiacSprzedazy = fNowa.miesiacSprzedazy,
                    nrFaktury = fNowa.nrFaktury,
                    oper = upr.Login, 
                    przedpZaliczkaKwota = 0,
                    rejestrFaktur = fNowa.rejestrFaktur,
                    rokSprzedazy = fNowa.rokSprzedazy,
                    rozliczonaZaliczka = false,
                    sporzadzil = "",
                    sprzedawca = "",
                    uzytyWzorzec = "",
                    typDokumentuVat = "FP"
                };
                fNdi.Dopisz();
            }
            catch (Exception ex)
            {
                vBazaDanych.ZamknijTransakcje(false);
                vBazaDanych.ZamknijPolaczenie();
                MessageBox.Show("Faktura nie została utworzona.\n" + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // vI counts the items already stored under the new key, normally 0 for a fresh
                // header. Copied items then take Lp 1, 2, 3 and so on after them.
                DataSet vDs = new DataSet();
                FAFaktPoz.DajPozycjeFaktury(fNowa.rejestrFaktur, fNowa.nrFaktury.Value, fNowa.rokSprzedazy.Value, fNowa.miesiacSprzedazy.Value, vDs);
                int vI = vDs.Tables["FAFaktPoz"].Rows.Count;

                vDs = new DataSet();
                FAFaktPoz.DajPozycjeFaktury(fN.rejestrFaktur, fN.nrFaktury.Value, fN.rokSprzedazy.Value, fN.miesiacSprzedazy.Value, vDs);
                foreach (DataRow dr in vDs.Tables["FAFaktPoz"].Rows)
                {
                    FAFaktPoz fpN = FAFaktPoz.DataRow2FAFaktPoz(dr);
                    #region Usunięcie odwięzań do tabel z cennikami z tabel
                    // MELVONIA links are cleared so the copy never touches warehouse transactions on
                    // save. Warehouse and material codes are zeroed for the same reason.
                    if (fpN.kodCennika == "MELVONIA")
                    {
                        fpN.kodCennika = "";
                        fpN.kodPozycjiCennikowej = "";
                        fpN.nazwaCennika = "";
                    }
                    #endregion Usunięcie odwięzań do tabel z cennikami z tabel

                    // The copy never carries an advance flag, so the source's advance settlements
                    // are not repeated.
                    FAFaktPoz fp = new FAFaktPoz
                    {
                        cenaJednostkowa = fpN.cenaJednostkowa,
                        cenaPoUpuscie = fpN.cenaPoUpuscie,
                        cenIleMiejscDzies = fpN.cenIleMiejscDzies,
                        dataCzas = DateTime.Now,
                        ilosc = fpN.ilosc,
                        jednostkaMiary = fpN.jednostkaMiary,
                        kodCennika = fpN.kodCennika,
                        kodPozycjiCennikowej = fpN.kodPozycjiCennikowej,
                        lp = (vI += 1),
                        miesiacSprzedazy = fNowa.miesiacSprzedazy.Value,
                        nazwaCennika = fpN.nazwaCennika,
                        nazwaPozycji1 = fpN.nazwaPozycji1,
                        nazwaPozycji2 = fpN.nazwaPozycji2,
                        nazwaPozycji3 = fpN.nazwaPozycji3,
                        nazwaPozycji4 = fpN.nazwaPozycji4,
                        nazwaPozycji5 = fpN.nazwaPozycji5,
                        nettoWartosc = fpN.nettoWartosc,
                        nrFaktury = fNowa.nrFaktury.Value,
                        nrLinii = fpN.nrLinii,
                        oper = upr.Login,
                        pozVat = fpN.pozVat,
                        pozycjaZaliczkowa = false,
                        rejestrFaktur = fNowa.rejestrFaktur,
                        rokSprzedazy = fNowa.rokSprzedazy.Value,
                        sWW = fpN.sWW,
                        syMag = 0,
                        syMat = "",
                        syZak = 0,
                        tekst = fpN.tekst,
                        upustProcent = fpN.upustProcent,
                        upustWartosc = fpN.upustWartosc,
                        vatProcent = fpN.vatProcent,
                        vatWartosc = fpN.vatWartosc,
                        wyrCen = 0
                    };
                    fp.Dopisz();
                }
                // The commit covers the header written in the first try block as well, so a
                // failure while copying items also removes the new header.
                vBazaDanych.ZamknijTransakcje(true);
                vBazaDanych.ZamknijPolaczenie();
            }
            catch (Exception ex)
            {
                vBazaDanych.ZamknijTransakcje(false);
                vBazaDanych.ZamknijPolaczenie();
                MessageBox.Show("Faktura nie została utworzona.\n" + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The new controller starts with byloKP set, so WystawKP does nothing for the copy.
            // Modyfikuj with false checks edit permission and opens the form with no parent
            // window.
            CntrlWystawianieFaktur vCWF = new CntrlWystawianieFaktur(upr);
            vCWF.byloKP = true;
            vCWF.fakturaZParagonu = true;
            vCWF.Modyfikuj(false, fNowa, null);
        }

        #endregion Zapis

        /// <summary>
        /// Adds a cash document for the saved invoice. It does nothing after one was added, when
        /// CZYKASA is not "T", or when the payment method has a card or a due date. Otherwise it
        /// picks the cash document type, asks the operator and checks that the cash report is open.
        /// </summary>
        public void WystawKP(IWin32Window pOknoRodzica)
        {

            if (byloKP)
                return;

            #region Czy kasa?
            bool vCzyKas = false;
            FAParGlob pg = FAParGlob.DajObiekt("CZYKASA");
            if (pg != null)
                vCzyKas = pg.wartoscParam == "T";
            if (!vCzyKas)
                return;
            #endregion Czy kasa?

            #region Płatność kartą lub z terminem - bez KP
            XSposobyZaplaty pz = XSposobyZaplaty.DajObiekt(faFaktNag.sposobZaplaty);
            if (pz.czyKarta.Value || pz.czyTermin.Value)
                return; 
            #endregion Płatność kartą lub z terminem - bez KP

            #region Pobranie wartości na podstawie wystawiającego dowód
            // With KILKADF "T", the register key is read from registry key Faktura/DF_Rejestr and
            // is used to pick a type from a paired parameter.
            FAParGlob pGlDokUz = FAParGlob.DajObiekt("KILKADF");
            string vRodzDok = "";
            if (pGlDokUz != null && pGlDokUz.wartoscParam == "T")
                vRodzDok = ObslugaRejestru.DajWartoscKlucza("Faktura", "DF_Rejestr");
            string vRD = "";
            if (pz.czyKarta.Value)
            {
                pg = FAParGlob.DajObiekt("KASAKARSYRODZDOKUM");
                if (pg != null)
                {
                    if (String.IsNullOrWhiteSpace(vRodzDok))
                        vRD = pg.wartoscParam;
                    else
                    {
                        string[] vSplit = pg.wartoscParam.Split('|');
                        for (int i = 1; i < vSplit.Length && String.IsNullOrWhiteSpace(vRD); i+=2)
                            if (vSplit[i] == vRodzDok)
                                vRD = vSplit[i-1];
                    }
                }
            }
            else
            {
                // The parameter is either one type code or pairs in the form
                // "code|register|code|register". The loop walks the odd indices and takes the
                // element before the first match, so "K1|R1|K2|R2" with R2 gives K2.
                pg = FAParGlob.DajObiekt("KASAGOTSYRODZDOKUM");
                if (pg != null)
                {
                    if (String.IsNullOrWhiteSpace(vRodzDok))
                        vRD = pg.wartoscParam;
                    else
                    {
                        string[] vSplit = pg.wartoscParam.Split('|');
                        for (int i = 1; i < vSplit.Length && String.IsNullOrWhiteSpace(vRD); i += 2)
                            if (vSplit[i] == vRodzDok)
                                vRD = vSplit[i - 1];
                    }
                }
            }
            #endregion

            // Without a resolved document type the operator is told and nothing is written.
            if (String.IsNullOrWhiteSpace(vRD))
            {
                MessageBox.Show("Brak parametru z definicją kwitu kasowego", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("Dopisać do raportu kasowego (utworzyć KP)?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // This local dataset hides the field of the same name, so the items come fresh from
            // the database by the saved header's key rather than from the form's rows.
            DataSet ds = new DataSet();
            FAFaktPoz.DajPozycjeFaktury(faFaktNag.rejestrFaktur, faFaktNag.nrFaktury.Value, faFaktNag.rokSprzedazy.Value, faFaktNag.miesiacSprzedazy.Value, ds);
            CntrlObslugaKas cK = new CntrlObslugaKas(upr);
            cK.DlaFakturyPobierzDane(vRD, faFaktNag.platnikSySlow, faFaktNag.platnikSyKth, ds.Tables[0]);

            // A closed cash report stops the method before anything is added.
            if (cK.kasaRaportyObroty.wskaznikZamkniecia.Value)
            {
                MessageBox.Show("Raport kasowy jest zamknięty - dopisanie KP niemożliwe", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The operator is asked only when the report opened in a different calendar month and
            // before the issue date. A report opened on the last day of one month, with an invoice
            // dated in the next, triggers the question.
            if (cK.kasaRaportyObroty.dataOtwarcia.Value.Month != faFaktNag.dataWystawienia.Value.Month 
                && cK.kasaRaportyObroty.dataOtwarcia.Value < faFaktNag.dataWystawienia.Value)
                if (MessageBox.Show("Raport kasowy jest z poprzedniego miesiąca. Dopisać KP do tego raportu?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    return;

            cK.DokumentDopisz(pOknoRodzica);
            // Set only after the document is added, so a second call for the same invoice returns
            // at once.
            byloKP = true;
        }


        /// <summary>
        /// Copies every header in the number range of one register and period into new invoices
        /// dated pDataWyst, numbered one after another from the next free number for that date's
        /// month and year. Extra info and items are copied under the new keys, and the status label
        /// shows each number. All copies share one transaction.
        /// </summary>
        public void GenerujFaktury(string pRejestr, int pMiesiacSprzedazy, int pRokSprzedazy, int pNrFaktOd, int pNrFaktDo,
            DateTime pDataWyst, string pSposZaplaty, DateTime pTerminZaplaty, Label pStatus)
        {
            DataSet ds = new DataSet();
            FAFaktNag.DajPrzedzialFaktur(pRejestr, pRokSprzedazy, pMiesiacSprzedazy, pNrFaktOd, pNrFaktDo, ds);

            FARejFakt vR = FARejFakt.DajObiekt(pRejestr);
            // The first number is taken once, before the loop, and then increased in memory. With
            // next number 15 and three source invoices, the copies get 15, 16 and 17.
            int nrFakt = FAFaktNag.DajKolejnyNrFakt(pRejestr, vR.sposobNumeracji == "M", pDataWyst.Month, pDataWyst.Year);

            DostepBd vBazaDanych = upr.DajDostepBd();
            vBazaDanych.OtworzPolaczenie();
            vBazaDanych.OtworzTransakcje();
            try
            {
                #region Utwórz kopie faktur
                foreach (DataRow dr in ds.Tables["FAFaktNag"].Rows)
                {
                    FAFaktNag fNS = FAFaktNag.DataRow2FAFaktNag(dr);

                    // The source key is kept before fNS is changed, because extra info and items
                    // are read by the old key.
                    int rokSpNS = (int)fNS.rokSprzedazy;
                    int mieSpNS = (int)fNS.miesiacSprzedazy;
                    int nrFaNS = (int)fNS.nrFaktury;

                    fNS.nrFaktury = nrFakt++;
                    fNS.miesiacSprzedazy = pDataWyst.Month;
                    fNS.rokSprzedazy = pDataWyst.Year;
                    fNS.dataWystawienia = pDataWyst;
                    fNS.dataSprzedazy = pDataWyst;
                    fNS.terminZaplaty = pTerminZaplaty;
                    fNS.sposobZaplaty = pSposZaplaty;
                    fNS.nazwaSposobuZaplaty = Infra.GarmeTor.XSposobyZaplaty.DajObiekt(pSposZaplaty).nazwa;
                    fNS.nrKasyFis = "";
                    fNS.nrParag = 0;
                    fNS.nrTabeliKursow = "";
                    fNS.przetranDoFK = false;
                    // Payment type becomes "T" when the chosen method has a due date and "G"
                    // otherwise. The method is looked up again for this and for its name.
                    fNS.typZaplaty = Infra.GarmeTor.XSposobyZaplaty.DajObiekt(pSposZaplaty).czyTermin.Value ? "T" : "G";
                    fNS.wydrukowano = false;
                    fNS.Dopisz();
                    pStatus.Text = fNS.DajNrFaktText();
                    pStatus.Refresh();

                    // The source extra info is read, given the new key, reset for advances and
                    // seller, and inserted as a new row. The source row itself stays unchanged.
                    FAFaktNagDodInfo fd = FAFaktNagDodInfo.DajObiekt(pRejestr, nrFaNS, rokSpNS, mieSpNS);
                    if (fd != null)
                    {
                        fd.nrFaktury = fNS.nrFaktury.Value;
                        fd.rokSprzedazy = fNS.rokSprzedazy.Value;
                        fd.miesiacSprzedazy = fNS.miesiacSprzedazy.Value;
                        fd.rozliczonaZaliczka = false;
                        fd.sprzedawca = upr.Login;
                        fd.sporzadzil = upr.Login;
                        fd.przedpZaliczkaKwota = 0;
                        fd.przedpZaliczkaData = null;
                        fd.Dopisz();
                    }
                    try
                    {
                        // The item table is emptied before each source invoice so items do not
                        // pile up. On the first pass the table does not exist yet, the DataSet
                        // indexer returns null, and the exception is swallowed.
                        ds.Tables["FAFaktPoz"].Clear();
                    }
                    catch { }
                    FAFaktPoz.DajPozycjeFaktury(pRejestr, nrFaNS, rokSpNS, mieSpNS, ds);
                    foreach (DataRow drPoz in ds.Tables["FAFaktPoz"].Rows)
                    {
                        // Items keep their Lp and all other values. Only number, year and month
                        // change to the new key.
                        FAFaktPoz fpPoz = FAFaktPoz.DataRow2FAFaktPoz(drPoz);
                        fpPoz.nrFaktury = fNS.nrFaktury.Value;
                        fpPoz.rokSprzedazy = fNS.rokSprzedazy.Value;
                        fpPoz.miesiacSprzedazy = fNS.miesiacSprzedazy.Value;
                        fpPoz.Dopisz();
                    }
                }
                #endregion Faktury
                vBazaDanych.ZamknijTransakcje(true);
                vBazaDanych.ZamknijPolaczenie();
            }
            catch (Exception ex)
            {
                upr.DajDostepBd().ZamknijTransakcje(false);
                upr.DajDostepBd().ZamknijPolaczenie();
                MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Shown only after the commit. A failure shows its message instead and returns before
            // this point.
            MessageBox.Show("Faktury zostały wygenerowane", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
    }

}
