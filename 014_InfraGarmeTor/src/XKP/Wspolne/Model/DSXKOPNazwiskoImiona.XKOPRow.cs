namespace Infra.GarmeTor.XKP.Wspolne.Model
{
    public partial class DSXKOPNazwiskoImiona
    {
        public partial class XKOPRow
        {
            /// <summary>
            /// Nazwisko i imiona osoby w jednym tekście ("Kowalski Jan Maria"), jak je podpisują wydruki absencji.
            /// </summary>
            public string NazwiskoIImiona
            {
                get
                {
                    string wynik = IsNazwiskoNull() ? "" : Nazwisko;
                    if (!IsImie1Null() && Imie1 != "") wynik += " " + Imie1;
                    if (!IsImie2Null() && Imie2 != "") wynik += " " + Imie2;
                    return wynik.Trim();
                }
            }

            /// <summary>
            /// Nazwisko i pierwsze imię osoby ("Kowalski Jan"), jak je podpisuje plan urlopów wielu osób.
            /// </summary>
            public string NazwiskoIImie1
            {
                get
                {
                    string wynik = IsNazwiskoNull() ? "" : Nazwisko;
                    if (!IsImie1Null() && Imie1 != "") wynik += " " + Imie1;
                    return wynik.Trim();
                }
            }
        }
    }
}
