namespace Infra.Formy
{
    /// <summary>
    /// Domyślna fabryka okna powitalnego: okienko SplashDialog z tekstem postępu.
    /// </summary>
    public class SplashScreenFactory : ISplashScreenFactory
    {
        public ISplashScreen Create(string caption, string text)
        {
            return new SplashDialog(caption, text);
        }
    }
}
