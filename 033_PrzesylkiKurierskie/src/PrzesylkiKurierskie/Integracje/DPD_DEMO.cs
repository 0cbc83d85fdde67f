/*
 * Talks to a parcel-carrier web service to check postal codes, register shipments and get waybill
 * numbers, produce label and handover-protocol PDFs, query courier availability and order a
 * pickup. Each public entry point creates its own service client and builds credentials through
 * GetAuth, which reads the courier configuration via Init. It then runs private helpers and closes
 * the client in a finally block through ZamknijKlienta. Registration has to come first:
 * GeneratePackagesNumber stores package and parcel IDs and waybills on the shipments, and the
 * later steps reuse them through the returned session ID or the stored IDs. Service statuses other
 * than "OK" and null replies become error Results, and progress flags are saved on each shipment.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace PrzesylkiKurierskie.Integracje
{
    /// <summary>
    /// Holds only static methods and no fields, so each call starts with a new client and a new
    /// lookup of the courier configuration.
    /// </summary>
    public class DPD_DEMO
    {
        /// <summary>
        /// Validates postal codes, registers the shipments that have no number yet, then generates
        /// and saves one label PDF for the domestic or the international group. Any error along the
        /// way returns an error Result instead of throwing.
        /// </summary>
        public static async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>> NadajPrzesylki(PrzesylkiKurierskie.Obszary.Przesylki.PKPrzesylki[] przesylki, bool krajowe)
        {
            // Declared outside the try so the finally block can see it; it stays null if the
            // constructor throws, and then there is nothing to close.
            DPDDemoPackageService.DPDPackageObjServicesClient sp = null;
            try
            {
                sp = new DPDDemoPackageService.DPDPackageObjServicesClient();
                DPDDemoPackageService.authDataV1 authData = await GetAuth();
                // All postal codes are checked before anything is registered, so one bad code
                // stops the whole batch before any waybill is generated.
                foreach (PrzesylkiKurierskie.Obszary.Przesylki.PKPrzesylki przesylka in przesylki)
                {
                    // Both lookups finish before either result is inspected. When both codes fail,
                    // only the sender error is reported.
                    var resSenPC = await SprawdzKodPocztowy(sp, authData, przesylka.NadKodPocztowy, przesylka.NadKraj);
                    var resRecPC = await SprawdzKodPocztowy(sp, authData, przesylka.OdbKodPocztowy, przesylka.OdbKraj);
                    if (resSenPC.HasErrors)
                    {
                        // The message names the sender's company and person. CombinedErrorMessage
                        // carries the status text that SprawdzKodPocztowy returned.
                        return Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>.Error($"Nieudane sprawdzenie kodu pocztowego nadawcy {przesylka.NadFirma} {przesylka.NadImieNazwisko}", resSenPC.CombinedErrorMessage);
                    }
                    if (resRecPC.HasErrors)
                    {
                        return Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>.Error($"Nieudane sprawdzenie kodu pocztowego odbiorcy {przesylka.OdbFirma} {przesylka.OdbImieNazwisko}", resRecPC.CombinedErrorMessage);
                    }
                }
                //generowanie dokumentów i LP
                var resTyp = await PrzesylkiKurierskie.Obszary.App.PKUstawienia.DajObiekt("DOK_TYP");
                // Both settings hold numeric database IDs stored as text. They are parsed below to
                // load the document type and the label category.
                var resLP = await PrzesylkiKurierskie.Obszary.App.PKUstawienia.DajObiekt("DOK_LP");
                if (resTyp.HasErrors)
                {
                    return Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>.Error("Nie odnaleziono parametru \"DOK_TYP\"", resTyp.ErrorText, resTyp.Exception);
                }
                if (resLP.HasErrors)
                {
                    return Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>.Error("Nie odnaleziono parametru \"DOK_LP\"", resLP.ErrorText, resLP.Exception);
                }
                PrzesylkiKurierskie.Obszary.App.PKUstawienia parTyp = resTyp.Value;
                PrzesylkiKurierskie.Obszary.App.PKUstawienia parKatLP = resLP.Value;
                // int.Parse throws on a non-numeric setting value; the outer catch turns that into
                // the generic "Nieokreślony błąd" result.
                var resDTyp = await GarmeTor.Obszary.Dokumenty.DokTypy.DajObiekt(int.Parse(parTyp.Wartosc));
                var resDKat = await GarmeTor.Obszary.Dokumenty.DokKategorie.DajObiekt(int.Parse(parKatLP.Wartosc));
                if (resDTyp.HasErrors)
                {
                    return Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>.Error("Nie odnaleziono typu dokumentów z parametru \"DOK_TYP\"", resDTyp.ErrorText, resDTyp.Exception);
                }
                if (resDKat.HasErrors)
                {
                    return Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>.Error("Nie odnaleziono kategorii dokumentów z parametru \"DOK_LP\"", resDKat.ErrorText, resDKat.Exception);
                }
                GarmeTor.Obszary.Dokumenty.DokTypy typ = resDTyp.Value;
                GarmeTor.Obszary.Dokumenty.DokKategorie katLP = resDKat.Value;
                //generowanie listów
                //pierwsze generowane są listy przewozowe, ponieważ dopiero wtedy mamy je na dokumentach i na paczkach
                PrzesylkiKurierskie.Obszary.Przesylki.PKPrzesylki[] pToRegister = przesylki.Where(p => !p.NumerNadany).ToArray();
                // Returns the service session ID on success. The label request below refers to the
                // registered packages only through that ID.
                var resL = await GeneratePackagesNumber(sp, authData, pToRegister);
                if (resL.HasErrors)
                {
                    // By this point the IDs have already been written to the database in a
                    // committed transaction, or the transaction was rolled back.
                    return Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>.Error(resL.ErrorText, resL.ErrorExtra);
                }
                //po wygenerowaniu numerów listów przewozowych tworzymy listy przewozowe :)
                if (krajowe)
                {
                    // The domestic group is chosen by sender country "PL". For example, a shipment
                    // from PL to DE matches here when krajowe is true and also matches the other
                    // branch when krajowe is false.
                    return await GenerateSpedLabels(sp, resL.Value, authData, typ, katLP, pToRegister.Where(p => p.NadKraj == "PL").ToArray(), true);
                }
                else
                {
                    // This branch marks shipments whose receiver country is not "PL" as downloaded,
                    // the same split as the protocols below, while the session type is set to
                    // INTERNATIONAL.
                    return await GenerateSpedLabels(sp, resL.Value, authData, typ, katLP, pToRegister.Where(p => p.OdbKraj != "PL").ToArray(), false);
                }
            }
            catch (Exception e)
            {
                // Exceptions from parsing settings, from the service client or from saving
                // shipments all end here, with the exception attached to the Result.
                return Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>.Error("Nieokreślony błąd", "", e);
            }
            finally
            {
                // Runs after every return in the try block, including the early error returns.
                if (sp != null) ZamknijKlienta(sp);
            }
        }

        /// <summary>
        /// Builds a handover protocol for shipments that are already registered, saves it as a
        /// document and flags the shipments. There is no postal-code check or registration here, so
        /// each shipment must already hold the package ID stored by GeneratePackagesNumber.
        /// </summary>
        public static async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>> PobierzProtokoly(PrzesylkiKurierskie.Obszary.Przesylki.PKPrzesylki[] przesylki, bool krajowe)
        {
            DPDDemoPackageService.DPDPackageObjServicesClient sp = null;
            try
            {
                sp = new DPDDemoPackageService.DPDPackageObjServicesClient();
                DPDDemoPackageService.authDataV1 authData = await GetAuth();
                //generowanie dokumentów i protokołów
                var resTyp = await PrzesylkiKurierskie.Obszary.App.PKUstawienia.DajObiekt("DOK_TYP");
                // DOK_PP selects the protocol document category, while DOK_TYP is the same type
                // setting that the label flow uses.
                var resPP = await PrzesylkiKurierskie.Obszary.App.PKUstawienia.DajObiekt("DOK_PP");
                if (resTyp.HasErrors)
                {
                    return Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>.Error("Nie odnaleziono parametru \"DOK_TYP\"", resTyp.ErrorText, resTyp.Exception);
                }
                if (resPP.HasErrors)
                {
                    return Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>.Error("Nie odnaleziono parametru \"DOK_PP\"", resPP.ErrorText, resPP.Exception);
                }
                PrzesylkiKurierskie.Obszary.App.PKUstawienia parTyp = resTyp.Value;
                PrzesylkiKurierskie.Obszary.App.PKUstawienia parKatPP = resPP.Value;
                GarmeTor.Obszary.Dokumenty.DokTypy typ = null;
                GarmeTor.Obszary.Dokumenty.DokKategorie katPP = null;
                // A non-numeric setting makes int.Parse throw, which ends in the catch below as
                // the generic error.
                var resDTyp = await GarmeTor.Obszary.Dokumenty.DokTypy.DajObiekt(int.Parse(parTyp.Wartosc));
                var resDKat = await GarmeTor.Obszary.Dokumenty.DokKategorie.DajObiekt(int.Parse(parKatPP.Wartosc));
                if (resDTyp.HasErrors)
                {
                    return Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>.Error(
                        "Nie odnaleziono typu dokumentów z parametru \"DOK_TYP\"", resDTyp.ErrorText,
                        resDTyp.Exception);
                }

                if (resDKat.HasErrors)
                {
                    return Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>.Error(
                        "Nie odnaleziono kategorii dokumentów z parametru \"DOK_PP\"", resDKat.ErrorText,
                        resDKat.Exception);
                }

                typ = resDTyp.Value;
                katPP = resDKat.Value;

                if (krajowe)
                {
                    // Here the domestic group is chosen by receiver country "PL", the exact
                    // complement of the other branch, so each shipment falls into one group.
                    // Shipments with ProtokolPobrany already set are skipped. If nothing is left,
                    // GenerateProtocol fails at its first-element access and the catch returns the
                    // generic error.
                    return await GenerateProtocol(sp, authData, typ, katPP, przesylki.Where(p => p.OdbKraj == "PL").Where(p => !p.ProtokolPobrany).ToArray(), true);
                }
                else
                {
                    return await GenerateProtocol(sp, authData, typ, katPP,
                        przesylki.Where(p => p.OdbKraj != "PL").Where(p => !p.ProtokolPobrany).ToArray(), false);
                }
            }
            catch (Exception e)
            {
                return Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>.Error("Nieokreślony błąd", "",
                    e);
            }
            finally
            {
                if (sp != null) ZamknijKlienta(sp);
            }
        }

        /// <summary>
        /// Asks the service whether the postal code exists for the given country code. It succeeds
        /// only when the status is "OK", and any other status string becomes the error text.
        /// </summary>
        private static async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<bool>> SprawdzKodPocztowy(DPDDemoPackageService.DPDPackageObjServicesClient sp, DPDDemoPackageService.authDataV1 auth, string kod, string kodKraju)
        {
            DPDDemoPackageService.postalCodeV1 pcv1 = new DPDDemoPackageService.postalCodeV1();
            pcv1.countryCode = kodKraju;
            // Hyphens are stripped, so "00-950" is sent as "00950". Registration and pickup use
            // the same normalisation. A null code throws here, and the caller's catch handles it.
            pcv1.zipCode = kod.Replace("-", "");
            DPDDemoPackageService.findPostalCodeV1Response response = await sp.findPostalCodeV1Async(pcv1, auth);
            // A missing reply or a missing body is reported as a communication error, not as an
            // invalid code.
            if (response != null && response.@return != null)
            {
                DPDDemoPackageService.findPostalCodeResponseV1 reponseBody = response.@return;
                if (reponseBody.status == "OK")
                {
                    return Infra.KlasyBazowe.Result<bool>.Success(true, "");
                }
                else
                {
                    return Infra.KlasyBazowe.Result<bool>.Error(reponseBody.status, "", null);
                }
            }
            else
            {
                return Infra.KlasyBazowe.Result<bool>.Error("Błędy komunikacji", "Sprawdzanie kodu zakończone niepowodzeniem", null);
            }
        }

        /// <summary>
        /// Returns the pickup time ranges for a sender location. There is no catch here, so
        /// exceptions reach the caller, but the client is still closed in the finally block.
        /// </summary>
        public static async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<string[]>>
            SprawdzDostepnoscKuriera(string kodKraju, string kodPocztowy)
        {
            // Created before the try, so a failing constructor throws straight to the caller with
            // nothing to close.
            DPDDemoPackageService.DPDPackageObjServicesClient sp = new DPDDemoPackageService.DPDPackageObjServicesClient();
            try
            {
                DPDDemoPackageService.authDataV1 authData = await GetAuth();
                // Hyphens are removed from the postal code before the request, in the same way as
                // in SprawdzKodPocztowy.
                return await CheckCourierAvailable(sp, authData, kodKraju, kodPocztowy.Replace("-", ""));
            }
            finally
            {
                ZamknijKlienta(sp);
            }
        }

        /// <summary>
        /// Entry point for ordering a courier pickup. It prepares the client and credentials and
        /// hands every form field to CourierPickupCall, which builds the request and flags the
        /// shipments on success.
        /// </summary>
        public static async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<bool>>
            ZamowKuriera(DPDWezwijKurieraProtocol[] protokoly, string komentarz, string firma,
                string email, string telefon, string osoba,
                string adres, string miasto, string kraj, string kodPocztowy, DateTime data, string czasOd,
                string czasDo, bool krajowe)
        {
            DPDDemoPackageService.DPDPackageObjServicesClient sp = new DPDDemoPackageService.DPDPackageObjServicesClient();
            try
            {
                DPDDemoPackageService.authDataV1 authData = await GetAuth();
                return await CourierPickupCall(sp, authData, protokoly, komentarz, firma, email, telefon, osoba, adres,
                    miasto, kraj, kodPocztowy.Replace("-", ""), data, czasOd, czasDo, krajowe);
            }
            finally
            {
                ZamknijKlienta(sp);
            }
        }

        /// <summary>
        /// Close tries a graceful shutdown. If it throws, for example on a faulted channel, Abort
        /// tears the client down so the exception does not escape the caller's finally block.
        /// </summary>
        private static void ZamknijKlienta(DPDDemoPackageService.DPDPackageObjServicesClient sp)
        {
            try
            {
                sp.Close();
            }
            catch
            {
                sp.Abort();
            }
        }

        /// <summary>
        /// Picks the courier configuration row. It takes the first row with Domyslna "1" and
        /// Integracja "DPD", or, if there is none, the first row with Integracja "DPD". Success can
        /// carry a null value when neither query finds a row.
        /// </summary>
        public static async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<PrzesylkiKurierskie.Obszary.Kurierzy.PKKurierzy>> Init()
        {
            try
            {
                PrzesylkiKurierskie.Obszary.Kurierzy.PKKurierzy ent = null;
                var res = await PrzesylkiKurierskie.Obszary.Kurierzy.PKKurierzy.DajWszystkoFilterByParameterList(new List<Infra.KlasyBazowe.FilterParameter>()
                {
                    new Infra.KlasyBazowe.FilterParameter()
                    {
                        ParameterName = "Domyslna",
                        Operator = "=",
                        Value="1"
                    },
                    new Infra.KlasyBazowe.FilterParameter()
                    {
                        ParameterName = "Integracja",
                        Operator = "=",
                        Value="DPD"
                    }
                });
                // Only a failure of the first query is reported as an error. A failure of the
                // fallback query leaves the value null and still returns Success.
                if (!res.HasErrors)
                {
                    // When several default rows match, FirstOrDefault takes whichever the query
                    // returns first.
                    if (res.Value.Any())
                    {
                        ent = res.Value.FirstOrDefault();
                    }
                    else
                    {
                        //nie ma domyślnego
                        res = await PrzesylkiKurierskie.Obszary.Kurierzy.PKKurierzy.DajWszystkoFilterByParameterList(new
                            List<Infra.KlasyBazowe.FilterParameter>()
                        {
                            new Infra.KlasyBazowe.FilterParameter()
                            {
                                ParameterName = "Integracja",
                                Operator = "=",
                                Value="DPD"
                            }
                        });
                        if (!res.HasErrors && res.Value.Any())
                        {
                            ent = res.Value.FirstOrDefault();
                        }
                    }
                }
                else
                {
                    return Infra.KlasyBazowe.Result<PrzesylkiKurierskie.Obszary.Kurierzy.PKKurierzy>
                        .Error("Nie udało się pobrać danych integracji DPD", res.CombinedErrorMessage);
                }

                return Infra.KlasyBazowe.Result<PrzesylkiKurierskie.Obszary.Kurierzy.PKKurierzy>.Success(ent, "");
            }
            catch (Exception e)
            {
                return Infra.KlasyBazowe.Result<PrzesylkiKurierskie.Obszary.Kurierzy.PKKurierzy>.Error("Nieokreślony błąd", "",
                    e);
            }
        }

        /// <summary>
        /// Turns the configuration row into service credentials. It returns null when Init reports
        /// an error, and callers pass that value on to the service unchanged.
        /// </summary>
        static async System.Threading.Tasks.Task<DPDDemoPackageService.authDataV1> GetAuth()
        {
            var initialized = await Init();
            if (initialized.OK)
            {
                DPDDemoPackageService.authDataV1 authDataV1 = new DPDDemoPackageService.authDataV1();
                authDataV1.login = initialized.Value.Login;
                authDataV1.password = initialized.Value.Haslo;
                int masterFid = 0;
                // ParDodat holds the optional master FID. For example, "12345" gives
                // masterFidSpecified true and masterFid 12345, while an empty or non-numeric value
                // leaves it unspecified so it is left out of the request.
                if (int.TryParse(initialized.Value.ParDodat, out masterFid))
                {
                    authDataV1.masterFidSpecified = true;
                    authDataV1.masterFid = masterFid;
                }
                else
                {
                    authDataV1.masterFidSpecified = false;
                }

                return authDataV1;
            }

            return null;
        }

        /// <summary>
        /// Maps each shipment to one package, with one parcel per item in
        /// PaczkiPrzesylkiCollection, and asks the service for numbers in a single call. On "OK" it
        /// writes the returned IDs and waybills to shipments and parcels inside one database
        /// transaction and returns the session ID.
        /// </summary>
        static async Task<Infra.KlasyBazowe.Result<long>> GeneratePackagesNumber(DPDDemoPackageService.DPDPackageObjServicesClient sp,
            DPDDemoPackageService.authDataV1 authData, PrzesylkiKurierskie.Obszary.Przesylki.PKPrzesylki[] przesylki)
        {
            DPDDemoPackageService.packageOpenUMLFeV3[] packages =
                new DPDDemoPackageService.packageOpenUMLFeV3[przesylki.Length];
            for (int i = 0; i < przesylki.Length; i++)
            {
                PrzesylkiKurierskie.Obszary.Przesylki.PKPrzesylki przesylka = przesylki[i];
                DPDDemoPackageService.packageOpenUMLFeV3 item = new DPDDemoPackageService.packageOpenUMLFeV3();
                // The array size matches the collection count, so index j below lines up with the
                // shipment's own parcel order.
                item.parcels = new DPDDemoPackageService.parcelOpenUMLFeV1[przesylka.PaczkiPrzesylkiCollection.Count];
                // The sender is always marked as payer for every package.
                item.payerType = DPDDemoPackageService.payerTypeEnumOpenUMLFeV1.SENDER;
                item.payerTypeSpecified = true;

                DPDDemoPackageService.packageAddressOpenUMLFeV1 senderAddress =
                    new DPDDemoPackageService.packageAddressOpenUMLFeV1();
                senderAddress.address = przesylka.NadAdres;
                senderAddress.city = przesylka.NadMiasto;
                senderAddress.company = przesylka.NadFirma;
                senderAddress.countryCode = przesylka.NadKraj;
                senderAddress.email = przesylka.NadEmail;
                // The sender gets the master FID only when GetAuth parsed one. The receiver
                // address is always sent without a FID.
                if (authData.masterFidSpecified)
                {
                    senderAddress.fidSpecified = true;
                    senderAddress.fid = authData.masterFid;
                }
                senderAddress.name = przesylka.NadImieNazwisko;
                senderAddress.phone = przesylka.NadTelefon;
                senderAddress.postalCode = przesylka.NadKodPocztowy.Replace("-", "");
                item.sender = senderAddress;

                DPDDemoPackageService.packageAddressOpenUMLFeV1 receiverAddress =
                    new DPDDemoPackageService.packageAddressOpenUMLFeV1();
                receiverAddress.address = przesylka.OdbAdres;
                receiverAddress.city = przesylka.OdbMiasto;
                receiverAddress.company = przesylka.OdbFirma;
                receiverAddress.countryCode = przesylka.OdbKraj;
                receiverAddress.email = przesylka.OdbEmail;
                receiverAddress.fidSpecified = false;
                receiverAddress.name = przesylka.OdbImieNazwisko;
                receiverAddress.phone = przesylka.OdbTelefon;
                receiverAddress.postalCode = przesylka.OdbKodPocztowy.Replace("-", "");
                item.receiver = receiverAddress;
                item.ref1 = przesylka.Ref1;
                item.ref2 = przesylka.Ref2;
                item.ref3 = przesylka.Ref3;
                // An empty services object is attached, so no extra services are requested for any
                // package.
                DPDDemoPackageService.servicesOpenUMLFeV4 services = new DPDDemoPackageService.servicesOpenUMLFeV4();
                item.services = services;

                for (int j = 0; j < przesylka.PaczkiPrzesylkiCollection.Count; j++)
                {
                    DPDDemoPackageService.parcelOpenUMLFeV1 newParcel = new DPDDemoPackageService.parcelOpenUMLFeV1();
                    // Dimensions and weight are sent as text using ToString with the invariant
                    // culture.
                    newParcel.sizeX = przesylka.PaczkiPrzesylkiCollection[j].Szerokosc.ToString(CultureInfo.InvariantCulture);
                    newParcel.sizeY = przesylka.PaczkiPrzesylkiCollection[j].Wysokosc.ToString(CultureInfo.InvariantCulture);
                    newParcel.sizeZ = przesylka.PaczkiPrzesylkiCollection[j].Glebokosc.ToString(CultureInfo.InvariantCulture);
                    newParcel.content = przesylka.PaczkiPrzesylkiCollection[j].Zawartosc;
                    newParcel.customerData1 = przesylka.PaczkiPrzesylkiCollection[j].CustData;
                    newParcel.reference = przesylka.PaczkiPrzesylkiCollection[j].Ref;

                    newParcel.weight = przesylka.PaczkiPrzesylkiCollection[j].Waga.ToString(CultureInfo.InvariantCulture);
                    item.parcels[j] = newParcel;
                }
                packages[i] = item;
            }

            // The whole batch is sent in one call with policy ALL_OR_NOTHING, and "PL" is passed
            // as the language/country argument.
            DPDDemoPackageService.generatePackagesNumbersV4Response response = await sp.generatePackagesNumbersV4Async(
                packages, DPDDemoPackageService.pkgNumsGenerationPolicyV1.ALL_OR_NOTHING, "PL", authData);
            if (response != null && response.@return != null)
            {
                DPDDemoPackageService.packagesGenerationResponseV2 body = response.@return;

                // Any status other than "OK" becomes an error carrying that status text, and
                // nothing is written to the database.
                if (body.Status == "OK")
                {
                    var transaction = Infra.KlasyBazowe.InfraModelBase.GetTransaction();
                    // Commit and Rollback detach the connection from the transaction, so it is
                    // kept here to be closed afterwards.
                    var polaczenie = transaction.Connection;
                    // Response packages are matched to shipments by position i, and parcels by
                    // position j. This depends on the service returning them in request order.
                    for (int i = 0; i < przesylki.Length; i++)
                    {
                        PrzesylkiKurierskie.Obszary.Przesylki.PKPrzesylki przesylka = przesylki[i];
                        var parcels = przesylka.PaczkiPrzesylkiCollection;
                        // The shipment-level waybill is the one on the first returned parcel,
                        // while each parcel also gets its own below.
                        przesylka.KurierPrzesylkaID = body.Packages[i].PackageId.ToString();
                        przesylka.NumerListuPrzewozowego = body.Packages[i].Parcels[0].Waybill;
                        // The flag is set in memory before saving, so NadajPrzesylki skips this
                        // shipment on later calls once the commit succeeds.
                        przesylka.NumerNadany = true;
                        var zmPrzesylka = await przesylka.Zmien(przesylka.ID, transaction);
                        if (zmPrzesylka.HasErrors)
                        {
                            // Rollback undoes every shipment and parcel update made in this loop.
                            // The in-memory objects still keep the values assigned above.
                            transaction.Rollback();
                            polaczenie.Close();
                            return Infra.KlasyBazowe.Result<long>.Error(zmPrzesylka.ErrorText, zmPrzesylka.ErrorExtra);
                        }

                        // The loop runs over the parcels in the response. Each index is used
                        // directly on the shipment's own collection.
                        for (int j = 0; j < body.Packages[i].Parcels.Count(); j++)
                        {
                            parcels[j].NumerListuPrzewozowego = body.Packages[i].Parcels[j].Waybill;
                            parcels[j].KurierPrzesylkaID = body.Packages[i].Parcels[j].ParcelId.ToString();
                            var zmPaczka = await parcels[j].Zmien(parcels[j].ID, transaction);
                            if (zmPaczka.HasErrors)
                            {
                                transaction.Rollback();
                                polaczenie.Close();
                                return Infra.KlasyBazowe.Result<long>.Error(zmPaczka.ErrorText, zmPaczka.ErrorExtra);
                            }
                        }
                    }
                    // The commit happens only after every shipment and parcel has been saved
                    // without error.
                    transaction.Commit();
                    polaczenie.Close();
                    // The session ID lets GenerateSpedLabels ask for labels for exactly the
                    // packages registered in this call.
                    return Infra.KlasyBazowe.Result<long>.Success(body.SessionId, "");
                }
                else
                {
                    return Infra.KlasyBazowe.Result<long>.Error("Nie udało się nadać numeru listu przewozowego dla przesyłki",
                        body.Status);
                }
            }
            else
            {
                return Infra.KlasyBazowe.Result<long>.Error("Nieokreślony błąd", "");
            }
        }

        /// <summary>
        /// Requests labels for a whole registration session as one A4 PDF of type BIC3 and saves it
        /// as a document of the given type and category. The title uses today's date and the marker
        /// "KRAJ" or "ZAGR". The shipments passed in only decide which rows get
        /// ListPrzewozowyPobrany, the operator login and a timestamp; the request itself names just
        /// the session.
        /// </summary>
        private static async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>>
            GenerateSpedLabels(DPDDemoPackageService.DPDPackageObjServicesClient sp, long sessionId,
            DPDDemoPackageService.authDataV1 authData, GarmeTor.Obszary.Dokumenty.DokTypy _Typ,
            GarmeTor.Obszary.Dokumenty.DokKategorie _Kategoria, PrzesylkiKurierskie.Obszary.Przesylki.PKPrzesylki[] przesylki, bool krajowe)
        {
            DPDDemoPackageService.sessionDSPV1 session = new DPDDemoPackageService.sessionDSPV1();
            // With STOP_ON_FIRST_ERROR, the first failing package stops the request on the service
            // side.
            DPDDemoPackageService.policyDSPEnumV1 policy = DPDDemoPackageService.policyDSPEnumV1.STOP_ON_FIRST_ERROR;
            DPDDemoPackageService.dpdServicesParamsV1 body = new DPDDemoPackageService.dpdServicesParamsV1();
            body.policy = policy;
            body.policySpecified = true;
            session.sessionId = sessionId;
            session.sessionIdSpecified = true;

            // The session type follows the caller's group, so a domestic call asks for DOMESTIC
            // labels even though the session was built from all registered shipments.
            if (krajowe)
            {
                session.sessionType = DPDDemoPackageService.sessionTypeDSPEnumV1.DOMESTIC;
            }
            else
            {
                session.sessionType = DPDDemoPackageService.sessionTypeDSPEnumV1.INTERNATIONAL;
            }

            session.sessionTypeSpecified = true;
            body.session = session;

            DPDDemoPackageService.generateSpedLabelsV4Response response = await sp.generateSpedLabelsV4Async(body,
                DPDDemoPackageService.outputDocFormatDSPEnumV1.PDF,
                DPDDemoPackageService.outputDocPageFormatDSPEnumV1.A4,
                DPDDemoPackageService.outputLabelTypeEnumV1.BIC3, "", authData);
            if (response != null && response.@return != null)
            {
                DPDDemoPackageService.documentGenerationResponseV1 generatedLabels = response.@return;

                // The PDF bytes from documentData are stored through ZapiszDokument with "DP"/"LP"
                // codes and today's date.
                var retVal = await GarmeTor.Obszary.Dokumenty.DokDokumenty.ZapiszDokument(_Kategoria, _Typ,
                    generatedLabels.documentData, $"Listy przewozowe przesylki z dnia {System.DateTime.Today.ToShortDateString()}",
                    "Listy_przewozowe", "DP", "LP", System.DateTime.Today, (krajowe ? "KRAJ" : "ZAGR"), "pdf");

                // Shipments are flagged only after the document is saved. A failed save is
                // returned unchanged, and no shipment is touched.
                if (retVal.OK)
                {
                    for (int i = 0; i < przesylki.Length; i++)
                    {
                        PrzesylkiKurierskie.Obszary.Przesylki.PKPrzesylki przesylka = przesylki[i];
                        przesylka.ListPrzewozowyPobrany = true;
                        przesylka.Oper = Infra.KlasyBazowe.Aplikacja.App.Login;
                        przesylka.DataCzas = DateTime.Now;
                        // Each shipment is saved on its own, outside any transaction; a failed
                        // save is returned as the error.
                        var zmiana = await przesylka.Zmien(przesylka.ID);
                        if (zmiana.HasErrors)
                            return Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>.Error(zmiana.ErrorText, zmiana.ErrorExtra);
                    }
                }
                return retVal;
            }
            // Reached only when the reply or its body is null. The message names the domestic or
            // foreign group.
            if (krajowe)
            {
                return Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>.Error(
                    "Błędy komunikacyjne. Nie wygenerowano listów przewozowych dla przesyłek krajowych", "");
            }
            else
            {
                return Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>.Error(
                    "Błędy komunikacyjne. Nie wygenerowano listów przewozowych dla przesyłek zagranicznych", "");
            }
        }

        /// <summary>
        /// Lists each shipment's package and parcels by their stored IDs and waybills, requests an
        /// A4 PDF handover protocol and saves it as a document. The returned documentId and the
        /// ProtokolPobrany flag are then written to every shipment in the array.
        /// </summary>
        private static async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>>
            GenerateProtocol(DPDDemoPackageService.DPDPackageObjServicesClient sp, DPDDemoPackageService.authDataV1 authData,
            GarmeTor.Obszary.Dokumenty.DokTypy _Typ,
            GarmeTor.Obszary.Dokumenty.DokKategorie _Kategoria, PrzesylkiKurierskie.Obszary.Przesylki.PKPrzesylki[] przesylki, bool krajowe)
        {
            DPDDemoPackageService.sessionDSPV1 session = new DPDDemoPackageService.sessionDSPV1();
            session.packages = new DPDDemoPackageService.packageDSPV1[przesylki.Length];
            for (int i = 0; i < przesylki.Length; i++)
            {
                DPDDemoPackageService.packageDSPV1 pak = new DPDDemoPackageService.packageDSPV1();
                // long.Parse throws when KurierPrzesylkaID is null or not numeric, that is, when
                // the shipment was never registered. The caller's catch returns that as the
                // generic error.
                pak.packageId = long.Parse(przesylki[i].KurierPrzesylkaID);
                pak.packageIdSpecified = true;
                var paczki = przesylki[i].PaczkiPrzesylkiCollection;

                pak.parcels = new DPDDemoPackageService.parcelDSPV1[paczki.Count];

                for (int j = 0; j < paczki.Count; j++)
                {
                    pak.parcels[j] = new DPDDemoPackageService.parcelDSPV1()
                    {
                        parcelId = Convert.ToInt64(paczki[j].KurierPrzesylkaID),
                        parcelIdSpecified = true,
                        waybill = paczki[j].NumerListuPrzewozowego
                    };
                }

                session.packages[i] = pak;
            }

            if (krajowe)
            {
                session.sessionType = DPDDemoPackageService.sessionTypeDSPEnumV1.DOMESTIC;
            }
            else
            {
                session.sessionType = DPDDemoPackageService.sessionTypeDSPEnumV1.INTERNATIONAL;
            }
            session.sessionTypeSpecified = true;
            DPDDemoPackageService.dpdServicesParamsV1 body = new DPDDemoPackageService.dpdServicesParamsV1();
            DPDDemoPackageService.pickupAddressDSPV1 pickupAddress = new DPDDemoPackageService.pickupAddressDSPV1();
            // The pickup address is taken from the first shipment's sender, so all shipments in
            // one call are treated as sharing that sender. An empty array throws here.
            var przesylka = przesylki[0];
            pickupAddress.address = przesylka.NadAdres;
            pickupAddress.city = przesylka.NadMiasto;
            pickupAddress.company = przesylka.NadFirma;
            pickupAddress.countryCode = przesylka.NadKraj;
            pickupAddress.email = przesylka.NadEmail;
            pickupAddress.fidSpecified = false;
            pickupAddress.name = przesylka.NadImieNazwisko;
            pickupAddress.phone = przesylka.NadTelefon;
            pickupAddress.postalCode = przesylka.NadKodPocztowy.Replace("-", "");
            body.pickupAddress = pickupAddress;
            // Same stop-on-first-error policy as the label request.
            body.policy = DPDDemoPackageService.policyDSPEnumV1.STOP_ON_FIRST_ERROR;
            body.policySpecified = true;
            body.session = session;
            DPDDemoPackageService.generateProtocolV1Response response = await sp.generateProtocolV1Async(body,
                DPDDemoPackageService.outputDocFormatDSPEnumV1.PDF,
                DPDDemoPackageService.outputDocPageFormatDSPEnumV1.A4, authData);
            if (response != null && response.@return != null)
            {
                DPDDemoPackageService.documentGenerationResponseV1 ret = response.@return;

                var retVal = await GarmeTor.Obszary.Dokumenty.DokDokumenty.ZapiszDokument(_Kategoria, _Typ,
                    ret.documentData, $"Protokół przekazania przesyłek z dnia {System.DateTime.Today.ToShortDateString()}",
                    "Protokół_przekazania", "DP", "PP", System.DateTime.Today, (krajowe ? "KRAJ" : "ZAGR"), "pdf");

                // Shipments are flagged only when the protocol document was saved; otherwise the
                // failed Result from ZapiszDokument is returned as is.
                if (retVal.OK)
                {
                    for (int i = 0; i < przesylki.Length; i++)
                    {
                        PrzesylkiKurierskie.Obszary.Przesylki.PKPrzesylki p = przesylki[i];
                        p.ProtokolPobrany = true;
                        // Every shipment in the batch gets the same protocol documentId.
                        p.KurierProtokol = ret.documentId;
                        p.Oper = Infra.KlasyBazowe.Aplikacja.App.Login;
                        p.DataCzas = DateTime.Now;
                        var zmiana = await p.Zmien(p.ID);
                        if (zmiana.HasErrors)
                            return Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>.Error(zmiana.ErrorText, zmiana.ErrorExtra);
                    }
                }
                return retVal;
            }
            // Reached only when the reply or its body is null.
            if (krajowe)
            {
                return Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>.Error(
                    "Błędy komunikacyjne. Nie wygenerowano protokołu przekazania dla przesyłek krajowych", "");
            }
            else
            {
                return Infra.KlasyBazowe.Result<GarmeTor.Obszary.Dokumenty.DokDokumenty>.Error(
                    "Błędy komunikacyjne. Nie wygenerowano protokołu przekazania dla przesyłek zagranicznych", "");
            }
        }



        /// <summary>
        /// Returns the non-null time range strings from the availability reply. A missing reply and
        /// a non-"OK" status give the same error.
        /// </summary>
        private static async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<string[]>>
            CheckCourierAvailable(DPDDemoPackageService.DPDPackageObjServicesClient sp, DPDDemoPackageService.authDataV1 authData, string countryCode, string postalCode)
        {
            DPDDemoPackageService.senderPlaceV1 senderPlace = new DPDDemoPackageService.senderPlaceV1
            { countryCode = countryCode, zipCode = postalCode };
            DPDDemoPackageService.getCourierOrderAvailabilityV1Response response =
                await sp.getCourierOrderAvailabilityV1Async(senderPlace, authData);
            if (response != null && response.@return != null)
            {
                if (response.@return.status == "OK")
                {
                    return Infra.KlasyBazowe.Result<string[]>.Success(response.@return.ranges
                        .Where(r => r.range != null).Select(r => r.range).ToArray(), "");
                }
            }
            return Infra.KlasyBazowe.Result<string[]>.Error("Błędy komunikacyjne. pobrano dostępności kuriera", "");
        }

        /// <summary>
        /// Builds and sends a pickup order for the shipments referenced by the given protocols. It
        /// counts their parcels by type and fills in maximum sizes and weights, then, on "OK",
        /// saves the order number and KurierWezwany on each selected shipment.
        /// </summary>
        private static async System.Threading.Tasks.Task<Infra.KlasyBazowe.Result<bool>>
            CourierPickupCall(DPDDemoPackageService.DPDPackageObjServicesClient sp, DPDDemoPackageService.authDataV1 authData,
                DPDWezwijKurieraProtocol[] protokoly, string komentarz, string firma, string email, string telefon, string osoba, string adres,
                string miasto, string kraj, string kodPocztowy, DateTime data, string czasOd, string czasDo, bool krajowe)
        {
            DPDDemoPackageService.protocolDPPV1[] protokolyDpd =
                protokoly.Select(p => new DPDDemoPackageService.protocolDPPV1() { documentId = p.Protokol }).ToArray();

            // This is a deferred LINQ query, so each Any, Count, Max and Sum below enumerates the
            // protocols' shipments again. The domestic group uses sender country "PL" and the
            // other group uses receiver country not "PL", the same split as NadajPrzesylki.
            IEnumerable<PrzesylkiKurierskie.Obszary.Przesylki.PKPaczki> paczki = null;

            if (krajowe)
            {
                paczki = protokoly.SelectMany(p => p.Przesylki).Where(p => p.NadKraj == "PL").SelectMany(p => p.PaczkiPrzesylkiCollection);
            }
            else
            {
                paczki = protokoly.SelectMany(p => p.Przesylki).Where(p => p.OdbKraj != "PL").SelectMany(p => p.PaczkiPrzesylkiCollection);
            }

            // Type codes are counted into three groups: "D" dox, "T" pallets, "P" standard
            // parcels. For example, two "P" items and one "D" item give standardParcel true with
            // parcelsCount 2, dox true with doxCount 1, and pallet false with count 0. The date is
            // sent as zero-padded year-month-day. The payer number is the master FID from the
            // credentials. orderType itself is set further down.
            DPDDemoPackageService.dpdPickupCallParamsV3 parameters = new DPDDemoPackageService.dpdPickupCallParamsV3()
            {
                operationType = DPDDemoPackageService.pickupCallOperationTypeDPPEnumV1.INSERT,
                operationTypeSpecified = true,
                pickupDate = data.ToString("yyyy-MM-dd"),
                pickupTimeFrom = czasOd,
                pickupTimeTo = czasDo,
                pickupCallSimplifiedDetails = new DPDDemoPackageService.pickupCallSimplifiedDetailsDPPV1()
                {
                    packagesParams = new DPDDemoPackageService.pickupPackagesParamsDPPV1()
                    {
                        dox = paczki.Any(p => p.TypPaczki == "D"),
                        doxCount = paczki.Count(p => p.TypPaczki == "D"),
                        doxCountSpecified = true,
                        doxSpecified = true,
                        pallet = paczki.Any(p => p.TypPaczki == "T"),
                        palletsCount = paczki.Count(p => p.TypPaczki == "T"),
                        palletsCountSpecified = true,
                        palletSpecified = true,
                        standardParcel = paczki.Any(p => p.TypPaczki == "P"),
                        parcelsCount = paczki.Count(p => p.TypPaczki == "P"),
                        standardParcelSpecified = true,
                        parcelsCountSpecified = true
                    },
                    pickupPayer = new DPDDemoPackageService.pickupPayerDPPV1()
                    {
                        payerName = firma,
                        payerNumber = authData.masterFid,
                        payerNumberSpecified = true
                    },
                    pickupCustomer = new DPDDemoPackageService.pickupCustomerDPPV1()
                    {
                        customerFullName = osoba,
                        customerName = firma,
                        customerPhone = telefon
                    },
                    pickupSender = new DPDDemoPackageService.pickupSenderDPPV1()
                    {
                        senderAddress = adres,
                        senderCity = miasto,
                        senderFullName = osoba,
                        senderName = firma,
                        senderPhone = telefon,
                        senderPostalCode = kodPocztowy
                    }
                },
                waybillsReady = true,
                waybillsReadySpecified = true,
                orderTypeSpecified = true
            };

            // The pallet size and weight fields are filled only when at least one "T" item exists,
            // so the Max calls below have something to work on.
            if (parameters.pickupCallSimplifiedDetails.packagesParams.pallet)
            {
                try
                {
                    double palletMaxHeight = paczki.Where(p => p.TypPaczki == "T").Max(p => p.Wysokosc);
                    // A zero or negative height leaves the field unspecified rather than sending
                    // 0. The catch does the same if the query throws.
                    if (palletMaxHeight > 0)
                    {
                        parameters.pickupCallSimplifiedDetails.packagesParams
                            .palletMaxHeight = palletMaxHeight;
                        parameters.pickupCallSimplifiedDetails.packagesParams.palletMaxHeightSpecified = true;
                    }
                    else
                    {
                        parameters.pickupCallSimplifiedDetails.packagesParams.palletMaxHeightSpecified = false;
                    }
                }
                catch
                {
                    parameters.pickupCallSimplifiedDetails.packagesParams.palletMaxHeightSpecified =
                        false;
                }

                // The pallet weight is the heaviest "T" item. Unlike the height, it is not wrapped
                // in a try, so an exception here leaves this method.
                parameters.pickupCallSimplifiedDetails.packagesParams
                    .palletMaxWeight = Convert.ToDouble(
                        paczki.Where(p => p.TypPaczki == "T").Max(p => p.Waga));
                parameters.pickupCallSimplifiedDetails.packagesParams.palletMaxWeightSpecified = true;
            }

            // The standard-parcel block repeats the pallet logic for height, depth and width, each
            // guarded separately, and then adds the maximum and total weight.
            if (parameters.pickupCallSimplifiedDetails.packagesParams.standardParcel)
            {
                try
                {
                    double parcelMaxHeight = paczki.Where(p => p.TypPaczki == "P").Max(p => p.Wysokosc);
                    if (parcelMaxHeight > 0)
                    {
                        parameters.pickupCallSimplifiedDetails.packagesParams
                            .parcelMaxHeight = parcelMaxHeight;
                        parameters.pickupCallSimplifiedDetails.packagesParams
                            .parcelMaxHeightSpecified = true;
                    }
                    else
                    {
                        parameters.pickupCallSimplifiedDetails.packagesParams.parcelMaxHeightSpecified =
                            false;
                    }
                }
                catch
                {
                    parameters.pickupCallSimplifiedDetails.packagesParams.parcelMaxHeightSpecified =
                        false;
                }

                try
                {
                    double parcelMaxDepth = paczki.Where(p => p.TypPaczki == "P").Max(p => p.Glebokosc);

                    if (parcelMaxDepth > 0)
                    {
                        parameters.pickupCallSimplifiedDetails.packagesParams
                            .parcelMaxDepth = parcelMaxDepth;
                        parameters.pickupCallSimplifiedDetails.packagesParams
                            .parcelMaxDepthSpecified = true;
                    }
                    else
                    {
                        parameters.pickupCallSimplifiedDetails.packagesParams.parcelMaxDepthSpecified =
                            false;
                    }
                }
                catch
                {
                    parameters.pickupCallSimplifiedDetails.packagesParams.parcelMaxDepthSpecified =
                        false;
                }

                try
                {
                    double parcelMaxWidth = paczki.Where(p => p.TypPaczki == "P").Max(p => p.Szerokosc);

                    if (parcelMaxWidth > 0)
                    {
                        parameters.pickupCallSimplifiedDetails.packagesParams.parcelMaxWidth =
                            parcelMaxWidth;
                        parameters.pickupCallSimplifiedDetails.packagesParams.parcelMaxWidthSpecified = true;
                    }
                    else
                    {
                        parameters.pickupCallSimplifiedDetails.packagesParams.parcelMaxWidthSpecified =
                            false;
                    }
                }
                catch
                {
                    parameters.pickupCallSimplifiedDetails.packagesParams.parcelMaxWidthSpecified =
                        false;
                }

                parameters.pickupCallSimplifiedDetails.packagesParams
                    .parcelMaxWeight = Convert.ToDouble(
                        paczki.Where(p => p.TypPaczki == "P").Max(p => p.Waga));
                parameters.pickupCallSimplifiedDetails.packagesParams.parcelMaxWeightSpecified = true;
                // The total is the sum over all "P" items. For example, weights 2.5 and 4 give
                // parcelMaxWeight 4 and parcelsWeight 6.5.
                parameters.pickupCallSimplifiedDetails.packagesParams
                    .parcelsWeight = Convert.ToDouble(
                        paczki.Where(p => p.TypPaczki == "P").Sum(p => p.Waga));
                parameters.pickupCallSimplifiedDetails.packagesParams.parcelsWeightSpecified = true;
            }

            // The order type follows the caller's group. orderTypeSpecified was already set in the
            // initializer.
            if (krajowe)
            {
                parameters.orderType = DPDDemoPackageService.pickupCallOrderTypeDPPEnumV1.DOMESTIC;
            }
            else
            {
                parameters.orderType = DPDDemoPackageService.pickupCallOrderTypeDPPEnumV1.INTERNATIONAL;
            }

            // Records that the service accepted the order, so the catch can tell a failed shipment
            // update after acceptance apart from a failed call.
            bool kurierWezwany = false;
            try
            {
                DPDDemoPackageService.packagesPickupCallV4Response response =
                    await sp.packagesPickupCallV4Async(parameters, authData);
                if (response != null && response.@return != null)
                {
                    // Only an "OK" status leads to the shipments being updated. Any other status
                    // falls through to the communication error below.
                    if (response.@return.statusInfo.status == "OK")
                    {
                        kurierWezwany = true;
                        IEnumerable<PrzesylkiKurierskie.Obszary.Przesylki.PKPrzesylki> allprzes = null;
                        if (krajowe)
                        {
                            // The shipment selection uses the same country rule as the parcel
                            // query above, so exactly the shipments that were counted get flagged.
                            allprzes = protokoly.SelectMany(p => p.Przesylki).Where(p => p.NadKraj == "PL");
                        }
                        else
                        {
                            allprzes = protokoly.SelectMany(p => p.Przesylki).Where(p => p.OdbKraj != "PL");
                        }
                        foreach (PrzesylkiKurierskie.Obszary.Przesylki.PKPrzesylki pp in allprzes)
                        {
                            pp.KurierWezwany = true;
                            // Every selected shipment gets the same order number from the reply.
                            pp.KurierNumerWezwania = response.@return.orderNumber;
                            await pp.Zmien(pp.ID);
                        }
                        return Infra.KlasyBazowe.Result<bool>.Success(true, "");
                    }
                }
            }
            catch (Exception e)
            {
                // Once the order was accepted, the exception is returned with that information.
                if (kurierWezwany)
                    return Infra.KlasyBazowe.Result<bool>.Error("Kurier został wezwany, ale nie zapisano zmian przesyłek", "", e);
                e.ToString();
            }

            // Reached when the reply or its body is null, when the status is not "OK", or when an
            // exception happened before the order was accepted.
            if (krajowe)
            {
                return Infra.KlasyBazowe.Result<bool>.Error("Błędy komunikacyjne. Nie wezwano kuriera dla przesyłek krajowych", "");
            }
            else
            {
                return Infra.KlasyBazowe.Result<bool>.Error("Błędy komunikacyjne. Nie wezwano kuriera dla przesyłek zagranicznych", "");
            }
        }
    }
}
