/*
 * Attribute naming the module, group and function permission that a menu method or class requires;
 * several may be applied and subclasses inherit them.
 */
using System;

namespace Infra.Formy
{
    /// <summary>
    /// Uprawnienie (moduł, grupa, funkcja) wymagane do uruchomienia metody z menu.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class InfraPerm : Attribute
    {
        public string modul;
        public string grupa;
        public string funkcja;

        public InfraPerm()
        {
        }

        public InfraPerm(string modul, string grupa, string funkcja)
        {
            this.modul = modul;
            this.grupa = grupa;
            this.funkcja = funkcja;
        }

        /// <summary>
        /// These properties are aliases that read and write the same three fields.
        /// </summary>
        public string sessionName { get { return modul; } set { modul = value; } }
        public string permName { get { return grupa; } set { grupa = value; } }
        public string permType { get { return funkcja; } set { funkcja = value; } }
    }
}
