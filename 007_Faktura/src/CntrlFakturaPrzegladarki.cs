/*
 * Opens read-only browsing windows for stock levels, contractors, tenants and issued invoices,
 * each built from a controller that gets the permissions object stored at construction. Every
 * method sets its controller's view-only flags before the form is created, then shows it; the
 * three list browsers block as modal dialogs.
 */
using System;
using System.Windows.Forms;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Faktura
{
    [InfraExecutable("Infra", "Infra")]
    public class CntrlFakturaPrzegladarki
    {
        Uprawnienia upr;
        /// <summary>
        /// An Int32 copied once at construction, so a later change of the company period is not
        /// seen by this instance.
        /// </summary>
        Int32 okresO;

        public CntrlFakturaPrzegladarki(Uprawnienia pUpr)
        {
            upr = pUpr;
            okresO = Infra.GarmeTor.CntrlXOkresy.okresFirmy.okresO;
        }


        public static CntrlFakturaPrzegladarki DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlFakturaPrzegladarki(pUpr);
        }

        [InfraExecutable("Infra", "All: Przeglądanie stanów magazynowych")]
        public void PrzegladanieStanowMagazynowychBezUprawnien()
        {
            // Today's year and month are passed in, so the view is fixed to the calendar month
            // current at call time.
            FrmWyborZakMag fDlaKontr = new FrmWyborZakMag(
                new CntrlTT(null, null, DateTime.Today.Year, DateTime.Today.Month, upr)
                {
                    tylkoPokaz = true,
                    bezUprawnien = true
                });
                    
            fDlaKontr.Pokaz(null);
        }

        [InfraExecutable("Infra", "All: Przeglądanie kontrahentow")]
        public void PrzegladanieKontrahentowBezUprawnien()
        {
            CntrlListaKontrahentow cntrlL = new CntrlListaKontrahentow(upr);
            cntrlL.tylkoPokaz = true;
            FrmListaKontrahentow frmLista = new FrmListaKontrahentow(upr, cntrlL);
            frmLista.ShowDialog();


        }

        public void PrzegladanieLokatorow()
        {
            CntrlListaKontrahentow cntrlL = new CntrlListaKontrahentow(upr);
            cntrlL.tylkoPokaz = true;
            // Same setup as the contractor browser, but restricted to tenants of the rent module.
            cntrlL.tylkoLokatorzyModuluCzynsze = true;
            FrmListaKontrahentow frmLista = new FrmListaKontrahentow(upr, cntrlL);
            frmLista.ShowDialog();
        }


        [InfraExecutable("Infra", "All: Przeglądanie wystawionych faktur")]
        public void PrzegladanieFakturBezUprawnien()
        {
            CntrlListaFaktur cntrlL = new CntrlListaFaktur(upr);
            // Clearing this flag lists invoices from every operator, not only the current one.
            cntrlL.fakturyTylkoOperatora = false;
            cntrlL.tylkoPrzegladanie = true;
            FrmListaFaktur frmLista = new FrmListaFaktur(upr, cntrlL);
            frmLista.ShowDialog();

        }

    }
}
