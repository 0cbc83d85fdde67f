using Infra.Standardy;

namespace Infra.Licencje
{
    #region Klasa łaczaca z typem UprawnieniaFirm
    /// <summary>
    /// Klasa UprawnieniaFirmIKlasaDziedzinowa zawiera metody implementujące interfejs IKlasaDziedzinowa.
    /// Zapewnia to spójną obsługę obiektów typu UprawnieniaFirm.
    /// </summary>
    public partial class UprawnieniaFirm: IKlasaDziedzinowa
    {
        #region Metody interfejsu IKlasaDziedzinowa

        /// <summary>
        /// Pobiera obiekt UprawnieniaFirm.
        /// </summary>
        /// <param name="klucz">Klucz</param>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // Fixed results: no object is loaded, validation is always false, and the description
            // and key are empty. Callers going through the interface get no data for this type.
            return null;
        }

        /// <summary>
        /// Sprawdza poprawność danych.
        /// </summary>
        /// <param name="klucz">Klucz</param>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        /// <summary>
        /// Pobiera opis w postaci napisu.
        /// </summary>
        /// <param name="klucz">Klucz</param>
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        /// <summary>
        /// Pobiera klucz obiektu w postaci napisu.
        /// </summary>
        public string I_DajKlucz()
        {
            return "";
        }

        #endregion

    }
    #endregion
}
