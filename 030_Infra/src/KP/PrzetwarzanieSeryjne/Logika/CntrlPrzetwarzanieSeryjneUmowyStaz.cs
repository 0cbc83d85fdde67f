/*
 * Drives serial printing of internship (staż) documents, always using the employment-contract
 * category, over the company's current period. The entry points check the KP/DOK/WYD permission
 * and open FrmPrzetwarzanieSeryjneUmowyStaz modally with this controller. The internal methods
 * provide default parameters, template and internship-kind lists, and let the user pick a template
 * file or an internship kind. They also fetch new or existing internship documents, optionally
 * through a selection dialog, and print them with progress reporting. Every data and print call
 * goes through one CntrlPrzetwarzanieSeryjne built from the same permissions. The DataSet passed
 * to WydrukujDokumentyPostep must come from a fetch with the same OpcjaDruku.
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
    using GarmeTor.XKP;
    using GarmeTor.XKPSlowniki;
    using Infra.GarmeTor.XKP.Wspolne.Model;
    using Infra.GarmeTor.XKP.StrukturyDanychKP;

    /// <summary>
    /// The cntrl przetwarzanie seryjne umowy staz.
    /// </summary>
    [InfraExecutable("Infra", "Przetwarzanie seryjne dokumentów do umowy FENLANIX")]
    [DbVersion(1, 55)]
    public class CntrlPrzetwarzanieSeryjneUmowyStaz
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
        /// Initializes a new instance of the <see cref="CntrlPrzetwarzanieSeryjneUmowyStaz"/> class. 
        /// </summary>
        /// <param name="upr">
        /// Uprawnienia
        /// </param>
        public CntrlPrzetwarzanieSeryjneUmowyStaz(Uprawnienia upr)
        {
            this.upr = upr;
            // The general controller shares the permissions given here and serves every data and
            // print call below.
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
        public static CntrlPrzetwarzanieSeryjneUmowyStaz DajUchwyt(Uprawnienia upr)
        {
            // Returns a new controller on each call, so no instance is kept between calls.
            return new CntrlPrzetwarzanieSeryjneUmowyStaz(upr);
        }
        /// <summary>
        /// The pokaz wydruk seryjny staz.
        /// </summary>
        [InfraExecutable("FENLANIX", "Wydruk seryjny dokumentów o stażu pracy")]
        [InfraPerm("KP", "DOK", "WYD")]
        public void PokazWydrukSeryjnyStaz()
        {
            // The menu entry always passes the employment-contract type and no parent window.
            if (upr.CzyUprawniony("KP", "DOK", "WYD"))
            {
                this.PokazWydrukSeryjnyStaz(TypUmowyEnum.OPrace, null);
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }
        /// <summary>
        /// The pokaz wydruk seryjny staz.
        /// </summary>
        public void PokazWydrukSeryjnyStaz(TypUmowyEnum typUmowy, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            if (this.upr.CzyUprawniony("KP", "DOK", "WYD"))
            {
                // The form is given only this controller. The using block disposes it after the
                // modal dialog closes.
                using (var form = new FrmPrzetwarzanieSeryjneUmowyStaz(this))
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
        /// Fills the form's starting state: one document kind, UmowaStaz, and two PodstDodat
        /// choices with Wybor as default. Only new documents are selected, and templates and
        /// internship kinds are loaded into the passed data sets.
        /// </summary>
        internal void DajDanePoczatkowe(out ParametryWydrukuUmowyStaz parametry, out TypZmianyHistoriaPracyEnum[] typyDokumentu, out TypUmowyOPraceEnum[] podstDodat,            DSWzorce dsWzorce, KPSLSTAZDataSet dsStaz)
        {
            XOkresy okres = CntrlXOkresy.okresFirmy;
            DateTime dzien = DateTime.Now;
            // Today is kept only inside the company period. Otherwise the period start is used for
            // both OkresOd and OkresDo, also when today is past the period end.
            if (!(okres.dataOd <= dzien && dzien <= okres.dataDo))
            {
                dzien = okres.dataOd;
            }
            string symbol = cntrl.DajSymbolDziennika();
            podstDodat = new[] { TypUmowyOPraceEnum.Wybor, TypUmowyOPraceEnum.StazWakacyjny };
            typyDokumentu = new[] { TypZmianyHistoriaPracyEnum.UmowaStaz };
            parametry = new ParametryWydrukuUmowyStaz
            {
                OkresOd = dzien,
                OkresDo = dzien,
                OpcjaDruku = OpcjaDrukuUmowyEnum.TylkoNowe,
                SymbolDziennika = symbol,
                TypDokumentu = typyDokumentu[0],
                PodstDodat = podstDodat[0],
                WybranaDrukarka = null,
                WzorDokumentu = null,
                RodzajStazu = null,
            };
            // WzorDokumentu stays null here even when templates exist. The first internship kind
            // loaded becomes the default RodzajStazu, which stays null when the dictionary is
            // empty.
            DajWzorceDokumentow(dsWzorce, parametry.TypDokumentu);
            DajRodzajeStazu(dsStaz);
            if (dsStaz.KPStazNaglowki.Count > 0)
            {
                parametry.RodzajStazu = dsStaz.KPStazNaglowki[0].RodzStazu;
            }
        }
        internal void DajWzorceDokumentow(DSWzorce dsWzorce, TypZmianyHistoriaPracyEnum typDokumentu)
        {
            // Clearing first drops templates from an earlier call. The category is always the
            // employment-contract one, whatever document kind is passed.
            dsWzorce.Clear();
            XOkresy okres = CntrlXOkresy.okresFirmy;
            cntrl.DajWzorceDokumentow(okres.okresO, cntrl.DajKategorie(TypUmowyEnum.OPrace), typDokumentu, dsWzorce);
        }
        internal void DajRodzajeStazu(KPSLSTAZDataSet ds)
        {
            // The data set is cleared and then refilled with every internship kind in its
            // KPStazNaglowki table.
            ds.Clear();
            KPStazNaglowki.DajWszystko(ds, ds.KPStazNaglowki.TableName);
        }
        internal string WczytajWzorzecDokumentu(ParametryWydrukuUmowyStaz parametry, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            WzorceCntrl wzorcy = new WzorceCntrl();
            // The filters are set on Wzorce before Szukaj is called. Like the template list, the
            // category is fixed to employment contracts.
            Wzorce.SetTyp(KPEnumRozszerzenia.DajKod(parametry.TypDokumentu));
            Wzorce.SetKategoria(cntrl.DajKategorie(TypUmowyEnum.OPrace));
            string plik = wzorcy.Szukaj(oknoRodzica);
            return plik;
        }
        internal short? WczytajRodzajStazu(ParametryWydrukuUmowyStaz parametry, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // Opens the internship-kind dictionary for the current period with the current
            // RodzajStazu. A null header (nothing chosen) gives null; otherwise the chosen kind is
            // converted to short.
            CtrlKPSlStaz ctrl = CtrlKPSlStaz.DajUchwyt(upr);
            int okres = CntrlXOkresy.okresFirmy.okresO;
            KPStazNaglowki naglowek = ctrl.WywolanieSlownikPomoc(okres, oknoRodzica, parametry.RodzajStazu);
            if (naglowek == null)
            {
                return null;
            }
            else
            {
                return (short)naglowek.rodzStazu;
            }
        }
        internal DataSet DajDokumentyDoDruku(ParametryWydrukuUmowyStaz parametry)
        {
            // TylkoNowe reads new internship documents, and every other option reads existing
            // ones, each as its own DataSet type.
            if (parametry.OpcjaDruku == OpcjaDrukuUmowyEnum.TylkoNowe)
            {
                return cntrl.DajNoweDokumentyDoDrukuStaz(parametry);
            }
            return cntrl.DajDokumentyDoDrukuStaz(parametry);
        }
        internal DataSet DajDokumentyDoDrukuPodglad(ParametryWydrukuUmowyStaz parametry, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            DataSet result = null;
            List<WyborDokumentuDrukStaz> lst = new List<WyborDokumentuDrukStaz>();
            // New documents come from KPUPStaz rows and carry the internship length, extent and
            // contract number. Existing ones come from KPDokPrac and carry the document symbol and
            // name instead. Every entry starts ticked.
            if (parametry.OpcjaDruku == OpcjaDrukuUmowyEnum.TylkoNowe)
            {
                var ds = cntrl.DajNoweDokumentyDoDrukuStaz(parametry);
                foreach (DSNowyDokumentStaz.KPUPStazRow keyData in ds.KPUPStaz)
                {
                    lst.Add(new WyborDokumentuDrukStaz
                    {
                        DataRow = keyData,
                        NrEwid = keyData.NrEwid,
                        DataZmiany = keyData.DataZmianyStaz,
                        WymiarStazu = keyData.Wymiar,
                        Staz = keyData.Staz,
                        NrUmowy = keyData.NrUmowy,
                        Drukowac = true
                    });
                }
                result = ds;
            }
            else
            {
                var ds = cntrl.DajDokumentyDoDrukuStaz(parametry);
                foreach (DSDokumentStazu.KPDokPracRow keyData in ds.KPDokPrac)
                {
                    lst.Add(new WyborDokumentuDrukStaz
                    {
                        DataRow = keyData,
                        NrEwid = keyData.NrEwid,
                        DataZmiany = keyData.DataDokumentu,
                        NrUmowy = keyData.NrUmowy,
                        SymbolDokumentu = keyData.SymbolDok,
                        NrDokumentu = keyData.NazwaDok,
                        Drukowac = true
                    });
                }
                result = ds;
            }

            // uzupełnianie danych pracownika dla wybieranych dokumentów
            var enewid = lst.Select(dok => dok.NrEwid).ToArray();
            // Employee names are read in one batch for all listed NrEwid values and then matched
            // to each entry.
            DSXKOPNazwiskoImiona dsXKOP = XKOP.DajNazwiskoImiona(XKPConst.SymbolXNagObEw, enewid);
            foreach (WyborDokumentuDrukStaz pozycja in lst)
            {
                var row = dsXKOP.XKOP.FindBySySlowNrEwid(XKPConst.SymbolXNagObEw, pozycja.NrEwid);
                pozycja.Nazwisko = row.Nazwisko;
                pozycja.Imie = row.Imie1;
                pozycja.Imie2 = row.Imie2;
            }

            DialogResult dg;
            // PokazJakoIstniejaceDokumenty is true for every option other than TylkoNowe, matching
            // the branch that built the entries.
            using (FrmWyborDokumentowDrukStaz frm = new FrmWyborDokumentowDrukStaz(lst.ToArray(), result) { PokazJakoIstniejaceDokumenty = parametry.OpcjaDruku != OpcjaDrukuUmowyEnum.TylkoNowe })
            {
                dg = frm.ShowDialog(oknoRodzica);
            }
            // Only Cancel returns null. Any other result returns the set without the rows the
            // user unticked.
            if (dg == DialogResult.Cancel)
            {
                result = null;
            }
            return result;
        }
        internal void WydrukujDokumentyPostep(ParametryWydrukuUmowyStaz parametry, DataSet dane, IRaportPostepu reporter)
        {
            // The journal symbol is saved only when none is stored yet.
            if (string.IsNullOrEmpty(cntrl.DajSymbolDziennika()))
            {
                cntrl.ZapiszSymbolDziennika(parametry.SymbolDziennika);
            }
            // The cast requires dane to come from a fetch with the same OpcjaDruku. A DataSet of
            // the other kind throws InvalidCastException.
            if (parametry.OpcjaDruku == OpcjaDrukuUmowyEnum.TylkoNowe)
            {
                DSNowyDokumentStaz ds = (DSNowyDokumentStaz)dane;
                cntrl.DrukujSeryjnieStazNoweDokumenty(parametry, reporter, ds);
            }
            else
            {
                DSDokumentStazu ds = (DSDokumentStazu)dane;
                cntrl.DrukujSeryjnieStazIstniejaceDokumenty(parametry, reporter, ds);
            }
        }
    }
}
