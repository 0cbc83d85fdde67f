/*
 * Request body for the token endpoint; TokenService.Login fills each field with an encrypted
 * value.
 */
namespace Infra.Autoryzacja
{
    public class Login
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string Extra { get; set; }
    }
}
