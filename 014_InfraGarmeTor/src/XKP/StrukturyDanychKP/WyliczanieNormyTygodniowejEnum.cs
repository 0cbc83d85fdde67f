namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Metoda liczenia normy tygodniowej (parametr GFMetodaNT: 1, 2 albo 3).
    /// </summary>
    public enum WyliczanieNormyTygodniowejEnum
    {
        /// <summary>Wg normy 40 godzin na tydzień.</summary>
        NT40H = 1,
        Norma40 = NT40H,
        /// <summary>Norma 40 godzin z uwzględnieniem świąt.</summary>
        NT40H_H = 2,
        UwzglPracaWsw = NT40H_H,
        /// <summary>Funkcja matematyczna (korekta o dni obniżające wymiar).</summary>
        FunkcjaMatematyczna = 3
    }
}
