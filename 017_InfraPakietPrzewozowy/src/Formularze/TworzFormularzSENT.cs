/*
 * Shared base for the SENT builders that send forms. TworzFormularz asks the subclass's Tresc for
 * the root's children and wraps them in an element named after the form code. The result is
 * returned as UTF-8 bytes. The static helpers turn entity values into elements named as
 * ElementySENT expects, and each helper returns null for a missing value so that XElement leaves
 * it out.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Infra.Bezpieczenstwo;

namespace Infra.PakietPrzewozowy.Formularze
{
    /// <summary>
    /// Wspólna część twórców formularzy SENT do wysłania: dokument XML o korzeniu z kodem formularza, z elementami
    /// pod nazwami, które czytają klasy dokumentów (ElementySENT); puste wartości pomija.
    /// </summary>
    public abstract class TworzFormularzSENT : ITworzFormularzSENT
    {
        protected Uprawnienia upr;

        protected TworzFormularzSENT(Uprawnienia upr, string kodFormularza)
        {
            this.upr = upr;
            KodFormularza = kodFormularza;
        }

        public string KodFormularza { get; private set; }

        /// <summary>Elementy dokumentu pod jego korzeniem.</summary>
        protected abstract IEnumerable<object> Tresc();

        public Formularz TworzFormularz()
        {
            XDocument dokument = new XDocument(new XDeclaration("1.0", "utf-8", null), new XElement(KodFormularza, Tresc()));
            // XDocument.ToString omits the declaration, so it is prepended by hand.
            // Encoding.UTF8.GetBytes writes no byte order mark. The declaration is followed
            // directly by the indented root.
            return new Formularz(KodFormularza, Encoding.UTF8.GetBytes(dokument.Declaration + dokument.ToString()));
        }

        /// <summary>
        /// A null or empty string gives null rather than an empty element, so optional text never
        /// appears as an empty tag.
        /// </summary>
        protected static XElement Tekst(string nazwa, string wartosc)
        {
            return string.IsNullOrEmpty(wartosc) ? null : new XElement(nazwa, wartosc);
        }

        protected static XElement Data(string nazwa, DateTime? wartosc)
        {
            // Unspecified mode writes the date and time without a zone offset or Z suffix,
            // whatever Kind the value carries.
            return wartosc == null ? null : new XElement(nazwa, XmlConvert.ToString(wartosc.Value, XmlDateTimeSerializationMode.Unspecified));
        }

        protected static XElement Liczba(string nazwa, decimal? wartosc)
        {
            // XmlConvert writes the number in invariant form, independent of the current culture,
            // so 12.5 is written as 12.5 and never as 12,5.
            return wartosc == null ? null : new XElement(nazwa, XmlConvert.ToString(wartosc.Value));
        }

        protected static XElement Adres(string nazwa, PPAdresy adres)
        {
            if (adres == null)
                return null;
            // Every address part goes through Tekst, so blank parts are omitted. If all six are
            // blank, an empty address element remains.
            return new XElement(nazwa, Tekst("Country", adres.syKraj), Tekst("Street", adres.ulica), Tekst("HouseNumber", adres.nrDomu),
                Tekst("FlatNumber", adres.nrLokalu), Tekst("City", adres.miejscowosc), Tekst("PostalCode", adres.kodPocztowy));
        }

        protected static XElement Podmiot(string nazwa, PPPodmioty podmiot, PPAdresy adres)
        {
            if (podmiot == null)
                return null;
            // TraderInfo is always written for a present party, even when all four of its values
            // are blank. TraderAddress is dropped when adres is null.
            return new XElement(nazwa,
                new XElement("TraderInfo", Tekst("IdSisc", podmiot.idSisc), Tekst("TraderName", podmiot.nazwaPodmiotu),
                    Tekst("TraderIdentityType", podmiot.rdIdPodatkowej), Tekst("TraderIdentityNumber", podmiot.nrIdPodatkowej)),
                Adres("TraderAddress", adres));
        }

        /// <summary>Zgłoszenie przewozu (SENT_100) i jego aktualizacja (SENT_101): podmioty, załadunek, towar, uwagi.</summary>
        protected static IEnumerable<object> Zgloszenie(PPTransporty transport, PPPodmioty nadawca, PPPodmioty odbiorca,
            PPAdresy nadawcaAdres, PPAdresy odbiorcaAdres, PPAdresy adresZaladunku)
        {
            // The array order is the element order in the document. Transport and GoodsInformation
            // are always emitted, even when all of their children are null.
            return new object[]
            {
                Podmiot("GoodsSender", nadawca, nadawcaAdres),
                Podmiot("GoodsRecipient", odbiorca, odbiorcaAdres),
                new XElement("Transport", Adres("PlaceOfLoading", adresZaladunku), Data("PlannedStartCarriageDate", transport.planDataPrzewozu)),
                new XElement("GoodsInformation", Tekst("CodeCnClassification", transport.towarKodCN), Tekst("CodePkwiuClassification", transport.towarKodPKWiU),
                    Tekst("GoodsName", transport.towarNazwa), Liczba("AmountOfGoods", transport.towarIlosc), Tekst("UnitOfMeasure", transport.towarJednostka),
                    Liczba("GrossWeightOfGoods", transport.towarWaga)),
                Tekst("Comments", transport.komentarzWpr)
            };
        }
    }
}
