using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Kontroler definicji (drzewa) modelu struktury organizacyjnej: segmenty modelu (XSOModel),
    /// węzły drzewa (XSODef) i elementy słowników segmentów, po które sięga przez CntrlRefleksja.
    /// </summary>
    public class CntrlXSODef
    {
        /// <summary>
        /// Segment stanowisk pracy: jego elementy mogą wisieć w drzewie pod wieloma komórkami,
        /// elementy pozostałych segmentów stoją w modelu tylko raz.
        /// </summary>
        private const string SegmentStanowiskPracy = "XSS";

        private readonly Uprawnienia upr;

        /// <summary>Elementy słowników już wczytanych przez ten kontroler (symbol słownika - elementy).</summary>
        private readonly Dictionary<string, List<ElementInfo>> elementy = new Dictionary<string, List<ElementInfo>>();

        public CntrlXSODef(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlXSODef DajUchwyt(Uprawnienia upr)
        {
            return new CntrlXSODef(upr);
        }

        /// <summary>
        /// Wybór elementu z drzewa definicji modelu pozycji wykazu struktur (komórka umowy w aneksie i w umowie
        /// cywilnoprawnej). Zwraca węzeł definicji (XSODef) wybranego elementu; null, gdy okno anulowano albo
        /// wybrano firmę zamiast elementu.
        /// </summary>
        public XSODef SzukajElementuWDefinicji(XSOWykaz wykaz, IWin32Window oknoRodzica)
        {
            using (FrmXSODefWybor frm = new FrmXSODefWybor(wykaz, this))
            {
                if (frm.ShowDialog(oknoRodzica) != DialogResult.OK || !frm.WybraneLpPoz.HasValue)
                    return null;
                return XSODef.DajObiekt(wykaz.okresO, wykaz.nrDef, frm.WybraneLpPoz.Value);
            }
        }

        /// <summary>
        /// Otwiera okno definicji modelu (segmenty i drzewo) dla pozycji wykazu struktur.
        /// </summary>
        internal void ModyfikujDefinicje(XSOWykaz wykaz, bool showInTaskbar, IWin32Window oknoRodzica)
        {
            FrmXSODefDM frm = new FrmXSODefDM(upr, this, wykaz);
            frm.Modyfikuj(showInTaskbar, oknoRodzica);
        }

        /// <summary>
        /// Węzły drzewa modelu, rodzice przed dziećmi (wg numeru segmentu poprzednika).
        /// </summary>
        public void DajModelStruktury(int nrDef, int okresO, DSXSODef ds)
        {
            ds.XSODef.Clear();
            XSODef.DajWszystkoDlaModeluPoNrSegmPopLpPrez(okresO, nrDef, ds);
        }

        /// <summary>Nazwa skrócona firmy (korzeń drzewa modelu), jak w wykazie struktur.</summary>
        internal string DajNazweFirmy()
        {
            return CntrlXSOWykaz.DajUchwyt(upr).DajNazweFirmy();
        }

        internal bool CzyElementSkopiowac(string sySlow)
        {
            return sySlow == SegmentStanowiskPracy;
        }

        /// <summary>
        /// Elementy słownika segmentu (kod i nazwa) w bieżącym okresie.
        /// </summary>
        internal List<ElementInfo> DajElementyZeSlownika(string sySlow)
        {
            List<ElementInfo> lista;
            if (elementy.TryGetValue(sySlow, out lista))
                return lista;

            lista = new List<ElementInfo>();
            DataTable dt = new Refleksja.CntrlRefleksja(upr).DajWszystko(sySlow);
            DataColumn kolKod = DajKolumneKodu(dt);
            DataColumn kolNazwa = DajKolumneNazwy(dt, kolKod);
            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                lista.Add(new ElementInfo(Convert.ToString(row[kolKod]).Trim(),
                    kolNazwa != null ? Convert.ToString(row[kolNazwa]) : ""));
            }
            elementy.Add(sySlow, lista);
            return lista;
        }

        /// <summary>
        /// Element słownika segmentu o podanym kodzie albo null, gdy go w słowniku (już) nie ma.
        /// </summary>
        internal ElementInfo DajElement(string sySlow, string kod)
        {
            string szukany = (kod ?? "").Trim();
            foreach (ElementInfo e in DajElementyZeSlownika(sySlow))
            {
                if (e.Kod == szukany)
                    return e;
            }
            return null;
        }

        /// <summary>
        /// Zapisuje w jednej transakcji: pozycję wykazu, typ modelu dla modułu, segmenty modelu
        /// (segmenty o numerach ponad listę usuwa) i drzewo (węzły spoza listy zmodyfikowanych
        /// usuwa, zmodyfikowane poprawia, nowe dopisuje). False, gdy zapis się nie powiódł.
        /// </summary>
        internal bool ZapiszDrzewo(XSOWykaz wykaz, char typModeluUser, List<XSOModel> segmenty,
            List<XSODef> wezlyZmodyfikowane, List<XSODef> wezlyDodane)
        {
            int nrDef = wykaz.nrDef.Value;
            int okresO = wykaz.okresO.Value;
            DostepBd db = upr.DajDostepBd();
            db.OtworzPolaczenie();
            bool transakcja = db.OtworzTransakcje();
            try
            {
                wykaz.Modyfikuj();

                XSOUser user = XSOUser.DajObiekt(okresO, nrDef, wykaz.symbolModZal);
                if (user != null && user.typModulUser != typModeluUser)
                {
                    user.typModulUser = typModeluUser;
                    user.Modyfikuj();
                }

                XSOModel.UsunSegmentyPowyzejNumeru(nrDef, okresO, segmenty.Count);
                foreach (XSOModel segment in segmenty)
                {
                    if (XSOModel.CzyIstnieje(segment.nrDef, segment.okresO, segment.nrSegm))
                        segment.Modyfikuj();
                    else
                        segment.Dopisz();
                }

                if (wezlyZmodyfikowane.Count > 0)
                {
                    List<string> lpPoz = new List<string>();
                    foreach (XSODef w in wezlyZmodyfikowane)
                        lpPoz.Add(w.lpPoz.ToString());
                    XSODef.UsunWezlyNieNaLiscie(nrDef, okresO, string.Join(",", lpPoz.ToArray()));
                }
                else
                {
                    XSODef.UsunDefinicjeDrzewa(nrDef, okresO);
                }
                foreach (XSODef w in wezlyZmodyfikowane)
                    w.Modyfikuj();
                foreach (XSODef w in wezlyDodane)
                    w.Dopisz();

                if (transakcja)
                    db.ZamknijTransakcje(true);
                return true;
            }
            catch
            {
                if (transakcja)
                    db.ZamknijTransakcje(false);
                return false;
            }
            finally
            {
                if (transakcja)
                    db.ZamknijPolaczenie();
            }
        }

        /// <summary>Kolumna kodu elementu: ostatnia kolumna klucza (po okresie i symbolu słownika).</summary>
        private static DataColumn DajKolumneKodu(DataTable dt)
        {
            if (dt.PrimaryKey.Length > 0)
                return dt.PrimaryKey[dt.PrimaryKey.Length - 1];
            foreach (DataColumn c in dt.Columns)
            {
                string n = c.ColumnName.ToLower();
                if (n == "kod" || (n.StartsWith("sy") && n != "syslow"))
                    return c;
            }
            return dt.Columns[0];
        }

        /// <summary>Kolumna nazwy elementu: pierwsza kolumna "Na..."/"Nz..." (NazwaSkr, NaStan, NaZak, ...).</summary>
        private static DataColumn DajKolumneNazwy(DataTable dt, DataColumn kolKod)
        {
            foreach (DataColumn c in dt.Columns)
            {
                string n = c.ColumnName.ToLower();
                if (c != kolKod && (n.StartsWith("na") || n.StartsWith("nz")))
                    return c;
            }
            return null;
        }
            /// <summary>
        /// Węzeł modelu nrDef (okres firmy), którego adres (adres poprzednika z własnym segmentem
        /// i kodem) zawiera wszystkie podane wartości (symbol segmentu + kod); z pasujących ten o
        /// najkrótszym adresie. Null, gdy żaden nie pasuje.
        /// </summary>
        public XSODef DajWezelZawierajacyWartosciWAdresie(int nrDef, string[] wartosci)
        {
            DataSet ds = new DataSet();
            XSODef.DajWszystkoDlaModeluPoNrSegmPopLpPrez(CntrlXOkresy.okresFirmy.okresO, nrDef, ds);
            XSODef wynik = null;
            string adresWyniku = null;
            foreach (DataRow dr in ds.Tables["XSODef"].Rows)
            {
                XSODef w = XSODef.DataRow2XSODef(dr);
                string adres = (w.adresPop ?? "") + ElementAdresu(w.sySlowSegm + w.kodElem);
                bool pasuje = true;
                foreach (string wartosc in wartosci)
                    if (adres.IndexOf(ElementAdresu(wartosc), StringComparison.Ordinal) < 0)
                    {
                        pasuje = false;
                        break;
                    }
                if (pasuje && (wynik == null || adres.Length < adresWyniku.Length))
                {
                    wynik = w;
                    adresWyniku = adres;
                }
            }
            return wynik;
        }

        /// <summary>
        /// Pełne adresy liści modelu nrDef (okres firmy); z lpPozGalezi tylko liście tej gałęzi.
        /// </summary>
        public string[] DajAdresyLisciGaleziModelu(int nrDef, int? lpPozGalezi)
        {
            return XSODef.DajAdresyLisciGaleziModelu(CntrlXOkresy.okresFirmy.okresO, nrDef, lpPozGalezi);
        }

        /// <summary>Symbol segmentu z kodem dopełnionym spacjami do długości kodu, jak w adresach węzłów.</summary>
        private static string ElementAdresu(string symbolIKod)
        {
            return symbolIKod.TrimEnd().PadRight(XSODef.DlugoscSySlow + XSODef.DlugoscKod);
        }

        /// <summary>Opis węzła: nazwa elementu słownika segmentu (pusty, gdy elementu nie ma).</summary>
        public string DajOpisWezla(string sySlowSegm, string kodElem)
        {
            ElementInfo e = DajElement(sySlowSegm, kodElem);
            return e != null ? e.Nazwa : "";
        }
    }
}
