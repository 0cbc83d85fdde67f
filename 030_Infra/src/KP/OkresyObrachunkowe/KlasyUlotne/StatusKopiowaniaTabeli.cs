/*
 * Holds the outcome of copying one table: the table, a status text, an optional description and
 * any exception caught. Every property has a public setter, so it can be filled in after
 * construction.
 */
using System;

namespace Infra.KP.OkresyObrachunkowe.KlasyUlotne
{
    class StatusKopiowaniaTabeli
    {
        #region Konstruktory

        public StatusKopiowaniaTabeli()
            : base()
        { }

        /// <summary>
        /// Sets only the table and the status; Opis and Wyjatek stay null until assigned.
        /// </summary>
        public StatusKopiowaniaTabeli(FENLANIXTabelaDoKopiowania tabela, string
status)
        {
            this.tabela = tabela;
            this.status = status;
        }
        #endregion

        #region Atrybuty

        private FENLANIXTabelaDoKopiowania tabela;
        private string status;
        private string opis;
        private Exception wyjatek;
        public FENLANIXTabelaDoKopiowania Tabela
        {
            get { return tabela; }
            set { tabela = value; }
        }
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        public string Opis
        {
            get { return opis; }
            set { opis = value; }
        }
        public Exception Wyjatek
        {
            get { return wyjatek; }
            set { wyjatek = value; }
        }
        #endregion
    }
}
