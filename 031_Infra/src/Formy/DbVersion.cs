using System;

namespace Infra.Formy
{
    /// <summary>
    /// Wersja bazy danych (numer1.numer2), której wymaga moduł; SystemPrepare porównuje ją z wersją bazy.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class DbVersion : Attribute
    {
        public int numer1;
        public int numer2;

        public DbVersion()
        {
        }

        public DbVersion(int major, int minor)
        {
            numer1 = major;
            numer2 = minor;
        }

        public int mainVersion { get { return numer1; } set { numer1 = value; } }
        public int subVersion { get { return numer2; } set { numer2 = value; } }
    }
}
