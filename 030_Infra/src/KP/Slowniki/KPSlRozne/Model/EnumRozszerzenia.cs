/*
 * Maps each TypKoduDostepuEnum value to the single character it is stored as in typKoduDostepu:
 * 'K' for KodUzytkownika, 'N' for NumerAutomatyczny, and an ArgumentException for any other value.
 */
namespace Infra.KP.Slowniki.KPSlRozne.Model
{
    using System;

    public static class EnumRozszerzenia
    {
        public static char DajKod(this TypKoduDostepuEnum typKodu)
        {
            switch (typKodu)
            {
                case TypKoduDostepuEnum.KodUzytkownika:
                    return 'K';
                case TypKoduDostepuEnum.NumerAutomatyczny:
                    return 'N';
                default:
                    throw new ArgumentException("Nie zdefiniowany kod dla typu kodu dostepu: " + typKodu.ToString());
            }
        }
    }
}
