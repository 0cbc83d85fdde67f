namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Rodzaj danych listy prostego słownika (ManageListContentForm).
    /// </summary>
    public enum TypDanychProstySlownikEnum
    {
        Pusty,
        XSlSkPl
    }
}
