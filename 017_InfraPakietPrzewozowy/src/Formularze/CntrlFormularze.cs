/*
 * Hands SENT form work to form-type controllers and builders, each given the permission object
 * passed to the constructor. Factory methods return builders for outgoing SENT_100, 101, 102, 104
 * and 400 forms, and a resend builder is made from an archived XML document. Incoming XML bytes
 * are routed by the local name of their root element to the SENT_110, SENT_111, SENT_112 or
 * SENT_500 controller, and any other code throws. The three read methods deserialize a SENT_110,
 * 111 or 112 document and check its SENT number against the transport. They then overwrite the
 * transport's fields and return it in one result object with the sender, recipient, carrier and
 * address records.
 */
using System;
using System.Xml;
using System.Text;
using Infra.Typy;
using Infra.Obliczenia;
using Infra.Interfejsy.WCF;
using Infra.PakietPrzewozowy.Transporty;

namespace Infra.PakietPrzewozowy.Formularze
{
    /// <summary>
    /// Holds only the permission object. Each method creates new sub-controllers on every call, so
    /// an instance keeps no other state between calls and the methods can be called in any order.
    /// </summary>
    public class CntrlFormularze
    {
       /// <summary>
       /// Form codes that DajFormularzWgDokumentu compares against. They are the same text as the
       /// root element local names returned by OdczytajKodFormularzaZDokumentu, which is what lets
       /// the one-argument overload route a document to its controller.
       /// </summary>
       public static string KodFormularzaSENT_100 = "SENT_100";
       public static string KodFormularzaSENT_102 = "SENT_102";
       public static string KodFormularzaSENT_110 = "SENT_110"; 
       public static string KodFormularzaSENT_111 = "SENT_111";
       public static string KodFormularzaSENT_112 = "SENT_112";       
       /// <summary>
       /// SENT_500 has a constant and a routing branch, but no factory method here, so it is only
       /// ever read, never built, by this class.
       /// </summary>
       public static string KodFormularzaSENT_500 = "SENT_500";

       /// <summary>
       /// Lower bound of SQL Server's datetime type. Document dates that are not later than this,
       /// such as an unset DateTime, which holds year 1, are stored as null instead. This keeps the
       /// value inside the range that column type accepts.
       /// </summary>
       private static readonly DateTime SQLServerMinDate = new DateTime(1753, 1, 1);


        #region Konstruktor
        /// <summary>
        /// Tworzy kontroler formularzy dla przekazanych uprawnień
        /// </summary>
        public CntrlFormularze(Bezpieczenstwo.Uprawnienia upr)
        {
            // Stored once and passed unchanged to every sub-controller and builder this class
            // creates.
            this.upr = upr;
        }
        #endregion
       /// <summary>
       /// Permission object shared by every method below. No method checks it for null before
       /// handing it on.
       /// </summary>
       private Bezpieczenstwo.Uprawnienia upr; 
       #region wersja formularza 1


       /// <summary>
       /// Builds a SENT_110 controller only to read its code and display name. The pair comes from
       /// that controller, not from the KodFormularzaSENT_110 constant.
       /// </summary>
       public KodOpis DajKodOpisSent110()
       {
           Sent110_1.CntrlFormularz cntrlFormularz = new Sent110_1.CntrlFormularz(upr);
           return new KodOpis(cntrlFormularz.KodFormularza, cntrlFormularz.NazwaFormularza);
       }

       /// <summary>
       /// Kod i nazwa formularza SENT 112
       /// </summary>       
       public KodOpis DajKodOpisSent112()
       {
           // Same pattern as DajKodOpisSent110, here for the SENT_112 controller.
           Sent112_1.CntrlFormularz cntrlFormularz = new Sent112_1.CntrlFormularz(upr);
           return new KodOpis(cntrlFormularz.KodFormularza, cntrlFormularz.NazwaFormularza);
       }


        /// <summary>
        /// Tworzy obiekt formularza SENT_100 - wersja 1
        /// </summary>
        /// <returns></returns>
        public ITworzFormularzSENT DajTworceFomularzaSENT_100(PPTransporty transport, PPPodmioty nadawca, PPPodmioty odbiorca, PPAdresy nadawcaAdres, PPAdresy odbiorcaAdres, PPAdresy adresZaladunku)
        {
            // Each builder receives the permission object first, then the caller's entities in the
            // same order as the parameters. Swapping two address arguments compiles without error,
            // because they share the PPAdresy type.
            return new Sent100_1.TworzFormularzImpl(upr, transport, nadawca, odbiorca, nadawcaAdres, odbiorcaAdres, adresZaladunku);
        }

        /// <summary>
        /// Tworzy obiekt formularza SENT_101 - wersja 1
        /// </summary>
        /// <returns></returns>
        public ITworzFormularzSENT DajTworceFomularzaSENT_101(PPTransporty transport, PPPodmioty nadawca, PPPodmioty odbiorca, 
            PPAdresy nadawcaAdres, PPAdresy odbiorcaAdres, PPAdresy adresZaladunku)
        {
            // SENT_101 takes the same six entities as SENT_100, in the same order.
            return new Sent101_1.TworzFormularzImpl(upr, transport, nadawca, odbiorca, nadawcaAdres, odbiorcaAdres, adresZaladunku);
        }

        /// <summary>
        /// Tworzy obiekt formularza SENT_102 - wersja 1
        /// </summary>
        /// <returns></returns>
        public ITworzFormularzSENT DajTworceFomularzaSENT_102(PPTransporty transport, PPPodmioty przewoznik,
            PPAdresy przewoznikAdres, PPAdresy adresDostawy)
        {
            // SENT_102 takes the carrier and the delivery address instead of sender and recipient
            // data.
            return new Sent102_1.TworzFormularzImpl(upr, transport, przewoznik, przewoznikAdres, adresDostawy);
        }

        /// <summary>
        /// Tworzy obiekt formularza SENT_104 - wersja 1
        /// </summary>
        /// <returns></returns>
        public ITworzFormularzSENT DajTworceFomularzaSENT_104(PPTransporty transport)
        {
            // Only the transport entity is passed to this builder.
            return new Sent104_1.TworzFormularzImpl(upr, transport);
        }

        /// <summary>
        /// Tworzy obiekt formularza SENT_400 - wersja 1
        /// </summary>
        /// <returns></returns>
        public ITworzFormularzSENT DajTworceFomularzaSENT_400(string numerSent, string kluczSent)
        {
            // Built from a SENT number and key alone, with no transport entity. This suits forms
            // that refer to an already registered SENT.
            return new Sent400_1.TworzFormularzImpl(upr, numerSent, kluczSent);
        }

        #endregion  //DajTworceFomularza

        #region Ponowna wysyłka formularza

        /// <summary>
        /// Tworzy obiekt formularza do ponownej wysyłki
        /// </summary>
        /// <param name="dokument">Zarchiwizowany dokument</param>
        /// <returns></returns>
        public ITworzFormularzSENT DajTworceFormularzaPonownaWysylka(PPTransportDokumenty dokument)
        {
            // The archived bytes are decoded as UTF-8 and parsed. Malformed or empty XML makes
            // LoadXml throw an XmlException before any builder is created.
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(Encoding.UTF8.GetString(dokument.dokument));

            // The resend builder receives the parsed XmlDocument rather than the raw bytes, so the
            // archived form is sent again without going through any form-type controller.
            return new TworzFormularzPonownaWysylka(dokument.typDokumentu, dokument.typDokumentu, xmlDocument);
        }

        #endregion

        /// <summary>
        /// Funkcja jak odczytuje kod formularza z przekazanego dokumentu, a następnie tworzy goątownie formularz
        /// </summary>
        /// <param name="dokument">Dokument reprezentujący formularz</param>
        /// <returns>Gotowy formularz</returns>
        public Formularz DajFormularzWgDokumentu(byte[] dokument)
        {
            // The root element's local name picks the controller. For example, a document rooted
            // at SENT_111 goes to the SENT_111 controller. A root such as SENT_100 has no branch
            // in the overload and ends in InvalidOperationException. The bytes are parsed here
            // only to read that name; the chosen controller gets the raw bytes again.
            string kodFormularza =   OdczytajKodFormularzaZDokumentu(dokument);
            return DajFormularzWgDokumentu(kodFormularza, dokument);
        }

        /// <summary>
        /// Funkcja jak odczytuje kod formularza z przekazanego dokumentu, a następnie tworzy goątownie formularz
        /// </summary>
        /// <param name="spodziewanyTypSent">Typ formularza SENT, jaki powinien zostać włączony z przekazanego dokumentu</param>
        /// <param name="dokument">Dokument reprezentujący formularz</param>
        /// <returns>Gotowy formularz</returns>
        public Formularz DajFormularzWgDokumentu(string spodziewanyTypSent, byte[] dokument)
        {
            // Exact, case-sensitive string equality. A null code matches none of the four branches
            // and reaches the exception.
            if (spodziewanyTypSent == KodFormularzaSENT_110)
            {
                Sent110_1.CntrlFormularz cntrl = new Sent110_1.CntrlFormularz(upr);
                // Each branch creates a fresh controller with the shared permission object and
                // returns its form at once, so at most one branch runs.
                return cntrl.TworzFormularzWgDokumentu(dokument);
            }

            if (spodziewanyTypSent == KodFormularzaSENT_111)
            {
                Sent111_1.CntrlFormularz cntrl = new Sent111_1.CntrlFormularz(upr);
                return cntrl.TworzFormularzWgDokumentu(dokument);
            }
            if (spodziewanyTypSent == KodFormularzaSENT_112)
            {
                Sent112_1.CntrlFormularz cntrl = new Sent112_1.CntrlFormularz(upr);
                return cntrl.TworzFormularzWgDokumentu(dokument);
            }
            
            if (spodziewanyTypSent == KodFormularzaSENT_500)
            {
                Sent500_1.CntrlFormularz cntrl = new Sent500_1.CntrlFormularz(upr);
                return cntrl.TworzFormularzWgDokumentu(dokument);
            }

            // Reached for every code except the four handled above, including the SENT_100, 101,
            // 102, 104 and 400 codes that this class can build. The message contains the code that
            // was asked for, to help diagnosis.
            throw new InvalidOperationException("Nieznany typ formularza: " + spodziewanyTypSent);
        }

        /// <summary>
        /// Funkcja jak odczytuje kod formularza z przekazanego dokumentu
        /// </summary>
        /// <param name="dokument">Dokument reprezentujący formularz</param>
        /// <returns>Kod formularza</returns>
        public string OdczytajKodFormularzaZDokumentu(byte[] dokument)
        {
            // The bytes are decoded as UTF-8 text before parsing, the same way
            // DajTworceFormularzaPonownaWysylka decodes archived documents.
            string sDokument = Encoding.UTF8.GetString(dokument);

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(sDokument);
            // LocalName drops any namespace prefix, so a prefixed root and an unprefixed root with
            // the same local name both give the same code.
            return xmlDocument.DocumentElement.LocalName;
        }

        /// <summary>
        /// Funkcja odczytuje kod i opis błędu z formularza SENT_500
        /// </summary>
        /// <param name="formularz">Formularz SENT_500</param>
        /// <returns>Kod i opis błędu</returns>
        internal Typy.KodOpis DajDaneOBledzieSent500(Formularz formularz)
        {
            Sent500_1.CntrlFormularz cntrl = new Sent500_1.CntrlFormularz(upr);
            // Deserializes the stored document bytes of an already built form into the SENT_500
            // object.
            Sent500_1.SENT_500 obiekt = cntrl.TworzObiekt(formularz.Dokument);
            // Returns null when the SENT_500 has no message block, so callers must handle a
            // missing code and description. When the block is present, its code and text become
            // the KodOpis pair.
            if (obiekt.ListOfMessages != null)
                return new KodOpis(obiekt.ListOfMessages.CodeOfMessage, obiekt.ListOfMessages.Message);
            else
                return null;
        }

        /// <summary>
        /// Copies only the SENT number and the three party keys from a SENT_110 into the transport
        /// and leaves every other field as it was. Unlike OdczytajDaneTransporuZSent110, it does
        /// not compare the stored SENT number with the document's number before overwriting it.
        /// </summary>
        internal void UzupelnijTranportODaneSent110(PPTransporty transport, Formularz formularz)
        {
            Sent110_1.CntrlFormularz cntrl = new Sent110_1.CntrlFormularz(upr);
            Sent110_1.SENT_110 obiekt = cntrl.TworzObiekt(formularz.Dokument);

            transport.numerSENT = obiekt.SentNumber;
            transport.kluczSENTNadawcy = obiekt.KeyNumber.SenderKey;
            transport.kluczSENTOdbiorcy = obiekt.KeyNumber.RecipientKey;
            transport.kluczSENTPrzewoznika = obiekt.KeyNumber.CarrierKey;
        }

        /// <summary>
        /// Refreshes the transport from a SENT_110 and collects related records. The carrier,
        /// carrier address and delivery address always come from the database by the transport's
        /// ids, never from the document. The sender, recipient and loading address come from the
        /// document when present: they are merged into the existing record when the transport holds
        /// its id, or into a new instance when it does not.
        /// </summary>
        internal Transporty.DaneTransportu OdczytajDaneTransporuZSent110(PPTransporty transport, Formularz formularz)
        {
            // Database-side controller. It loads parties and addresses by id and tests whether a
            // party is the user's own.
            Transporty.CntrlTransporty cntrl = new PakietPrzewozowy.Transporty.CntrlTransporty(upr);

            Sent110_1.CntrlFormularz cntrlSent110 = new Sent110_1.CntrlFormularz(upr);
            // The document bytes of the received form are deserialized into the SENT_110 object
            // that every step below reads.
            Sent110_1.SENT_110 obiekt = cntrlSent110.TworzObiekt(formularz.Dokument);

            // This check runs before any field is written, so a mismatch leaves the transport
            // untouched. Example: stored "A1" and document "B2" throw. A stored null or empty
            // number accepts "B2", and the line below adopts it.
            if (!string.IsNullOrEmpty(transport.numerSENT) && transport.numerSENT != obiekt.SentNumber)
                throw new InvalidOperationException("Niezgodność numeru SENT");

            // Each party and address stays null unless it is loaded or filled below. The result
            // can therefore carry nulls for blocks the document lacks.
            PPPodmioty podmiotNadawca = null;
            PPPodmioty podmiotOdbiorca = null;
            PPPodmioty podmiotPrzewoznik = null;
            PPAdresy adresNadawcy = null;
            PPAdresy adresOdbiorcy = null;
            PPAdresy adresPrzewoznika = null;
            PPAdresy adresZaladunku = null;

            // Loaded whatever the document contains, so a SENT_110 read never changes the carrier
            // or the delivery address.
            podmiotPrzewoznik = cntrl.DajPodmiot(transport.idPrzewoznik);
            adresPrzewoznika = cntrl.DajAdres(transport.idAdresPrzewoznika);
            PPAdresy adresDostawy = cntrl.DajAdres(transport.trAdresDostawy);

            //dane transportu
            transport.numerSENT = obiekt.SentNumber;

            #region klucze
            // Keys are copied even if the document left them empty, which replaces any keys stored
            // earlier.
            transport.kluczSENTNadawcy = obiekt.KeyNumber.SenderKey;
            transport.kluczSENTOdbiorcy = obiekt.KeyNumber.RecipientKey;
            transport.kluczSENTPrzewoznika = obiekt.KeyNumber.CarrierKey;
            #endregion
            #region stan sendet/wprowadzony 0/anulowany/zopiekonczony
            // Maps the registry status code to a transport state: "0" entered, "2" sent, "3" and
            // "5" both finished, "4" cancelled. Any other code, for example "1", matches no case
            // and leaves stan unchanged.
            switch (obiekt.RegisteredSentInfo.SentStatus)
            {
                case "0": transport.stan = StanTransportuEnumRozszerzenia.DajKod(
                   Transporty.StanTransportuEnum.Wprowadzony);
                    break;
                case "2": transport.stan = StanTransportuEnumRozszerzenia.DajKod(
                   Transporty.StanTransportuEnum.Wyslany);
                    break;
                case "3": transport.stan = StanTransportuEnumRozszerzenia.DajKod(
                   Transporty.StanTransportuEnum.Zakonczony);
                    break;
                case "4": transport.stan = StanTransportuEnumRozszerzenia.DajKod(
                   Transporty.StanTransportuEnum.Anulowany);
                    break;
                case "5": transport.stan = StanTransportuEnumRozszerzenia.DajKod(
                   Transporty.StanTransportuEnum.Zakonczony);
                    break;
            }

            transport.syMat = obiekt.RegisteredSentInfo.SentStatus + " " +
             Math2.Max(obiekt.RegisteredSentInfo.CreationDate, obiekt.RegisteredSentInfo.ModificationDate).ToString().Substring(0, Math.Min(17, DateTime.Now.ToString().Length));
            #endregion

            #region nadawca
            // The sender is filled whenever its block exists. This reader does not check the
            // identity number, unlike the SENT_111 and SENT_112 readers.
            if (obiekt.GoodsSender != null)
            {
                // With an id, the existing record is updated in place and keeps its identity.
                // Without one, a new entity receives the document data, and the caller must decide
                // whether to store it.
                if (transport.idNadawcy != null) podmiotNadawca = cntrl.DajPodmiot(transport.idNadawcy);
                else podmiotNadawca = new PPPodmioty();
                // Copies the document's trader data into the chosen entity, overwriting the fields
                // this copy sets.
                cntrlSent110.PrzepiszPodmiot(obiekt.GoodsSender.TraderInfo, podmiotNadawca);

                if (transport.idAdresNadawcy != null) adresNadawcy = cntrl.DajAdres(transport.idAdresNadawcy);
                else adresNadawcy = new PPAdresy();
                // The address follows the same rule: the stored record if the transport has an
                // address id, otherwise a new one.
                cntrlSent110.PrzepiszAdres(obiekt.GoodsSender.TraderAddress, adresNadawcy);
            }
            #endregion
            #region odbiorca

            // Recipient handling mirrors the sender block above, including the id-or-new choice.
            if (obiekt.GoodsRecipient != null)
            {
                if (transport.idOdbiorcy != null) podmiotOdbiorca = cntrl.DajPodmiot(transport.idOdbiorcy);
                else podmiotOdbiorca = new PPPodmioty();
                cntrlSent110.PrzepiszPodmiot(obiekt.GoodsRecipient.TraderInfo, podmiotOdbiorca);

                if (transport.idAdresOdbiorcy != null) adresOdbiorcy = cntrl.DajAdres(transport.idAdresOdbiorcy);
                else adresOdbiorcy = new PPAdresy();
                cntrlSent110.PrzepiszAdres(obiekt.GoodsRecipient.TraderAddress, adresOdbiorcy);
            }
            #endregion

            #region addres zaladunku
            // Both the Transport block and its loading place must be present. Otherwise
            // adresZaladunku stays null in the result.
            if (obiekt.Transport != null && obiekt.Transport.PlaceOfLoading != null)
            {
                if (transport.idAdresZaladunku != null) adresZaladunku = cntrl.DajAdres(transport.idAdresZaladunku);
                else adresZaladunku = new PPAdresy();
                cntrlSent110.PrzepiszAdres(obiekt.Transport.PlaceOfLoading, adresZaladunku);
            }
            #endregion

            #region towar
            if (obiekt.GoodsInformation != null)
            {
                // A missing string becomes empty, so this block never writes null into these text
                // fields.
                transport.towarKodCN = obiekt.GoodsInformation.CodeCnClassification ?? "";
                transport.towarKodPKWiU = obiekt.GoodsInformation.CodePkwiuClassification ?? "";
                transport.towarNazwa = obiekt.GoodsInformation.GoodsName ?? "";
                transport.towarIlosc = obiekt.GoodsInformation.AmountOfGoods;
                transport.towarJednostka = obiekt.GoodsInformation.UnitOfMeasure ?? "";
                // The weight is taken only when the document marks it as specified. Otherwise it
                // is zero, so an omitted weight and a real zero look the same afterwards.
                if (obiekt.GoodsInformation.GrossWeightOfGoodsSpecified)
                    transport.towarWaga = obiekt.GoodsInformation.GrossWeightOfGoods;
                else
                    transport.towarWaga = (decimal)0;
            }
            else
            {
                // Without a goods block, all goods fields are reset rather than kept, so data from
                // an earlier read does not remain.
                transport.towarKodCN = string.Empty;
                transport.towarKodPKWiU = string.Empty;
                transport.towarNazwa = string.Empty;
                transport.towarIlosc = (decimal)0;
                transport.towarJednostka = string.Empty;
                transport.towarWaga = (decimal)0;
            }
            #endregion

            //uwagi
            if (!string.IsNullOrEmpty(obiekt.Comments))
                transport.komentarzWpr = obiekt.Comments;
            else
                transport.komentarzWpr = string.Empty;

            // Cancel date rule: status "4" sets dataAnul to the registry modification date only if
            // no date is stored yet, so repeated reads keep the first date. Any other status
            // clears it.
            if (obiekt.RegisteredSentInfo.SentStatus == "4")
            {
                if (!transport.dataAnul.HasValue)
                    transport.dataAnul = obiekt.RegisteredSentInfo.ModificationDate;
            }
            //brak warosci domyslnych
            else
                transport.dataAnul = null;

            //zmienne syMat wpF wyrNum syDok są wypełnione w inny sposób dlatego mażę je wykorzystać do przechowywania informacji o nadawcy i odbiorcy
            transport.syMat = "Nieznany " + DateTime.Now.ToShortDateString();

            // These flags are only set to 1 in this method, never reset, so a flag set by an
            // earlier read stays set. Example: an own sender with status "4" gives wyrCen 1 and
            // syDok "1"; with status "2" only wyrCen becomes 1.
            if (cntrl.CzyPodmiotWlasny(podmiotNadawca))
            {
                transport.wyrCen = 1;
                if (obiekt.RegisteredSentInfo.SentStatus == "4")
                    transport.syDok = "1";
            }
            // The carrier here is always the one loaded from the database, so this flag reflects
            // the stored carrier, not the document.
            if (cntrl.CzyPodmiotWlasny(podmiotPrzewoznik)) transport.syZak = 1;
            // The recipient flag needs a finished status, "3" or "5". An own recipient on a status
            // "2" transport leaves nrDok unchanged.
            if (cntrl.CzyPodmiotWlasny(podmiotOdbiorca))
                if (obiekt.RegisteredSentInfo.SentStatus == "3" || obiekt.RegisteredSentInfo.SentStatus == "5")
                    transport.nrDok = 1;

            // The transport instance passed in is returned, after being changed above, together
            // with the collected parties and addresses.
            return new Transporty.DaneTransportu
            {
                Transport = transport,
                Nadawca = podmiotNadawca,
                Odbiorca = podmiotOdbiorca,
                Przewoznik = podmiotPrzewoznik,
                NadawcaAdres = adresNadawcy,
                OdbiorcaAdres = adresOdbiorcy,
                PrzewoznikAdres = adresPrzewoznika,
                AdresDostawy = adresDostawy,
                AdresZaladunku = adresZaladunku
            };
        }

        /// <summary>
        /// SENT_111 version of the read. Beyond the SENT_110 version, it also refreshes the
        /// carrier, vehicle data, dates, transport document, route and closing data from the
        /// document. A party is taken only when its identity number is not empty. The delivery
        /// address is loaded by id and never filled from the document.
        /// </summary>
        internal Transporty.DaneTransportu OdczytajDaneTransporuZSent111(PPTransporty transport, Formularz formularz)
        {
            Transporty.CntrlTransporty cntrl = new PakietPrzewozowy.Transporty.CntrlTransporty(upr);

            Sent111_1.CntrlFormularz cntrlSent110 = new Sent111_1.CntrlFormularz(upr);
            // The document bytes of the received form are deserialized into the SENT_111 object
            // used below.
            Sent111_1.SENT_111 obiekt = cntrlSent110.TworzObiekt(formularz.Dokument);

            // Same guard as in the SENT_110 read: a differing stored SENT number throws before any
            // field changes.
            if (!string.IsNullOrEmpty(transport.numerSENT) && transport.numerSENT != obiekt.SentNumber)
                throw new InvalidOperationException("Niezgodność numeru SENT");

            PPPodmioty podmiotNadawca = null;
            PPPodmioty podmiotOdbiorca = null;
            PPPodmioty podmiotPrzewoznik = null;
            PPAdresy adresNadawcy = null;
            PPAdresy adresOdbiorcy = null;
            PPAdresy adresPrzewoznika = null;
            // Unlike the SENT_110 read, the delivery address starts as null and is loaded only
            // when the transport holds its id.
            PPAdresy adresDostawy = null;
            PPAdresy adresZaladunku = null;

            if (transport.trAdresDostawy != null)
                adresDostawy = cntrl.DajAdres(transport.trAdresDostawy);

            //dane transportu
            transport.numerSENT = obiekt.SentNumber;

            #region stan z sendet/wprowadzony 0/anulowany/zopiekonczony
            // Same status mapping as in the SENT_110 read. Codes outside "0", "2", "3", "4" and
            // "5" leave stan as it was.
            switch (obiekt.RegisteredSentInfo.SentStatus)
            {
                case "0":
                    transport.stan = StanTransportuEnumRozszerzenia.DajKod(
                        Transporty.StanTransportuEnum.Wprowadzony);
                    break;
                case "2":
                    transport.stan = StanTransportuEnumRozszerzenia.DajKod(
                        Transporty.StanTransportuEnum.Wyslany);
                    break;
                case "3":
                    transport.stan = StanTransportuEnumRozszerzenia.DajKod(
                        Transporty.StanTransportuEnum.Zakonczony);
                    break;
                case "4":
                    transport.stan = StanTransportuEnumRozszerzenia.DajKod(
                        Transporty.StanTransportuEnum.Anulowany);
                    break;
                case "5":
                    transport.stan = StanTransportuEnumRozszerzenia.DajKod(
                        Transporty.StanTransportuEnum.Zakonczony);
                    break;
            }

            transport.syMat = obiekt.RegisteredSentInfo.SentStatus + " " +
             Math2.Max(obiekt.RegisteredSentInfo.CreationDate, obiekt.RegisteredSentInfo.ModificationDate).ToString().Substring(0, Math.Min(17, DateTime.Now.ToString().Length));
            #endregion

            #region nadawca
            // A party block with an empty identity number counts as absent. The sender then stays
            // null, and no record is loaded or changed.
            if (obiekt.GoodsSender != null
                && !string.IsNullOrEmpty(obiekt.GoodsSender.TraderInfo.TraderIdentityNumber))
            {
                if (transport.idNadawcy != null) podmiotNadawca = cntrl.DajPodmiot(transport.idNadawcy);
                else podmiotNadawca = new PPPodmioty();
                cntrlSent110.PrzepiszPodmiot(obiekt.GoodsSender.TraderInfo, podmiotNadawca);

                if (transport.idAdresNadawcy != null) adresNadawcy = cntrl.DajAdres(transport.idAdresNadawcy);
                else adresNadawcy = new PPAdresy();
                cntrlSent110.PrzepiszAdres(obiekt.GoodsSender.TraderAddress, adresNadawcy);
            }
            #endregion
            #region odbiorca
            // Recipient handling follows the same identity-number rule and id-or-new choice as the
            // sender.
            if (obiekt.GoodsRecipient != null 
                && !string.IsNullOrEmpty(obiekt.GoodsRecipient.TraderInfo.TraderIdentityNumber))
            {
                if (transport.idOdbiorcy != null) podmiotOdbiorca = cntrl.DajPodmiot(transport.idOdbiorcy);
                else podmiotOdbiorca = new PPPodmioty();
                cntrlSent110.PrzepiszPodmiot(obiekt.GoodsRecipient.TraderInfo, podmiotOdbiorca);

                if (transport.idAdresOdbiorcy != null) adresOdbiorcy = cntrl.DajAdres(transport.idAdresOdbiorcy);
                else adresOdbiorcy = new PPAdresy();
                cntrlSent110.PrzepiszAdres(obiekt.GoodsRecipient.TraderAddress, adresOdbiorcy);
            }
            #endregion
            #region przewoznik
            // Unlike the SENT_110 read, the carrier comes from the document here. Without a
            // carrier identity number it stays null, and so does its address.
            if (obiekt.Carrier != null
                && !string.IsNullOrEmpty(obiekt.Carrier.TraderInfo.TraderIdentityNumber))
            {
                if (transport.idPrzewoznik != null) podmiotPrzewoznik = cntrl.DajPodmiot(transport.idPrzewoznik);
                else podmiotPrzewoznik = new PPPodmioty();
                cntrlSent110.PrzepiszPodmiot(obiekt.Carrier.TraderInfo, podmiotPrzewoznik);

                if (transport.idAdresPrzewoznika != null) adresPrzewoznika = cntrl.DajAdres(transport.idAdresPrzewoznika);
                else adresPrzewoznika = new PPAdresy();
                cntrlSent110.PrzepiszAdres(obiekt.Carrier.TraderAddress, adresPrzewoznika);
            }
            #endregion

            #region dane transportu
            // Vehicle fields are always written: values from the document, or empty strings when
            // the block is missing, so older values do not survive.
            if (obiekt.MeansOfTransport != null)
            {
                transport.trNrRej = obiekt.MeansOfTransport.TruckNumber ?? "";
                transport.trNrRejPrzyczepy = obiekt.MeansOfTransport.TrailerNumber ?? "";
                transport.trNrZezwoleniaDr = obiekt.MeansOfTransport.PermitRoad ?? "";
            }
            else
            {
                transport.trNrRej = string.Empty;
                transport.trNrRejPrzyczepy = string.Empty;
                transport.trNrZezwoleniaDr = string.Empty;
            }

            #region adresy
            // The loading address is filled only when the Transport block has a loading place. The
            // same stored-or-new rule applies.
            if (obiekt.Transport != null)
            {
                if (obiekt.Transport.PlaceOfLoading != null)
                {
                    if (transport.idAdresZaladunku != null) adresZaladunku = cntrl.DajAdres(transport.idAdresZaladunku);
                    else adresZaladunku = new PPAdresy();
                    cntrlSent110.PrzepiszAdres(obiekt.Transport.PlaceOfLoading, adresZaladunku);
                }
            }
            #endregion

            #region daty
            if (obiekt.Transport != null)
            {
                // The planned date needs both the Specified flag and a value after 1753-01-01.
                // Example: an unset date of 0001-01-01 fails the bound and becomes null.
                if (obiekt.Transport.PlannedStartCarriageDateSpecified 
                    && obiekt.Transport.PlannedStartCarriageDate > SQLServerMinDate)
                    transport.planDataPrzewozu = obiekt.Transport.PlannedStartCarriageDate;
                else
                    transport.planDataPrzewozu = null;
                // Start and end dates have no Specified flag, so the 1753 bound alone tells real
                // dates from defaults.
                if (obiekt.Transport.StartTransportDate > SQLServerMinDate)
                    transport.trDataRozp = obiekt.Transport.StartTransportDate;
                else
                    transport.trDataRozp = null;
                if (obiekt.Transport.EndTransportDate > SQLServerMinDate)
                    transport.trDataZak = obiekt.Transport.EndTransportDate;
                else
                    transport.trDataZak = null;
            }
            else
            {
                // Without a Transport block, all three dates are cleared rather than kept.
                transport.planDataPrzewozu = null;
                transport.trDataRozp = null;
                transport.trDataZak = null;
            }
            #endregion

            #endregion

            #region towar
            if (obiekt.GoodsInformation != null)
            {
                transport.towarKodCN = obiekt.GoodsInformation.CodeCnClassification ?? "";
                transport.towarKodPKWiU = obiekt.GoodsInformation.CodePkwiuClassification ?? "";
                transport.towarNazwa = obiekt.GoodsInformation.GoodsName ?? "";
                transport.towarIlosc = obiekt.GoodsInformation.AmountOfGoods;
                transport.towarJednostka = obiekt.GoodsInformation.UnitOfMeasure ?? "";
                if (obiekt.GoodsInformation.GrossWeightOfGoodsSpecified)
                    transport.towarWaga = obiekt.GoodsInformation.GrossWeightOfGoods;
                else
                    transport.towarWaga = (decimal)0;

                // The transport document type and number are read from the goods block and are
                // cleared together with the other goods fields when that block is missing.
                transport.trDokRodzaj = obiekt.GoodsInformation.TypeOfTransportDocument ?? "";
                transport.trDokNr = obiekt.GoodsInformation.NumberOfTransportDocument ?? "";
            }
            else
            {
                transport.towarKodCN = string.Empty;
                transport.towarKodPKWiU = string.Empty;
                transport.towarNazwa = string.Empty;
                transport.towarIlosc = (decimal)0;
                transport.towarJednostka = string.Empty;
                transport.towarWaga = (decimal)0;

                transport.trDokRodzaj = string.Empty;
                transport.trDokNr = string.Empty;
            }
            #endregion

            #region trasa
            if (obiekt.Route != null)
            {
                // The exit date is copied as it is, without the 1753 bound used for the other
                // dates.
                transport.trWyjPKData = obiekt.Route.ExitFromPoland.ExitDate;
                transport.trWyjPLMiejsce = obiekt.Route.ExitFromPoland.RoutePlace ?? "";
                transport.trWyjPLNrDrogi = obiekt.Route.ExitFromPoland.RouteNumber ?? "";
            }
            else
            {
                // Without a route block, the exit date is cleared and the place and road number
                // become empty strings.
                transport.trWyjPKData = null;
                transport.trWyjPLMiejsce = string.Empty;
                transport.trWyjPLNrDrogi = string.Empty;
            }
            #endregion

            //uwagi
            if (!string.IsNullOrEmpty(obiekt.Comments))
                transport.komentarzWpr = obiekt.Comments;
            else
                transport.komentarzWpr = string.Empty;

            #region zakonczenie lub anulacja
            // Closing data is read only for finished statuses "3" or "5" that have a close block.
            // Example: status "3" with CloseTransportDate left at its default falls back to the
            // registry modification date.
            if ((obiekt.RegisteredSentInfo.SentStatus == "3" || obiekt.RegisteredSentInfo.SentStatus == "5")
                && obiekt.TransportClose != null)
            {
                transport.zamCzyZgodne = obiekt.TransportClose.Compliance.IsCompliance;
                transport.zamRdNiezgodnosci = obiekt.TransportClose.Compliance.TypeOfNonCompliance ?? "";
                transport.komentarzZam = obiekt.TransportClose.Compliance.ComplianceComments ?? "";
                if (obiekt.TransportClose.CloseTransportDate > new DateTime(1753,01,01))
                    transport.zamData = obiekt.TransportClose.CloseTransportDate;
                else
                    transport.zamData = obiekt.RegisteredSentInfo.ModificationDate;
            }
            else
            {
                // In every other case compliance defaults to true, and the other closing fields
                // are cleared.
                transport.zamCzyZgodne = true;
                transport.zamRdNiezgodnosci = string.Empty;
                transport.komentarzZam = string.Empty;
                transport.zamData = null;
            }
            #endregion

            // Same cancel date rule as in the SENT_110 read: the first cancel date is kept, and it
            // is cleared for statuses other than "4".
            if (obiekt.RegisteredSentInfo.SentStatus == "4")
            {
                if (!transport.dataAnul.HasValue)
                    transport.dataAnul = obiekt.RegisteredSentInfo.ModificationDate;
            }
            //nulwanie jeżeli coś było
            else
                transport.dataAnul = null;

            //zmienne syMat wpF wyrNum syDok są wypełnione w inny sposób dlatego mażę je wykorzystać do przechowywania informacji o nadawcy i odbiorcy
            transport.syMat = "Nieznany " + DateTime.Now.ToShortDateString();

            // The flags follow the same set-only rules as in the SENT_110 read. Here the carrier
            // comes from the document, so a carrier missing from it gives a null party to the
            // check.
            if (cntrl.CzyPodmiotWlasny(podmiotNadawca))
            {
                transport.wyrCen = 1;
                if (obiekt.RegisteredSentInfo.SentStatus == "4")
                    transport.syDok = "1";
            }
            if (cntrl.CzyPodmiotWlasny(podmiotPrzewoznik))
                transport.syZak = 1;
            if (cntrl.CzyPodmiotWlasny(podmiotOdbiorca))
            {
                if (obiekt.RegisteredSentInfo.SentStatus == "3" || obiekt.RegisteredSentInfo.SentStatus == "5")
                    transport.nrDok = 1;
            }

            // Returns the changed transport with the parties and addresses found. Any of them may
            // be null.
            return new Transporty.DaneTransportu
            {
                Transport = transport,
                Nadawca = podmiotNadawca,
                Odbiorca = podmiotOdbiorca,
                Przewoznik = podmiotPrzewoznik,
                NadawcaAdres = adresNadawcy,
                OdbiorcaAdres = adresOdbiorcy,
                PrzewoznikAdres = adresPrzewoznika,
                AdresDostawy = adresDostawy,
                AdresZaladunku = adresZaladunku
            };
        }

        /// <summary>
        /// SENT_112 version of the read. It matches the SENT_111 version except that the delivery
        /// address also comes from the document's PlaceOfDelivery, merged into the record named by
        /// trAdresDostawy when that is set.
        /// </summary>
        internal Transporty.DaneTransportu OdczytajDaneTransporuZSent112(PPTransporty transport, Formularz formularz)
        {
            Transporty.CntrlTransporty cntrl = new PakietPrzewozowy.Transporty.CntrlTransporty(upr);

            Sent112_1.CntrlFormularz cntrlSent = new Sent112_1.CntrlFormularz(upr);
            // The document bytes of the received form are deserialized into the SENT_112 object
            // used below.
            Sent112_1.SENT_112 obiekt = cntrlSent.TworzObiekt(formularz.Dokument);

            // Throws on a differing stored SENT number before anything is written, as in the other
            // readers.
            if (!string.IsNullOrEmpty(transport.numerSENT) && transport.numerSENT != obiekt.SentNumber)
                throw new InvalidOperationException("Niezgodność numeru SENT");

            PPPodmioty podmiotNadawca = null;
            PPPodmioty podmiotOdbiorca = null;
            PPPodmioty podmiotPrzewoznik = null;
            PPAdresy adresNadawcy = null;
            PPAdresy adresOdbiorcy = null;
            PPAdresy adresPrzewoznika = null;
            PPAdresy adresDostawy = null;
            PPAdresy adresZaladunku = null;

            //dane transportu
            transport.numerSENT = obiekt.SentNumber;

            #region stan z sendet/wprowadzony 0/anulowany/zopiekonczony
            // Same status-to-state mapping as the other two readers.
            switch (obiekt.RegisteredSentInfo.SentStatus)
            {
                case "0":
                    transport.stan = StanTransportuEnumRozszerzenia.DajKod(
                        Transporty.StanTransportuEnum.Wprowadzony);
                    break;
                case "2":
                    transport.stan = StanTransportuEnumRozszerzenia.DajKod(
                        Transporty.StanTransportuEnum.Wyslany);
                    break;
                case "3":
                    transport.stan = StanTransportuEnumRozszerzenia.DajKod(
                        Transporty.StanTransportuEnum.Zakonczony);
                    break;
                case "4":
                    transport.stan = StanTransportuEnumRozszerzenia.DajKod(
                        Transporty.StanTransportuEnum.Anulowany);
                    break;
                case "5":
                    transport.stan = StanTransportuEnumRozszerzenia.DajKod(
                        Transporty.StanTransportuEnum.Zakonczony);
                    break;
            }

            transport.syMat = obiekt.RegisteredSentInfo.SentStatus + " " +
             Math2.Max(obiekt.RegisteredSentInfo.CreationDate, obiekt.RegisteredSentInfo.ModificationDate).ToString().Substring(0, Math.Min(17, DateTime.Now.ToString().Length));
            #endregion

            #region nadawca
            // A party is taken only if its block exists and its identity number is not empty.
            // Otherwise it stays null.
            if (obiekt.GoodsSender != null
                && !string.IsNullOrEmpty(obiekt.GoodsSender.TraderInfo.TraderIdentityNumber))
            {
                if (transport.idNadawcy != null) podmiotNadawca = cntrl.DajPodmiot(transport.idNadawcy);
                else podmiotNadawca = new PPPodmioty();
                cntrlSent.PrzepiszPodmiot(obiekt.GoodsSender.TraderInfo, podmiotNadawca);

                if (transport.idAdresNadawcy != null) adresNadawcy = cntrl.DajAdres(transport.idAdresNadawcy);
                else adresNadawcy = new PPAdresy();
                cntrlSent.PrzepiszAdres(obiekt.GoodsSender.TraderAddress, adresNadawcy);
            }
            #endregion
            #region odbiorca
            if (obiekt.GoodsRecipient != null
                && !string.IsNullOrEmpty(obiekt.GoodsRecipient.TraderInfo.TraderIdentityNumber))
            {
                if (transport.idOdbiorcy != null) podmiotOdbiorca = cntrl.DajPodmiot(transport.idOdbiorcy);
                else podmiotOdbiorca = new PPPodmioty();
                cntrlSent.PrzepiszPodmiot(obiekt.GoodsRecipient.TraderInfo, podmiotOdbiorca);

                if (transport.idAdresOdbiorcy != null) adresOdbiorcy = cntrl.DajAdres(transport.idAdresOdbiorcy);
                else adresOdbiorcy = new PPAdresy();
                cntrlSent.PrzepiszAdres(obiekt.GoodsRecipient.TraderAddress, adresOdbiorcy);
            }
            #endregion
            #region przewoznik
            // The carrier comes from the document, as in the SENT_111 read.
            if (obiekt.Carrier != null
                && !string.IsNullOrEmpty(obiekt.Carrier.TraderInfo.TraderIdentityNumber))
            {
                if (transport.idPrzewoznik != null) podmiotPrzewoznik = cntrl.DajPodmiot(transport.idPrzewoznik);
                else podmiotPrzewoznik = new PPPodmioty();
                cntrlSent.PrzepiszPodmiot(obiekt.Carrier.TraderInfo, podmiotPrzewoznik);

                if (transport.idAdresPrzewoznika != null) adresPrzewoznika = cntrl.DajAdres(transport.idAdresPrzewoznika);
                else adresPrzewoznika = new PPAdresy();
                cntrlSent.PrzepiszAdres(obiekt.Carrier.TraderAddress, adresPrzewoznika);
            }
            #endregion

            #region dane transportu
            // Vehicle fields are overwritten with the document values, or with empty strings when
            // the block is missing.
            if (obiekt.MeansOfTransport != null)
            {
                transport.trNrRej = obiekt.MeansOfTransport.TruckNumber ?? "";
                transport.trNrRejPrzyczepy = obiekt.MeansOfTransport.TrailerNumber ?? "";
                transport.trNrZezwoleniaDr = obiekt.MeansOfTransport.PermitRoad ?? "";
            }
            else
            {
                transport.trNrRej = string.Empty;
                transport.trNrRejPrzyczepy = string.Empty;
                transport.trNrZezwoleniaDr = string.Empty;
            }
            // Addresses and dates are read only under a present Transport block. Without it, both
            // addresses stay null and the dates are cleared below.
            if (obiekt.Transport != null)
            {
                #region adresy
                if (obiekt.Transport.PlaceOfLoading != null)
                {
                    if (transport.idAdresZaladunku != null) adresZaladunku = cntrl.DajAdres(transport.idAdresZaladunku);
                    else adresZaladunku = new PPAdresy();
                    cntrlSent.PrzepiszAdres(obiekt.Transport.PlaceOfLoading, adresZaladunku);
                }
                // Unlike both other readers, the delivery address is filled from the document
                // here. It updates the stored record when trAdresDostawy is set, or a new instance
                // otherwise.
                if (obiekt.Transport.PlaceOfDelivery != null)
                {
                    if (transport.trAdresDostawy != null) adresDostawy = cntrl.DajAdres(transport.trAdresDostawy);
                    else adresDostawy = new PPAdresy();
                    cntrlSent.PrzepiszAdres(obiekt.Transport.PlaceOfDelivery, adresDostawy);
                }
                #endregion

                #region daty
                // The planned date needs the Specified flag and a value after the 1753 bound. The
                // start and end dates below rely on the bound alone.
                if (obiekt.Transport.PlannedStartCarriageDateSpecified
                    && obiekt.Transport.PlannedStartCarriageDate > SQLServerMinDate)
                    transport.planDataPrzewozu = obiekt.Transport.PlannedStartCarriageDate;
                else
                    transport.planDataPrzewozu = null;
                if (obiekt.Transport.StartTransportDate > SQLServerMinDate)
                    transport.trDataRozp = obiekt.Transport.StartTransportDate;
                else
                    transport.trDataRozp = null;
                if (obiekt.Transport.EndTransportDate > SQLServerMinDate)
                    transport.trDataZak = obiekt.Transport.EndTransportDate;
                else
                    transport.trDataZak = null;
                #endregion
            }
            else
            {
                transport.planDataPrzewozu = null;
                transport.trDataRozp = null;
                transport.trDataZak = null;
            }
            #endregion

            #region towar
            // Goods and transport document fields follow the same rules as in the SENT_111 read:
            // missing strings become empty, and an unspecified weight becomes zero.
            if (obiekt.GoodsInformation != null)
            {
                transport.towarKodCN = obiekt.GoodsInformation.CodeCnClassification ?? "";
                transport.towarKodPKWiU = obiekt.GoodsInformation.CodePkwiuClassification ?? "";
                transport.towarNazwa = obiekt.GoodsInformation.GoodsName ?? "";
                transport.towarIlosc = obiekt.GoodsInformation.AmountOfGoods;
                transport.towarJednostka = obiekt.GoodsInformation.UnitOfMeasure ?? "";
                if (obiekt.GoodsInformation.GrossWeightOfGoodsSpecified)
                    transport.towarWaga = obiekt.GoodsInformation.GrossWeightOfGoods;
                else
                    transport.towarWaga = (decimal)0;

                transport.trDokRodzaj = obiekt.GoodsInformation.TypeOfTransportDocument ?? "";
                transport.trDokNr = obiekt.GoodsInformation.NumberOfTransportDocument ?? "";
            }
            else
            {
                transport.towarKodCN = string.Empty;
                transport.towarKodPKWiU = string.Empty;
                transport.towarNazwa = string.Empty;
                transport.towarIlosc = (decimal)0;
                transport.towarJednostka = string.Empty;
                transport.towarWaga = (decimal)0;

                transport.trDokRodzaj = string.Empty;
                transport.trDokNr = string.Empty;
            }
            #endregion

            #region trasa
            // The exit date is copied as it is, and the route fields are cleared when no route
            // block exists.
            if (obiekt.Route != null)
            {
                transport.trWyjPKData = obiekt.Route.ExitFromPoland.ExitDate;
                transport.trWyjPLMiejsce = obiekt.Route.ExitFromPoland.RoutePlace ?? "";
                transport.trWyjPLNrDrogi = obiekt.Route.ExitFromPoland.RouteNumber ?? "";
            }
            else
            {
                transport.trWyjPKData = null;
                transport.trWyjPLMiejsce = string.Empty;
                transport.trWyjPLNrDrogi = string.Empty;
            }
            #endregion

            //uwagi
            if (!string.IsNullOrEmpty(obiekt.Comments))
                transport.komentarzWpr = obiekt.Comments;
            else
                transport.komentarzWpr = string.Empty;

            #region zakonczenie lub anulacja
            // Closing data is read only for statuses "3" or "5" with a close block. A default
            // close date falls back to the registry modification date.
            if ((obiekt.RegisteredSentInfo.SentStatus == "3" || obiekt.RegisteredSentInfo.SentStatus == "5")
                && obiekt.TransportClose != null)
            {
                transport.zamCzyZgodne = obiekt.TransportClose.Compliance.IsCompliance;
                transport.zamRdNiezgodnosci = obiekt.TransportClose.Compliance.TypeOfNonCompliance ?? "";
                transport.komentarzZam = obiekt.TransportClose.Compliance.ComplianceComments ?? "";
                if (obiekt.TransportClose.CloseTransportDate > new DateTime(1753, 01, 01))
                    transport.zamData = obiekt.TransportClose.CloseTransportDate;
                else
                    transport.zamData = obiekt.RegisteredSentInfo.ModificationDate;
            }
            else
            {
                // Without closing data, compliance becomes true, and the type, comment and date
                // are cleared.
                transport.zamCzyZgodne = true;
                transport.zamRdNiezgodnosci = string.Empty;
                transport.komentarzZam = string.Empty;
                transport.zamData = null;
            }
            #endregion

            // Status "4" keeps an existing cancel date or sets the modification date. Every other
            // status clears it.
            if (obiekt.RegisteredSentInfo.SentStatus == "4")
            {
                if (!transport.dataAnul.HasValue)
                    transport.dataAnul = obiekt.RegisteredSentInfo.ModificationDate;
            }
            //nulwanie jeżeli coś było
            else
                transport.dataAnul = null;

            //zmienne syMat wpF wyrNum syDok są wypełnione w inny sposób dlatego mażę je wykorzystać do przechowywania informacji o nadawcy i odbiorcy
            transport.syMat = "Nieznany " + DateTime.Now.ToShortDateString();

            // Own-party flags are set to 1 under the same conditions as in the other readers and
            // are never reset here.
            if (cntrl.CzyPodmiotWlasny(podmiotNadawca))
            {
                transport.wyrCen = 1;
                if (obiekt.RegisteredSentInfo.SentStatus == "4")
                    transport.syDok = "1";
            }
            if (cntrl.CzyPodmiotWlasny(podmiotPrzewoznik))
                transport.syZak = 1;
            if (cntrl.CzyPodmiotWlasny(podmiotOdbiorca))
            {
                if (obiekt.RegisteredSentInfo.SentStatus == "3" || obiekt.RegisteredSentInfo.SentStatus == "5")
                    transport.nrDok = 1;
            }

            // Returns the changed transport with the parties and addresses found, including the
            // delivery address taken from the document.
            return new Transporty.DaneTransportu
            {
                Transport = transport,
                Nadawca = podmiotNadawca,
                Odbiorca = podmiotOdbiorca,
                Przewoznik = podmiotPrzewoznik,
                NadawcaAdres = adresNadawcy,
                OdbiorcaAdres = adresOdbiorcy,
                PrzewoznikAdres = adresPrzewoznika,
                AdresDostawy = adresDostawy,
                AdresZaladunku = adresZaladunku
            };
        }


    }
}
