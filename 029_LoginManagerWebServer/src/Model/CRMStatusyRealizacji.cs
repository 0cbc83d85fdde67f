/*
 * JSON-serialized status model built by the controller's status actions, with each property
 * reading and writing its own backing field.
 */
using System;

namespace LoginManagerWebServer.Model
{
    public class CRMStatusyRealizacji
    {
        /// <summary>
        /// Strings start empty, so unset ones serialize as "" rather than null. Assigning null
        /// still stores null, and DataCzas defaults to DateTime.MinValue.
        /// </summary>
        private string _StatusSymbol = "";
        private bool _CzyMailPrzyStarcie;
        private string _Nazwa = string.Empty;
        private string _Oper = string.Empty;
        private DateTime _DataCzas;

        public string StatusSymbol
        {
            get { return _StatusSymbol; }
            set { _StatusSymbol = value; }
        }

        public bool CzyMailPrzyStarcie
        {
            get { return _CzyMailPrzyStarcie; }
            set { _CzyMailPrzyStarcie = value; }
        }

        public string Nazwa
        {
            get { return _Nazwa; }
            set { _Nazwa = value; }
        }

        public string Oper
        {
            get { return _Oper; }
            set { _Oper = value; }
        }

        public DateTime DataCzas
        {
            get { return _DataCzas; }
            set { _DataCzas = value; }
        }
    }
}
