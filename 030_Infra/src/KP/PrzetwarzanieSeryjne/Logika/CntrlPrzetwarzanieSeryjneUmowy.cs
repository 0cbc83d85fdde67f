/*
 * Drives serial printing of documents for employment contracts and for civil-law contracts over
 * the company's current period. The public entry points check the KP/DOK/WYD permission and open
 * FrmPrzetwarzanieSeryjneUmowy modally, handing it this controller. The internal methods supply
 * default parameters and template lists, let the user pick a template file, fetch new or existing
 * documents (optionally through a selection dialog), and print them with progress reporting. All
 * data access and printing go through one CntrlPrzetwarzanieSeryjne created in the constructor.
 * The DataSet from a fetch must be printed with the same OpcjaDruku, because printing casts it to
 * the type that option produced.
 */
namespace Infra.KP.PrzetwarzanieSeryjne.Logika
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    using Infra.Bezpieczenstwo;
    using Infra.KP.PrzetwarzanieSeryjne.Model;
    using Infra.KP.PrzetwarzanieSeryjne.Widok;
    using Infra.Standardy;
    using Infra.Formy;

    using SyvaTia;

    using GarmeTor;
    using Infra.GarmeTor.XKP;
    using Infra.GarmeTor.XKP.Wspolne.Model;
    using Infra.GarmeTor.XKPSlowniki;
    using Infra.GarmeTor.XKP.StrukturyDanychKP;

    /// <summary>
    /// The cntrl przetwarzanie seryjne umowy.
    /// </summary>
    [InfraExecutable("Infra", "Przetwarzanie seryjne dokumentów do umowy FENLANIX")]
    [DbVersion(1, 55)]
    public class CntrlPrzetwarzanieSeryjneUmowy
    {
        /// <summary>
        /// Kontroler ogólny przetwarzania seryjnego
        /// </summary>
        private CntrlPrzetwarzanieSeryjne cntrl;

        /// <summary>
        /// Uprawnienia użytkownika.
        /// </summary>
        private Uprawnienia upr;

        /// <summary>
        /// Initializes a new instance of the <see cref="CntrlPrzetwarzanieSeryjneUmowy"/> class. 
        /// </summary>
        /// <param name="upr">
        /// Uprawnienia
        /// </param>
        public CntrlPrzetwarzanieSeryjneUmowy(Uprawnienia upr)
        {
            this.upr = upr;
            // The general controller is built from the same permissions passed in here, and every
            // data and print call below goes through it.
            this.cntrl = new CntrlPrzetwarzanieSeryjne(upr);
        }
        /// <summary>
        /// The daj uchwyt.
        /// </summary>
        /// <param name="upr">
        /// The upr.
        /// </param>
        /// <returns>
        /// </returns>
        public static CntrlPrzetwarzanieSeryjneUmowy DajUchwyt(Uprawnienia upr)
        {
            // Returns a new controller on each call, so no instance is kept between calls.
            return new CntrlPrzetwarzanieSeryjneUmowy(upr);
        }
        /// <summary>
        /// The pokaz wydruk seryjny umowy o prace.
        /// </summary>
        [InfraExecutable("FENLANIX", "Wydruk seryjny dokumentów do umowy o pracę")]
        [InfraPerm("KP", "DOK", "WYD")]
        public void PokazWydrukSeryjnyUmowyOPrace()
        {
            // The permission is checked here and again in PokazWydrukSeryjny. A denied user only
            // gets the no-permission dialog.
            if (upr.CzyUprawniony("KP", "DOK", "WYD"))
            {
                this.PokazWydrukSeryjny(TypUmowyEnum.OPrace, null);
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }
        /// <summary>
        /// The pokaz wydruk seryjny cywilnoprawne.
        /// </summary>
        [InfraExecutable("FENLANIX", "Wydruk seryjny dokumentów do umów cywilnoprawnych")]
        [InfraPerm("KP", "DOK", "WYD")]
        public void PokazWydrukSeryjnyCywilnoprawne()
        {
            // Cywilnoprawne leads DajDanePoczatkowe into its civil-law branch, which offers four
            // contract types instead of one.
            if (upr.CzyUprawniony("KP", "DOK", "WYD"))
            {
                this.PokazWydrukSeryjny(TypUmowyEnum.Cywilnoprawne, null);
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }
        /// <summary>
        /// The pokaz wydruk seryjny.
        /// </summary>
        /// <param name="typUmowy">
        /// The typ umowy.
        /// </param>
        /// <param name="oknoRodzica">
        /// The okno rodzica.
        /// </param>
        public void PokazWydrukSeryjny(TypUmowyEnum typUmowy, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // This check also guards callers that call this method directly with their own parent
            // window.
            if (this.upr.CzyUprawniony("KP", "DOK", "WYD"))
            {
                // The form receives this controller, the contract type and the current company
                // period. The using block disposes it once the modal dialog closes.
                using (var form = new FrmPrzetwarzanieSeryjneUmowy(this, typUmowy, CntrlXOkresy.okresFirmy))
                {
                    form.ShowDialog(oknoRodzica);
                }
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }

        /// <summary>
        /// Fills the form's starting state. The two output arrays are the offered choices, and
        /// parametry starts from their first elements with only new documents selected.
        /// </summary>
        internal void DajDanePoczatkowe(TypUmowyEnum typUmowy, out ParametryWydrukuUmowy parametry, out TypZmianyHistoriaPracyEnum[] typyDokumentu, out TypUmowyEnum[] typyUmowy, DSWzorce dsWzorce)
        {
            XOkresy okres = CntrlXOkresy.okresFirmy;
            DateTime dzien = DateTime.Now;
            // Today is kept only when it lies inside the company period. Otherwise the period
            // start is used, even when today is after the period end. Example: for a period
            // covering months 1 to 3, opening the form in month 4 sets both OkresOd and OkresDo to
            // the period start.
            if (!(okres.dataOd <= dzien && dzien <= okres.dataDo))
            {
                dzien = okres.dataOd;
            }
            string symbol = cntrl.DajSymbolDziennika();
            // Employment contracts offer one contract type and five document kinds. Any other
            // value offers four civil-law contract types and four document kinds, ending with
            // TytulyCivil.
            if (typUmowy == TypUmowyEnum.OPrace)
            {
                typyUmowy = new[] { TypUmowyEnum.OPrace };
                typyDokumentu = new[] { TypZmianyHistoriaPracyEnum.UmowaOPrace, TypZmianyHistoriaPracyEnum.Aneks, TypZmianyHistoriaPracyEnum.Zmiana, TypZmianyHistoriaPracyEnum.Rozwiazanie, TypZmianyHistoriaPracyEnum.Zaswiadczenie, };
            }
            else
            {
                typyUmowy = new[] { TypUmowyEnum.Zlecenie, TypUmowyEnum.Dzielo, TypUmowyEnum.InnaCivil, TypUmowyEnum.Cywilnoprawne };
                typyDokumentu = new[] { TypZmianyHistoriaPracyEnum.UmowaOPrace, TypZmianyHistoriaPracyEnum.Rozwiazanie, TypZmianyHistoriaPracyEnum.Zaswiadczenie, TypZmianyHistoriaPracyEnum.TytulyCivil };
            }

            parametry = new ParametryWydrukuUmowy
            {
                OkresOd = dzien,
                OkresDo = dzien,
                OpcjaDruku = OpcjaDrukuUmowyEnum.TylkoNowe,
                SymbolDziennika = symbol,
                TypDokumentu = typyDokumentu[0],
                TypUmowy = typyUmowy[0],
                WybranaDrukarka = null,
                WzorDokumentu = null
            };
            // Templates are loaded for the default type pair. When none exist, WzorDokumentu stays
            // null; otherwise the first template's symbol is preselected.
            DajWzorceDokumentow(dsWzorce, parametry.TypUmowy, parametry.TypDokumentu);
            if (dsWzorce.Wzorce.Count > 0)
            {
                parametry.WzorDokumentu = dsWzorce.Wzorce[0].symbol;
            }
        }
        internal void DajWzorceDokumentow(DSWzorce dsWzorce, TypUmowyEnum typUmowy, TypZmianyHistoriaPracyEnum typDokumentu)
        {
            // Clearing first keeps templates from an earlier call for another type from piling up
            // in the same data set.
            dsWzorce.Clear();
            XOkresy okres = CntrlXOkresy.okresFirmy;
            // Templates are looked up by the period's okresO and by the category derived from the
            // contract type.
            cntrl.DajWzorceDokumentow(okres.okresO, cntrl.DajKategorie(typUmowy), typDokumentu, dsWzorce);
        }
        internal string WczytajWzorzecDokumentu(ParametryWydrukuUmowy parametry, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            WzorceCntrl wzorcy = new WzorceCntrl();
            // The type and category filters are set on Wzorce before Szukaj is called, so the
            // search uses the document and contract type from parametry.
            Wzorce.SetTyp(KPEnumRozszerzenia.DajKod(parametry.TypDokumentu));
            Wzorce.SetKategoria(cntrl.DajKategorie(parametry.TypUmowy));
            string plik = wzorcy.Szukaj(oknoRodzica);
            return plik;
        }
        internal DataSet DajDokumentyDoDruku(ParametryWydrukuUmowy parametry)
        {
            // TylkoNowe reads new contract documents, and every other option reads existing ones.
            // The two branches yield different DataSet types, which WydrukujDokumentyPostep casts
            // back according to the same option.
            if (parametry.OpcjaDruku == OpcjaDrukuUmowyEnum.TylkoNowe)
            {
                return cntrl.DajNoweDokumentyUmowyDoDruku(parametry);
            }
            return cntrl.DajDokumentyDoDruku(parametry);
        }
        internal DataSet DajDokumentyDoDrukuPodglad(ParametryWydrukuUmowy parametry, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            DataSet result = null;
            List<WyborDokumentuDruk> lst = new List<WyborDokumentuDruk>();
            // Both branches turn each KPKHP row into a selection entry that starts ticked and
            // keeps its row, so the form can act on that row.
            if (parametry.OpcjaDruku == OpcjaDrukuUmowyEnum.TylkoNowe)
            {
                var ds = cntrl.DajNoweDokumentyUmowyDoDruku(parametry);
                foreach (var keyData in ds.KPKHP)
                {
                    lst.Add(new WyborDokumentuDruk { DataRow = keyData, NrEwid = keyData.NrEwid, DataZmiany = keyData.DataZmiany, Drukowac = true });
                }
                result = ds;
            }
            else
            {
                var ds = cntrl.DajDokumentyDoDruku(parametry);
                foreach (var keyData in ds.KPKHP)
                {
                    lst.Add(new WyborDokumentuDruk { DataRow = keyData, NrEwid = keyData.NrEwid, DataZmiany = keyData.DataZmiany, Drukowac = true });
                }
                result = ds;
            }
            
            // uzupełnianie danych pracownika dla wybieranych dokumentów
            var enewid = lst.Select(dok => dok.NrEwid).ToArray();
            // Names for all listed employees are read in one batch by NrEwid. They are then
            // matched to each entry by register symbol and NrEwid.
            DSXKOPNazwiskoImiona dsXKOP = XKOP.DajNazwiskoImiona(XKPConst.SymbolXNagObEw, enewid);
            foreach (WyborDokumentuDruk pozycja in lst)
            {
                var row = dsXKOP.XKOP.FindBySySlowNrEwid(XKPConst.SymbolXNagObEw, pozycja.NrEwid);
                pozycja.Nazwisko = row.Nazwisko;
                pozycja.Imie = row.Imie1;
                pozycja.Imie2 = row.Imie2;
            }

            DialogResult dg;
            using (FrmWyborDokumentowDrukUmowy frm = new FrmWyborDokumentowDrukUmowy(lst.ToArray(), result))
            {
                dg = frm.ShowDialog(oknoRodzica);
            }
            // Only Cancel discards the selection. Any other result returns the DataSet, from which
            // the form has removed the rows the user unticked.
            if (dg == DialogResult.Cancel)
            {
                result = null;
            }
            return result;
        }
        internal void WydrukujDokumentyPostep(ParametryWydrukuUmowy parametry, DataSet dane, IRaportPostepu reporter)
        {
            // The journal symbol from the form is stored only when none is saved yet, so an
            // existing symbol is not overwritten here.
            if (string.IsNullOrEmpty(cntrl.DajSymbolDziennika()))
            {
                cntrl.ZapiszSymbolDziennika(parametry.SymbolDziennika);
            }
            // dane must come from a fetch done with the same OpcjaDruku. A DataSet of the other
            // kind makes the cast throw InvalidCastException.
            if (parametry.OpcjaDruku == OpcjaDrukuUmowyEnum.TylkoNowe)
            {
                DSNowyDokumentUmowy ds = (DSNowyDokumentUmowy)dane;
                cntrl.DrukujSeryjnieUmowyNoweDokumenty(parametry, reporter, ds);
            }
            else
            {
                DSDokumentUmowy ds = (DSDokumentUmowy)dane;
                cntrl.DrukujSeryjnieUmowyIstniejaceDokumenty(parametry, reporter, ds);
            }
        }
    }
}
