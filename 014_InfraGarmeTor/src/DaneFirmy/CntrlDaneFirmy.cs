using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.GarmeTor.DaneFirmy
{
    /// <summary>
    /// Kontroler danych firmy (XFirmaCechy z kluczem SySlow "XFC"): wykaz podmiotów firmy w okresie
    /// obrachunkowym, wybór, dopisywanie, modyfikacja i usuwanie podmiotu (zawsze dokładnie jeden
    /// aktywny), adresy korespondencyjne (jeden domyślny w podmiocie) i logo.
    /// </summary>
    [InfraExecutable("Infra", "Dane firmy")]
    public class CntrlDaneFirmy
    {
        /// <summary>Symbol słownika danych firmy w XFirmaCechy (i w nagłówkach obiektów ewidencji).</summary>
        public const string SySlowFirmy = "XFC";

        private Uprawnienia upr;
        private XFirmaCechy znaleziony;

        public CntrlDaneFirmy(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlDaneFirmy DajUchwyt(Uprawnienia upr)
        {
            return new CntrlDaneFirmy(upr);
        }

        /// <summary>Aktywny podmiot firmy w bieżącym okresie obrachunkowym (null, gdy go nie ma).</summary>
        public static XFirmaCechy DajDomyslneXFirmaCechy()
        {
            return XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, SySlowFirmy);
        }

        public string SySlow
        {
            get { return SySlowFirmy; }
        }

        private static int Okres
        {
            get { return CntrlXOkresy.okresFirmy.okresO; }
        }

        [InfraExecutable("Infra", "Dane firmy")]
        [InfraPerm("XX", "SLOW", "FIRMACECHY")]
        public void PokazSlownik() { PokazSlownik(null); }

        public void PokazSlownik(IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("XX", "SLOW", "FIRMACECHY"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            DSDaneFirmy ds = new DSDaneFirmy();
            GetData(ds);
            using (FrmDaneFirmyCechyOgolne frm = new FrmDaneFirmyCechyOgolne(ds, this, upr))
                frm.ShowDialog(oknoRodzica);
        }

        /// <summary>Wybór podmiotu firmy z wykazu (przycisk OK); null, gdy użytkownik zamknie okno bez wyboru.</summary>
        public XFirmaCechy Szukaj(IWin32Window oknoRodzica)
        {
            znaleziony = null;
            DSDaneFirmy ds = new DSDaneFirmy();
            GetData(ds);
            using (FrmDaneFirmyCechyOgolne frm = new FrmDaneFirmyCechyOgolne(ds, this, upr))
            {
                frm.ShowOK();
                frm.ShowDialog(oknoRodzica);
            }
            return znaleziony;
        }

        internal void UstawZnaleziony(XFirmaCechy znaleziony)
        {
            this.znaleziony = znaleziony;
        }

        /// <summary>Podmioty (z nazwami miejscowości i formą prawną) i ich adresy korespondencyjne z bieżącego okresu.</summary>
        internal DSDaneFirmy GetData(DSDaneFirmy ds)
        {
            ds.XFirmaCechyKoresp.Clear();
            ds.XFirmaCechy.Clear();
            XFirmaCechy.DajWszystkoDlaCechOgolnych(ds, Okres);
            XFirmaCechyKoresp.DajWszystkoDlaDFAdresyKoresp(ds, Okres);
            return ds;
        }

        public XFirmaCechy DajObiekt(string syPodm)
        {
            return XFirmaCechy.DajObiekt(Okres, SySlowFirmy, syPodm);
        }

        internal int IlePodmiotow()
        {
            return XFirmaCechy.IlePodmiotówWSySlowOkresO(SySlowFirmy, Okres);
        }

        /// <summary>Czy dopisywany podmiot będzie pierwszym w okresie (wtedy musi być aktywny).</summary>
        internal bool CzyPierwszyPodmiotWKluczu()
        {
            return IlePodmiotow() == 0;
        }

        /// <summary>True, gdy symbol podmiotu jest wolny w bieżącym okresie.</summary>
        internal bool SprawdzSyPodm(string syPodm)
        {
            return !XFirmaCechy.CzyIstnieje(Okres, SySlowFirmy, syPodm);
        }

        internal string NzSlow(string syJezyka)
        {
            DictionaryHeader nagl = DictionaryHeader.DajXNagObEw(SySlowFirmy);
            string nzSlow = nagl != null ? nagl.nzSlow : "";
            if (syJezyka != "PL")
            {
                LanguageEntry nazwaNaObcym = LanguageEntry.DajObiekt(syJezyka, SySlowFirmy);
                if (nazwaNaObcym != null && nazwaNaObcym.nzSlowJez != "") nzSlow = nazwaNaObcym.nzSlowJez;
            }
            return nzSlow;
        }

        internal XFirmaCechy Dopisz(DSDaneFirmy ds, IWin32Window oknoRodzica)
        {
            using (FrmDaneFirmyCechyOgolneDM frm = new FrmDaneFirmyCechyOgolneDM(upr, this, ds))
                return frm.Dopisz(SySlowFirmy, oknoRodzica);
        }

        internal XFirmaCechy Modyfikuj(DSDaneFirmy ds, XFirmaCechy ent, IWin32Window oknoRodzica)
        {
            using (FrmDaneFirmyCechyOgolneDM frm = new FrmDaneFirmyCechyOgolneDM(upr, this, ds))
                return frm.Modyfikuj(ent, oknoRodzica);
        }

        /// <summary>Zapis nowego podmiotu; aktywny nowy podmiot zdejmuje aktywność z pozostałych.</summary>
        internal void DopiszInt(XFirmaCechy ent)
        {
            WTransakcji(() =>
            {
                ent.Dopisz();
                if (ent.aktywny)
                    XFirmaCechy.UstawAktywny(ent.sySlow, ent.okresO, ent.syPodm);
            });
        }

        /// <summary>
        /// Zapis zmian podmiotu. noweAktywny - podmiot, który przejmuje aktywność od modyfikowanego
        /// (gdy użytkownik zdjął ją z aktywnego); podmiot, który stał się aktywny, zdejmuje ją z pozostałych.
        /// </summary>
        internal void ModyfikujInt(XFirmaCechy ent, XFirmaCechy modyfikowany, XFirmaCechy noweAktywny)
        {
            WTransakcji(() =>
            {
                ent.Modyfikuj();
                if (noweAktywny != null)
                    XFirmaCechy.UstawAktywny(ent.sySlow, ent.okresO, noweAktywny.syPodm);
                else if (ent.aktywny && !modyfikowany.aktywny)
                    XFirmaCechy.UstawAktywny(ent.sySlow, ent.okresO, ent.syPodm);
            });
        }

        /// <summary>
        /// Usuwa podmiot z jego adresami korespondencyjnymi i logo; noweAktywny (przy usuwaniu
        /// aktywnego) przejmuje aktywność.
        /// </summary>
        internal void Usun(XFirmaCechy ent, XFirmaCechy noweAktywny)
        {
            WTransakcji(() =>
            {
                if (noweAktywny != null)
                    XFirmaCechy.UstawAktywny(ent.sySlow, ent.okresO, noweAktywny.syPodm);
                DataSet ds = XFirmaCechyKoresp.DajWszystkoOkresO(ent.okresO, new DataSet());
                foreach (DataRow rw in ds.Tables["XFirmaCechyKoresp"].Select("SySlow='" + ent.sySlow.Replace("'", "''") + "' AND SyPodm='" + ent.syPodm.Replace("'", "''") + "'"))
                    XFirmaCechyKoresp.DataRow2XFirmaCechyKoresp(rw).Usun();
                XFirmaCechyLogo logo = XFirmaCechyLogo.GetObject(ent.okresO, ent.sySlow, ent.syPodm);
                if (logo != null)
                    logo.Usun();
                ent.Usun();
            });
        }

        internal XFirmaCechyKoresp DopiszAdres(XFirmaCechy firma, IWin32Window oknoRodzica)
        {
            using (FrmDaneFirmyAdresyKorespDM frm = new FrmDaneFirmyAdresyKorespDM(upr, this, firma))
                return frm.Dopisz(oknoRodzica);
        }

        internal XFirmaCechyKoresp ModyfikujAdres(XFirmaCechyKoresp ent, XFirmaCechy firma, IWin32Window oknoRodzica)
        {
            using (FrmDaneFirmyAdresyKorespDM frm = new FrmDaneFirmyAdresyKorespDM(upr, this, firma))
                return frm.Modyfikuj(ent, oknoRodzica);
        }

        /// <summary>Nowy adres dostaje kolejny NrKol podmiotu; domyślny nowy adres zdejmuje domyślność z pozostałych.</summary>
        internal void DopiszAdresInt(XFirmaCechyKoresp ent)
        {
            WTransakcji(() =>
            {
                ent.nrKol = XFirmaCechyKoresp.DajNrKol(ent.okresO, ent.sySlow, ent.syPodm);
                if (ent.domyslny)
                    XFirmaCechyKoresp.OdznaczDomyslne(ent.okresO, ent.sySlow, ent.syPodm);
                ent.Dopisz();
            });
        }

        internal void ModyfikujAdresInt(XFirmaCechyKoresp ent)
        {
            WTransakcji(() =>
            {
                if (ent.domyslny)
                    XFirmaCechyKoresp.OdznaczDomyslne(ent.okresO, ent.sySlow, ent.syPodm);
                ent.Modyfikuj();
            });
        }

        internal void UsunAdres(XFirmaCechyKoresp ent)
        {
            ent.Usun();
        }

        /// <summary>Czyni adres domyślnym adresem podmiotu (adres już domyślny zostaje, jak jest).</summary>
        internal void UstawDomyslny(XFirmaCechyKoresp ent)
        {
            if (!ent.domyslny)
                ent.UstawDomyslny();
        }

        /// <summary>Metryczka podmiotu (nrKol 0) lub jego adresu korespondencyjnego: kto i kiedy zapisał.</summary>
        internal void Metryczka(string syPodm, int nrKol, IWin32Window oknoRodzica)
        {
            XFirmaCechy firma = DajObiekt(syPodm);
            if (firma == null)
                return;
            string tekst = "Podmiot: " + firma.syPodm + " - " + firma.naSkrFirmy + Environment.NewLine
                + "Otwarto: " + firma.dataOtw + " (" + upr.DajOpisUzytkownika(firma.operOtw) + ")" + Environment.NewLine;
            if (nrKol > 0)
            {
                XFirmaCechyKoresp adres = XFirmaCechyKoresp.DajObiekt(firma.okresO, firma.sySlow, syPodm, nrKol);
                if (adres == null)
                    return;
                tekst += "Adres korespondencyjny nr " + nrKol + ": " + adres.ulica + " " + adres.nrDomu
                    + (adres.nrLokalu == "" ? "" : "/" + adres.nrLokalu) + Environment.NewLine
                    + "Ostatnia zmiana: " + adres.dataCzas + " (" + upr.DajOpisUzytkownika(adres.oper) + ")";
            }
            else
            {
                tekst += "Ostatnia zmiana: " + firma.dataCzas + " (" + upr.DajOpisUzytkownika(firma.oper) + ")";
            }
            OknaDialogowe.AsteriskSzablon(tekst, "Metryczka", oknoRodzica);
        }

        /// <summary>Wykonuje zapis w jednej transakcji bazy (lub w już otwartej transakcji wywołującego).</summary>
        private void WTransakcji(Action zapis)
        {
            DostepBd baza = upr.DajDostepBd();
            baza.OtworzPolaczenie();
            bool otwarto = baza.OtworzTransakcje();
            try
            {
                zapis();
                if (otwarto)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch
            {
                if (otwarto)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw;
            }
        }
    }
}
