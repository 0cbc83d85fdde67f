/*
 * Reads and writes the KP module's global parameters through a DSXParGlob data set. GetData fills
 * the table from KPParGlob, and Zapis writes each edited row back. Before saving, Zapis uploads a
 * file for any "O"-type row whose text is a path to an existing file. After each successful change
 * it refreshes ParametryKP. DajParametrGFKABSFEP fetches one parameter and creates it with default
 * values when it is missing.
 */
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using System.Windows.Forms;
using System.IO;
using Infra.GarmeTor;
using Infra.Formy;
using Infra.GarmeTor.Parametry;
using Infra.GarmeTor.XKP.Wspolne.Model;
using Infra.GarmeTor.XKP.Dziedzinowa;

namespace Infra.KP.Kadry
{
    public class CtrlKPParGlob : CntrlXParGlob
    {
        public CtrlKPParGlob(Uprawnienia upr, string sygrupy)
            : base(upr, sygrupy)
        {
            this.upr = upr;
            this.syGrupy = sygrupy;
        }

        public static CtrlKPParGlob DajUchwyt(Uprawnienia upr)
        {
            // GetData loads the full parameter set for an empty group name too, since both of its
            // branches make the same call.
            return new CtrlKPParGlob(upr, "");
        }

        public KPParGlob DajParametrGFKABSFEP()
        {
            KPParGlob par = KPParGlob.DajObiekt(0, "GFKABSFEP");
            if (par == null)
            {
                // A newly created record is stamped with the current login and time before Dopisz
                // stores it.
                par = new KPParGlob(0, "GFKABSFEP", 'S', "Klucz absencji odliczanych z FEP", "GFOBL", "Parametry obliczeń", "", "", "KPSlKlZal", "", true, upr.Login, System.DateTime.Now);
                par.Dopisz();
            }
            return par;
        }

        public override void GetData(DSXParGlob ds)
        {
            // Clearing first stops rows from being added twice when GetData runs again on the same
            // data set.
            ds.XParGlob.Clear();
            if (syGrupy == "")
            {
                KPParGlob.DajWszystkoJakoXParGlob(ds);
            }
            else
            {
                KPParGlob.DajWszystkoJakoXParGlob(ds);
            }
        }

        public override void Zapis(DSXParGlob ds)
        {
            foreach (DSXParGlob.XParGlobRow xParGlobRow in ds.XParGlob.Rows)
            {
                try
                {
                    int idx = 0;
                    // Text that already parses as an integer is a stored file id and is left as it
                    // is. Only a path naming an existing file is uploaded.
                    if (xParGlobRow.Typ == "O" && !int.TryParse(xParGlobRow.TekstParam, out idx) && System.IO.File.Exists(xParGlobRow.TekstParam))
                    {
                        CntrlXPliki ctrplik = new CntrlXPliki(upr);
                        // TabelaListaWartosci holds the id of the previously attached file; that
                        // file is deleted after the new one is added, so each parameter keeps one
                        // attachment.
                        XPliki pliki = ctrplik.DodajPlik(xParGlobRow.TekstParam, xParGlobRow.NaParam);
                        if (!xParGlobRow.IsTabelaListaWartosciNull() && int.TryParse(xParGlobRow.TabelaListaWartosci, out idx))
                        {
                            ctrplik.UsunPlik(idx);
                        }
                        // Once the row holds the new id instead of the path, a later save skips
                        // the upload.
                        xParGlobRow.TekstParam = pliki.idPliku.Value.ToString();
                        xParGlobRow.TabelaListaWartosci = "";
                    }
                    if (KPParGlob.DataRow2KPParGlob(xParGlobRow).Modyfikuj())
                    {
                        ParametryKP.OdswiezParametry();
                    }
                }
                catch
                {
                    // Any failure shows a message naming the parameter and stops the loop. Rows
                    // saved before it stay saved, and the rest are not saved.
                    OknaDialogowe.AsteriskSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP020("parametr " + xParGlobRow.SyParam + "."));
                    return;
                }
            }
        }
        [Infra.Formy.InfraPerm("XX", "PAR", "WYKAZ")]
        [Infra.Formy.InfraExecutable("Infra", "Parametry modułu INFRA KADRY-PŁACE")]
        public override void PokazSlownik()
        {
            PokazSlownik(true, null, false);
        }
    }
}
