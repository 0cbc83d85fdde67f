namespace Infra
{
    /// <summary>
    /// Czasy aplikacji głównej: co ile sprawdzać wiadomości od administratora (ms) i po ilu takich
    /// sprawdzeniach zapomnieć pokazaną wiadomość.
    /// </summary>
    public static class TimeSettings
    {
        public static int clientCheckMessages = 30000;
        public static int msgTimeOut = 20;
    }
}
