namespace Infra.Formy
{
    /// <summary>Rola przycisku SlButton w oknie.</summary>
    public enum Rodzaj
    {
        /// <summary>Zwykły przycisk.</summary>
        Zwykly,
        /// <summary>Zatwierdzenie okna (DialogResult.OK, Enter w oknie).</summary>
        OK,
        /// <summary>Anulowanie okna (DialogResult.Cancel, Escape w oknie).</summary>
        Anuluj,
        /// <summary>Zamknięcie okna (DialogResult.Cancel).</summary>
        Zamknij
    }
}
