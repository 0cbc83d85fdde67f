using System.Drawing;

namespace Infra.Formy
{
    /// <summary>
    /// Kontrolka, którą InfraFormExtender.Validate(Form) sprawdza przed zapisem formy. Kontrolka
    /// sama rejestruje się na liście walidacyjnej swojej formy (InfraFormExtender.DodajDoListy).
    /// </summary>
    public interface IKontrolkaDoWalidacji
    {
        /// <summary>Walidacja użytkownika wywoływana w _IsOk().</summary>
        event ValidateControl _CustomValidation;

        /// <summary>Sprawdza kontrolkę i pokazuje błąd; true - wartość poprawna.</summary>
        bool _IsOk();

        /// <summary>Usuwa wszystkie pokazane błędy.</summary>
        void _ClearErrors();

        /// <summary>Tekst błędu do okna z listą błędów formy ("nazwa pola : błąd").</summary>
        string _GetDialogBoxErrorMessage();

        /// <summary>Dopisuje kontrolkę do listy walidacyjnej jej formy.</summary>
        void RejestrujKontrolke();

        /// <summary>Usuwa kontrolkę z listy walidacyjnej jej formy.</summary>
        void WyrejestrujKontrolke();

        /// <summary>Ikona ostatnio pokazanego błędu (do okna z listą błędów).</summary>
        Icon DajIkoneBledu();
    }
}
