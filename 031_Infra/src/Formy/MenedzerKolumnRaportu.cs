using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Report;

namespace Infra.Formy
{
    /// <summary>
    /// <para>Układ kolumn raportu w pasie wyznaczonym przez pole-znacznik (pole jest ukrywane,
    /// a w jego miejscu, w tej samej sekcji, powstają pola kolumn). Szerokości wg StylKolumny:
    /// bezwzględne (twipy) zostają, procentowe i automatyczne dzielą resztę pasa proporcjonalnie.
    /// SynchronizujKolumnyWgManagera przejmuje szerokości z innego menedżera (np. szczegóły
    /// pod nagłówkami).</para>
    /// <para>W czasie wydruku menedżer zna bieżący wiersz danych raportu (BiezacyIndexWiersza,
    /// BiezaceDaneWiersza) i przed drukiem sekcji wywołuje WypelnijWartosc kolumn.</para>
    /// </summary>
    public class MenedzerKolumnRaportu
    {
        private readonly Field pole;
        private readonly C1Report raport;
        private readonly SectionTypeEnum sekcja;
        private readonly bool automatycznie;
        private readonly List<KolumnaRaportu> kolumny = new List<KolumnaRaportu>();
        private int indeks = -1;

        public MenedzerKolumnRaportu(Field poleZnacznik)
            : this(poleZnacznik, true)
        {
        }

        /// <param name="poleZnacznik">Pole wyznaczające pas kolumn.</param>
        /// <param name="automatyczneWypelnianie">False - wartości wypełnia kod formy (WypelnijWartosci).</param>
        public MenedzerKolumnRaportu(Field poleZnacznik, bool automatyczneWypelnianie)
            : this(poleZnacznik == null ? null : poleZnacznik.ParentReport, poleZnacznik == null ? SectionTypeEnum.Detail : poleZnacznik.Section,
                   poleZnacznik, automatyczneWypelnianie)
        {
            if (poleZnacznik == null) throw new ArgumentNullException("poleZnacznik");
        }

        /// <summary>
        /// Menedżer sekcji szczegółów raportu na całej jej szerokości; bez kolumn służy do śledzenia
        /// bieżącego wiersza danych (BiezacyIndexWiersza, BiezaceDaneWiersza) np. przez podraporty.
        /// </summary>
        public MenedzerKolumnRaportu(C1Report raport)
            : this(raport, SectionTypeEnum.Detail, null, true)
        {
        }

        /// <summary>Kolumny na całej szerokości sekcji raportu.</summary>
        public MenedzerKolumnRaportu(C1Report raport, SectionTypeEnum sekcja)
            : this(raport, sekcja, null, true)
        {
        }

        public MenedzerKolumnRaportu(C1Report raport, SectionTypeEnum sekcja, Field poleZnacznik)
            : this(raport, sekcja, poleZnacznik, true)
        {
        }

        /// <param name="raport">Raport kolumn.</param>
        /// <param name="sekcja">Sekcja kolumn.</param>
        /// <param name="poleZnacznik">Pole wyznaczające pas kolumn; null - cała szerokość sekcji.</param>
        /// <param name="automatyczneWypelnianie">False - wartości wypełnia kod formy (WypelnijWartosci).</param>
        public MenedzerKolumnRaportu(C1Report raport, SectionTypeEnum sekcja, Field poleZnacznik, bool automatyczneWypelnianie)
        {
            if (raport == null) throw new ArgumentNullException("raport");
            this.raport = raport;
            this.sekcja = sekcja;
            pole = poleZnacznik;
            automatycznie = automatyczneWypelnianie;
            if (pole != null) pole.Visible = false;
            raport.StartReport += Raport_StartReport;
            raport.StartSection += Raport_StartSection;
            raport.EndSection += Raport_EndSection;
        }

        private double PasLewo { get { return pole != null ? pole.Left : 0; } }

        private double PasGora { get { return pole != null ? pole.Top : 0; } }

        private double PasSzerokosc { get { return pole != null ? pole.Width : raport.Layout.Width; } }

        private double PasWysokosc
        {
            get
            {
                if (pole != null) return pole.Height;
                double h = raport.Sections[sekcja].Height;
                return h > 0 ? h : 300;
            }
        }

        /// <summary>Kolumna o podanym numerze.</summary>
        public KolumnaRaportu this[int numer]
        {
            get { return kolumny[numer]; }
        }

        /// <summary>Raport pola-znacznika.</summary>
        public C1Report Raport
        {
            get { return raport; }
        }

        /// <summary>Kolumny w kolejności dodania.</summary>
        public IList<KolumnaRaportu> Kolumny
        {
            get { return kolumny.AsReadOnly(); }
        }

        public int LiczbaKolumn
        {
            get { return kolumny.Count; }
        }

        /// <summary>Wysokość wiersza kolumn (twipy).</summary>
        public double WysokoscWiersza
        {
            get { return PasWysokosc; }
        }

        /// <summary>Dodaje kolumnę na końcu pasa.</summary>
        public void DodajKolumne(KolumnaRaportu kolumna)
        {
            if (kolumna == null) throw new ArgumentNullException("kolumna");
            kolumna.Menedzer = this;
            Field f = kolumna.Pole;
            f.Section = sekcja;
            if (!raport.Fields.Contains(f)) raport.Fields.Add(f);
            kolumny.Add(kolumna);
            PrzygotujKolumny();
        }

        /// <summary>Szerokości kolumn jak w innym menedżerze (kolumna po kolumnie).</summary>
        public void SynchronizujKolumnyWgManagera(MenedzerKolumnRaportu wzor)
        {
            if (wzor == null) return;
            for (int i = 0; i < kolumny.Count && i < wzor.kolumny.Count; i++)
            {
                ColumnStyle s = wzor.kolumny[i].StylKolumny;
                kolumny[i].StylKolumny = new ColumnStyle(s.SizeType, s.Width);
            }
            PrzygotujKolumny();
        }

        /// <summary>Układa kolumny w pasie pola-znacznika.</summary>
        public void PrzygotujKolumny()
        {
            double[] szerokosci = Szerokosci(PasSzerokosc);
            double x = PasLewo;
            for (int i = 0; i < kolumny.Count; i++)
            {
                KolumnaRaportu k = kolumny[i];
                Field f = k.Pole;
                f.Section = sekcja;
                f.Left = x;
                f.Width = szerokosci[i];
                f.Top = PasGora + k.MarginesGora;
                f.Height = Math.Max(PasWysokosc - k.MarginesGora - k.MarginesDol, 0);
                x += szerokosci[i];
            }
        }

        /// <summary>Szerokości kolumn dla pasa danej szerokości.</summary>
        internal double[] Szerokosci(double pas)
        {
            double[] wynik = new double[kolumny.Count];
            double bezwzgledne = 0, procent = 0;
            int liczbaProcent = 0;
            foreach (KolumnaRaportu k in kolumny)
            {
                if (k.StylKolumny.SizeType == SizeType.Absolute) bezwzgledne += k.StylKolumny.Width;
                else if (k.StylKolumny.SizeType == SizeType.Percent) { procent += k.StylKolumny.Width; liczbaProcent++; }
            }
            // Kolumna automatyczna waży tyle, co średnia kolumna procentowa (albo 1, gdy ich nie ma).
            double wagaAuto = liczbaProcent > 0 ? procent / liczbaProcent : 1;
            double wagi = 0;
            foreach (KolumnaRaportu k in kolumny)
                if (k.StylKolumny.SizeType != SizeType.Absolute) wagi += k.StylKolumny.SizeType == SizeType.Percent ? k.StylKolumny.Width : wagaAuto;
            double reszta = Math.Max(pas - bezwzgledne, 0);
            for (int i = 0; i < kolumny.Count; i++)
            {
                ColumnStyle s = kolumny[i].StylKolumny;
                if (s.SizeType == SizeType.Absolute) wynik[i] = s.Width;
                else
                {
                    double waga = s.SizeType == SizeType.Percent ? s.Width : wagaAuto;
                    wynik[i] = wagi > 0 ? reszta * waga / wagi : 0;
                }
            }
            return wynik;
        }

        // ----------------------------------------------------------------
        // ---------------------------- dane wydruku ----------------------
        // ----------------------------------------------------------------

        /// <summary>Wiersze danych raportu.</summary>
        private IList Dane()
        {
            object zrodlo = raport.DataSource.Recordset;
            if (zrodlo == null && raport.DataSource.DataObject != null)
            {
                DataSet ds = raport.DataSource.DataObject as DataSet;
                string tabela = raport.DataSource.RecordSource;
                zrodlo = ds == null ? raport.DataSource.DataObject
                    : !string.IsNullOrEmpty(tabela) && ds.Tables.Contains(tabela) ? ds.Tables[tabela] : (ds.Tables.Count > 0 ? ds.Tables[0] : null);
            }
            if (zrodlo == null) return new object[0];
            DataTable t = zrodlo as DataTable;
            if (t != null)
            {
                DataView v = new DataView(t);
                if (!string.IsNullOrEmpty(raport.DataSource.Filter)) v.RowFilter = raport.DataSource.Filter;
                return v;
            }
            IListSource ls = zrodlo as IListSource;
            if (ls != null && !(zrodlo is BindingSource)) return ls.GetList();
            return zrodlo as IList ?? new object[0];
        }

        /// <summary>Numer wiersza danych drukowanego właśnie wiersza (od 0).</summary>
        public int BiezacyIndexWiersza
        {
            get { return indeks; }
        }

        /// <summary>Dane drukowanego właśnie wiersza (np. DataRowView); null poza wierszami danych.</summary>
        public object BiezaceDaneWiersza
        {
            get { return DajDaneDlaWiersza(indeks); }
        }

        /// <summary>Liczba wierszy danych raportu.</summary>
        public int LiczbaWszystkichWierszy
        {
            get { return Dane().Count; }
        }

        /// <summary>Dane wiersza o podanym numerze; null poza zakresem.</summary>
        public object DajDaneDlaWiersza(int numer)
        {
            IList d = Dane();
            return numer >= 0 && numer < d.Count ? d[numer] : null;
        }

        private void Raport_StartReport(object sender, EventArgs e)
        {
            indeks = 0;
            PrzygotujKolumny();
        }

        /// <summary>Wypełnia kolumny danymi podanego wiersza (przy wypełnianiu przez kod formy).</summary>
        public void WypelnijWartosci(object wiersz)
        {
            foreach (KolumnaRaportu k in kolumny)
            {
                k.WypelnijWartosc(wiersz);
                k.PrzygotujPole(raport.Font);
            }
        }

        private void Raport_StartSection(object sender, ReportEventArgs e)
        {
            if (e.Section != sekcja) return;
            if (automatycznie) WypelnijWartosci(BiezaceDaneWiersza);
            else
            {
                foreach (KolumnaRaportu k in kolumny)
                {
                    if (k.WypelniaSieSama) k.WypelnijWartosc(BiezaceDaneWiersza);
                    k.PrzygotujPole(raport.Font);
                }
            }
        }

        private void Raport_EndSection(object sender, ReportEventArgs e)
        {
            if (e.Section == SectionTypeEnum.Detail && sekcja == SectionTypeEnum.Detail) indeks++;
        }
    }
}
