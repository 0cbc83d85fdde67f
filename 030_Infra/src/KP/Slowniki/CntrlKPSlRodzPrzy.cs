/*
 * Backs the income-type dictionary by checking the KP/SLOW/SLPRZYCH permission and then opening
 * SlRodzPrzy, either as a browser or as a lookup that returns the chosen KPSlRodzPrzy. The form
 * receives this controller and calls back into its internal methods to load, add, modify and
 * delete entries and to read the pay components (XSlSkPl rows) tied to an income code.
 * EdycjaZestawu opens FormModyfikacjaZestawu with two component tables and, on OK, writes the
 * difference back. SzukajRodzajPrzych stores a code in kodPrzych before it builds the form, and
 * KodPrzych exposes it.
 */
using Infra.Bezpieczenstwo;
using Infra.Dane;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.Narzedzia;
using Infra.Narzedzia.Wielojezycznosc;
using Infra.NFK;
using Infra.Standardy;
using Infra.GarmeTor;
using System.Data.SqlClient;
using System.Windows.Forms;
using static Infra.GarmeTor.KPSKLPLDataSet;

namespace Infra.KP.Slowniki
{
    [InfraExecutable("Infra", "Słownik rodzajów przychodów")]

    public class CntrlKPSlRodzPrzy
    {
        Uprawnienia upr;
        /// <summary>
        /// Stays empty until SzukajRodzajPrzych sets it, and nothing resets it, so later forms
        /// built by the same instance still see the last code stored.
        /// </summary>
        string kodPrzych = "";
        public CntrlKPSlRodzPrzy(Uprawnienia upr)
        {
            this.upr = upr;
        }
        public string KodPrzych
        {
            get { return this.kodPrzych; }
        }
        public static CntrlKPSlRodzPrzy DajUchwyt(Uprawnienia upr)
        {
            return new CntrlKPSlRodzPrzy(upr);
        }
        [InfraExecutable("FENLANIX", "Słownik rodzajów przychodów")]
        [InfraPerm("KP", "SLOW", "SLPRZYCH")]
        public void PokazSlownik()
        {
            this.PokazSlownik(true, null);
        }
        public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("KP", "SLOW", "SLPRZYCH"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            SlRodzPrzy slOpis = new SlRodzPrzy(upr, this);
            if (modal)
            {
                slOpis.ShowDialog(oknoRodzica);
                // ShowDialog does not dispose the form, so the modal path disposes it here. The
                // modeless form stays alive after Show returns.
                slOpis.Dispose();
            }
            else
                slOpis.Show(oknoRodzica);

        }

        /// <summary>
        /// Returns null when permission is missing, otherwise whatever the form's lookup returns.
        /// The using block disposes the form after the result is taken.
        /// </summary>
        public KPSlRodzPrzy Szukaj(IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("KP", "SLOW", "SLPRZYCH"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return null;
            }
            using (SlRodzPrzy slOpis = new SlRodzPrzy(upr, this))
            {
                return slOpis.Szukaj(oknoRodzica);
            }
        }
        public KPSlRodzPrzy SzukajRodzajPrzych(string kodPrzych, IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("KP", "SLOW", "SLPRZYCH"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return null;
            }

            // Stored before the form is constructed with this controller, so the form can read it
            // through KodPrzych while it runs.
            this.kodPrzych = kodPrzych;

            using (SlRodzPrzy slOpis = new SlRodzPrzy(upr, this))
            {

                return slOpis.Szukaj(oknoRodzica);
            }
        }

        #region ******************** Dostęp do danych ********************

        /// <summary>
        /// Allows deletion only when no XSlSkPl component still refers to this income code.
        /// </summary>
        internal bool CheckDelete(KPSlRodzPrzy ent)
        {
            return !XSlSkPl.HasRecordsWithKodPrzychodu(ent.kodPrzych);
        }
        internal void DodajInt(KPSlRodzPrzy ent)
        {
            ent.Dopisz();
        }
        internal void ModyfikujInt(KPSlRodzPrzy ent)
        {
            ent.Modyfikuj();
        }
        /// <summary>
        /// Deletes every KPTPrzychPIT row with the same code first and the entry itself last, so no
        /// such rows are left pointing at a removed code.
        /// </summary>
        internal void Usun(KPSlRodzPrzy ent)
        {
            KPSlRodzPrzyDS ds = new KPSlRodzPrzyDS();
            KPTPrzychPIT.DajRekordyByKodPrzych(ds, ent.kodPrzych);
            foreach (KPSlRodzPrzyDS.KPTPrzychPITRow rowPrzychod in ds.KPTPrzychPIT)
            {
                KPTPrzychPIT przychPIT = KPTPrzychPIT.DataRow2KPTPrzychPIT(rowPrzychod);
                przychPIT.Usun();
            }

            ent.Usun();
        }
        internal void GetSkladniki(KPSlRodzPrzy ent, KPSlRodzPrzyDS ds)
        {
            // Cleared first so that repeated calls on the same dataset do not pile up rows.
            ds.XSlSkPl.Clear();
            XSlSkPl.DajKodPrzych(ent.kodPrzych, ds);
        }

        internal KPSKLPLDataSet.XSlSkPlDataTable GetSkladnikiAll()
        {
            KPSKLPLDataSet ds = new KPSKLPLDataSet();
            // Builds the left-hand list of the set editor from the rows that
            // DajPustyKodPrzychIEwid returns for "W", in a fresh dataset.
            XSlSkPl.DajPustyKodPrzychIEwid(ds, "W");

            return ds.XSlSkPl;
        }

        internal KPSKLPLDataSet.XSlSkPlDataTable GetSkladniki(KPSlRodzPrzy ent)
        {
            KPSKLPLDataSet dsAkt = new KPSKLPLDataSet();
            XSlSkPl.DajKodPrzych(ent.kodPrzych, dsAkt);
            return dsAkt.XSlSkPl;
        }

        #endregion ******************** Dostęp do danych ********************


        internal KPSlRodzPrzyDS GetData(KPSlRodzPrzyDS ds)
        {
            // Clears the table and refills it, then returns the same dataset instance it was
            // given.
            ds.KPSlRodzPrzy.Clear();

            KPSlRodzPrzy.DajWszystkoZOpisem(ds);

            return ds;
        }

        /// <summary>
        /// Writes back the difference between the original set and the edited set, matched by
        /// KodSkl. For example, with original {A, B} and edited {B, C}, A is saved with an empty
        /// kodPrzych, C gets ent.kodPrzych, and B is left alone. Components that DajObiekt no
        /// longer finds are skipped. A cancelled dialog changes nothing.
        /// </summary>
        internal void EdycjaZestawu(KPSlRodzPrzy ent, IWin32Window oknoRodzica)
        {
            KPSKLPLDataSet.XSlSkPlDataTable dtSklAkt = GetSkladniki(ent);
            KPSKLPLDataSet.XSlSkPlDataTable dtSklAll = GetSkladnikiAll();

            FormModyfikacjaZestawu form = new FormModyfikacjaZestawu(dtSklAll, dtSklAkt, ent,this);
            form.ShowDialog(oknoRodzica);

            if (form.isOK)
            {
                // First pass unlinks the components the user moved out of the set.
                foreach (XSlSkPlRow rowOrg in dtSklAkt)
                {                 
                    XSlSkPlRow rowNew = XSlSkPl.FindByKodSkl(form.dtSklAkt, rowOrg.KodSkl);
                    if (rowNew == null)
                    {
                        XSlSkPl xSlSkPl = XSlSkPl.DajObiekt(rowOrg.KodSkl);
                        if (xSlSkPl != null)
                        {
                            xSlSkPl.kodPrzych = "";
                            xSlSkPl.Modyfikuj();
                        }
                    }
                }

                // Second pass links the newly added components, comparing against the unedited
                // dtSklAkt read before the dialog opened.
                foreach (XSlSkPlRow rowNew in form.dtSklAkt)
                {
                    XSlSkPlRow rowOrg = XSlSkPl.FindByKodSkl(dtSklAkt, rowNew.KodSkl);
                    if (rowOrg == null)
                    {
                        XSlSkPl xSlSkPl = XSlSkPl.DajObiekt(rowNew.KodSkl);
                        if (xSlSkPl != null)
                        {
                            xSlSkPl.kodPrzych = ent.kodPrzych;
                            xSlSkPl.Modyfikuj();
                        }
                    }
                }

            }
            // Disposed whether or not the user confirmed, because a form shown with ShowDialog is
            // not disposed on close.
            form.Dispose();
        }

        /// <summary>
        /// Appends fixed lookup rows for tax type, payout register and KUP type to the given
        /// dataset instead of replacing them, so each call adds another full set.
        /// </summary>
        internal void GetAdditionalDataToDS(KPSlRodzPrzyDS ds)
        {
            KPSlRodzPrzyDS.TypPodatkuRow typRow = ds.TypPodatku.NewTypPodatkuRow();
            typRow.id = 'Z';
            typRow.nazwa = "Zaliczka";
            ds.TypPodatku.Rows.Add(typRow);
            typRow = ds.TypPodatku.NewTypPodatkuRow();
            typRow.id = 'R';
            typRow.nazwa = "Ryczałt";
            ds.TypPodatku.Rows.Add(typRow);

            KPSlRodzPrzyDS.RejestryWyplatRow rejRow = ds.RejestryWyplat.NewRejestryWyplatRow();
            rejRow.id = 'P';
            rejRow.nazwa = "P - umowy o pracę";
            ds.RejestryWyplat.Rows.Add(rejRow);
            rejRow = ds.RejestryWyplat.NewRejestryWyplatRow();
            rejRow.id = 'C';
            rejRow.nazwa = "C - umowy cywilnoprawne";
            ds.RejestryWyplat.Rows.Add(rejRow);

            KPSlRodzPrzyDS.TypKUPRow kupRow = ds.TypKUP.NewTypKUPRow();
            kupRow.id = 'P';
            kupRow.Nazwa = "Procentowe";
            ds.TypKUP.Rows.Add(kupRow);
            kupRow = ds.TypKUP.NewTypKUPRow();
            kupRow.id = 'S';
            kupRow.Nazwa = "Stałe";
            ds.TypKUP.Rows.Add(kupRow);
            kupRow = ds.TypKUP.NewTypKUPRow();
            kupRow.id = 'B';
            kupRow.Nazwa = "Bez";
            ds.TypKUP.Rows.Add(kupRow);
        }
    }
}
