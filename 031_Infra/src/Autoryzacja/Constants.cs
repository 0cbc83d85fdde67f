/*
 * Claim names as string constants; TokenService.Login also passes Claims_Extra as the key label
 * when encrypting the Extra field.
 */
namespace Infra.Autoryzacja
{
    public static class Constants
    {
        public static readonly string Claims_Extra = "extra";
        public static readonly string Claims_AppRoles = "approles";
        public static readonly string Claims_UserName = "username";
        public static readonly string Claims_Guid = "guid";
    }
}
