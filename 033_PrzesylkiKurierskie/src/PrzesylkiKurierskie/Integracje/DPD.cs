using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DPDPackageServices;
using Infra.KlasyBazowe;
using PrzesylkiKurierskie.Obszary.Przesylki;
using PrzesylkiKurierskie.Obszary.App;
using PrzesylkiKurierskie.Obszary.Kurierzy;
using System.Collections.ObjectModel;
using System.Globalization;
using GarmeTor.Obszary.Dokumenty;

namespace PrzesylkiKurierskie.Integracje
{
    /// <summary>
    /// Klasa realizuje komunikację z usługami internetowymi firmy DPD
    /// ze specyfikacji stycznia 2020 src.
    /// https://ws.dpdsystem.pl/wiki/download/attachments/7929924/Specyfikacja_us%C5%82ug_WSDL-2020-01-15_v1_64.pdf?version=1&modificationDate=1581450085041&api=v2
    /// </summary>
    public class DPD
    {
        #region Numery przesyłek oraz etykiety

        #region Publiczne

        /// <summary>
        /// Funkcja pobiera numery listów przewozowych a następnie generuje listy przewozowe dla przekazanych przesyłek. 
        /// </summary>
        /// <param name="przesylki">Tablica przesyłek, które trzeba objąć numerami listów przewozowych i drukami</param>
        /// <param name="krajowe">Parametr określa, czy przesyłki mają być nadane przez kuriera krajowego czy zagranicznego</param>
        /// <returns>Dokument do wydruku w formacie PDF zawierający listy przewozowe dla przekazanych przesyłek</returns>
        public static async Task<Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>> NadajPrzesylki(PKPrzesylki[] przesylki, bool krajowe)
        {
            DPDPackageObjServicesClient sp = null;
            // Any exception, including parse errors and service faults, ends up as a "Nieokreślony
            // błąd" result and is never thrown to the caller.
            try
            {
                // Pobieramy uwierzytelniony nagłówek
                // Jest to wymagane na wszystkich wywołaniach 
                authDataV1 authData = await GetAuth();

                // Jeżeli dane do integracji dotyczą danych dostępowych do klienta demo,
                // czyli masterFid = 1495, wtedy wykonujemy logikę obsługi metody dla klienta demo
                if (authData.masterFidSpecified && authData.masterFid== 1495)
                {
                    return  await DPD_DEMO.NadajPrzesylki(przesylki,krajowe);
                }

                // Przechodzimy na sprawdzenie danych przesyłki
                // Sprawdzamy, czy kod pocztowy pod którym ma się znaleźć przesyłka jest zgodny z krajowym kodem DPD i możliwy do zinterpretowania

                // Sprawdzamy kody pocztowe nadawców i odbiorców.
                sp = new DPDPackageObjServicesClient();

                // Every sender and receiver postcode is checked before any number is requested.
                // The first invalid code stops the whole batch, and nothing is registered with the
                // carrier.
                foreach (PKPrzesylki p in przesylki)
                {
                    // Both codes are checked before either result is examined. A sender error is
                    // reported ahead of a receiver error.
                    Result<bool> resSenPC = await SprawdzKodPocztowy(sp, authData, p.NadKodPocztowy, p.NadKraj);
                    Result<bool> resReceiverPC = await SprawdzKodPocztowy(sp, authData, p.OdbKodPocztowy, p.OdbKraj);

                    if (resSenPC.HasErrors)
                        return Result<DokDokumenty>.Error("Nieudane sprawdzenie kodu pocztowego nadawcy " + p.NadFirma + " " + p.NadImieNazwisko, resSenPC.CombinedErrorMessage);
                    if (resReceiverPC.HasErrors)
                        return Result<DokDokumenty>.Error("Nieudane sprawdzenie kodu pocztowego odbiorcy " + p.OdbFirma + " " + p.OdbImieNazwisko, resReceiverPC.CombinedErrorMessage);

                }

                // Pobieramy typ oraz kategorię dokumentu które są konfigurowalne w programie w postaci parametrów z listy ustawień aplikacji
                Result<PKUstawienia> resTyp = await PKUstawienia.DajObiekt("DOK_TYP");
                Result<PKUstawienia> resLP = await PKUstawienia.DajObiekt("DOK_LP");

                // Both settings are fetched before either is checked. A missing DOK_TYP is
                // reported ahead of a missing DOK_LP.
                if (resTyp.HasErrors)// Jeżeli pobranie typu się nie powiedzie to przerywamy obsługę metody
                    return Result<DokDokumenty>.Error("Nie odnaleziono parametru \"DOK_TYP\"", resTyp.ErrorText,resTyp.Exception);


                if (resLP.HasErrors)// Jeżeli pobranie kategorii dokumentu do listów przewozowych się nie powiodło to obsługę metody przerywamy się dalszej obsługi nie ma potrzeby.
                    return Result<DokDokumenty>.Error("Nie odnaleziono parametru \"DOK_LP\"", resLP.ErrorText, resLP.Exception);


                // Wartości parametrów wyciągamy do zmiennych pomocniczych.
                PKUstawienia par_katLP = resLP.Value;
                PKUstawienia par_Typ = resTyp.Value;

                // Pobieramy typ listow przewozowych
                Result<DokTypy> resDTyp = await DokTypy.DajObiekt(int.Parse(par_Typ.Wartosc));
                // Pobieramy kategorię listów przewozowych
                Result<DokKategorie> resLPKat = await DokKategorie.DajObiekt(int.Parse(par_katLP.Wartosc));

                if (resDTyp.HasErrors)
                    return Result<DokDokumenty>.Error("Nie odnaleziono typu dokumentów z parametru \"DOK_TYP\"", resDTyp.ErrorText,resDTyp.Exception);


                if (resLPKat.HasErrors)
                    return Result<DokDokumenty>.Error("Nie odnaleziono kategorii dokumentów z parametru \"DOK_LP\"", resLPKat.ErrorText,resLPKat.Exception);

                // Przypisujemy wyciągniętą wartość do zmiennej pomocniczej celem późniejszego odniesienia
                DokTypy _Typ = resDTyp.Value;
                DokKategorie _katLP = resLPKat.Value;
                //---------------------------------------------------------------
                // Wyciągamy przesyłki oczekujące na numer
                PKPrzesylki[] pToRegister = przesylki.Where(p => p.NumerNadany == false).ToArray();

                // Najpierw pobieramy numery listów przewozowych
                Result<Int64> resNumbers = await GeneratePackagesNumber(sp, authData, pToRegister);

                // Sprawdzamy rezultat operacji - jeżeli się nie powiodła przerywamy dalsze operacje
                if (resNumbers.HasErrors)
                    return Result<DokDokumenty>.Error(resNumbers.ErrorText, resNumbers.ErrorExtra);

                // Jeżeli pobranie się powiodło uzyskane sessionId jest używane w następnych metodach
                if (krajowe)
                {
                    // Generujemy druki listów przewozowych do przesyłek krajowych
                    return await GenerateSpedLabels(sp, resNumbers.Value, authData, _Typ, _katLP, pToRegister.Where(p => p.NadKraj == "PL").ToArray(), krajowe);

                }
                else // Dla przesyłek zagranicznych parametr sessionID jest przekazywany do następnej metody generowania listów przewozojwych
                {
                    // Generujemy listy przewozowe dla przesyłek zagranicznych
                    return await GenerateSpedLabels(sp, resNumbers.Value, authData, _Typ, _katLP, pToRegister.Where(p => p.OdbKraj != "PL").ToArray(), krajowe);
                }
            }
            catch (Exception ex)
            {
                // The exception is kept in the result so the caller can still inspect it.
                return Result<DokDokumenty>.Error("Nieokreślony błąd", "", ex);
            }
            finally
            {
                ZamknijKlienta(sp);
            }
        }

        /// <summary>
        /// Funkcja pobiera protokoły przekazania przesyłek dla przekazanej tablicy z przesyłkami 
        /// </summary>
        /// <param name="przesylki">tablica obiektów, dla których mają zostać wydrukowane protokoły przekazania</param>
        /// <param name="krajowe">Parametr określa, czy płesyłki są krajowe czy zagraniczne</param>
        /// <returns>Dokument do wydruku w formacie PDF zawierający protokoły przekazania dla przesyłek</returns>
        public static async Task<Result<DokDokumenty>> PobierzProtokoly(PKPrzesylki[] przesylki, bool krajowe)
        {
            DPDPackageObjServicesClient sp = null;
            // Exceptions from GenerateProtocol, such as an empty selection or an unparsable
            // package id, are caught here and returned as the generic error.
            try
            {
                // Pobieramy uwierzytelniony nagłówek
                // Jest to wymagane na wszystkich wywołaniach
                authDataV1 authData = await GetAuth();

                // Jeżeli dane do integracji dotyczą danych dostępowych do klienta demo,
                // czyli masterFid = 1495, wtedy wykonujemy logikę obsługi metody dla klienta demo
                if (authData.masterFidSpecified && authData.masterFid == 1495)
                {
                    return await DPD_DEMO.PobierzProtokoly(przesylki,krajowe);
                }

                // Pobieramy typ oraz kategorię dokumentu które są konfigurowalne w programie w postaci parametrów z listy ustawień aplikacji
                Result<PKUstawienia> resTyp = await PKUstawienia.DajObiekt("DOK_TYP");
                Result<PKUstawienia> resPP = await PKUstawienia.DajObiekt("DOK_PP");

                if (resTyp.HasErrors)// Jeżeli pobranie typu się nie powiedzie to przerywamy obsługę metody
                    return Result<DokDokumenty>.Error("Nie odnaleziono parametru \"DOK_TYP\"", resTyp.ErrorText, resTyp.Exception);

                if (resPP.HasErrors)// Jeżeli pobranie kategorii dokumentu do protokołów się nie powiodło to obsługę metody przerywamy się dalszej obsługi nie ma potrzeby.
                    return Result<DokDokumenty>.Error("Nie odnaleziono parametru \"DOK_PP\"", resPP.ErrorText, resPP.Exception);

                // Wartości parametrów wyciągamy do zmiennych pomocniczych.
                PKUstawienia par_Typ = resTyp.Value;
                PKUstawienia par_KatPP = resPP.Value;

                // Pobieramy typ dokumentu na podstawie parametru DOK_TYP
                Result<DokTypy> resDTyp = await DokTypy.DajObiekt(int.Parse(par_Typ.Wartosc));
                // Pobieramy kategorię dokumentu na podstawie parametru DOK_PP
                Result<DokKategorie> resPPKat = await DokKategorie.DajObiekt(int.Parse(par_KatPP.Wartosc));

                if (resDTyp.HasErrors)
                    return Result<DokDokumenty>.Error("Nie odnaleziono typu dokumentów z parametru \"DOK_TYP\"", resDTyp.ErrorText, resDTyp.Exception);

                if (resPPKat.HasErrors)
                    return Result<DokDokumenty>.Error("Nie odnaleziono kategorii dokumentów z parametru \"DOK_PP\"", resPPKat.ErrorText, resPPKat.Exception);

                // Przypisujemy wyciągniętą wartość do zmiennej pomocniczej celem późniejszego odniesienia
                DokTypy _Typ = resDTyp.Value;
                DokKategorie _katPP = resPPKat.Value;
                //---------------------------------------------------------------

                // Nawiązujemy połączenie z klientem usług
                sp = new DPDPackageObjServicesClient();

                // Jeżeli przesyłki są krajowe, pobieramy protokoły przekazania przesyłek krajowych
                if (krajowe)
                {
                    // Shipments whose protocol has already been fetched are left out, so the same
                    // shipments are not put on a second protocol.
                    return await GenerateProtocol(sp,authData, _Typ,_katPP, przesylki.Where(p=>p.OdbKraj=="PL" && p.ProtokolPobrany==false).ToArray(),krajowe);
                } else // Jeżeli są zagraniczne to pobieramy protokoły przekazania dla wszystkich oczekujących przesyłek zagranicznych
                {
                    // The foreign branch selects by receiver country. This is the complement of
                    // the domestic filter above.
                    return await GenerateProtocol(sp, authData, _Typ, _katPP, przesylki.Where(p => p.OdbKraj != "PL" && p.ProtokolPobrany == false).ToArray(), krajowe);
                }
            }
            catch (Exception ex)
            {
                return Result<DokDokumenty>.Error("Nieokreślony błąd", "", ex);
            }
            finally
            {
                ZamknijKlienta(sp);
            }
        }

        #endregion

        #region Prywatne

        private static void ZamknijKlienta(DPDPackageObjServicesClient sp)
        {
            if (sp == null)
                return;
            try
            {
                if (sp.State == System.ServiceModel.CommunicationState.Faulted)
                    sp.Abort();
                else
                    sp.Close();
            }
            catch
            {
                sp.Abort();
            }
        }

        private static async Task<Result<bool>> SprawdzKodPocztowy(DPDPackageObjServicesClient sp, authDataV1 auth, string kod, string kodKraju)
        {
            // Uzupełnij właściwości potrzebne do wykonania wywołania
            postalCodeV1 pc = new postalCodeV1();
            pc.countryCode = kodKraju; // Ustawiamy właściwość CountryCode, na którą zostaną przeszukiwane kody pocztowe
            // The service expects postcodes without a hyphen, e.g. "12-345" becomes "12345". The
            // same stripping is applied wherever a postcode is sent.
            pc.zipCode = kod.Replace("-", ""); // Ustawiamy właściwość ZipCode, w której wpisujemy sprawdzany kod pocztowy

            // Zwróć uwagę,że [Auth] nadal jest przekazywany jako ostatni parametr na wszystkich wywołaniach. W przeciwnym razie zakończysz się niepowodzeniem
            findPostalCodeV1Response response = await sp.findPostalCodeV1Async(pc, auth);

            if (response==null || response.@return == null)
            {
                return Result<bool>.Error("Błędy komunikacji", "Sprawdzanie kodu zakończone niepowodzeniem");
            } else
            {
                findPostalCodeResponseV1 res = response.@return;

                // Any status other than "OK" is passed back as the error text. A null response or
                // return value is reported as a communication error.
                if (res.status == "OK")
                {
                    return Result<bool>.Success(true, "");
                }
                else
                {
                    return Result<bool>.Error(res.status);
                }
            }
        }

        #endregion

        #region Funkcje na potrzeby wezwania kuriera

        /// <summary>
        /// Funkcja pobiera z serwisu DPD dostępne przedziały godzin, w których można wezwać kuriera dla przekazanego kodu kraju oraz kodu pocztowego.
        /// </summary>
        /// <param name="kodKraju">Kod kraju - na razie wymagane jest, żeby była to Polska</param>
        /// <param name="kodPocztowy">Kod pocztowy, dla którego mają zostać dostarczone przedziały godzin</param>
        /// <returns>Zwraca tablicę stringów ze wszystkimi pobranymi godzinami</returns>
        public static async Task<Result<String[]>> SprawdzDostepnoscKuriera(string kodKraju, string kodPocztowy)
        {
            // Pobieramy uwierzytelnienie dla integracji DPD
            authDataV1 authData = await GetAuth();
            if (authData == null)
                return Result<String[]>.Error("Nie udało się pobrać danych integracji DPD");

            // Jeżeli dane authData dotyczyłoby danych dostępowych integracji demo, wtedy wykonujemy funkcje z klasy DPD_DEMO
            if (authData.masterFidSpecified &&authData.masterFid == 1495)
            {
               return  await DPD_DEMO.SprawdzDostepnoscKuriera(kodKraju, kodPocztowy);
            }

            //Przechodzimy do właściwej realizacji połączenia z WSDL DPD
            DPDPackageObjServicesClient sp = new DPDPackageObjServicesClient();
            try
            {
                // The hyphen is removed from the postcode before the availability query.
                return await CheckCourierAvailable(sp, authData, kodKraju, kodPocztowy.Replace("-", ""));
            }
            finally
            {
                ZamknijKlienta(sp);
            }
        }

        /// <summary>
        /// Procedura realizuje wezwanie kuriera dla przekazanych protokółów przekazania.
        /// </summary>
        /// <param name="protokoly">Protokoły przekazania, do których ma zostać wezwany kurier</param>
        /// <param name="komentarz">Komentarz dotyczący wezwania kuriera - na chwile obecną nieużywany</param>
        /// <param name="firma">Firma nadawcy przesyłki</param>
        /// <param name="email">E-mail nadawcy przesyłki</param>
        /// <param name="telefon">Telefon nadawcy przesyłki</param>
        /// <param name="osoba">Osoba odpowiedzialna dla przesyłki</param>
        /// <param name="adres">Adres z którego będzie odbierana przesyłka</param>
        /// <param name="miasto">Miasto z którego będzie odbierana przesyłka</param>
        /// <param name="kraj">Kod kraju z którego będzie odbierana przesyłka. Minimum 2 znaki. Wymagane na wywołaniu.</param>
        /// <param name="kodPocztowy">Kod pocztowy z którego będzie odbierana przesyłka. Wymagane na wywołaniu.</param>
        /// <param name="data">Data na którą ma zostać wezwany kurier</param>
        /// <param name="czasOd">Czas od którego ma zostać wezwany kurier</param>
        /// <param name="czasDo">Czas do którego ma zostać wezwany kurier</param>
        /// <param name="krajowe">Parametr definiuje, czy wezwanie kuriera jest krajowe czy zagraniczne</param>
        /// <returns>Zwraca true dla powodzenia, zwraca false dla błędów</returns>
        public static async Task<Result<bool>> ZamowKuriera(DPDWezwijKurieraProtocol[] protokoly, string komentarz,
            string firma, string email, string telefon, string osoba, string adres,
            string miasto, string kraj, string kodPocztowy, DateTime data, string czasOd, string czasDo, bool krajowe)
        {
            // Pobieramy uwierzytelnienie dla integracji DPD
            authDataV1 authData = await GetAuth();

            // Jeżeli dane authData dotyczyłoby danych dostępowych integracji demo, wtedy wykonujemy funkcje z klasy DPD_DEMO
            if (authData == null)
                return Result<bool>.Error("Nie udało się pobrać danych integracji DPD");
            if (authData.masterFidSpecified && authData.masterFid == 1495)
            {
                return await DPD_DEMO.ZamowKuriera(protokoly, komentarz,
            firma, email, telefon, osoba, adres,
            miasto, kraj, kodPocztowy, data, czasOd, czasDo, krajowe);
            }

            DPDPackageObjServicesClient sp = new DPDPackageObjServicesClient();
            try
            {
                // The postcode is stripped of its hyphen here. The other address fields are passed on
                // as given.
                return await CourierPickupCall(sp, authData, protokoly, komentarz,
                firma, email, telefon, osoba, adres,
                miasto, kraj, kodPocztowy.Replace("-", ""), data, czasOd, czasDo, krajowe);
            }
            finally
            {
                ZamknijKlienta(sp);
            }
        }
        #endregion

        #endregion

        #region Funkcje pomocnicze

        #region Funkcje realizujące podstawowe wywołania do usług sieciowych

        /// <summary>
        /// Funkcja jest pomocniczą funkcją do odczytu danych integracji dla DPD.
        /// </summary>
        /// <returns>Zwraca przewoźnika dla DPD</returns>
        private static async Task<Result<PKKurierzy>> Init()
        {
            try
            {
                // ent stays null when no DPD courier row exists. In that case the result is still
                // a success, but with a null value.
                PKKurierzy ent = null;
                Result<IEnumerable<PKKurierzy>> res =
                    await PKKurierzy.DajWszystkoFilterByParameterList(
                        new List<FilterParameter> { 
                            new FilterParameter{ 
                                // A courier marked as default wins. Only when none exists does the
                                // second query accept any courier with the DPD integration.
                                ParameterName="Domyslna",
                                Operator="=",
                                Value ="1"},
                                new FilterParameter{
                                ParameterName="Integracja",
                                Operator="=",
                                Value="DPD"}},
                        null);

                if (!res.HasErrors)
                {
                    if (res.Value.Any())
                    {
                        // If several rows match, the first one returned is used.
                        ent = res.Value.FirstOrDefault();
                    }
                    else
                    {
                        res = await PKKurierzy.DajWszystkoFilterByParameterList(
                        new List<FilterParameter> {
                            new FilterParameter{
                                ParameterName="Integracja",
                                Operator="=",
                                Value="DPD"}},
                        null);

                        if (!res.HasErrors && res.Value.Any())
                        {
                            ent = res.Value.FirstOrDefault();

                        }
                    }
                } else
                {
                    return Result<PKKurierzy>.Error("Nie udało się pobrać danych integracji DPD",res.CombinedErrorMessage);
                }
                
                return Result<PKKurierzy>.Success(ent);
            } catch (Exception ex)
            {
                return Result<PKKurierzy>.Error("Nieokreślony błąd", "",ex);
            }
        }

        /// <summary>
        /// Funkcja jest pomocniczą funkcją do uwierzytelnie
        /// </summary>
        /// <returns>Dane uwierzytelniające dla usług DPD lub null, jeżeli nie udało się pobrać danych integracji</returns>
        private static async Task<authDataV1> GetAuth()
        {
            Result<PKKurierzy> init = await Init();
            // Returns null when the courier settings cannot be read. Callers read
            // masterFidSpecified on this value straight away.
            if(init.OK && init.Value != null)
            {
                int parDodat = 0;
                authDataV1 authData = new authDataV1();
                authData.login = init.Value.Login;
                authData.password = init.Value.Haslo;

                    // ParDodat carries the masterFid. When it is not an integer,
                    // masterFidSpecified stays false, so the demo check fails and no sender fid is
                    // sent.
                    if(int.TryParse(init.Value.ParDodat,out parDodat))
                    {
                        authData.masterFidSpecified = true;
                        authData.masterFid = parDodat;
                    } else
                    {
                        authData.masterFidSpecified = false;
                    }
                    
                return authData;
            }
            return null;
        }

        /// <summary>
        /// Funkcja tworzy wszystkie potrzebne numery nadawcze na wszystkie przesyłki przekazane w parametrze.
        /// Równocześnie funkcja nanosi numery na przesyłki, poprzez zapisanie ich w bazie danych.
        /// </summary>
        /// <param name="sp">Obiekt komunikacyjny z klientem usług DPD</param>
        /// <param name="authData">Uwierzytelnienie dostępu użytkownika</param>
        /// <param name="przesylki">Tablica obiektów przesyłek do uzyskania numerów listu przewozowego</param>
        /// <returns>Identyfikator sesji (sessionId) używany do generowania druków listów przewozowych.</returns>
        private static async Task<Result<Int64>> GeneratePackagesNumber(DPDPackageObjServicesClient sp, authDataV1 authData, PKPrzesylki[] przesylki)
        {
            #region Złożenie parametrów do wysyłania na usługę
            // Metoda generatePackagesNumbersV4 wymaga od nas przekazania jednego parametru - tablicy przesyłek objętych generowaniem.
            // Musimy tutaj przesłać minimalne parametry wymagane do wygenerowania numeru - każdy z elementów zawiera obiekt wymiarowy, 
            // obiekt ze szczegółami odbiorcy, obiekt ze szczegółami nadawcy
            packageOpenUMLFeV3[] ps = new packageOpenUMLFeV3[przesylki.Length]; // PackageOpenUMLFeV3 to klasa zawierająca dane wymagane do nadania numeru na paczce

            // umieszczamy w pętli właściwości klasy PackageOpenUMLFeV3
            for (int lPrzes = 0; lPrzes < przesylki.Length; lPrzes++)
            {
                // Jakie paczki są w przesyłce - zmienna ułatwiająca dostęp do kolekcji
                PKPrzesylki _przesyłka = przesylki[lPrzes];

                // One request item is built per shipment, and each holds one parcel entry per
                // local package.
                packageOpenUMLFeV3 p = new packageOpenUMLFeV3(); // dodajemy elementy do użytej tablicy struktur

                // Najpierw tablica paczek - jest to lista obiektow PKPaczki dołączona do obiektu przesyłki
                p.parcels = new parcelOpenUMLFeV1[_przesyłka.PaczkiPrzesylkiCollection.Count];
                // The sender is always the payer for packages numbered here.
                p.payerType = payerTypeEnumOpenUMLFeV1.SENDER; // Nadawca jest płatnikiem
                p.payerTypeSpecified = true;
                // Przypisywanie parametrów do właściwości nadawcy        
                packageAddressOpenUMLFeV1 sender = new packageAddressOpenUMLFeV1();
                sender.address = _przesyłka.NadAdres;
                sender.city = _przesyłka.NadMiasto;
                sender.company = _przesyłka.NadFirma;
                sender.countryCode = _przesyłka.NadKraj;
                sender.email = _przesyłka.NadEmail;

                // The sender fid is sent only when a masterFid was configured.
                if(authData.masterFidSpecified)
                {
                    sender.fidSpecified = true;
                    sender.fid = authData.masterFid;
                }
                sender.name = _przesyłka.NadImieNazwisko;
                sender.phone = _przesyłka.NadTelefon;
                // The carrier rejects hyphens in postcodes, so the hyphen is removed.
                sender.postalCode = _przesyłka.NadKodPocztowy.Replace("-", ""); // Musimy zapisać kod pocztowy bez myślniku DPD nie zezwalają
                p.sender = sender;

                // tworzymy podlegle właściwosci obiektu przesyłki
                packageAddressOpenUMLFeV1 receiver = new packageAddressOpenUMLFeV1();
                receiver.address = _przesyłka.OdbAdres;
                receiver.city = _przesyłka.OdbMiasto;
                receiver.company = _przesyłka.OdbFirma;
                receiver.countryCode = _przesyłka.OdbKraj;
                receiver.email = _przesyłka.OdbEmail;
                // The receiver never carries a fid.
                receiver.fidSpecified = false; // tego elementu w żadnym przypadku nie definiujemy dla odbiorcy
                receiver.name = _przesyłka.OdbImieNazwisko;
                receiver.phone = _przesyłka.OdbTelefon;
                receiver.postalCode = _przesyłka.OdbKodPocztowy.Replace("-", ""); // Musimy zapisać kod pocztowy bez myślniku DPD nie zezwalają
                p.receiver = receiver;
                // przypisujemy właściwości do obiektu przesyłki
                p.ref1 = _przesyłka.Ref1;
                p.ref2 = _przesyłka.Ref2;
                p.ref3 = _przesyłka.Ref3;

                // Musimy utworzyć obiekt usług dodatkowych przesyłki
                servicesOpenUMLFeV4 pServices = new servicesOpenUMLFeV4();
                // An empty services object is attached, so no additional services are ordered.
                p.services = pServices;// Przypisujemy obiekt usług dodatkowych do obiektu przesyłki

                // Teraz w pętli definiujemy właściwości paczek z przesyłki
                for (int i = 0; i < _przesyłka.PaczkiPrzesylkiCollection.Count; i++)
                {
                    // Towrzymy obiekt wymiarowy dla paczki o numerze i
                    parcelOpenUMLFeV1 parcel = new parcelOpenUMLFeV1();
                    // Sizes and weight are formatted with the invariant culture, so the decimal
                    // separator does not depend on the machine's regional settings.
                    parcel.sizeX = _przesyłka.PaczkiPrzesylkiCollection[i].Szerokosc.ToString(CultureInfo.InvariantCulture);
                    parcel.sizeY = _przesyłka.PaczkiPrzesylkiCollection[i].Wysokosc.ToString(CultureInfo.InvariantCulture);
                    parcel.sizeZ = _przesyłka.PaczkiPrzesylkiCollection[i].Glebokosc.ToString(CultureInfo.InvariantCulture);
                    parcel.content = _przesyłka.PaczkiPrzesylkiCollection[i].Zawartosc;
                    parcel.customerData1 = _przesyłka.PaczkiPrzesylkiCollection[i].CustData;
                    parcel.reference = _przesyłka.PaczkiPrzesylkiCollection[i].Ref;
                    parcel.weight = _przesyłka.PaczkiPrzesylkiCollection[i].Waga.ToString(CultureInfo.InvariantCulture);

                    // wstawiamy obiekt do tablicy paczek obiektu przesyłki
                    p.parcels[i] = parcel;
                } // powtarzamy dla każdej paczki w przeylce

                // dane przesyłki nanosimy do tablicy gotowej do wysłania na stronę do funkcji
                ps[lPrzes] = p;
            } // powtarzamy dla każdej przesyłki z argumentu
            #endregion

            //Wysyłamy żądanie do usługi sieciowej DPD
            generatePackagesNumbersV4Response response = await sp.generatePackagesNumbersV4Async(ps, pkgNumsGenerationPolicyV1.ALL_OR_NOTHING, "PL", authData);

            if (response != null && response.@return!=null)
            {
                packagesGenerationResponseV2 generationResponse = response.@return;

            // Any status other than "OK" is returned as the error detail, and nothing is written
            // to the database.
            if (generationResponse.Status == "OK")
            {

                    // One SQL transaction covers every shipment and parcel update. Either all
                    // numbers from this call are stored, or a failed save rolls back all of them.
                    System.Data.SqlClient.SqlTransaction trn = InfraModelBase.GetTransaction();

                    for (int i = 0; i < przesylki.Length; i++)
                    {
                        PKPrzesylki p = przesylki[i];
                        ObservableCollection<PKPaczki> paczki = p.PaczkiPrzesylkiCollection;

                        // The response packages are read by position, so Packages[i] must belong
                        // to przesylki[i]. This holds only because ps was built in the same order
                        // as przesylki and ALL_OR_NOTHING returns every package or none.
                        // Reordering or filtering either array breaks the pairing.
                        p.KurierPrzesylkaID = generationResponse.Packages[i].PackageId.ToString();
                        // The shipment-level waybill number is the waybill of its first parcel.
                        // Each parcel still gets its own number in the inner loop below.
                        p.NumerListuPrzewozowego = generationResponse.Packages[i].Parcels[0].Waybill;
                        p.NumerNadany = true;
                        Result<PKPrzesylki> res = await p.Zmien(p.ID, trn);

                        // On failure the connection is taken from the transaction before Rollback,
                        // so it can still be closed afterwards.
                        if (res.HasErrors)
                        {
                            System.Data.SqlClient.SqlConnection conn = trn.Connection;
                            trn.Rollback();
                            conn?.Close();
                            return Result<long>.Error(res.ErrorText, res.ErrorExtra);
                        }

                        // Parcels are matched to the local PKPaczki list by position, in the order
                        // they were added to p.parcels. The response is assumed to hold exactly as
                        // many parcels as PaczkiPrzesylkiCollection; a longer response throws on
                        // paczki[j].
                        for (int j = 0; j < generationResponse.Packages[i].Parcels.Count(); j++)
                        {
                            paczki[j].NumerListuPrzewozowego = generationResponse.Packages[i].Parcels[j].Waybill;
                            paczki[j].KurierPrzesylkaID = generationResponse.Packages[i].Parcels[j].ParcelId.ToString();
                            Result<PKPaczki> res2 = await paczki[j].Zmien(paczki[j].ID, trn);
                            if (res2.HasErrors)
                            {
                                System.Data.SqlClient.SqlConnection conn = trn.Connection;
                                trn.Rollback();
                                conn?.Close();
                                return Result<Int64>.Error(res2.ErrorText, res2.ErrorExtra);
                            }

                        }

                    }

                    // Commit happens only after every shipment and parcel has saved without error.
                    System.Data.SqlClient.SqlConnection polaczenie = trn.Connection;
                    trn.Commit();
                    polaczenie?.Close();

                    // W danym wywołaniu jedyną informacją, którą musimy uzyskać z tej funkcji to sessionId. Dalej parametr ten jest używany w wywołaniach generującyh druki listów przewozowych i protokołów.
                    return Result<Int64>.Success(generationResponse.SessionId);

            }
            else
            {
                    // Nadanie numerów nie powiodło się - zwracamy status otrzymany z usługi
                     return Result<Int64>.Error("Nie udało się nadać numeru listu przewozowego dla przesyłki", generationResponse.Status);
            }

            }
            else
            {
                // A null response or return value is reported without detail.
                return Result<Int64>.Error("Nieokreślony błąd");
            }
        }

        /// <summary>
        /// Funkcja generuje etykiety listów przewozowych
        /// </summary>
        /// <param name="sp">Obiekt komunikacyjny z klientem usług DPD</param>
        /// <param name="sessionId">Identyfikator sesji potrzebny do wygenerowania druków listów przewozowych</param>
        /// <param name="authData">Uwierzytelnienie użytkownika w usłudze DPD</param>
        /// <param name="_Typ">Obiekt typu dokumentu dla dokumentu etykiet listów przewozowych - potrzebny do zapisania dokumentu</param>
        /// <param name="_Kategoria">Obiekt kategorii dokumentu dla dokumentu etykiet listów przewozowych - potrzebny do zapisania dokumentu</param>
        /// <param name="przesylki">przesyłki przekazane do metody, dla których mamy wydrukować etykiety</param>
        /// <param name="krajowe">Określa, czy przesyłki mają zostać przesłane do odbiorców krajowych czy zagranicznych</param>
        /// <returns>Zwraca dokument w postaci obiektu DokDokumenty. Obiekty przesyłek (PKPrzesylki) zostają zmienione o właściwości "Etykieta pobrana na true" i nastęuje odświeżenie tych obiektów w bazie danych.</returns>
        private static async Task<Result<DokDokumenty>> GenerateSpedLabels(DPDPackageObjServicesClient sp, Int64 sessionId, authDataV1 authData, DokTypy _Typ, DokKategorie _Kategoria, PKPrzesylki[] przesylki, bool krajowe)
        {


            // The sessionId returned when the numbers were generated ties this label request to
            // exactly those packages. No package list is sent here.
            sessionDSPV1 s = new sessionDSPV1(); // sesją certyfikat
            dpdServicesParamsV1 p = new dpdServicesParamsV1(); // usługi dodatkowe
            policyDSPEnumV1 x = policyDSPEnumV1.STOP_ON_FIRST_ERROR;
            // STOP_ON_FIRST_ERROR makes the service stop at the first faulty package rather than
            // return a partial document.
            p.policy = x; // Właściwość która przerwij obsługę w przypadku wystąpienia pierwszego błędu
            p.policySpecified = true;
            s.sessionId = sessionId;
            s.sessionIdSpecified = true;
            if (krajowe)
            {
                // Dla przesyłek krajowych
                s.sessionType = sessionTypeDSPEnumV1.DOMESTIC;
            }
            else
            {
                // Dla plesyłek zagraniczych
                s.sessionType = sessionTypeDSPEnumV1.INTERNATIONAL;
            }
            s.sessionTypeSpecified = true;
            p.session = s; // podpinamy sesję pod parametry wywołania DPD

            // Wywołanie usługi sieciowej
            generateSpedLabelsV4Response generateResp = await sp.generateSpedLabelsV4Async(p, outputDocFormatDSPEnumV1.PDF, outputDocPageFormatDSPEnumV1.A4, outputLabelTypeEnumV1.BIC3, "", authData);

            // Sprawdzamy odpowiedź usługi sieciowej
            if (generateResp != null && generateResp.@return != null)
            {
                documentGenerationResponseV1 ret = generateResp.@return;

                // The document is stored first. Shipments are flagged as printed only if this save
                // returns OK, so a failed save leaves them eligible for a retry.
                Result<DokDokumenty> retVal = await DokDokumenty.ZapiszDokument(_Kategoria, _Typ,   ret.documentData,"Listy przewozowe przesylki z dnia " + DateTime.Today.ToShortDateString(), "Listy_przewozowe", "DP", "LP", DateTime.Today, krajowe ? "KRAJ" : "ZAGR", "pdf");

                if(retVal.OK)
                {
                    // Poniższą część realizujemy tylko w tym przypadku, jeżeli dokument został zapisany - metoda "ZapiszDokument" zwraca wtedy wartość OK
                    for (int i = 0; i < przesylki.Length; i++) // dla każdej przesyłki, której dotyczy nasze wywołanie
                    {
                        PKPrzesylki _p = przesylki[i];
                        _p.ListPrzewozowyPobrany = true;
                        _p.Oper = Aplikacja.App.Login;
                        _p.DataCzas = DateTime.Now;

                        // Each shipment is saved on its own without a shared transaction, so a
                        // failure part-way leaves the earlier shipments flagged.
                        Result<PKPrzesylki> resZmien = await _p.Zmien(_p.ID);
                        if (resZmien.HasErrors)
                            return Result<DokDokumenty>.Error(resZmien.ErrorText, resZmien.ErrorExtra);
                    }
                }

                return retVal;
            }
            else
            {
                if(krajowe)
                {
                    return Result<DokDokumenty>.Error("Błędy komunikacyjne. Nie wygenerowano listów przewozowych dla przesyłek krajowych");
                } else
                {
                    return Result<DokDokumenty>.Error("Błędy komunikacyjne. Nie wygenerowano listów przewozowych dla przesyłek zagranicznych");
                }
            }
        }


        /// <summary>
        /// Funkcja wykonuje wywołanie do usługi sieciowej celem wygenerowania protokołu przekazania przesyłek.
        /// </summary>
        /// <param name="sp">Obiekt komunikacyjny z klientem usług DPD</param>
        /// <param name="authData">Uwierzytelnienie dostępu użytkownika</param>
        /// <param name="_Typ">Typ dokumentu dla dokumentu protokołu przekazania</param>
        /// <param name="_Kategoria">Kategoria dokumentu dla dokumentu protokołu przekazania</param>
        /// <param name="przesylki">Tablica przesyłek, dla których ma zostać wygenerowany protokół przekazania</param>
        /// <param name="krajowe">Parametr określa, czy przesyłki mają być nadane przez kuriera krajowego czy zagranicznego</param>
        /// <returns>Dokument do wydruku w formacie PDF zawierający protokoły przekazania dla przesyłek</returns>
        private static async Task<Result<DokDokumenty>> GenerateProtocol(DPDPackageObjServicesClient sp, authDataV1 authData, DokTypy _Typ, DokKategorie _Kategoria, PKPrzesylki[] przesylki, bool krajowe)
        {

            // Musimy wypełnić struktury przekazywane do metody
            sessionDSPV1 s = new sessionDSPV1(); // sesją certyfikat
            // One packageDSPV1 is built per shipment, in the same order as przesylki.
            s.packages = new packageDSPV1[przesylki.Length]; // tworzymy listę paczek do wygenerowania protokołu przekazania.

            // Przepisujemy paczki gotowe do przekazania przewoźnikowi
            // Jest to iteracja po wszystkich paczkach w każdej przesyłce
            for (int i = 0; i < przesylki.Length; i++)
            {
                packageDSPV1 p = new packageDSPV1(); // package to z dokumentacji lista paczek przekazywanych do DPD
                // KurierPrzesylkaID must hold the numeric package id stored during numbering. A
                // shipment without a number makes long.Parse throw.
                p.packageId = long.Parse(przesylki[i].KurierPrzesylkaID);
                p.packageIdSpecified = true;

                ObservableCollection<PKPaczki> paczki =
                        przesylki[i].PaczkiPrzesylkiCollection;

                p.parcels = new parcelDSPV1[paczki.Count];
                // iteracja po wszystkich paczkach w tabeli paczek przekazanych DPD
                for (int j = 0; j < paczki.Count; j++)
                {
                    // Each parcel is identified to the carrier by both its parcel id and its
                    // waybill number, as stored during numbering.
                    p.parcels[j] = new parcelDSPV1()
                    {
                        parcelId = Convert.ToInt64(paczki[j].KurierPrzesylkaID),
                        parcelIdSpecified = true,
                        waybill = paczki[j].NumerListuPrzewozowego
                    };
                }

                // Dodajemy przesyłkę do listy paczek przekazanych przewoźnikowi
                s.packages[i] = p;
            }
            if (krajowe)
            {
                // Dla przesyłek krajowych
                s.sessionType = sessionTypeDSPEnumV1.DOMESTIC;
            }
            else
            {
                // Dla przesyłek zagranicznych
                s.sessionType = sessionTypeDSPEnumV1.INTERNATIONAL;
            }
            s.sessionTypeSpecified = true;

            dpdServicesParamsV1 p2 = new dpdServicesParamsV1();
            pickupAddressDSPV1 pa = new pickupAddressDSPV1();
            // The pickup address is taken from the first shipment only, so all shipments passed in
            // are treated as sharing one sender. An empty array throws here.
            PKPrzesylki przesylka = przesylki[0];
            pa.address = przesylka.NadAdres;
            pa.city = przesylka.NadMiasto;
            pa.company = przesylka.NadFirma;
            pa.countryCode = przesylka.NadKraj;
            pa.email = przesylka.NadEmail;
            pa.fidSpecified = false;
            pa.name = przesylka.NadImieNazwisko;
            pa.phone = przesylka.NadTelefon;
            // The hyphen is removed from the postcode as in every other carrier request.
            pa.postalCode = przesylka.NadKodPocztowy.Replace("-", "");
            p2.pickupAddress = pa;

            policyDSPEnumV1 x = policyDSPEnumV1.STOP_ON_FIRST_ERROR;
            p2.policy = x;
            p2.policySpecified = true;
            p2.session = s; // podpinamy sesję pod parametry wywołania DPD

            // Wywołanie usługi sieciowej
            generateProtocolV1Response generateResp = await sp.generateProtocolV1Async(p2, outputDocFormatDSPEnumV1.PDF, outputDocPageFormatDSPEnumV1.A4, authData);

            if (generateResp != null && generateResp.@return !=null)
            {
                documentGenerationResponseV1 ret = generateResp.@return;

                Result<DokDokumenty> retVal = await DokDokumenty.ZapiszDokument(_Kategoria, _Typ, ret.documentData, "Protokół przekazania przesyłek z dnia " + DateTime.Today.ToShortDateString(), "Protokół_przekazania", "DP", "PP", DateTime.Today, krajowe ? "KRAJ" : "ZAGR", "pdf");

                // Shipments are flagged as having a protocol only after the PDF document has been
                // saved.
                if(retVal.OK)
                {
                    for (int i = 0; i < przesylki.Length; i++)
                    {
                        PKPrzesylki _p = przesylki[i];
                        _p.ProtokolPobrany = true;
                        // Every shipment on this protocol receives the same documentId from the
                        // service.
                        _p.KurierProtokol = ret.documentId;
                        _p.Oper = Aplikacja.App.Login;
                        _p.DataCzas = DateTime.Now;
                        // Zapisujemy zmiany przesyłki w bazie danych
                        Result<PKPrzesylki> resZmien = await _p.Zmien(_p.ID);
                        if (resZmien.HasErrors)
                            return Result<DokDokumenty>.Error(resZmien.ErrorText, resZmien.ErrorExtra);
                    }
                }
                return retVal;
            }
            else
            {
                if (krajowe)
                {
                    return Result<DokDokumenty>.Error("Błędy komunikacyjne. Nie wygenerowano protokołu przekazania dla przesyłek krajowych");
                }
                else
                {
                    return Result<DokDokumenty>.Error("Błędy komunikacyjne. Nie wygenerowano protokołu przekazania dla przesyłek zagranicznych");
                }
            }
        }
        #endregion

        #region Funkcje obslugujące wezwanie kuriera
        /// <summary>
        /// Funkcja pobiera z usługi DPD dostępne przedziały godzinowe wezwania kuriera
        /// dla podanego kodu kraju i kodu pocztowego.
        /// </summary>
        /// <param name="sp">obiekt do klienta aplikacji</param>
        /// <param name="authData">obiekt do autoryzacji</param>
        /// <param name="countryCode">kod kraju</param>
        /// <param name="postalCode">kod pocztowy</param>
        /// <returns>listę string'ów z przedziałami godzinowymi</returns>
        private static async Task<Result<String[]>> CheckCourierAvailable(DPDPackageObjServicesClient sp, authDataV1 authData, string countryCode, string postalCode)
        {
            // creating structure
            senderPlaceV1 sender = new senderPlaceV1()
            {
                countryCode = countryCode,
                zipCode = postalCode
            };
            getCourierOrderAvailabilityV1Response availableResponse = await sp.getCourierOrderAvailabilityV1Async(sender, authData);

            if (availableResponse != null && availableResponse.@return != null)
            {
                getCourierOrderAvailabilityResponseV1 courierOrderAvailabilityResponse = availableResponse.@return;
                if (courierOrderAvailabilityResponse.status == "OK")
                {
                    // Slots with a null range are dropped, so the array may be empty even when the
                    // status is "OK".
                    return Result<String[]>.Success(courierOrderAvailabilityResponse.ranges
                        .Where(r => r.range != null).Select(r => r.range).ToArray(), "");
                }
            }

            // Reached for a null response and for any status other than "OK".
            return Result<String[]>.Error("Błędy komunikacyjne. pobrano dostępności kuriera");
        }
        /// <summary>
        /// Funkcja realizuje wezwanie kuriera DPD z wszystkimi parametrami podanymi z zewnątrz i bazy danych
        /// </summary>
        /// <param name="sp">Obiekt klienta usług sieciowych</param>
        /// <param name="authData">Obiekt uwierzytelniania usługi</param>
        /// <param name="protokoly">Protokoły przekazania dla których ma zostać wezwany kurier</param>
        /// <param name="komentarz">Na chwile obecną nieużywany komentarz dotyczący wezwania</param>
        /// <param name="firma">Firma nadawcy przesyłki</param>
        /// <param name="email">E-mail nadawcy przesyłki</param>
        /// <param name="telefon">Numer telefonu nadawcy przesyłki</param>
        /// <param name="osoba">Osoba odpowiedzialna za nadanie przesyłki</param>
        /// <param name="adres">Adres z którego będzie odbierana przesyłka</param>
        /// <param name="miasto">Miasto z którego będzie odbierana przesyłka</param>
        /// <param name="kraj">Kraj z którego ma zostać odebrana przesyłka</param>
        /// <param name="kodPocztowy">Kod pocztowy z którego będzie odebrana przesyłka</param>
        /// <param name="data">Data na którą ma zostać wezwany kurier</param>
        /// <param name="czasOd">Czas od którego ma zostać wezwany kurier</param>
        /// <param name="czasDo">Czas do którego ma zostać wezwany kurier</param>
        /// <param name="krajowe">Parametr określa, czy wezwanie jest wykonywnae dla przesyłek krajowych czy zagranicznych</param>
        /// <returns>True - jeżeli wezwanie się powiedzie, false dla błędów</returns>
        private static async Task<Result<bool>> CourierPickupCall(DPDPackageObjServicesClient sp, authDataV1 authData, DPDWezwijKurieraProtocol[] protokoly, string komentarz,
            string firma, string email, string telefon, string osoba, string adres,
            string miasto, string kraj, string kodPocztowy, DateTime data, string czasOd, string czasDo, bool krajowe)
        {

            // Przygotowuje tablice protokołów. Jako jeden z parametrów wywołania - po konwersji obiektu na format wymagany do wywołania sieciowego
            protocolDPPV1[] prArr = protokoly.Select(p => new protocolDPPV1
            {
                documentId = p.Protokol,
            }).ToArray();

            // Jeżeli mamy wejść do protokołu dla przesyłki zagranicznej, wtedy chcemy zaprezentować tylko przesyłki zagraniczne
            IEnumerable<PKPaczki> pakArr = null; ;

            // Tworzymy tablicę paczek w tym przypadku, jeżeli rozpoczynamy wezwanie kuriera dla przesyłek krajowych
            if (krajowe)
            {
                // pakArr is a deferred LINQ query. Every Any, Count, Max and Sum below enumerates
                // the protocols again.
                pakArr = protokoly.SelectMany(p => p.Przesylki)
                    .Where(p => p.NadKraj == "PL")
                    .SelectMany(p => p.PaczkiPrzesylkiCollection);
            }
            else
            {
                // Wszystkie przesyłki zagraniczne.

                // Tworzymy tablicę paczek w tym przypadku, jeżeli rozpoczynamy wezwanie kuriera dla przesyłek zagranicznych
                pakArr = protokoly.SelectMany(p => p.Przesylki)
                    .Where(p => p.OdbKraj != "PL")
                    .SelectMany(p => p.PaczkiPrzesylkiCollection);
            }
            // Skoro doszliśmy dotąd to mamy już wszystko, poza stworzeniem obiektu do usługi sieciowej i ustawieniem parametrów.


            dpdPickupCallParamsV3 
                pickupCallParam = new dpdPickupCallParamsV3();
            // Musimy okreslić w parametrach stałe wartości. Jak na razie nie ma takiej potrzeby żeby je wyświetlać w celu zmiany przez Usera więc nie będą udostępnione.
            // Definiujemy operację którą chcemy przeprowadzić - dodanie wezwania kuriera
            pickupCallParam.operationType = pickupCallOperationTypeDPPEnumV1.INSERT;
            // INSERT creates a new pickup order rather than changing an existing one.
            pickupCallParam.operationTypeSpecified = true;

            // Ustawiamy datę i przedział godzin kurierowi - są to wartości sformatowane w funkcji pobierającej dostępność kuriera
            pickupCallParam.pickupDate = data.ToString("yyyy-MM-dd");
            pickupCallParam.pickupTimeFrom = czasOd;
            pickupCallParam.pickupTimeTo = czasDo;

            // Ustawiamy szczegóły wzywania kuriera. I od razu informujemy o szczegółach wezwania
            // Tworzymy obiekt ze szczegółami wezwania kuriera
            pickupCallParam.pickupCallSimplifiedDetails = new pickupCallSimplifiedDetailsDPPV1();

            // Definiujemy paczki jako nieposiadające informacji żadnych oprócz liczby paczek. Musimy to zdefiniować rozpisując paczki na obecność paczki dla rodzaju paczki.
            pickupCallParam.pickupCallSimplifiedDetails.packagesParams = new pickupPackagesParamsDPPV1();

            // Obiekt mający definicję ilości i rodzaju przesyłki mających oczekiwać na kuriera
            #region Parametry dla paczek
            // Właściwość Dox zwraca true/false w zależności czy zawiera paczke z typem "D"
            pickupCallParam.pickupCallSimplifiedDetails.packagesParams.dox = pakArr.Any(p => p.TypPaczki == "D");
            // Each count is sent together with a flag saying whether that type is present. For
            // example, two "D" packages give dox=true and doxCount=2.
            pickupCallParam.pickupCallSimplifiedDetails.packagesParams.doxCount = pakArr.Where(p => p.TypPaczki == "D").Count();
            pickupCallParam.pickupCallSimplifiedDetails.packagesParams.doxSpecified = true;
            pickupCallParam.pickupCallSimplifiedDetails.packagesParams.doxCountSpecified = true;

            // Właściwość pallet ma takie samo znaczenie jak właściwość powyżej
            pickupCallParam.pickupCallSimplifiedDetails.packagesParams.pallet = pakArr.Any(p => p.TypPaczki == "T");
            pickupCallParam.pickupCallSimplifiedDetails.packagesParams.palletsCount = pakArr.Where(p => p.TypPaczki == "T").Count();
            pickupCallParam.pickupCallSimplifiedDetails.packagesParams.palletSpecified = true;
            pickupCallParam.pickupCallSimplifiedDetails.packagesParams.palletsCountSpecified = true;

            // WŁaściwość standardParcel definiije czy obecny jest typ paczki typu "P" oraz ilość takich przesyłek.
            pickupCallParam.pickupCallSimplifiedDetails.packagesParams.standardParcel = pakArr.Any(p => p.TypPaczki == "P");
            pickupCallParam.pickupCallSimplifiedDetails.packagesParams.parcelsCount = pakArr.Where(p => p.TypPaczki == "P").Count();
            pickupCallParam.pickupCallSimplifiedDetails.packagesParams.standardParcelSpecified = true;
            pickupCallParam.pickupCallSimplifiedDetails.packagesParams.parcelsCountSpecified = true;

            // Musimy przepisać typy paczek na jedną paczkę-pallet
            if (pickupCallParam.pickupCallSimplifiedDetails.packagesParams.pallet)
            {
                try
                {
                    // Max cannot run on an empty sequence here, because pallet is true only when
                    // at least one "T" package exists. A height of 0 or less leaves the maximum
                    // height unspecified.
                    double maxHeight = pakArr.Where(p => p.TypPaczki == "T").Max(p => p.Wysokosc);
                    if (maxHeight > 0)
                    {
                        pickupCallParam.pickupCallSimplifiedDetails.packagesParams.palletMaxHeight = maxHeight;
                        pickupCallParam.pickupCallSimplifiedDetails.packagesParams.palletMaxHeightSpecified = true;
                    }
                    else
                    {
                        pickupCallParam.pickupCallSimplifiedDetails.packagesParams.palletMaxHeightSpecified = false;
                    }
                }
                catch
                {
                    pickupCallParam.pickupCallSimplifiedDetails.packagesParams.palletMaxHeightSpecified = false;
                }

                // This sits outside a try, but it is still guarded by the pallet flag being true,
                // which means at least one "T" package exists.
                pickupCallParam.pickupCallSimplifiedDetails.packagesParams.palletMaxWeight = Convert.ToDouble(pakArr.Where(p => p.TypPaczki == "T").Max(p => p.Waga));
                pickupCallParam.pickupCallSimplifiedDetails.packagesParams.palletMaxWeightSpecified = true;
            }

            // Musimy przepisać typy paczek na jedną paczkę-standardową
            if (pickupCallParam.pickupCallSimplifiedDetails.packagesParams.standardParcel)
            {
                // Height
                try
                {
                    // Only the largest height among "P" packages is sent. The depth and width
                    // below follow the same rule.
                    double maxHeight = pakArr.Where(p => p.TypPaczki == "P").Max(p => p.Wysokosc);
                    if (maxHeight > 0)
                    {
                        pickupCallParam.pickupCallSimplifiedDetails.packagesParams.parcelMaxHeight = maxHeight;
                        pickupCallParam.pickupCallSimplifiedDetails.packagesParams.parcelMaxHeightSpecified = true;
                    }
                    else
                    {
                        pickupCallParam.pickupCallSimplifiedDetails.packagesParams.parcelMaxHeightSpecified = false;
                    }
                }
                catch
                {
                    pickupCallParam.pickupCallSimplifiedDetails.packagesParams.parcelMaxHeightSpecified = false;
                }

                // DEpth
                try
                {
                    double depth = pakArr.Where(p => p.TypPaczki == "P").Max(p => p.Glebokosc);
                    if (depth > 0)
                    {
                        pickupCallParam.pickupCallSimplifiedDetails.packagesParams.parcelMaxDepth = depth;
                        pickupCallParam.pickupCallSimplifiedDetails.packagesParams.parcelMaxDepthSpecified = true;
                    }
                    else
                    {
                        pickupCallParam.pickupCallSimplifiedDetails.packagesParams.parcelMaxDepthSpecified = false;
                    }
                }
                catch
                {
                    pickupCallParam.pickupCallSimplifiedDetails.packagesParams.parcelMaxDepthSpecified = false;
                }

                // Width
                try
                {
                    double width = pakArr.Where(p => p.TypPaczki == "P").Max(p => p.Szerokosc);
                    if (width > 0)
                    {
                        pickupCallParam.pickupCallSimplifiedDetails.packagesParams.parcelMaxWidth = width;
                        pickupCallParam.pickupCallSimplifiedDetails.packagesParams.parcelMaxWidthSpecified = true;
                    }
                    else
                    {
                        pickupCallParam.pickupCallSimplifiedDetails.packagesParams.parcelMaxWidthSpecified = false;
                    }
                }
                catch
                {
                    pickupCallParam.pickupCallSimplifiedDetails.packagesParams.parcelMaxWidthSpecified = false;
                }

                // MaxWeight
                pickupCallParam.pickupCallSimplifiedDetails.packagesParams.parcelMaxWeight = Convert.ToDouble(pakArr.Where(p => p.TypPaczki == "P").Max(p => p.Waga));
                pickupCallParam.pickupCallSimplifiedDetails.packagesParams.parcelMaxWeightSpecified = true;

                // ParcelsWeight
                pickupCallParam.pickupCallSimplifiedDetails.packagesParams.parcelsWeight = Convert.ToDouble(pakArr.Where(p => p.TypPaczki == "P").Sum(p => p.Waga));
                pickupCallParam.pickupCallSimplifiedDetails.packagesParams.parcelsWeightSpecified = true;
            }

            #endregion
            // Musimy ustawić obiekt funkcjonalny z informacjami o zamawiającym kuriera
            pickupPayerDPPV1 pickerPayer = new pickupPayerDPPV1();
            pickerPayer.payerName = firma;
            // The payer number is taken from masterFid and is marked as specified unconditionally.
            pickerPayer.payerNumber = authData.masterFid;
            pickerPayer.payerNumberSpecified = true;
            pickupCallParam.pickupCallSimplifiedDetails.pickupPayer = pickerPayer;

            // Tworzymy obiekt z infomracji o nadawcy
            pickupSenderDPPV1 pickupSender = new pickupSenderDPPV1();
            pickupSender.senderAddress = adres;
            pickupSender.senderCity = miasto;
            pickupSender.senderFullName = osoba;
            pickupSender.senderName = firma;
            pickupSender.senderPhone = telefon;
            pickupSender.senderPostalCode = kodPocztowy;
            pickupCallParam.pickupCallSimplifiedDetails.pickupSender = pickupSender;

            // Musimy utworzyć operatora który będzie zamawiał kuriera - bardzo prawdopodobne że to będzie użytkownik programu
            pickupCustomerDPPV1 pickupCustomer = new pickupCustomerDPPV1();
            pickupCustomer.customerFullName = osoba;
            pickupCustomer.customerName = firma;
            pickupCustomer.customerPhone = telefon;
            pickupCallParam.pickupCallSimplifiedDetails.pickupCustomer = pickupCustomer;

            // Nie definiujemy poszczególnych elementów formularza zamówienia kuriera DPD - dlatego informujemy że wszytkie dotyczą przesyłek
            pickupCallParam.waybillsReady = true;
            pickupCallParam.waybillsReadySpecified = true;
            // Musimy wymienić konkretny typ zamówienia - krajowe / zagraniczne
            if (krajowe)
            {
                pickupCallParam.orderType = pickupCallOrderTypeDPPEnumV1.DOMESTIC;
            }
            else
            {
                pickupCallParam.orderType = pickupCallOrderTypeDPPEnumV1.INTERNATIONAL;
            }
            // The order type follows krajowe, in the same way as the package selection above.
            pickupCallParam.orderTypeSpecified = true;

            bool kurierWezwany = false;
            try
            { // Startujemy wniosek dotyczący wezwania kuriera
                // Service faults are caught below and turn into the communication-error result.
                packagesPickupCallV4Response resp = await sp.packagesPickupCallV4Async(pickupCallParam, authData);

                // Sprawdzamy czy wezwanie kuriera pomyślnie przeszło.
                if (resp != null && resp.@return !=null &&  resp.@return.statusInfo.status == "OK")
                {
                    // Jeżeli wykonanie zlecenia kuriera skończyło się pomyślnie i zwrócony wynik wskazuje na pomyślne zamówienie kuriera to oznaczamy wszystkie paczki w protokole jako zamówione w naszej bazie danych.
                    kurierWezwany = true;
                    IEnumerable<PKPrzesylki> pkList = null;

                    if (krajowe)
                    {
                        pkList = protokoly.SelectMany(p => p.Przesylki).Where(p => p.NadKraj == "PL");
                    }
                    else
                    {
                        pkList =
                            protokoly.SelectMany(p => p.Przesylki).Where(p => p.OdbKraj != "PL");
                    }

                    // Iterujemy po wszystkich przesyłkach z protokołów
                    foreach (PKPrzesylki r in pkList)
                    {
                        // Every shipment in the selected protocols receives the same order number
                        // returned by the service.
                        r.KurierWezwany = true;
                        r.KurierNumerWezwania = resp.@return.orderNumber;
                        // Each shipment is saved on its own, and the results are not checked.
                        await r.Zmien(r.ID);

                    }

                    return Result<bool>.Success(true);
                }
            }
            catch (Exception ex)
            {
                // Once the order was accepted, the exception is returned with that information.
                // Otherwise control falls through to the error result below.
                if (kurierWezwany)
                    return Result<bool>.Error("Kurier został wezwany, ale nie zapisano zmian przesyłek", "", ex);
                ex.ToString();
            }

            // This error is returned both after an exception raised before the order was accepted
            // and after any response whose status is not "OK".
            if (krajowe)
            {
                return Result<bool>.Error("Błędy komunikacyjne. Nie wezwano kuriera dla przesyłek krajowych");
            }
            else
            {
                return Result<bool>.Error("Błędy komunikacyjne. Nie wezwano kuriera dla przesyłek zagranicznych");
            }

        }
        #endregion
        #endregion
    }
}
