using System;
using System.Data;

namespace Infra.Bezpieczenstwo
{
    /// <summary>
    /// Odpowiedź zarządcy licencji na logowanie: kod błędu (0 gdy udane) albo dane sesji,
    /// z których Logowanie tworzy Uprawnienia.
    /// </summary>
    [Serializable]
    public class WynikLogowania
    {
        public int Blad;
        public string ConnectionString;
        public string Opis;
        /// <summary>Kolumny Permission i Given.</summary>
        public DataTable Uprawnienia;
        /// <summary>Kolumny Login i Description.</summary>
        public DataTable Uzytkownicy;
    }
}
