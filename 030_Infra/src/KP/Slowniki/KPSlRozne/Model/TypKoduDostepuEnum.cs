namespace Infra.KP.Slowniki.KPSlRozne.Model
{
    /// <summary>
    /// How the entries of a dictionary (KPSlowniki.TypKoduDostepu) get their codes: typed by the user
    /// ('K') or numbered automatically ('N'); EnumRozszerzenia.DajKod gives the stored character.
    /// </summary>
    public enum TypKoduDostepuEnum
    {
        KodUzytkownika,
        NumerAutomatyczny
    }
}
