/*
 * Login and password bound from the request body by each action that logs in.
 */
namespace LoginManagerWebServer.Model
{
    public class Credentials
    {
        public string Login { get; set; }
        public string password { get; set; }
    }
}
