using System.Windows;
using Infra.Enums;
using Infra.Events;

namespace Infra.Automaty
{
    /// <summary>
    /// Pokazuje w oknie WPF komunikat niesiony przez wynik okna (DMFormResultEventArgs): powiadomienie
    /// (Toast) w rogu ekranu albo okno komunikatu nad oknem właściciela.
    /// </summary>
    public static class Komunikaty
    {
        /// <summary>
        /// Odpowiedź użytkownika; bez komunikatu i przy powiadomieniu wynikiem jest MessageBoxResult.None.
        /// Odpowiedź na pytanie trafia też do e.Result (Yes albo No), skąd czytają ją modele widoków.
        /// </summary>
        public static MessageBoxResult PokazKomunikat(DMFormResultEventArgs e, Window owner)
        {
            if (e == null || e.MessageBoxType == MessageBoxTypeEnum.None || string.IsNullOrEmpty(e.Message))
                return MessageBoxResult.None;
            if (e.MessageBoxType == MessageBoxTypeEnum.Toast)
            {
                switch (e.MessageType)
                {
                    case MessageTypeEnum.Error: InfraToastNotifier.Blad(e.Message); break;
                    case MessageTypeEnum.Warning: InfraToastNotifier.Ostrzezenie(e.Message); break;
                    case MessageTypeEnum.Confirmation: InfraToastNotifier.Sukces(e.Message); break;
                    default: InfraToastNotifier.Informacja(e.Message); break;
                }
                return MessageBoxResult.None;
            }
            switch (e.MessageType)
            {
                case MessageTypeEnum.Error:
                    return Pokaz(owner, e.Message, "Błąd", MessageBoxButton.OK, MessageBoxImage.Error);
                case MessageTypeEnum.Warning:
                    return Pokaz(owner, e.Message, "Uwaga", MessageBoxButton.OK, MessageBoxImage.Warning);
                case MessageTypeEnum.Question:
                    MessageBoxResult odp = Pokaz(owner, e.Message, "Pytanie", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    e.Result = odp == MessageBoxResult.Yes ? WindowResultEnum.Yes : WindowResultEnum.No;
                    return odp;
                case MessageTypeEnum.Information:
                case MessageTypeEnum.Confirmation:
                    return Pokaz(owner, e.Message, "Informacja", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                default:
                    return MessageBoxResult.None;
            }
        }

        static MessageBoxResult Pokaz(Window owner, string tekst, string tytul, MessageBoxButton przyciski, MessageBoxImage ikona)
        {
            return owner != null ? MessageBox.Show(owner, tekst, tytul, przyciski, ikona) : MessageBox.Show(tekst, tytul, przyciski, ikona);
        }
    }
}
