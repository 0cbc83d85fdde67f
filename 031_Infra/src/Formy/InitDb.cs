/*
 * Attribute that carries an optional description (opis) and method name (metoda) plus a Type field
 * (klasa); the constructors fill only opis and metoda, so klasa stays null unless it is set as a
 * named attribute argument.
 */
using System;

namespace Infra.Formy
{
    /// <summary>
    /// Oznacza klasę, której statyczne SetBaza(DostepBd) SystemPrepare wywołuje po zalogowaniu.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = true, Inherited = false)]
    public class InitDb : Attribute
    {
        public Type klasa;
        public string opis;
        public string metoda;

        public InitDb()
        {
        }

        public InitDb(string opis)
        {
            this.opis = opis;
        }

        public InitDb(string opis, string metoda)
        {
            this.opis = opis;
            this.metoda = metoda;
        }
    }
}
