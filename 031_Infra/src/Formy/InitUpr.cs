using System;

namespace Infra.Formy
{
    /// <summary>
    /// Oznacza klasę, której statyczne SetUprawnienia(Uprawnienia) SystemPrepare wywołuje po zalogowaniu.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = true, Inherited = false)]
    public class InitUpr : Attribute
    {
        public string klasa;

        public InitUpr()
        {
        }

        public InitUpr(string klasa)
        {
            this.klasa = klasa;
        }
    }
}
