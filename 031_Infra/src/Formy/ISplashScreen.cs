namespace Infra.Formy
{
    /// <summary>
    /// Okno powitalne pokazujące postęp inicjalizacji.
    /// </summary>
    public interface ISplashScreen
    {
        string Text { get; set; }
        string SplashText { get; set; }
        void Show();
        void Close();
    }
}
