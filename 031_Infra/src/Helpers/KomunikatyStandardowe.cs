/*
 * Builds the standard Polish prompts and confirmations for list and edit windows. The four object
 * messages wrap a description from Opis, which tries IDajOpis first, then the model's simple
 * description, then ToString.
 */
using Infra.Interfejsy;

namespace Infra.Helpers
{
    /// <summary>Standardowe teksty komunikatów okien przeglądania i edycji (dopisanie, zmiana, usunięcie).</summary>
    public static class KomunikatyStandardowe
    {
        public const string NieZaznaczonoPozycji = "Nie zaznaczono pozycji.";

        public const string BledyFormy = "Formularz zawiera błędy. Proszę poprawić zaznaczone pola.";

        public static string CzyUsunacObject(object obiekt)
        {
            return "Czy usunąć pozycję: " + Opis(obiekt) + "?";
        }

        public static string UsunietoObject(object obiekt)
        {
            return "Usunięto pozycję: " + Opis(obiekt) + ".";
        }

        public static string DopisanoObject(object obiekt)
        {
            return "Dopisano pozycję: " + Opis(obiekt) + ".";
        }

        public static string ZmienionoObject(object obiekt)
        {
            return "Zmieniono pozycję: " + Opis(obiekt) + ".";
        }

        /// <summary>Opis obiektu: IDajOpis, opis prosty modelu albo ToString.</summary>
        private static string Opis(object obiekt)
        {
            // Null gives an empty description, so CzyUsunacObject(null) yields "Czy usunąć
            // pozycję: ?".
            if (obiekt == null)
                return "";
            // Checked before IModelInfra, so an object implementing both is described by DajOpis.
            var dajOpis = obiekt as IDajOpis;
            if (dajOpis != null)
                return dajOpis.DajOpis();
            var model = obiekt as IModelInfra;
            if (model != null)
            {
                // A model whose ModelOpisProsty throws NotImplementedException falls through to
                // ToString; any other exception propagates to the caller.
                try
                {
                    return model.ModelOpisProsty;
                }
                catch (System.NotImplementedException)
                {
                }
            }
            return obiekt.ToString();
        }
    }
}
