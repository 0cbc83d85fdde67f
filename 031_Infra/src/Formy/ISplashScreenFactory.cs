namespace Infra.Formy
{
    /// <summary>
    /// Tworzy okno powitalne z tytułem i tekstem.
    /// </summary>
    public interface ISplashScreenFactory
    {
        ISplashScreen Create(string caption, string text);
    }
}
