/*
 * Holds the token server's base address and builds the Bearer header from the current token.
 */
using System.Net.Http.Headers;

namespace Infra.Autoryzacja
{
    public class Common
    {
        public static readonly string TokenBaseUrl = "https://jwt.auth-server.example/"; //produkcja

        /// <summary>
        /// Built anew on each read from TokenService.Token, so every read also restarts the
        /// inactivity timer.
        /// </summary>
        public static AuthenticationHeaderValue AuthenticationHeader
        {
            get
            {
                return new AuthenticationHeaderValue("Bearer", TokenService.Token);
            }
        }
    }
}
