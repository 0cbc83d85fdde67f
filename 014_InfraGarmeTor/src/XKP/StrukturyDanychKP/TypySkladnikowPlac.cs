namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Typy składników płac zdefiniowane zbiorczo w systemie: dla każdego słownika (symbol SySlowSkPl)
    /// cały słownik (pusta maska) i typy składników (TypSkPl), na których opiera się logika kadr i płac.
    /// Każde odwołanie daje nowy obiekt, bo maskę typu wołający może zmienić.
    /// </summary>
    public static class TypySkladnikowPlac
    {
        /// <summary>Słownik A - absencje.</summary>
        public static class SlownikA
        {
            public static TypSkladnikaPlacy Absencja { get { return new TypSkladnikaPlacy("A", ""); } }
            public static TypSkladnikaPlacy UrlopWypoczynkowy { get { return new TypSkladnikaPlacy("A", "W"); } }
            public static TypSkladnikaPlacy Chorobowe { get { return new TypSkladnikaPlacy("A", "C"); } }
            public static TypSkladnikaPlacy UrlopOpieka { get { return new TypSkladnikaPlacy("A", "OP"); } }
            public static TypSkladnikaPlacy GodzinyWolne { get { return new TypSkladnikaPlacy("A", "GW"); } }
            public static TypSkladnikaPlacy GodzinyNieuspr { get { return new TypSkladnikaPlacy("A", "N"); } }
        }

        /// <summary>Słownik D - delegacje.</summary>
        public static class SlownikD
        {
            public static TypSkladnikaPlacy Delegacja { get { return new TypSkladnikaPlacy("D", ""); } }
        }

        /// <summary>Słownik E - ewidencja czasu pracy.</summary>
        public static class SlownikE
        {
            public static TypSkladnikaPlacy EwidCzasuPracy { get { return new TypSkladnikaPlacy("E", ""); } }
        }

        /// <summary>Słownik P - pożyczki.</summary>
        public static class SlownikP
        {
            public static TypSkladnikaPlacy Pozyczka { get { return new TypSkladnikaPlacy("P", ""); } }
        }

        /// <summary>Słownik R - świadczenia rodzinne.</summary>
        public static class SlownikR
        {
            public static TypSkladnikaPlacy Rodzinne { get { return new TypSkladnikaPlacy("R", ""); } }
        }

        /// <summary>Słownik S - składniki płac.</summary>
        public static class SlownikS
        {
            public static TypSkladnikaPlacy SkladnikiPlac { get { return new TypSkladnikaPlacy("S", ""); } }
            /// <summary>Składniki umowy (wynagrodzenie z umowy, typ U).</summary>
            public static TypSkladnikaPlacy Umowa { get { return new TypSkladnikaPlacy("S", "U"); } }
        }

        /// <summary>Słownik U - składniki [%] ubezpieczeń.</summary>
        public static class SlownikU
        {
            public static TypSkladnikaPlacy Ubezpieczenie { get { return new TypSkladnikaPlacy("U", ""); } }
        }

        /// <summary>Słownik Z - zasiłki ZUS chorobowe.</summary>
        public static class SlownikZ
        {
            public static TypSkladnikaPlacy ZUSChorobowe { get { return new TypSkladnikaPlacy("Z", ""); } }
        }
    }
}
