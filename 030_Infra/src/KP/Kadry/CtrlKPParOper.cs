/*
 * Shows and saves module parameters for the logged-in operator on top of the generic XParGlob
 * dictionary window. PokazSlownik checks the KP/PAR/WYKAZ right, then opens FrmXParGlob and passes
 * this controller to it. GetData and Zapis override how a DSXParGlob dataset is filled and saved.
 * Zapis turns each modified row into a delete, update or insert of a KPParOper record keyed by
 * period, parameter symbol and login.
 */
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using System;
using System.Data;
using System.Windows.Forms;

namespace Infra.KP.Kadry {
    using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;
    /// <summary>
    /// Okno słownika XParGlob - konteksta parametrów systemowych dla operatora
    /// </summary>
    public class CtrlKPParOper : CntrlXParGlob {
        /// <summary>
        /// Konstruktor kontekstu slownika CtrlKPParOper
        /// </summary>
        /// <param name="upr">Login użytkownika pracującego w systemie</param>
        public CtrlKPParOper(Uprawnienia upr, string sygrupy)
            :
            base(upr, sygrupy)
        {
            // Kept on this instance: upr gives the login that GetData and Zapis use, and GetData
            // tests syGrupy.
            this.upr = upr;
            this.syGrupy = sygrupy;
        }

        /// <summary>
        /// Tworzy obiekt słownika i zwraca go
        /// </summary>
        /// <param name="upr">Obiekt sprawdzający uprawnienia użytkownika</param>
        /// <returns>Uchwyt obiektu dostępu do słownika kontekstów</returns>
        public static CtrlKPParOper DajUchwyt(Uprawnienia upr) {
            // An empty group symbol is passed, which GetData compares against "".
            return new CtrlKPParOper(upr, "");
        }

        /// <summary>
        /// Pokazuje okno Parametrów systemowych dla operatora
        /// </summary>
        /// <param name="modal">Okno ma się pokazać modalne?</param>
        /// <param name="oknoRodzica">Uchwyt do okna rodzica lub null</param>
        public override void PokazSlownik(bool modal, IWin32Window oknoRodzica, bool ignorePerm = false) {

            // sprawdzamy uprawnienie do wykonania WYKAZ
            if (!upr.CzyUprawniony("KP", "PAR", "WYKAZ") && !ignorePerm) {
                // Without the right, and unless ignorePerm is true, the user only gets the
                // no-permission dialog and no form is created.
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            FrmXParGlob f = new FrmXParGlob(upr, this);

            // The title names both the login and that user's description, so it is clear whose
            // parameters are being edited.
            f.Text = "Parametry modułu Kadry-Płace dla operatora " + upr.Login + " - "
               + upr.DajOpisUzytkownika(upr.Login);

            f.KomentarzWidoczny = true;
            // The note explains to the user how italic values differ from values set for this
            // operator.
            f.Komentarz =
               "Poniższa lista umożliwia wprowadzenie specyficznych parametrów dla zalogowanego operatora.\r\n" +
               "- wartośći parametrów wyświetlane kursywą oznaczają wartość ogólną z parametrów systemu,\r\n" +
               "- wartości wyświetlone zwykłą czcionką oznaczają wartości specyficzne dla operatora.";

            // ShowDialog blocks until the form closes, while Show returns at once.
            if (modal)
                f.ShowDialog(oknoRodzica);
            else
                f.Show(oknoRodzica);
        }

        /// <summary>
        /// Pobiera dane z kontekstu do slownika
        /// </summary>
        /// <param name="ds">Slownik do inicjalizacji</param>
        public override void GetData(DSXParGlob ds) {
            // Cleared first so that loading again does not stack rows on top of the previous ones.
            ds.XParGlob.Clear();

            if (syGrupy == "")
                KPParOper.DajWszystkoJakoXParGlob(upr.Login, ds);
            else
                KPParOper.DajWszystkoJakoXParGlob(upr.Login, ds);
        }

        public override void Zapis(DSXParGlob ds) {
            DSXParGlob.XParGlobRow wiersz;
            // Only rows in the Modified state are written; rows whose state is Added, Deleted or
            // Unchanged are passed over.
            foreach (DataRow wierszTab in ds.XParGlob.Rows) {
                if (wierszTab.RowState == DataRowState.Modified) {
                    wiersz = (DSXParGlob.XParGlobRow)wierszTab;
                    try {
                        // Looked up by period (OkresO cast to int), parameter symbol and login;
                        // null means this operator has no record of their own for that parameter.
                        KPParOper par = KPParOper.DajObiekt((int)wiersz.OkresO, wiersz.SyParam, upr.Login);
                        if (par != null) {
                            // Clearing the text deletes the operator's own record rather than
                            // saving an empty value.
                            if (string.IsNullOrEmpty(wiersz.TekstParam)) {
                                par.Usun();
                            } else {
                                par.tekstParam = wiersz.TekstParam;
                                par.Modyfikuj();
                            }
                        } else if (!string.IsNullOrEmpty(wiersz.TekstParam)) {
                            par = new KPParOper((int)wiersz.OkresO, wiersz.SyParam, upr.Login, wiersz.TekstParam,
                                                  upr.Login, DateTime.Now);
                            par.Dopisz();
                        }
                    } catch {
                        // The first failure shows a message naming the parameter and ends the
                        // save; rows already handled stay saved and later rows are not written.
                        OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP020("parametr " + wiersz.SyParam + "."));
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The attributes register this parameterless entry point with the same KP/PAR/WYKAZ right.
        /// </summary>
        [InfraExecutable("FENLANIX", "Parametry operatora modułu INFRA KADRY-PŁACE")]
        [InfraPerm("KP", "PAR", "WYKAZ")]
        public override void PokazSlownik() {
            // Opens modally with no parent and ignorePerm false, so the permission check applies.
            PokazSlownik(true, null);
        }
    }
}
