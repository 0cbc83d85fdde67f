namespace Infra.PakietPrzewozowy.Formularze
{
    /// <summary>Twórca formularza SENT do wysłania (zgłoszenie, uzupełnienie, anulowanie, zapytanie, ponowna wysyłka).</summary>
    public interface ITworzFormularzSENT
    {
        /// <summary>Kod tworzonego formularza, np. SENT_100.</summary>
        string KodFormularza { get; }

        /// <summary>Formularz z dokumentem XML gotowym do wysłania.</summary>
        Formularz TworzFormularz();
    }
}
