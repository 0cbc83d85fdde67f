/*
 * Request body for the account check; NIP and account values are normalized as they are set.
 */
using System;

namespace Infra.WebAPI.Model
{
    public class BialaKsiegaQuery
    {
        public string NIP
        {
            get
            {
                return _NIP;
            }
            set
            {
                _NIP = WyczyscString(value);
            }
        }
        public string Konto
        {
            get
            {
                return _Konto;
            }
            set
            {
                _Konto = WyczyscString(value);
            }
        }
        public DateTime Data { get; set; }
        string _NIP = "";
        string _Konto = "";

        /// <summary>
        /// Example: "PL 12-34/56" becomes "PL123456" once spaces, backslashes, hyphens and slashes
        /// are removed.
        /// </summary>
        string WyczyscString(string input)
        {
            return input.Replace(" ", "").Replace("\\", "").Replace("-", "").Replace("/", "");
        }
    }
}
