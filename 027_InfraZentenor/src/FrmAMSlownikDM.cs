/*
 * Builds an add-or-change dialog for a dictionary entry type from text field specs, copying
 * between the boxes and the entry's public fields by reflection. The constructor creates one box
 * per spec and, given an existing entry, fills the boxes from it. Zbuduj writes the box texts
 * back, converting each to its field's type and stamping operator and time, plus the chosen year
 * for a new entry; Zapisz then calls the entry's own Modyfikuj or Dopisz.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;

namespace Infra.Zentenor
{
    /// <summary>
    /// Okno dopisania i zmiany pozycji słownika rocznego Zentenora na bazie okna edycji GarmeTora: rok
    /// wybrany w CntrlWyborRoku (przy zmianie rok obiektu), pola tekstowe i liczbowe odpowiadające
    /// polom obiektu ("pole|Etykieta|długość|wymagane"), zapis przez Dopisz/Modyfikuj obiektu.
    /// DaneWprowadzoneObiekt to zapisany obiekt (null po anulowaniu). Pierwsze pole po roku to
    /// symbol (klucz): przy zmianie tylko do odczytu.
    /// </summary>
    public abstract class FrmAMSlownikDM<T> : FrmEdycjaSlownika<T> where T : class, new()
    {
        private readonly string[] pola;
        private readonly InfraTextBox[] teksty;

        public T DaneWprowadzoneObiekt { get; set; }

        protected FrmAMSlownikDM(Uprawnienia upr, string tytul, T modyfikowany, params string[] pola)
            : base(upr, tytul)
        {
            this.pola = pola;
            teksty = new InfraTextBox[pola.Length];
            for (int i = 0; i < pola.Length; i++)
            {
                // The spec "syTyp|Symbol|10|1" gives PoleTekstowe the label "Symbol:", the number
                // 10 and the flag true; a spec with fewer than four parts throws on p[3].
                string[] p = pola[i].Split('|');
                teksty[i] = PoleTekstowe(p[1] + ":", int.Parse(p[2]), p[3] == "1");
            }
            Text += modyfikowany == null ? "dopisywanie" : "modyfikacja";
            if (modyfikowany != null)
            {
                modyfikacja = true;
                this.modyfikowany = modyfikowany;
                Wypelnij(modyfikowany);
            }
        }

        private static FieldInfo Pole(string nazwa)
        {
            return typeof(T).GetField(nazwa, BindingFlags.Public | BindingFlags.Instance);
        }

        protected override void Wypelnij(T ent)
        {
            for (int i = 0; i < pola.Length; i++)
                teksty[i].Text = Convert.ToString(Pole(pola[i].Split('|')[0]).GetValue(ent));
            // The first spec's box is locked whenever an entry is loaded, so an edited entry keeps
            // its key.
            teksty[0].ReadOnly = true;
            teksty[0].TabStop = false;
        }

        protected override T Zbuduj()
        {
            // When changing, the loaded entry itself is updated in place, not a copy.
            T ent = modyfikacja ? modyfikowany : new T();
            if (!modyfikacja)
                Pole("rok").SetValue(ent, (int?)WyborRoku.CntrlWyborRoku.Rok);
            for (int i = 0; i < pola.Length; i++)
            {
                FieldInfo f = Pole(pola[i].Split('|')[0]);
                string s = teksty[i].Text;
                Type typ = Nullable.GetUnderlyingType(f.FieldType) ?? f.FieldType;
                // Strings are stored as typed, even when blank; other types are trimmed and
                // converted, so " 12 " gives 12 and blank gives null, while text such as "abc" for
                // an int field makes Convert.ChangeType throw.
                f.SetValue(ent, typ == typeof(string) ? (object)s : string.IsNullOrWhiteSpace(s) ? null : Convert.ChangeType(s.Trim(), typ));
            }
            Pole("oper").SetValue(ent, upr.Login);
            Pole("dataCzas").SetValue(ent, (DateTime?)DateTime.Now);
            return ent;
        }

        protected override void Zapisz(T ent)
        {
            // GetMethod finds the public parameterless method by name; its bool result is dropped,
            // and an exception inside reaches the caller wrapped in TargetInvocationException.
            typeof(T).GetMethod(modyfikacja ? "Modyfikuj" : "Dopisz", Type.EmptyTypes).Invoke(ent, null);
            // Set only after the call returns, so it stays null if the save throws.
            DaneWprowadzoneObiekt = ent;
        }
    }
}
