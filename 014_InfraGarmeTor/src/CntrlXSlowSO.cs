/*
 * Controller for the XSlowSO dictionary. Each public entry point checks the "XX"/"XSLOWSO"/"LISTA"
 * right on the Uprawnienia given at construction. If the right is missing, it shows the
 * no-permission dialog and stops. Otherwise it opens FrmXSlowSO with the company period and the
 * dictionary header for the sySlow code. The parameterless entry points first let the user pick
 * that code through CntrlXNagObEw. The forms receive this controller and call its internal methods
 * back, to load DSXSlowSO and to add, change or delete XSlowSO records, while the entities do the
 * database work themselves.
 */
using Infra.Bezpieczenstwo;
using System;
using System.Windows.Forms;
using Infra;
using Infra.Standardy;
using Infra.Formy;
using Infra.BI;
using Infra.Narzedzia;

namespace Infra.GarmeTor
{
    [DbVersion(1, 42)]
    [InfraExecutable("Infra", "MF - Słownik elemtów struktur org.")]
    public class CntrlXSlowSO
    {
        /// <summary>
        /// Rights of the current user, reused for every check here and passed on to each form this
        /// controller opens.
        /// </summary>
        private Uprawnienia upr;
        public CntrlXSlowSO(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Uchwyt
        /// </summary>
        public static CntrlXSlowSO DajUchwyt(Uprawnienia upr)
        {
            return new CntrlXSlowSO(upr);
        }

        /// <summary>
        /// Slownik
        /// </summary>
        public void PokazSlownik(string sySlow, IWin32Window oknoRodzica)
        {
            // Checked on every call, not once at construction, so each entry point refuses on its
            // own without opening any form.
            if (!upr.CzyUprawniony("XX", "XSLOWSO", "LISTA"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            // The form works on the company-wide period held by CntrlXOkresy together with the
            // header looked up for the given dictionary code.
            XOkresy okres = CntrlXOkresy.okresFirmy;
            DictionaryHeader nagOb = DictionaryHeader.DajXNagObEw(sySlow);
            FrmXSlowSO frm = new FrmXSlowSO(upr, this, sySlow, okres, nagOb);
            // Modal: the call returns only after the user closes the dictionary window.
            frm.ShowDialog(oknoRodzica);
        }
        [InfraExecutable("Infra", "Segmenty struktury organizacyjnej")]
        [InfraPerm("XX", "XSLOWSO", "LISTA")]
        public void PokazSlownik()
        {
            if (!upr.CzyUprawniony("XX", "XSLOWSO", "LISTA"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            // Starts empty so the catch below can tell whether a code had already been chosen when
            // the exception was thrown.
            string sySlow = "";
            CntrlXNagObEw cntrlKolNag = CntrlXNagObEw.DajUchwyt(upr);
            try {
                // Only the first selected code is used. An exception while choosing, for example
                // from indexing an empty result, is swallowed, so a cancelled choice simply closes
                // without a message.
                sySlow = cntrlKolNag.WybierzSySlow(false, 'S', null)[0];
                if (sySlow != "")
                {
                    PokazSlownik(sySlow, null);
                }
            }
            catch (Exception ex)
            {
                // A message appears only when a code was chosen, that is when the failure came
                // from opening the dictionary itself.
                if (sySlow != "") MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Same body as PokazSlownik(); it is a second entry point registered under the same
        /// caption and permission.
        /// </summary>
        [InfraExecutable("Infra", "Segmenty struktury organizacyjnej")]
        [InfraPerm("XX", "XSLOWSO", "LISTA")]
        public void PokazSlownikWykazD()
        {
            if (!upr.CzyUprawniony("XX", "XSLOWSO", "LISTA"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            string sySlow = "";
            CntrlXNagObEw cntrlKolNag = CntrlXNagObEw.DajUchwyt(upr);
            try
            {
                sySlow = cntrlKolNag.WybierzSySlow(false, 'S', null)[0];
                if (sySlow != "")
                {
                    PokazSlownik(sySlow, null);
                }
            }
            catch (Exception ex)
            {
                if (sySlow != "") MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Szukaj bez edycji
        /// </summary>
        public XSlowSO SzukajBezEdycji(string sySlow, IWin32Window oknoRodzica)
        {
            // Stays null when the user lacks the right, so callers get null both for refusal and
            // for no selection made in the form.
            XSlowSO x = null;
            if (!upr.CzyUprawniony("XX", "XSLOWSO", "LISTA"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return x;
            }
            XOkresy okres = CntrlXOkresy.okresFirmy;
            DictionaryHeader nagOb = DictionaryHeader.DajXNagObEw(sySlow);
            FrmXSlowSO frm = new FrmXSlowSO(upr, this, sySlow, okres, nagOb);
            // The form opens in pick-only mode, and its selection is returned unchanged.
            x = frm.SzukajBezEdycji(oknoRodzica);
            return x;
        }

        /// <summary>
        /// Szukaj z edycja
        /// </summary>
        public XSlowSO Szukaj(string sySlow, IWin32Window oknoRodzica)
        {
            XSlowSO x = null;
            if (!upr.CzyUprawniony("XX", "XSLOWSO", "LISTA"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return x;
            }
            XOkresy okres = CntrlXOkresy.okresFirmy;
            DictionaryHeader nagOb = DictionaryHeader.DajXNagObEw(sySlow);
            FrmXSlowSO frm = new FrmXSlowSO(upr, this, sySlow, okres, nagOb);
            // Unlike SzukajBezEdycji, the form here is opened in its editable search mode before
            // returning the chosen record.
            x = frm.Szukaj(oknoRodzica);
            return x;
        }

        /// <summary>
        /// Pobiera dane z bazy danych
        /// </summary>
        /// <param name="ds">
        /// Zbior wynikow.
        /// </param>
        internal DSXSlowSO GetData(DSXSlowSO ds, int okresO, string sySlow)
        {
            // Clearing first keeps rows from a previous period or dictionary out of the refilled
            // set; the same instance is returned for chaining.
            ds.Clear();
            XSlowSO.DajWszystkoDlaOkresuISySlow(ds, okresO, sySlow);
            return ds;
        }
        
        /// <summary>
        /// Dodaje rekord do bazy.
        /// </summary>
        /// <param name="ent">
        /// Dodawany XSlowSO.
        /// </param>
        internal void DodajInt(XSlowSO ent)
        {
            ent.Dopisz();
        }

        /// <summary>
        /// Modyfikuje rekord w bazie.
        /// </summary>
        /// <param name="ent">
        /// Modyfikowany XSlowSO.
        /// </param>
        internal void ModyfikujInt(XSlowSO ent)
        {
            ent.Modyfikuj();
        }

        /// <summary>
        /// Dodaje rekord do bazy
        /// </summary>
        /// <param name="nagObEw">
        /// Naglowek slownika.
        /// </param>
        internal XSlowSO Dodaj(DictionaryHeader nagObEw, IWin32Window oknoRodzica)
        {
            // A fresh add/modify dialog is built per call; it returns the record the user saved,
            // as produced by FrmXSlowSODM.
            FrmXSlowSODM frm = new FrmXSlowSODM(upr, this, nagObEw);
            return frm.Dodaj(oknoRodzica);
        }

        /// <summary>
        /// Modyfikuje rekord w bazie.
        /// </summary>
        /// <param name="ent">
        /// Modyfikowany XSlowSO.
        /// </param>
        internal XSlowSO Modyfikuj(XSlowSO ent, DictionaryHeader nagObEw, IWin32Window oknoRodzica)
        {
            FrmXSlowSODM frm = new FrmXSlowSODM(upr, this, nagObEw);
            return frm.Modyfikuj(ent, oknoRodzica);
        }

        /// <summary>
        /// Usuwa rekord z bazy.
        /// </summary>
        /// <param name="ent">
        /// Usuwany XSlowSO.
        /// </param>
        internal void Usun(XSlowSO ent)
        {
            // The entity deletes itself; no permission check or confirmation is done at this
            // level.
            ent.Usun();
        }
    }
}
