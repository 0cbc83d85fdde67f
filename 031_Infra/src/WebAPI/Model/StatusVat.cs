/*
 * Pairs a NIP and a check date with a numeric status code, and turns that code into a Polish
 * description.
 */
using System;

namespace Infra.WebAPI.Model
{
    public class StatusVat
    {

        #region Properties

        public string Nip { get; set; }

        public int Kod { get; set; }

        public DateTime Data { get; set; }

        #endregion

        #region Constructors

        public StatusVat(string nip, int kod, DateTime data)
        {
            Nip = nip;
            Kod = kod;
            Data = data;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Only -10 and 1 through 4 have their own texts. Any other code, 0 included, gets the
        /// generic unknown-error text.
        /// </summary>
        public string Opis()
        {
            switch (Kod)
            {
                case -10: return "Błąd sieci";
                case 1: return "Podmiot o podanym identyfikatorze podatkowym NIP jest zarejestrowany jako podatnik VAT czynny";
                case 2: return "Podmiot o podanym identyfikatorze podatkowym NIP jest zarejestrowany jako podatnik VAT zwolniony";
                case 3: return "Niepoprawny Numer Idenctyfikacji Podatkowej";
                case 4: return "Podmiot o podanym identyfikatorze podatkowym NIP nie jest zarejestrowany jako podatnik VAT";
                default: return "Nieznany błąd";
            }
        }

        #endregion

    }

}
