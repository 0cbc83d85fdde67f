using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.Zentenor
{
    /// <summary>
    /// Okno wykazu słownika Zentenora na bazie okna wykazu GarmeTora: wiersze roku wybranego w
    /// CntrlWyborRoku przez GetData kontrolera, Dopisz/Zmień/Usuń przez kontroler, tryb wyboru
    /// (Szukaj, potem ShowDialog i DaneWprowadzoneWybranyObiekt), jak okno stanowisk kosztów.
    /// Wiersz po przeładowaniu odnajdywany jest po kolumnach klucza, których wartości są polami
    /// obiektu o tej samej nazwie z małą pierwszą literą (SyZak - syZak).
    /// </summary>
    public abstract class FrmAMSlownik<T> : FrmWykazSlownika<T> where T : class
    {
        private readonly string[] kolumnyKlucza;
        protected readonly T obiekt;

        protected FrmAMSlownik(Uprawnienia upr, string tytul, string tabela, T obiekt, params string[] kolumnyKlucza)
            : base(upr, tytul, tabela, kolumnyKlucza)
        {
            this.kolumnyKlucza = kolumnyKlucza;
            this.obiekt = obiekt;
            Load += delegate
            {
                if (this.obiekt != null)
                {
                    object[] k = Klucz(this.obiekt);
                    string[] pary = new string[kolumnyKlucza.Length * 2];
                    for (int i = 0; i < kolumnyKlucza.Length; i++)
                    {
                        pary[2 * i] = kolumnyKlucza[i];
                        pary[2 * i + 1] = Convert.ToString(k[i]);
                    }
                    dgMain._UstawNaWierszu(pary);
                }
            };
        }

        /// <summary>Obiekt wybrany przyciskiem OK w trybie wyboru.</summary>
        public T DaneWprowadzoneWybranyObiekt
        {
            get { return wybrany; }
        }

        /// <summary>Tryb wyboru: przycisk OK widoczny, zamknięcie bez niego to Cancel.</summary>
        public void Szukaj()
        {
            Text += " - szukanie";
            przyciski._PokazOK();
            DialogResult = DialogResult.Cancel;
        }

        protected abstract void GetData(DataSet ds);

        protected override DataSet Wczytaj(DataSet ds)
        {
            DataSet dane = new DataSet();
            GetData(dane);
            return dane;
        }

        protected override object[] Klucz(T ent)
        {
            object[] k = new object[kolumnyKlucza.Length];
            for (int i = 0; i < k.Length; i++)
            {
                string pole = char.ToLowerInvariant(kolumnyKlucza[i][0]) + kolumnyKlucza[i].Substring(1);
                FieldInfo f = typeof(T).GetField(pole, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                k[i] = f != null ? f.GetValue(ent) : null;
            }
            return k;
        }
    }
}
