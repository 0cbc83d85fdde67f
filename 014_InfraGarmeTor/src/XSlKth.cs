using System.Reflection;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Kontrahent (wiersz XSlKth) pod nazwą, którą znają moduły (Kasa, Faktura, ...); w GarmeTor ten sam
    /// obiekt nosi nazwę Counterparty. Metody statyczne (DajWszystko..., DajWszystkoJakoKontrahent) są
    /// dziedziczone, tu tylko pobranie obiektu zwraca XSlKth.
    /// </summary>
    public class XSlKth : Counterparty
    {
        public XSlKth()
        {
        }

        public XSlKth(string sySlow, string syKth, char typKth, string syKraj, string naSkrKth, string naKth1, string naKth2, string naKth3, string naKth4, string naKth5, string naKth6, string kodPoczt, int idPocztaMiejsc, int idMiejscowosc, string ulica, string nrDomu, string nrLokalu, string syFormyPraw, bool placiVAT, string nIP, string nIPKlucz, string nIPUE, string pesel, string regon, string operOtw, System.DateTime dataOtw, string oper, System.DateTime dataCzas)
            : base(sySlow, syKth, typKth, syKraj, naSkrKth, naKth1, naKth2, naKth3, naKth4, naKth5, naKth6, kodPoczt, idPocztaMiejsc, idMiejscowosc, ulica, nrDomu, nrLokalu, syFormyPraw, placiVAT, nIP, nIPKlucz, nIPUE, pesel, regon, operOtw, dataOtw, oper, dataCzas)
        {
        }

        // Pola pod nazwami z tabeli XSlKth, których używają moduły; w Counterparty noszą nowe nazwy.
        public string syKth { get { return Symbol; } set { Symbol = value; } }
        public char typKth { get { return CounterpartyType; } set { CounterpartyType = value; } }
        public string syKraj { get { return CountryCode; } set { CountryCode = value; } }
        public string naSkrKth { get { return ShortName; } set { ShortName = value; } }
        public string naKth1 { get { return FullNameLine1; } set { FullNameLine1 = value; } }
        public string naKth2 { get { return FullNameLine2; } set { FullNameLine2 = value; } }
        public string naKth3 { get { return FullNameLine3; } set { FullNameLine3 = value; } }
        public string naKth4 { get { return FullNameLine4; } set { FullNameLine4 = value; } }
        public string naKth5 { get { return FullNameLine5; } set { FullNameLine5 = value; } }
        public string naKth6 { get { return FullNameLine6; } set { FullNameLine6 = value; } }
        public string kodPoczt { get { return PostalCode; } set { PostalCode = value; } }
        public int idPocztaMiejsc { get { return PostOfficeCityId; } set { PostOfficeCityId = value; } }
        public string nIP { get { return Nip; } set { Nip = value; } }
        public string nIPKlucz { get { return NipKey; } set { NipKey = value; } }

        public bool Modyfikuj() { return Update(); }

        internal XSlKth(Counterparty k)
        {
            foreach (FieldInfo f in typeof(Counterparty).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                f.SetValue(this, f.GetValue(k));
        }

        /// <summary>Kontrahent o symbolu syKth w słowniku sySlow albo null, gdy go nie ma.</summary>
        public static XSlKth DajObiekt(string sySlow, string syKth)
        {
            Counterparty k = GetObject(sySlow, syKth);
            return k == null ? null : new XSlKth(k);
        }

        /// <summary>Kontrahenci o danym NIP bez kresek i spacji (kolumna NIPKlucz).</summary>
        public static System.Data.DataTable DajXSlKthZNIPKlucz(string nip) { return GetByNipKey(nip); }

        /// <summary>Kontrahenci o danym numerze VAT UE.</summary>
        public static System.Data.DataTable DajXSlKthZNIPUE(string nipUE) { return GetByNipEu(nipUE); }

        /// <summary>Kontrahent z wiersza tabeli XSlKth.</summary>
        public static new XSlKth DataRow2XSlKth(System.Data.DataRow dr) { return new XSlKth(Counterparty.DataRow2XSlKth(dr)); }
    }
}
