using System;
using System.IO;
using System.Xml.Serialization;
using Infra.Bezpieczenstwo;

namespace Infra.PakietPrzewozowy.Formularze
{
    /// <summary>
    /// Wspólna obsługa formularza SENT jednego rodzaju (T: klasa jego dokumentu): kod i nazwa formularza, odczyt
    /// dokumentu XML w obiekt i w Formularz, przepisanie podmiotu i adresu z dokumentu do encji transportu.
    /// </summary>
    public abstract class CntrlFormularzSENT<T> where T : class
    {
        protected Uprawnienia upr;

        protected CntrlFormularzSENT(Uprawnienia upr, string kodFormularza, string nazwaFormularza)
        {
            this.upr = upr;
            KodFormularza = kodFormularza;
            NazwaFormularza = nazwaFormularza;
        }

        public string KodFormularza { get; private set; }
        public string NazwaFormularza { get; private set; }

        /// <summary>Obiekt dokumentu z jego XML; dokument innego rodzaju albo błędny XML rzuca wyjątek.</summary>
        public T TworzObiekt(byte[] dokument)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (MemoryStream strumien = new MemoryStream(dokument))
                return (T)serializer.Deserialize(strumien);
        }

        /// <summary>Formularz tego rodzaju z dokumentu, po sprawdzeniu, że dokument daje się odczytać.</summary>
        public Formularz TworzFormularzWgDokumentu(byte[] dokument)
        {
            TworzObiekt(dokument);
            return new Formularz(KodFormularza, dokument);
        }

        public void PrzepiszPodmiot(TraderInfoType zrodlo, PPPodmioty podmiot)
        {
            podmiot.idSisc = zrodlo.IdSisc ?? "";
            podmiot.nazwaPodmiotu = zrodlo.TraderName ?? "";
            podmiot.rdIdPodatkowej = zrodlo.TraderIdentityType ?? "";
            podmiot.nrIdPodatkowej = zrodlo.TraderIdentityNumber ?? "";
        }

        public void PrzepiszAdres(AddressType zrodlo, PPAdresy adres)
        {
            adres.syKraj = zrodlo.Country ?? "";
            adres.ulica = zrodlo.Street ?? "";
            adres.nrDomu = zrodlo.HouseNumber ?? "";
            adres.nrLokalu = zrodlo.FlatNumber ?? "";
            adres.miejscowosc = zrodlo.City ?? "";
            adres.kodPocztowy = zrodlo.PostalCode ?? "";
        }
    }
}
