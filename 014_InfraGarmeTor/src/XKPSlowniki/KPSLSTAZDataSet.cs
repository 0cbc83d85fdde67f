using System;
using System.Data;

namespace Infra.GarmeTor.XKPSlowniki
{
    /// <summary>
    /// Dane słownika rodzajów stażu: nagłówki, składniki odliczane i tabele wymiarów wg dat zmian.
    /// </summary>
    public partial class KPSLSTAZDataSet
    {
        /// <summary>Przygotowanie do ponownego wczytania: wiersze wszystkich tabel są usuwane.</summary>
        public void CzyszczeniePrzedWczytaniemDanych()
        {
            bool wymuszaj = this.EnforceConstraints;
            this.EnforceConstraints = false;
            this.Clear();
            this.EnforceConstraints = wymuszaj;
        }

        /// <summary>Rodzaje stażu powiązane ze składnikiem płacowym kodSkl.</summary>
        public DataRow[] FindKPStazNaglowki_wg_KodSkl(string kodSkl)
        {
            return this.KPStazNaglowki.Select("KodSkl='" + (kodSkl ?? "").Replace("'", "''") + "'");
        }

        public partial class KPStazNaglowkiDataTable
        {
            public void AktualizujRekord(KPStazNaglowki kpsl) { WierszeSlownika.Aktualizuj(this, kpsl); }
            public void UsunZapisSlownika(int rodzStazu) { WierszeSlownika.Usun(this, (short)rodzStazu); }
        }

        public partial class KPStazTWymiaryDataZmianyDataTable
        {
            /// <summary>Dopisuje tabele wymiarów (rodzaj stażu, numer tabeli, data zmiany) z wierszy wymiarów, których jeszcze nie ma.</summary>
            public void LoadUnique_DataZmiany(KPStazTWymiaryDataTable wymiary)
            {
                foreach (KPStazTWymiaryRow w in wymiary)
                {
                    if (w.RowState == DataRowState.Deleted || this.FindByRodzStazuNrTablicyStDataZmiany(w.RodzStazu, w.NrTablicySt, w.DataZmiany) != null)
                        continue;
                    KPStazTWymiaryDataZmianyRow n = this.NewKPStazTWymiaryDataZmianyRow();
                    n.RodzStazu = w.RodzStazu;
                    n.NrTablicySt = w.NrTablicySt;
                    n.DataZmiany = w.DataZmiany;
                    if (!w.IsNazwaTablicyStNull())
                        n.NazwaTablicySt = w.NazwaTablicySt;
                    this.AddKPStazTWymiaryDataZmianyRow(n);
                    n.AcceptChanges();
                }
            }
        }
    }
}
