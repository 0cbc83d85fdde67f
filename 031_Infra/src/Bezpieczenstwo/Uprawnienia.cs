/*
 * Holds one user's permission rules together with login, description, a users table and a lazily
 * created DostepBd. It answers whether a module-group-function or module-group-function-right path
 * is allowed. Each check expands the path into every combination in which any level may be the
 * wildcard "*". It looks each key up by the pair (Permission, Given), and one denying row
 * outweighs any number of granting rows. The instance overloads pass the stored table to the
 * static ones.
 */
using Infra.Bazy;
using System;
using System.Collections;
using System.Data;

namespace Infra.Bezpieczenstwo
{
    [Serializable]
    public class Uprawnienia
    {
        /// <summary>
        /// Rule table keyed by (Permission, Given): Permission holds dash-joined paths that may
        /// contain "*", and Given is looked up as "True" or "False". It stays null when the object
        /// is built from an error code.
        /// </summary>
        private DataTable uprawnienia;
        private string connectionString;
        private string _user;
        /// <summary>
        /// Set only by the error-code constructor; such an object has no rule table for
        /// CzyUprawniony to read.
        /// </summary>
        public int error;
        private DostepBd baza;
        private string _opis;

        public DataTable uzytkownicy;

        /// <summary>
        /// Tabela reguł uprawnień użytkownika (Permission, Given), przekazywana aplikacjom WPF.
        /// </summary>
        public DataTable UprawnieniaUzytkownika
        {
            get { return uprawnienia; }
        }


        public Uprawnienia(DataTable uprawnienia, string connectionString, string login, string opis, DataTable users)
        {
            this.uprawnienia = uprawnienia;
            this.connectionString = connectionString;
            this._user = login;
            this._opis = opis;
            this.uzytkownicy = users;
            if (uprawnienia != null)
            {
                // The composite key lets Rows.Find look up a (path, flag) pair directly; setting
                // it fails if the table holds duplicate pairs.
                uprawnienia.PrimaryKey = new DataColumn[] { uprawnienia.Columns["Permission"], uprawnienia.Columns["Given"] };
            }
        }

        /// <summary>
        /// Builds a copy for another login and connection string. Both tables are duplicated with
        /// DataTable.Copy, so later edits do not reach the source. The cached DostepBd is not
        /// carried over, so DajDostepBd builds a new one from the new connection string.
        /// </summary>
        public Uprawnienia(Uprawnienia upr, string connectionString, string login, string opis)
        {
            if (upr.uprawnienia != null)
                uprawnienia = upr.uprawnienia.Copy();
            this.connectionString = connectionString;
            this._user = login;
            this._opis = opis;
            if (upr.uzytkownicy != null)
                uzytkownicy = upr.uzytkownicy.Copy();
        }

        public Uprawnienia(int error)
        {
            this.error = error;
        }

        public bool CzyUprawniony(string modul, string grupa, string funkcja, string prawo)
        {
            return CzyUprawniony(uprawnienia, modul, grupa, funkcja, prawo);
        }

        public bool CzyUprawniony(string modul, string grupa, string funkcja)
        {
            return CzyUprawniony(uprawnienia, modul, grupa, funkcja);
        }

        /// <summary>The right given as its path: module, group, function and the right itself.</summary>
        public bool CzyUprawniony(string[] sciezka)
        {
            // Needs at least four elements; any beyond the fourth are ignored.
            return CzyUprawniony(sciezka[0], sciezka[1], sciezka[2], sciezka[3]);
        }

        /// <summary>
        /// For "K","G","F" the keys tried are "*-*-*", "*-*-F", "*-G-*", "*-G-F", "K-*-*", "K-*-F",
        /// "K-G-*" and "K-G-F". A table holding ("K-*-*","True") and ("*-G-F","False") yields
        /// false, because a denial returns at once. A table matching none of the keys also yields
        /// false.
        /// </summary>
        public static bool CzyUprawniony(DataTable tabelaUprawnien, string modul, string grupa, string funkcja)
        {
            ArrayList TablicaPrawA = new ArrayList();
            TablicaPrawA.Add("*-*-*");
            TablicaPrawA.Add("*-*-" + funkcja);
            TablicaPrawA.Add("*-" + grupa + "-*");
            TablicaPrawA.Add("*-" + grupa + "-" + funkcja);
            TablicaPrawA.Add(modul + "-*-*");
            TablicaPrawA.Add(modul + "-*-" + funkcja);
            TablicaPrawA.Add(modul + "-" + grupa + "-*");
            TablicaPrawA.Add(modul + "-" + grupa + "-" + funkcja);

            // The key is set again on every call, so any table passed in can be searched; this
            // changes the caller's table.
            tabelaUprawnien.PrimaryKey = new DataColumn[]
            {
                tabelaUprawnien.Columns["Permission"],
                tabelaUprawnien.Columns["Given"]
            };
            bool czyJest = false;
            foreach (string s in TablicaPrawA)
            {
                // A grant only sets the flag and the loop goes on, so a denial found later still
                // wins.
                if (tabelaUprawnien.Rows.Find(new Object[] { s, "True" }) != null)
                {
                    czyJest = true;
                }
                if (tabelaUprawnien.Rows.Find(new Object[] { s, "False" }) != null)
                {
                    return false;
                }
            }
            return czyJest;
        }

        public static bool CzyUprawniony(DataTable tabelaUprawnien, string modul, string grupa, string funkcja, string prawo)
        {
            ArrayList TablicaPrawA = new ArrayList();
            TablicaPrawA.Add("*-*-*-*");
            TablicaPrawA.Add("*-*-*-" + prawo);
            TablicaPrawA.Add("*-*-" + funkcja + "-*");
            TablicaPrawA.Add("*-*-" + funkcja + "-" + prawo);
            TablicaPrawA.Add("*-" + grupa + "-*-*");
            TablicaPrawA.Add("*-" + grupa + "-*-" + prawo);
            TablicaPrawA.Add("*-" + grupa + "-" + funkcja + "-*");
            TablicaPrawA.Add("*-" + grupa + "-" + funkcja + "-" + prawo);
            TablicaPrawA.Add(modul + "-*-*-*");
            TablicaPrawA.Add(modul + "-*-*-" + prawo);
            TablicaPrawA.Add(modul + "-*-" + funkcja + "-*");
            TablicaPrawA.Add(modul + "-*-" + funkcja + "-" + prawo);
            TablicaPrawA.Add(modul + "-" + grupa + "-*-*");
            TablicaPrawA.Add(modul + "-" + grupa + "-*-" + prawo);
            TablicaPrawA.Add(modul + "-" + grupa + "-" + funkcja + "-*");
            TablicaPrawA.Add(modul + "-" + grupa + "-" + funkcja + "-" + prawo);
            // For these three rights, a rule on EDYCJA at any of the eight module-group-function
            // combinations also counts. For example, ("K-*-*-EDYCJA","False") denies ZMIANA in
            // every group and function of module K.
            if (prawo == "NOWY" || prawo == "ZMIANA" || prawo == "USUN")
            {
                TablicaPrawA.Add("*-*-*-EDYCJA");
                TablicaPrawA.Add("*-*-" + funkcja + "-EDYCJA");
                TablicaPrawA.Add("*-" + grupa + "-" + funkcja + "-EDYCJA");
                TablicaPrawA.Add("*-" + grupa + "-*-EDYCJA");
                TablicaPrawA.Add(modul + "-*-*-EDYCJA");
                TablicaPrawA.Add(modul + "-*-" + funkcja + "-EDYCJA");
                TablicaPrawA.Add(modul + "-" + grupa + "-*-EDYCJA");
                TablicaPrawA.Add(modul + "-" + grupa + "-" + funkcja + "-EDYCJA");
            }

            tabelaUprawnien.PrimaryKey = new DataColumn[]
            {
                tabelaUprawnien.Columns["Permission"],
                tabelaUprawnien.Columns["Given"]
            };
            bool czyJest = false;
            foreach (string s in TablicaPrawA)
            {
                if (tabelaUprawnien.Rows.Find(new Object[] { s, "True" }) != null)
                {
                    czyJest = true;
                }
                if (tabelaUprawnien.Rows.Find(new Object[] { s, "False" }) != null)
                {
                    return false;
                }
            }
            return czyJest;
        }

        public string Login
        {
            get
            {
                return _user;
            }
        }

        public string Opis
        {
            get
            {
                return _opis;
            }
        }

        /// <summary>
        /// Creates the DostepBd from the connection string on first use and returns that same
        /// object afterwards, until SetBaza replaces it.
        /// </summary>
        public DostepBd DajDostepBd()
        {
            if (baza == null)
                baza = FabrykaDostepu.DajDostepBd(connectionString);
            return baza;
        }

        public void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// Returns the Description of the users row whose key equals login, or the login itself
        /// when there is no table or no such row. Rows.Find needs a single-column primary key
        /// already set on that table; neither constructor sets one.
        /// </summary>
        public string DajOpisUzytkownika(string login)
        {
            string user = login;
            if (uzytkownicy != null)
            {
                DataRow w = uzytkownicy.Rows.Find(login);
                if (w != null)
                {
                    user = w["Description"].ToString();
                }
            }
            return user;

        }
    }
}
