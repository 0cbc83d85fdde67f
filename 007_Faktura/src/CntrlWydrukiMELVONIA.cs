using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Faktura
{
    /// <summary>
    /// Kontroler wydruków sprzedaży towarów magazynu MELVONIA: pozycje faktur i korekt z cennika MELVONIA
    /// w grupach asortymentowych (KaMa.SyGrup) albo w rodzajach asortymentów (KaIM.RoAs). Tabele magazynu czyta
    /// z bazy MELVONIA (CntrlTT.baza, parametr EMATSQL) w tym samym zapytaniu co faktury, po nazwie tej bazy.
    /// </summary>
    [Infra.Formy.InfraExecutable("FAKT", "FAKTURA")]
    public class CntrlWydrukiMELVONIA
    {
        public Uprawnienia upr;

        /// <summary>Kontroler transakcji magazynu okna warunków (okres MELVONIA, metoda wyceny); ustawia go okno.</summary>
        public CntrlTT cntrlTT;

        public CntrlWydrukiMELVONIA(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlWydrukiMELVONIA DajUchwyt(Uprawnienia upr)
        {
            return new CntrlWydrukiMELVONIA(upr);
        }

        /// <summary>Wyświetla formularz warunków wydruku sprzedaży w grupach asortymentowych.</summary>
        [Infra.Formy.InfraExecutable("FAKT", "FAKTURA: Sprzedaż w grupach asortymentowych")]
        [Infra.Formy.InfraPerm("FAKT", "FAKTURY", "WIDOK")]
        public void SprzedazWGrupachAsortymentowych()
        {
            FrmSprzedazWGrupachAsortymentowych frm = new FrmSprzedazWGrupachAsortymentowych(upr, this);
            frm.ShowDialog();
        }

        /// <summary>Wyświetla formularz warunków wydruku sprzedaży w rodzajach asortymentów.</summary>
        [Infra.Formy.InfraExecutable("FAKT", "FAKTURA: Sprzedaż w rodzajach asortymentów")]
        [Infra.Formy.InfraPerm("FAKT", "FAKTURY", "WIDOK")]
        public void SprzedazWRodzajachAsortymentow()
        {
            FrmSprzedazWRodzAsortymentow frm = new FrmSprzedazWRodzAsortymentow(upr, this);
            frm.ShowDialog();
        }

        /// <summary>
        /// Pozycje MELVONIA faktur (pFaktury) i korekt (pKorekty) w tabeli FAFaktPoz zbioru, w grupach od-do.
        /// pDaty: faktury wg miesięcy sprzedaży roku pDataOd, inaczej wg dat wystawienia; korekty zawsze wg
        /// miesięcy korekty (od miesiąca pDataOd do miesiąca pDataDo roku pDataOd).
        /// </summary>
        public void DajDaneSprzedazy(bool pFaktury, bool pKorekty, bool pDaty, DateTime pDataOd, DateTime pDataDo, string pRejestr,
            int pSyZak, int pSyMagOd, int pSyMagDo, string pGrupaOd, string pGrupaDo,
            string pSyMatOd, int pWyrCenOd, string pSyMatDo, int pWyrCenDo, string pSySlow, string pSyKth,
            DSMelvoniaFakt pDs, Label pLblSlad)
        {
            string bazaMELVONIA = CntrlTT.baza.DajNazweBazy();
            pDs.FAFaktPoz.Clear();
            if (pFaktury)
            {
                Slad(pLblSlad, "Pobieram pozycje faktur");
                if (pDaty)
                    FAFaktPoz.DajPozycjeMelvoniaWgDatySprzedazy(pRejestr, pSyZak, pSyMagOd, pSyMagDo, pSyMatOd, pWyrCenOd, pSyMatDo, pWyrCenDo,
                        pGrupaOd, pGrupaDo, pSySlow, pSyKth, pDataOd.Year, pDataOd.Month, pDataDo.Month, bazaMELVONIA, pDs);
                else
                    FAFaktPoz.DajPozycjeMelvoniaWgDatyWystawienia(pRejestr, pSyZak, pSyMagOd, pSyMagDo, pSyMatOd, pWyrCenOd, pSyMatDo, pWyrCenDo,
                        pGrupaOd, pGrupaDo, pSySlow, pSyKth, pDataOd, pDataDo, bazaMELVONIA, pDs);
            }
            if (pKorekty)
            {
                Slad(pLblSlad, "Pobieram pozycje korekt");
                FAKorPoz.DajPozycjeMelvoniaWgDatyKorekty(pRejestr, pSyZak, pSyMagOd, pSyMagDo, pSyMatOd, pWyrCenOd, pSyMatDo, pWyrCenDo,
                    pGrupaOd, pGrupaDo, pSySlow, pSyKth, pDataOd.Year, pDataOd.Month, pDataDo.Month, bazaMELVONIA, MetodaWyceny(), pDs);
            }
            Slad(pLblSlad, "");
        }

        /// <summary>Jak DajDaneSprzedazy, w rodzajach asortymentów (KaIM.RoAs) od-do zamiast grup.</summary>
        public void DajDaneSprzedazyRodz(bool pFaktury, bool pKorekty, bool pDaty, DateTime pDataOd, DateTime pDataDo, string pRejestr,
            int pSyZak, int pSyMagOd, int pSyMagDo, string pRodzOd, string pRodzDo,
            string pSyMatOd, int pWyrCenOd, string pSyMatDo, int pWyrCenDo, string pSySlow, string pSyKth,
            DSMelvoniaFakt pDs, Label pLblSlad)
        {
            string bazaMELVONIA = CntrlTT.baza.DajNazweBazy();
            pDs.FAFaktPoz.Clear();
            if (pFaktury)
            {
                Slad(pLblSlad, "Pobieram pozycje faktur");
                if (pDaty)
                    FAFaktPoz.DajPozycjeMelvoniaWgDatySprzedazyRodzAsort(pRejestr, pSyZak, pSyMagOd, pSyMagDo, pSyMatOd, pWyrCenOd, pSyMatDo, pWyrCenDo,
                        pRodzOd, pRodzDo, pSySlow, pSyKth, pDataOd.Year, pDataOd.Month, pDataDo.Month, bazaMELVONIA, pDs);
                else
                    FAFaktPoz.DajPozycjeMelvoniaWgDatyWystawieniaRodzAsort(pRejestr, pSyZak, pSyMagOd, pSyMagDo, pSyMatOd, pWyrCenOd, pSyMatDo, pWyrCenDo,
                        pRodzOd, pRodzDo, pSySlow, pSyKth, pDataOd, pDataDo, bazaMELVONIA, pDs);
            }
            if (pKorekty)
            {
                Slad(pLblSlad, "Pobieram pozycje korekt");
                FAKorPoz.DajPozycjeMelvoniaWgDatyKorektyRodzAsort(pRejestr, pSyZak, pSyMagOd, pSyMagDo, pSyMatOd, pWyrCenOd, pSyMatDo, pWyrCenDo,
                    pRodzOd, pRodzDo, pSySlow, pSyKth, pDataOd.Year, pDataOd.Month, pDataDo.Month, bazaMELVONIA, MetodaWyceny(), pDs);
            }
            Slad(pLblSlad, "");
        }

        private int MetodaWyceny()
        {
            return cntrlTT != null && cntrlTT.parMelvonia != null ? cntrlTT.parMelvonia.metodyWyc.GetValueOrDefault() : 0;
        }

        private static void Slad(Label pLblSlad, string tekst)
        {
            pLblSlad.Text = tekst;
            pLblSlad.Refresh();
        }
    }
}
