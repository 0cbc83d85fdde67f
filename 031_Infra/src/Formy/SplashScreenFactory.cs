namespace Infra.Formy
{
    /// <summary>
    /// Domyślna fabryka okna powitalnego: proste okno z tekstem postępu.
    /// </summary>
    public class SplashScreenFactory : ISplashScreenFactory
    {
        public ISplashScreen Create(string caption, string text)
        {
            return new FrmSplashScreen { Text = caption, SplashText = text };
        }
    }
}
