/*
 * Builds a TW-1 title for the decision in decyzja in one of two ways. The first is an XML document
 * handed to CntrlEPodatnik. The second is a filled PDF form that is shown in an external viewer
 * and then stored in the database. FillTW1 is the entry point and must run first, because it loads
 * every value the other methods read into the class fields: the decision, the creditor firm, the
 * debtor, the active reminder and the debtor's city, commune, county and region. When the global
 * parameter 01TytEPOD_ is on, FillTW1 either reopens a document sent earlier or calls eTW, which
 * asks for the form variant and dispatches to eTW1_5internal or eTW1_6internal. Otherwise FillTW1
 * copies the TW-1 template to the temp folder, fills it with V3 or V2 depending on the template's
 * validity date, waits while the file is open in the viewer, and stores the file as it is when the
 * viewer closes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Windows.Forms;
using Infra.Automaty;
using Infra.Bezpieczenstwo;
using Infra.Mandaty.OdsetkiWITD;
using Infra.NFK.FormularzePodatkowe.EPodatnik;
using Infra.NFK.FormularzePodatkowe.Katalog;
using Infra.Standardy;
using Infra.Xml;
using Infra.GarmeTor;
using Microsoft.Win32;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;

namespace Infra.Mandaty.DecyzjeWITD
{
    /// <summary>
    /// Keeps all working data in plain instance fields and declares no constructor, so every field
    /// is valid only after FillTW1 has assigned it. A second FillTW1 call on the same instance
    /// overwrites most fields. gmina, powiat and woj are assigned only when their lookups succeed,
    /// so after a failed lookup they keep the values from an earlier call.
    /// </summary>
    public class TW1FormWITD
    {
        /// <summary>
        /// Decision being processed. FillTW1 sets it first, and every XML builder and PDF fill
        /// method reads it for the title number, dates, amounts, GITD data and account number.
        /// </summary>
        MDTDecyzjeWITD decyzja;
        /// <summary>
        /// Creditor firm record active for the current period. It supplies the creditor name parts,
        /// street, house and flat numbers, postcode, city id, NIP and REGON in both the XML and the
        /// PDF output.
        /// </summary>
        XFirmaCechy firma;
        /// <summary>
        /// Debtor of the decision. Its rodzPlat character selects the person kind: the XML builders
        /// treat '0', 'O' and 'F' as a natural person, V3 accepts '0' and 'O', and V1 and V2 accept
        /// only '0'.
        /// </summary>
        MDTDluznicyWITD dluznik;
        /// <summary>
        /// Active reminder for the decision. Its receipt date becomes the delivery date, and its
        /// nrDec and nrUpomnienia are the keys for the interest rate lookup.
        /// </summary>
        MDTUpomnieniaWITD upom;
        /// <summary>
        /// Debtor's city. It stays null when the lookup in FillTW1 throws. Reading its name
        /// afterwards throws: the PDF fills swallow that exception, but the XML builders let it
        /// propagate.
        /// </summary>
        XSlMiast miasto;
        /// <summary>
        /// Region of the debtor. Together with gmina and powiat it is resolved in FillTW1 as a
        /// chain: city to commune, commune to county, county to region. A failure part-way leaves
        /// the later links unassigned.
        /// </summary>
        XSlWoj woj;
        XSlGmin gmina;
        XSlPow powiat;
        /// <summary>
        /// TW-1 template row valid on the title date. Its bytes are copied to a temp file, and its
        /// obowOd date decides whether V3 or V2 fills the form.
        /// </summary>
        MDTFormularze formul;
        /// <summary>
        /// pdf, form and pdfFormFields are opened in FillTW1 from the temp copy of the template. V1
        /// to V3 write only through pdfFormFields, so they are called after loading and before
        /// pdf.Close.
        /// </summary>
        PdfLoadedDocument pdf;
        PdfLoadedForm form;
        PdfLoadedFormFieldCollection pdfFormFields;
        /// <summary>
        /// Permissions passed into FillTW1. They are handed to every CntrlOdsetkiWITD instance, and
        /// the stored title record takes its login from them.
        /// </summary>
        Infra.Bezpieczenstwo.Uprawnienia upr;

        /// <summary>
        /// Asks the user for the electronic form variant and returns whatever the matching builder
        /// returns. It returns null when the dialog is not confirmed (after a warning toast) or
        /// when Formularz matches neither TW-1(5) nor TW-1(6). FillTW1 stores a record only for a
        /// non-null result, so null means "ask again next time".
        /// </summary>
        string eTW(IWin32Window owner)
        {
            // The using block disposes the dialog even when a builder throws. The builders read
            // the dialog's controls and codes, so they must finish before the dialog is disposed.
            using (Infra.Mandaty.EPodatnik.FrmETW frmETW = new Mandaty.EPodatnik.FrmETW())
            {
                if (frmETW.ShowDialog(owner) == DialogResult.OK)
                {
                    switch (frmETW.Formularz)
                    {
                        case "TW-1(5)":
                            return eTW1_5internal(owner, frmETW);
                        case "TW-1(6)":
                            return eTW1_6internal(owner, frmETW);
                    }
                }
                else
                {
                    InfraToastNotifier.Ostrzezenie("Anulowano wystawianie tytułu wykonawczego", "");
                }
            }

            return null;
        }
        /// <summary>
        /// Builds variant 5 of the TW-1 XML from the fields loaded by FillTW1 and the choices made
        /// in dialog f, serializes it and passes it to CntrlEPodatnik. When that call yields a
        /// number, the number is returned as text. When it yields null or throws, an empty string
        /// is returned, so FillTW1 then stores the tag without a number.
        /// </summary>
        string eTW1_5internal(IWin32Window owner, Infra.Mandaty.EPodatnik.FrmETW f)
        {
            ETw.Forms.TW1_5.TDokument tDokument = new ETw.Forms.TW1_5.TDokument();

            tDokument.OpisDokumentu = new ETw.Forms.TW1_5.OpisDokumentuTyp();
            tDokument.TrescDokumentu = new ETw.Forms.TW1_5.TTrescDokumentu();
            // The content is declared as an XML letter. rodzajSpecified must be true, because
            // under the serializer's Specified convention rodzaj would otherwise be left out.
            tDokument.TrescDokumentu.format = "string";
            tDokument.TrescDokumentu.kodowanie = ETw.Forms.TW1_5.kodowanieTyp.XML;
            tDokument.TrescDokumentu.rodzaj = ETw.Forms.TW1_5.rodzajTyp.pismo;
            tDokument.TrescDokumentu.rodzajSpecified = true;
            tDokument.DaneDokumentu = new ETw.Forms.TW1_5.DaneDokumentuTyp();

            tDokument.TrescDokumentu.Wniosek = new ETw.Forms.TW1_5.TWniosek();
            tDokument.TrescDokumentu.Wniosek.Naglowek = new ETw.Forms.TW1_5.TNaglowekTW1();

            ETw.Forms.TW1_5.TNaglowekTW1 TNaglowekTW1 = tDokument.TrescDokumentu.Wniosek.Naglowek;
            // A new GUID is generated on every call, so sending the same decision again produces a
            // different UUID.
            TNaglowekTW1.UUID = System.Guid.NewGuid().ToString();

            // The file name wraps the title number with a fixed prefix and the variant number; for
            // example, title number A7 gives TW1_A7_5.xml.
            tDokument.TrescDokumentu.Wniosek.Naglowek.NazwaPliku = "TW1_" + decyzja.TitleNumber + "_5.xml";
            tDokument.TrescDokumentu.Wniosek.Naglowek.KodFormularza = new ETw.Forms.TW1_5.TNaglowekTW1KodFormularza();
            tDokument.TrescDokumentu.Wniosek.Naglowek.WariantFormularza = 5;

            // The first two checks find objects that were already assigned above. This chain
            // actually creates only TW1 and its DaneReferencyjne, which nothing set earlier.
            if (tDokument.TrescDokumentu == null)
                tDokument.TrescDokumentu = new ETw.Forms.TW1_5.TTrescDokumentu();
            if (tDokument.TrescDokumentu.Wniosek == null)
                tDokument.TrescDokumentu.Wniosek = new ETw.Forms.TW1_5.TWniosek();
            if (tDokument.TrescDokumentu.Wniosek.TW1 == null)
                tDokument.TrescDokumentu.Wniosek.TW1 = new ETw.Forms.TW1_5.TTW1();
            if (tDokument.TrescDokumentu.Wniosek.TW1.DaneReferencyjne == null)
                tDokument.TrescDokumentu.Wniosek.TW1.DaneReferencyjne = new ETw.Forms.TW1_5.TDaneReferencyjneTW1();

            // Reference data: the signature is the title number, the issue date is the title date,
            // and the document kind is 1. dataTytul must have a value, or .Value throws and the
            // exception leaves the method.
            tDokument.TrescDokumentu.Wniosek.TW1.DaneReferencyjne.Sygnatura = decyzja.TitleNumber;
            tDokument.TrescDokumentu.Wniosek.TW1.DaneReferencyjne.DataWystawienia = decyzja.dataTytul.Value;
            tDokument.TrescDokumentu.Wniosek.TW1.DaneReferencyjne.RodzajDokumentu = 1;

            // Variant 5 takes the tax office code from the dialog as a raw string, whereas variant
            // 6 parses it into an enum.
            tDokument.TrescDokumentu.Wniosek.Naglowek.KodUrzedu = f.UrzadSkarbowyKod;

            tDokument.TrescDokumentu.Wniosek.TW1.Zobowiazany = new ETw.Forms.TW1_5.TTW1Zobowiazany();

            // JEŻELI DŁUŻNIK TO OSOBA FIZYCZNA
            if (dluznik.rodzPlat == '0' || dluznik.rodzPlat == 'O' || dluznik.rodzPlat == 'F')
            {
                // This branch runs for rodzPlat '0', 'O' or 'F'. Any other character, including a
                // space, takes the branch that names the debtor as an organisation.
                ETw.Forms.TW1_5.TTW1ZobowiazanyOsobaFizyczna zobFizyczna = new ETw.Forms.TW1_5.TTW1ZobowiazanyOsobaFizyczna();

                zobFizyczna.Imie = dluznik.nz1;
                // The surname joins nz2 and nz3 with a space and trims the result, so an empty nz3
                // leaves no trailing space: nz2 AB with an empty nz3 gives AB.
                zobFizyczna.Nazwisko = (dluznik.nz2 + " " + dluznik.nz3).Trim();

                // BLOK ADRESU FIZYCZNEGO
                // BRAK ADRESU W UPOMNIENIU
                if (zobFizyczna.Adres == null)
                {
                    // The address is built only when the new object has none. Its parts come from
                    // the debtor record and from the gmina, miasto, powiat and woj fields. If any
                    // of these is null, reading its name throws, and nothing in this method
                    // catches that.
                    zobFizyczna.Adres = new ETw.Forms.TW1_5.TOsobaFizycznaAdres();
                    ETw.Forms.TW1_5.TAdresPolski x = new ETw.Forms.TW1_5.TAdresPolski();
                    zobFizyczna.Adres.Item = x;
                    // The country is fixed to PL by enum member name. Enum.Parse throws if the
                    // generated enum has no member with that name.
                    x.KodKraju = (ETw.Forms.TW1_5.TKodKraju)System.Enum.Parse(typeof(ETw.Forms.TW1_5.TKodKraju), "PL");

                    x.PodzialAdm = new ETw.Forms.TW1_5.TAdresPolskiPodzialAdm();
                    x.PodzialAdm.Item = new ETw.Forms.TW1_5.TAdresPolskiPodzialAdmOpisowy()
                    {
                        Gmina = gmina.nGmina,
                        Miejscowosc = miasto.nMiasta,
                        NazwaUlicy = dluznik.ulica,
                        Powiat = powiat.nPowiat,
                        Wojewodztwo = woj.nWojew,
                    };
                    x.NrDomu = dluznik.nrDomu;
                    // An empty flat number is stored as null instead of an empty string. A null
                    // nrLokalu is not equal to an empty string, so it reaches the else branch and
                    // remains null.
                    if (dluznik.nrLokalu == "")
                        x.NrLokalu = null;
                    else
                        x.NrLokalu = dluznik.nrLokalu;
                    // Dashes are removed from the postcode, so 12-345 becomes 12345; variant 6
                    // keeps the dash. A null kod makes Replace throw.
                    x.KodPocztowy = dluznik.kod.Replace("-", "");
                }



                if (zobFizyczna.AdmId == null)
                    zobFizyczna.AdmId = new ETw.Forms.TW1_5.TOsobaFizycznaMinimalnaAdmId();

                // Items and ItemsElementName are parallel arrays: the element name at index i
                // labels the value at index i. Both lists must therefore grow together and in the
                // same order.
                List<ETw.Forms.TW1_5.ItemsChoiceType2> listaPol = new List<ETw.Forms.TW1_5.ItemsChoiceType2>();
                List<string> wartoscPol = new List<string>();
                // Exactly one identifier is written for a natural person. A value of any length
                // other than 11 is labelled NIP, and a value of exactly 11 characters is labelled
                // PESEL; in both cases the value written is nIP itself. A null nIP throws on
                // Length.
                if (dluznik.nIP.Length != 11)
                {
                    listaPol.Add(ETw.Forms.TW1_5.ItemsChoiceType2.NIP);  // jesli jest to nip to dajemy nip
                    wartoscPol.Add(dluznik.nIP);
                }
                else
                {
                    listaPol.Add(ETw.Forms.TW1_5.ItemsChoiceType2.PESEL); // w przeciwnym wypadku dajemy pesel
                    wartoscPol.Add(dluznik.nIP);
                }
                zobFizyczna.AdmId.Items = wartoscPol.ToArray();
                zobFizyczna.AdmId.ItemsElementName = listaPol.ToArray();

                // Marking the birth date as not specified keeps it out of the serialized output.
                zobFizyczna.DataUrodzeniaSpecified = false;

                zobFizyczna.Odpowiedzialnosc = 1;

                tDokument.TrescDokumentu.Wniosek.TW1.Zobowiazany.Item = zobFizyczna;

            }
            else
            // JEŻELI DŁUŻNIK TO OSOBA NIEFIZYCZNA
            {
                // For an organisation, the name is nz1, nz2 and nz3 joined with single spaces and
                // not trimmed. So nz1 A with two empty parts gives A followed by two spaces.
                ETw.Forms.TW1_5.TTW1ZobowiazanyOsobaNiefizyczna zobNieFizyczny = new ETw.Forms.TW1_5.TTW1ZobowiazanyOsobaNiefizyczna();

                zobNieFizyczny.Nazwa = dluznik.nz1 + " " + dluznik.nz2 + " " + dluznik.nz3;

                // BLOK ADRESU NIEFIZYCZNEGO
                // BRAK ADRESU W UPOMNIENIU

                if (zobNieFizyczny.Adres == null)
                {
                    // The address follows the same rules as in the natural-person branch: an empty
                    // flat number becomes null, dashes are removed from the postcode, and the
                    // division names come from the shared lookup fields.
                    zobNieFizyczny.Adres = new ETw.Forms.TW1_5.TOsobaNiefizycznaAdres();
                    ETw.Forms.TW1_5.TAdresPolski x = new ETw.Forms.TW1_5.TAdresPolski();
                    zobNieFizyczny.Adres.Item = x;

                    x.KodKraju = (ETw.Forms.TW1_5.TKodKraju)System.Enum.Parse(typeof(ETw.Forms.TW1_5.TKodKraju), "PL");

                    x.PodzialAdm = new ETw.Forms.TW1_5.TAdresPolskiPodzialAdm();
                    x.PodzialAdm.Item = new ETw.Forms.TW1_5.TAdresPolskiPodzialAdmOpisowy()
                    {
                        Gmina = gmina.nGmina,
                        Miejscowosc = miasto.nMiasta,
                        NazwaUlicy = dluznik.ulica,
                        Powiat = powiat.nPowiat,
                        Wojewodztwo = woj.nWojew,
                    };
                    x.NrDomu = dluznik.nrDomu;
                    if (dluznik.nrLokalu == "")
                        x.NrLokalu = null;
                    else
                        x.NrLokalu = dluznik.nrLokalu;
                    x.KodPocztowy = dluznik.kod.Replace("-", "");
                }

                if (zobNieFizyczny.AdmId == null)
                    zobNieFizyczny.AdmId = new ETw.Forms.TW1_5.TOsobaNiefizycznaMinimalnaAdmId();

                // Unlike the natural-person branch, each identifier is optional here. NIP is added
                // only when nIP has exactly 11 characters, and REGON only when regon is not empty.
                // An 11-character nIP with regon R gives the names NIP, REGON; a 10-character nIP
                // with an empty regon gives two empty arrays.
                List<ETw.Forms.TW1_5.ItemsChoiceType3> listaPol = new List<ETw.Forms.TW1_5.ItemsChoiceType3>();
                List<string> wartoscPol = new List<string>();
                if (dluznik.nIP.Length == 11)
                {
                    listaPol.Add(ETw.Forms.TW1_5.ItemsChoiceType3.NIP);
                    wartoscPol.Add(dluznik.nIP);
                }
                if (dluznik.regon != "")
                {
                    listaPol.Add(ETw.Forms.TW1_5.ItemsChoiceType3.REGON);
                    wartoscPol.Add(dluznik.regon);
                }
                zobNieFizyczny.AdmId.Items = wartoscPol.ToArray();
                zobNieFizyczny.AdmId.ItemsElementName = listaPol.ToArray();

                zobNieFizyczny.Odpowiedzialnosc = 1;
                tDokument.TrescDokumentu.Wniosek.TW1.Zobowiazany.Item = zobNieFizyczny;

            }

            // The receivable block is filled partly from the dialog (legal act and receivable
            // kind) and partly from the decision (ruling, amounts, dates and reminder costs).
            if (tDokument.TrescDokumentu.Wniosek.TW1.Naleznosc == null)
                tDokument.TrescDokumentu.Wniosek.TW1.Naleznosc =
                    new ETw.Forms.TW1_5.TNaleznosc();



            ETw.Forms.TW1_5.TNaleznosc naleznosc = tDokument.TrescDokumentu.Wniosek.TW1.Naleznosc;
            // The legal act text, its code and the receivable kind text come from controls on
            // dialog f. The rodzaj code 2 and the flag marking the duty as tied to the debtor are
            // set only in this variant.
            naleznosc.AktNormatywny = f.AktNormatywny.Text;

            naleznosc.RodzajNaleznosci = new ETw.Forms.TW1_5.TNaleznoscRodzajNaleznosci();
            naleznosc.RodzajNaleznosci.kodPodstawyPrawnej = f.AktNormatywnyKod;
            naleznosc.RodzajNaleznosci.Value = f.RodzajNaleznosci.Text;
            naleznosc.RodzajNaleznosci.rodzaj = 2;

            naleznosc.InformacjeDotNalPienieznej = new ETw.Forms.TW1_5.TNaleznoscInformacjeDotNalPienieznej();
            naleznosc.InformacjeDotNalPienieznej.ObowiazekScisleZwiazanyZeZobowiazanym = true;

            naleznosc.Obowiazek = new ETw.Forms.TW1_5.TNaleznoscObowiazek();
            ETw.Forms.TW1_5.TNaleznoscObowiazekOrzeczenie orzeczenie = new ETw.Forms.TW1_5.TNaleznoscObowiazekOrzeczenie();
            naleznosc.Obowiazek.Item = orzeczenie;
            // The obligation is expressed as a ruling, so the choice identifier must name
            // Orzeczenie to match the item assigned just above.
            naleznosc.Obowiazek.ItemElementName = ETw.Forms.TW1_5.ItemChoiceType.Orzeczenie;

            // The ruling reference depends on the GITD result. When wskGITD is set and wynikGITD
            // differs from the exact text Utrzymanie dec. w mocy, the GITD decision number and its
            // settlement date are used. Otherwise the local decision number and its issue date are
            // used. wskGITD must have a value or .Value throws.
            if (decyzja.wskGITD.Value && decyzja.wynikGITD != "Utrzymanie dec. w mocy")
            {
                orzeczenie.Value = "Decyzja nr " + decyzja.nrDecGITD;
                orzeczenie.dataWydania = decyzja.dataRozstGITD.Value;
            }
            else
            {
                // The prefixed number is built only when parameter 05NumDec_ holds exactly True,
                // compared case-sensitively. In that case the fixed prefix is followed by the text
                // of 10NumWITD_ and then the decision number.
                MDTParGlob numerWITD = MDTParGlob.DajObiekt("10NumWITD_");
                MDTParGlob numWITD = MDTParGlob.DajObiekt("05NumDec_");

                string numerWITDD = decyzja.nrDec;
                if (numWITD.tekstParam == System.Boolean.TrueString)
                {
                    numerWITDD = "Decyzja nr WITD.DI.0152." + numerWITD.tekstParam;
                    // A slash at index 3 means the part before it has three characters, and that
                    // part gets a leading zero: 123/45 becomes 0123/45, while 1234/45 stays
                    // unchanged. A null nrDec throws on IndexOf.
                    numerWITDD = numerWITDD + (decyzja.nrDec.IndexOf('/') == 3 ? "0" + decyzja.nrDec : decyzja.nrDec);
                }
                else
                {
                    numerWITDD = decyzja.nrDec;
                }

                orzeczenie.Value = numerWITDD;
                orzeczenie.dataWydania = decyzja.dataWystawienia.Value;
            }

            naleznosc.Zobowiazanie = new ETw.Forms.TW1_5.TNaleznoscZobowiazanie();

            // With the interest flag set, the obligation item is an interest block with one
            // position. Without it, the item is a no-interest block with one position. The flag
            // must have a value or .Value throws.
            if (decyzja.InterestIndicator.Value)
            {
                ETw.Forms.TW1_5.TNaleznoscZobowiazanieOdsetki nz =
                    new ETw.Forms.TW1_5.TNaleznoscZobowiazanieOdsetki();
                naleznosc.Zobowiazanie.Item = nz;
                nz.Pozycja = new ETw.Forms.TW1_5.TNaleznoscZobowiazanieOdsetkiPozycja[1];
                nz.Pozycja[0] = new ETw.Forms.TW1_5.TNaleznoscZobowiazanieOdsetkiPozycja();
                MDTUpomnieniaOdsetkiWITD odsetki;
                // The rate is the one stored for the active reminder, looked up by its decision
                // and reminder numbers. An empty stawka makes .Value throw.
                odsetki = MDTUpomnieniaOdsetkiWITD.DajObiektOdsetki(upom.nrDec, upom.nrUpomnienia);
                nz.ItemElementName = ETw.Forms.TW1_5.ItemChoiceType1.stawka;
                nz.Item = odsetki.stawka.Value;
                nz.rodzaj = 1;

                var TNaleznoscZobowiazanieOdsetkiPozycja0 = nz.Pozycja[0];

                // The position amount is the title amount; the interest computed below uses a
                // different base.
                TNaleznoscZobowiazanieOdsetkiPozycja0.Kwota = decyzja.kwotaTytul.Value;

                // wyliczanie odsetek
                decimal kwotaOdsetek = 0;
                CntrlOdsetkiWITD naliczanie = new CntrlOdsetkiWITD(upr);
                // The interest base defaults to the decision amount, and the start term to the
                // payment deadline after changes. zaplata is the sum returned by DajSumeOdsetek up
                // to the title date, and it is passed unchanged to every NaliczOdsetki call.
                decimal kwotaDoOdsetek = decyzja.DecisionAmount.Value;
                System.DateTime? termPlOdsetki = decyzja.TerminPlatnosciPoZmianach();
                decimal zaplata = MDTWplatySzczegolyWITD.DajSumeOdsetek(decyzja, decyzja.dataTytul.Value);

                // obsługa rat
                if (decyzja.wskRaty != null && decyzja.wskRaty.Value)
                {
                    // The instalment path uses the total paid so far as a running credit against
                    // instalments due before the title date. Each instalment uses up credit. Once
                    // the credit is exhausted, the uncovered part accrues interest from that
                    // instalment's date to the title date.
                    if (decyzja.kwotaRaty != null)
                        kwotaDoOdsetek = decyzja.kwotaRaty.Value;
                    DSOdsetkiWITD dRaty = new DSOdsetkiWITD();
                    dRaty.MDTRatyWITD.Clear();
                    MDTRatyWITD.DajWszystkoDlaDecyzji(dRaty, decyzja.nrDec);
                    decimal zplacono = decyzja.Zaplacono();
                    // Worked example: 150 paid and three instalments of 100, all due before the
                    // title date. The first instalment leaves 50 of credit. The second takes the
                    // credit to -50, so interest is charged on 50 from its date and the credit
                    // resets to 0. The third then accrues interest on the full 100.
                    foreach (DSOdsetkiWITD.MDTRatyWITDRow rowRaty in dRaty.MDTRatyWITD.Rows)
                    {
                        DateTime dataRaty = rowRaty.DataRaty;
                        // Instalments due on or after the title date are skipped entirely. Rows
                        // are processed in table order, so termPlOdsetki ends at the last
                        // uncovered instalment in that order; if no instalment is uncovered, it
                        // keeps the deadline.
                        if (dataRaty < decyzja.dataTytul)
                        {
                            zplacono -= rowRaty.KwotaRaty;
                            if (zplacono < 0)
                            {
                                // The negative remainder is flipped to the uncovered amount, for
                                // example -50 becomes 50. The credit is then reset to zero so that
                                // every later due instalment counts in full.
                                zplacono = -zplacono;
                                kwotaOdsetek += naliczanie.NaliczOdsetki(zaplata, zplacono, rowRaty.DataRaty, decyzja.dataTytul.Value, "N", false, true);
                                termPlOdsetki = rowRaty.DataRaty;
                                zplacono = 0;
                            }
                        }
                    }
                }
                else
                {
                    // Without instalments, interest is charged on the amount left after all
                    // payments, from the deadline to the title date: 500 due and 200 paid gives a
                    // base of 300. A null deadline makes termPlOdsetki.Value throw.
                    kwotaOdsetek = naliczanie.NaliczOdsetki(zaplata, kwotaDoOdsetek - decyzja.Zaplacono(), termPlOdsetki.Value,
                        decyzja.dataTytul.Value, "N", false, true);
                }

                // Interest is stated as starting on the day after the deadline, or after the date
                // of the last uncovered instalment.
                TNaleznoscZobowiazanieOdsetkiPozycja0.OdsetkiDniaOd = termPlOdsetki.Value.AddDays(1);
                TNaleznoscZobowiazanieOdsetkiPozycja0.KwotaOdsetek = kwotaOdsetek;
                TNaleznoscZobowiazanieOdsetkiPozycja0.DochodzicDniaDoSpecified = false;
                TNaleznoscZobowiazanieOdsetkiPozycja0.Okres = new ETw.Forms.TW1_5.TNaleznoscZobowiazanieOdsetkiPozycjaOkres();
                TNaleznoscZobowiazanieOdsetkiPozycja0.Okres.DniaDoSpecified = true;
                // The period start depends on parameter 50Miasto. When its upper-cased text
                // contains WROC, the order of preference is the court ruling date, then the GITD
                // receipt date, then the receipt date plus 45 days (day D gives D+45). Otherwise
                // it is the GITD settlement date when wskGITD is set, and the issue date if not.
                // In the WROC GITD case, V2 and V3 write the receipt date plus 31 days instead.
                if (MDTParGlob.DajObiekt("50Miasto").tekstParam.ToUpper().Contains("WROC"))
                {
                    if (decyzja.CourtIndicator.Value)
                    {
                        TNaleznoscZobowiazanieOdsetkiPozycja0.Okres.DniaOd = decyzja.dataRozstSad.Value;
                    }
                    else if (decyzja.wskGITD.Value)
                    {
                        TNaleznoscZobowiazanieOdsetkiPozycja0.Okres.DniaOd = decyzja.dataOtrzGITD.Value;
                    }
                    else
                    {
                        TNaleznoscZobowiazanieOdsetkiPozycja0.Okres.DniaOd =
                            decyzja.dataOtrzymania.Value.AddDays(45);
                    }
                }
                else if (decyzja.wskGITD.Value)
                {
                    TNaleznoscZobowiazanieOdsetkiPozycja0.Okres.DniaOd = decyzja.dataRozstGITD.Value;
                }
                else
                {
                    TNaleznoscZobowiazanieOdsetkiPozycja0.Okres.DniaOd = decyzja.dataWystawienia.Value;
                }

                TNaleznoscZobowiazanieOdsetkiPozycja0.Okres.DniaDoSpecified = false;

            }
            else
            {
                // Without interest, the single position carries the same amount and follows the
                // same period-start rules. The interest amount and the pursue-until date are
                // marked as not specified, so they are left out.
                ETw.Forms.TW1_5.TNaleznoscZobowiazanieBrakOdsetek nz =
                    new ETw.Forms.TW1_5.TNaleznoscZobowiazanieBrakOdsetek();
                naleznosc.Zobowiazanie.Item = nz;
                nz.Pozycja = new ETw.Forms.TW1_5.TNaleznoscZobowiazanieBrakOdsetekPozycja[1];
                nz.Pozycja[0] = new ETw.Forms.TW1_5.TNaleznoscZobowiazanieBrakOdsetekPozycja();
                ETw.Forms.TW1_5.TNaleznoscZobowiazanieBrakOdsetekPozycja TNaleznoscZobowiazanieBrakOdsetekPozycja0 = nz.Pozycja[0];
                TNaleznoscZobowiazanieBrakOdsetekPozycja0.Kwota = decyzja.kwotaTytul.Value;
                TNaleznoscZobowiazanieBrakOdsetekPozycja0.KwotaOdsetekSpecified = false;
                TNaleznoscZobowiazanieBrakOdsetekPozycja0.DochodzicDniaDoSpecified = false;
                TNaleznoscZobowiazanieBrakOdsetekPozycja0.Okres = new ETw.Forms.TW1_5.TNaleznoscZobowiazanieBrakOdsetekPozycjaOkres();
                if (MDTParGlob.DajObiekt("50Miasto").tekstParam.ToUpper().Contains("WROC"))
                {
                    if (decyzja.CourtIndicator.Value)
                    {
                        TNaleznoscZobowiazanieBrakOdsetekPozycja0.Okres.DniaOd = decyzja.dataRozstSad.Value;
                    }
                    else if (decyzja.wskGITD.Value)
                    {
                        TNaleznoscZobowiazanieBrakOdsetekPozycja0.Okres.DniaOd = decyzja.dataOtrzGITD.Value;
                    }
                    else
                    {
                        TNaleznoscZobowiazanieBrakOdsetekPozycja0.Okres.DniaOd =
                            decyzja.dataOtrzymania.Value.AddDays(45);
                    }
                }
                else if (decyzja.wskGITD.Value)
                {
                    TNaleznoscZobowiazanieBrakOdsetekPozycja0.Okres.DniaOd = decyzja.dataRozstGITD.Value;
                }
                else
                {
                    TNaleznoscZobowiazanieBrakOdsetekPozycja0.Okres.DniaOd = decyzja.dataWystawienia.Value;
                }
            }

            // No securities are sent, and further below no other legal basis either.
            naleznosc.Zabezpieczenia = null;

            naleznosc.Doreczenia = new ETw.Forms.TW1_5.TNaleznoscDoreczenia();

            // The reminder cost sent with the delivery is the total cost of reminders for the
            // decision minus payments of type U. For example, costs of 20.00 and U payments of
            // 8.50 give 11.50. The result is not clamped, so it becomes negative when U payments
            // exceed the costs.
            decimal koszty;

            //Wątek 28747 na przełomie upomnień rozbieżne wartości w tabelce i na formularzu
            koszty = MDTUpomnieniaWITD.DajSumeKosztowUpomnienia(decyzja.nrDec) -
                MDTWplatySzczegolyWITD.DajSumeWplat(decyzja, new string[] { "U" });

            var ndTNaleznoscDoreczenia = naleznosc.Doreczenia;
            {
                ETw.Forms.TW1_5.TNaleznoscDoreczeniaUpomnienie nduTNaleznoscDoreczeniaUpomnienie = new ETw.Forms.TW1_5.TNaleznoscDoreczeniaUpomnienie();
                // The delivery date is the receipt date of the active reminder, which must have a
                // value. Variant 5 holds it as a one-element array inside a single reminder item.
                nduTNaleznoscDoreczeniaUpomnienie.dataDoreczenia = new DateTime[]{ upom.dataOtrz.Value };
                nduTNaleznoscDoreczeniaUpomnienie.KosztyUpomnienia = koszty;
                ndTNaleznoscDoreczenia.Item
                    = nduTNaleznoscDoreczeniaUpomnienie;

                naleznosc.InnaPodstawaPrawna = null;

                // Creditor block: the code and name come from the dialog, and the address and
                // identifiers from the active firm record.
                tDokument.TrescDokumentu.Wniosek.TW1.Wierzyciel = new ETw.Forms.TW1_5.TWierzyciel();
                var drugi = tDokument.TrescDokumentu.Wniosek.TW1.Wierzyciel;
                drugi.kodWierzyciela = f.WierzycielUstawowyKod;
                drugi.Nazwa = f.WierzycielUstawowy.Text;
                drugi.Adres = new ETw.Forms.TW1_5.TAdresPolski();
                // The commune, county and region are resolved one step at a time, each inside its
                // own empty catch. A failure leaves that step null, and every later step then
                // dereferences null and lands in its own catch. The null parts become empty
                // strings in the address below.
                XSlMiast miastoWierzyciela = XSlMiast.DajObiekt(firma.idMiejscowosc);
                XSlGmin gminaWierzyciela = null;
                try
                {
                    gminaWierzyciela = XSlGmin.DajObiekt(miastoWierzyciela.lpGmina);
                }
                catch
                {
                }
                XSlPow powiatWierzyciela = null;
                try
                {
                    powiatWierzyciela = XSlPow.GetByNumber(gminaWierzyciela.lpPow);
                }
                catch
                {
                }
                XSlWoj wojWierzyciela = null;
                try
                {
                    wojWierzyciela = XSlWoj.DajObiekt(powiatWierzyciela.RegionCode);
                }
                catch
                {
                }
                drugi.Adres.KodKraju = (ETw.Forms.TW1_5.TKodKraju)Enum.Parse(typeof(ETw.Forms.TW1_5.TKodKraju), "PL");
                // The creditor postcode has its dashes removed, as the debtor's does.
                drugi.Adres.KodPocztowy = firma.kodPoczt.Replace("-", ""); // bez kresek
                drugi.Adres.NrDomu = firma.nrDomu;
                // An empty flat number is sent as null, matching the debtor rule.
                if (firma.nrLokalu == "")
                    drugi.Adres.NrLokalu = null;
                else
                    drugi.Adres.NrLokalu = firma.nrLokalu;
                drugi.Adres.PodzialAdm = new ETw.Forms.TW1_5.TAdresPolskiPodzialAdm();
                drugi.Adres.PodzialAdm.Item = new ETw.Forms.TW1_5.TAdresPolskiPodzialAdmOpisowy()
                {
                    Gmina = gminaWierzyciela == null ? "" : gminaWierzyciela.nGmina,
                    Miejscowosc = miastoWierzyciela.nMiasta,
                    NazwaUlicy = firma.ulica,
                    Powiat = powiatWierzyciela == null ? "" : powiatWierzyciela.nPowiat,
                    Wojewodztwo = wojWierzyciela == null ? "" : wojWierzyciela.nWojew,

                };


                drugi.AdmId = new ETw.Forms.TW1_5.TWierzycielMinimalnyAdmId()
                {
                    NIP = firma.nIP,
                    REGON = firma.regon
                };
                drugi.Beneficjent = new ETw.Forms.TW1_5.TWierzycielBeneficjent();
                // The beneficiary shares the same address object as the creditor, so any change
                // made to one after this point also appears in the other.
                drugi.Beneficjent.Adres = drugi.Adres;
                // The beneficiary name is the value of global parameter 40TytGITD_, which V1 to V3
                // also write to the PDF.
                drugi.Beneficjent.Nazwa = MDTParGlob.DajWartoscParametru("40TytGITD_");
                // All spaces are removed from the account number: 12 3456 7890 becomes 1234567890.
                // The PDF fills write it as stored. A null nrKonta throws.
                drugi.Beneficjent.NrRachunkuPL = decyzja.nrKonta.Replace(" ", "");

                drugi.OsobaUpowazniona = new ETw.Forms.TW1_5.TOsobaUpowazniona();

                drugi.WniosekOWszczecie = 1;

                // Serializes the whole object tree into an XmlDocument; the false argument is
                // passed to XmlCreator unchanged.
                System.Xml.XmlDocument dokument = new XmlCreator<ETw.Forms.TW1_5.TDokument>(false).Create(tDokument);

                // The result wrapper is what CntrlEPodatnik accepts. It is marked as created, and
                // the title number becomes its name.
                WynikKonstrukcjiFormularza w = new WynikKonstrukcjiFormularza()
                {
                    CzyUtworzono = true,
                    RodzajFormularza = RodzajFormularzaEnum.KodKreskowy,
                    Nazwa = decyzja.TitleNumber,
                    FormularzXML = dokument
                };

                try
                {
                    // A non-null result is returned as text. FillTW1 then stores it after the eTW
                    // tag, so a later FillTW1 call opens the document by that number.
                    int? rv = new CntrlEPodatnik().PrzekazFormularzDoEPodatnikaOtworzOknoGlowne(w, owner);
                    if (rv != null)
                    {
                        // wysylka zakonczona komunikatem zwrotnym od MF
                        return rv.ToString();
                    }
                    else
                    {
                        // wysylka zakonczona uruchomieniem okna "korespondencja"
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    // A failure in the handover shows an error dialog and returns an empty string.
                    // FillTW1 then stores the tag without a number, and the next call only shows a
                    // warning.
                    OknaDialogowe.ErrorSzablon(owner, ex);
                    return "";
                }
            }

        }

        /// <summary>
        /// Builds variant 6 of the TW-1 XML from the same data, and with the same amount, interest,
        /// date and cost rules, as the variant 5 builder; it returns the same kinds of result. The
        /// generated types differ. Personal data sit under DaneOsobowe. The office code is an enum.
        /// The administrative division is a list of named parts. Postcodes keep their dash and
        /// carry a post office name. The header gets neither a UUID nor a file name.
        /// </summary>
        string eTW1_6internal(IWin32Window owner, Infra.Mandaty.EPodatnik.FrmETW f)
        {
            ETw.Forms.TW1_6.DokumentTyp tDokument = new ETw.Forms.TW1_6.DokumentTyp();

            tDokument.OpisDokumentu = new ETw.Forms.TW1_6.OpisDokumentuTyp();
            tDokument.TrescDokumentu = new ETw.Forms.TW1_6.TrescDokumentuTyp1();
            tDokument.TrescDokumentu.format = "string";
            tDokument.TrescDokumentu.kodowanie = ETw.Forms.TW1_6.kodowanieTyp.XML;
            tDokument.TrescDokumentu.rodzaj = ETw.Forms.TW1_6.rodzajTyp.pismo;
            tDokument.TrescDokumentu.rodzajSpecified = true;
            tDokument.DaneDokumentu = new ETw.Forms.TW1_6.DaneDokumentuTyp();

            tDokument.TrescDokumentu.Wniosek = new ETw.Forms.TW1_6.TWniosek();
            tDokument.TrescDokumentu.Wniosek.Naglowek = new ETw.Forms.TW1_6.TNaglowek();
            tDokument.TrescDokumentu.Wniosek.Naglowek.KodFormularza = new ETw.Forms.TW1_6.TNaglowekKodFormularza();
            // Only the form code object and the variant number 6 are set in the header. The office
            // code is added below after parsing.
            tDokument.TrescDokumentu.Wniosek.Naglowek.WariantFormularza = 6;

            if (tDokument.TrescDokumentu == null)
                tDokument.TrescDokumentu = new ETw.Forms.TW1_6.TrescDokumentuTyp1();
            if (tDokument.TrescDokumentu.Wniosek == null)
                tDokument.TrescDokumentu.Wniosek = new ETw.Forms.TW1_6.TWniosek();
            if (tDokument.TrescDokumentu.Wniosek.TW1 == null)
                tDokument.TrescDokumentu.Wniosek.TW1 = new ETw.Forms.TW1_6.TTW1();
            if (tDokument.TrescDokumentu.Wniosek.TW1.DaneReferencyjne == null)
                tDokument.TrescDokumentu.Wniosek.TW1.DaneReferencyjne = new ETw.Forms.TW1_6.TDaneReferencyjne();

            tDokument.TrescDokumentu.Wniosek.TW1.DaneReferencyjne.Sygnatura = decyzja.TitleNumber;
            tDokument.TrescDokumentu.Wniosek.TW1.DaneReferencyjne.DataWystawienia = decyzja.dataTytul.Value;
            tDokument.TrescDokumentu.Wniosek.TW1.DaneReferencyjne.RodzajDokumentu = 1;

            // The office code is parsed into TKodUS by prefixing it with Item, so code 1234 gives
            // member Item1234. A code with no such member makes Enum.Parse throw, and the
            // exception leaves the method.
            tDokument.TrescDokumentu.Wniosek.Naglowek.KodUrzedu = (ETw.Forms.TW1_6.TKodUS)Enum.Parse(typeof(ETw.Forms.TW1_6.TKodUS), "Item" + f.UrzadSkarbowyKod);

            tDokument.TrescDokumentu.Wniosek.TW1.Zobowiazany = new ETw.Forms.TW1_6.TZobowiazany();

            // JEŻELI DŁUŻNIK TO OSOBA FIZYCZNA
            if (dluznik.rodzPlat == '0' || dluznik.rodzPlat == 'O' || dluznik.rodzPlat == 'F')
            {
                ETw.Forms.TW1_6.TZobowiazanyOsobaFizyczna zobFizyczna = new ETw.Forms.TW1_6.TZobowiazanyOsobaFizyczna();

                // Name, address and identifiers of a natural person live inside DaneOsobowe, which
                // is created when the new object has none.
                if (zobFizyczna.DaneOsobowe == null)
                    zobFizyczna.DaneOsobowe = new ETw.Forms.TW1_6.TOsobaFizycznaPelna();

                zobFizyczna.DaneOsobowe.Imie = dluznik.nz1;
                zobFizyczna.DaneOsobowe.Nazwisko = (dluznik.nz2 + " " + dluznik.nz3).Trim();

                // BLOK ADRESU FIZYCZNEGO
                // BRAK ADRESU W UPOMNIENIU
                if (zobFizyczna.DaneOsobowe.Adres == null)
                {
                    zobFizyczna.DaneOsobowe.Adres = new ETw.Forms.TW1_6.TOsobaFizycznaAdres();
                    ETw.Forms.TW1_6.TAdresPolski x = new ETw.Forms.TW1_6.TAdresPolski();
                    zobFizyczna.DaneOsobowe.Adres.Item = x;
                    x.KodKraju = (ETw.Forms.TW1_6.TKodKraju)System.Enum.Parse(typeof(ETw.Forms.TW1_6.TKodKraju), "PL");

                    ETw.Forms.TW1_6.TAdresPolskiPodzialAdm TAdresPolskiPodzialAdm = new ETw.Forms.TW1_6.TAdresPolskiPodzialAdm();
                    // ItemsElementName and Items are parallel arrays listing region, county and
                    // commune, in that order. The names and the values must stay index-aligned.
                    TAdresPolskiPodzialAdm.ItemsElementName = new ETw.Forms.TW1_6.ItemsChoiceType3[]{
                        ETw.Forms.TW1_6.ItemsChoiceType3.Wojewodztwo,
                        ETw.Forms.TW1_6.ItemsChoiceType3.Powiat,
                        ETw.Forms.TW1_6.ItemsChoiceType3.Gmina,
                    };
                    TAdresPolskiPodzialAdm.Items = new string[]{
                        woj.nWojew,
                        powiat.nPowiat,
                        gmina.nGmina,
                    };
                    x.PodzialAdm = TAdresPolskiPodzialAdm;

                    x.Ulica = dluznik.ulica;
                    x.NrDomu = dluznik.nrDomu;
                    if (dluznik.nrLokalu == "")
                        x.NrLokalu = null;
                    else
                        x.NrLokalu = dluznik.nrLokalu;
                    x.Miejscowosc = miasto.nMiasta;
                    // The postcode is kept as stored, dash included, and the debtor's post office
                    // is added; variant 5 strips the dash and has no post office.
                    x.KodPocztowy = dluznik.kod;
                    x.Poczta = dluznik.poczta;
                }

                if (zobFizyczna.DaneOsobowe.AdmId == null)
                    zobFizyczna.DaneOsobowe.AdmId = new ETw.Forms.TW1_6.TOsobaFizycznaMinimalnaAdmId();

                List<ETw.Forms.TW1_6.ItemsChoiceType2> listaPol = new List<ETw.Forms.TW1_6.ItemsChoiceType2>();
                List<string> wartoscPol = new List<string>();
                // The same single-identifier rule as in variant 5 applies: exactly 11 characters
                // are labelled PESEL, and any other length is labelled NIP.
                if (dluznik.nIP.Length != 11)
                {
                    listaPol.Add(ETw.Forms.TW1_6.ItemsChoiceType2.NIP);  // jesli jest to nip to dajemy nip
                    wartoscPol.Add(dluznik.nIP);
                }
                else
                {
                    listaPol.Add(ETw.Forms.TW1_6.ItemsChoiceType2.PESEL); // w przeciwnym wypadku dajemy pesel
                    wartoscPol.Add(dluznik.nIP);
                }
                zobFizyczna.DaneOsobowe.AdmId.Items = wartoscPol.ToArray();
                zobFizyczna.DaneOsobowe.AdmId.ItemsElementName = listaPol.ToArray();

                zobFizyczna.DaneOsobowe.DataUrodzeniaSpecified = false;


                tDokument.TrescDokumentu.Wniosek.TW1.Zobowiazany.Item = zobFizyczna;

            }
            else
            // JEŻELI DŁUŻNIK TO OSOBA NIEFIZYCZNA
            {
                ETw.Forms.TW1_6.TZobowiazanyOsobaNiefizyczna zobNieFizyczny = new ETw.Forms.TW1_6.TZobowiazanyOsobaNiefizyczna();

                // The organisation's data are wrapped in a TOsobaNiefizyczna that is created every
                // time, so the null checks below act on that fresh object.
                zobNieFizyczny.DaneOsobowe = new ETw.Forms.TW1_6.TOsobaNiefizyczna();

                zobNieFizyczny.DaneOsobowe.Nazwa = dluznik.nz1 + " " + dluznik.nz2 + " " + dluznik.nz3;

                // BLOK ADRESU NIEFIZYCZNEGO
                // BRAK ADRESU W UPOMNIENIU

                if (zobNieFizyczny.DaneOsobowe.Adres == null)
                {
                    zobNieFizyczny.DaneOsobowe.Adres = new ETw.Forms.TW1_6.TOsobaNiefizycznaAdres();
                    ETw.Forms.TW1_6.TAdresPolski x = new ETw.Forms.TW1_6.TAdresPolski();
                    zobNieFizyczny.DaneOsobowe.Adres.Item = x;

                    x.KodKraju = (ETw.Forms.TW1_6.TKodKraju)System.Enum.Parse(typeof(ETw.Forms.TW1_6.TKodKraju), "PL");

                    ETw.Forms.TW1_6.TAdresPolskiPodzialAdm TAdresPolskiPodzialAdm = new ETw.Forms.TW1_6.TAdresPolskiPodzialAdm();
                    TAdresPolskiPodzialAdm.ItemsElementName = new ETw.Forms.TW1_6.ItemsChoiceType3[]{
                        ETw.Forms.TW1_6.ItemsChoiceType3.Wojewodztwo,
                        ETw.Forms.TW1_6.ItemsChoiceType3.Powiat,
                        ETw.Forms.TW1_6.ItemsChoiceType3.Gmina,
                    };
                    TAdresPolskiPodzialAdm.Items = new string[]{
                        woj.nWojew,
                        powiat.nPowiat,
                        gmina.nGmina,
                    };
                    x.PodzialAdm = TAdresPolskiPodzialAdm;
                    x.Ulica = dluznik.ulica;
                    x.NrDomu = dluznik.nrDomu;
                    if (dluznik.nrLokalu == "")
                        x.NrLokalu = null;
                    else
                        x.NrLokalu = dluznik.nrLokalu;
                    x.Miejscowosc = miasto.nMiasta;
                    x.KodPocztowy = dluznik.kod;
                    x.Poczta = dluznik.poczta;
                }

                if (zobNieFizyczny.DaneOsobowe.AdmId == null)
                    zobNieFizyczny.DaneOsobowe.AdmId = new ETw.Forms.TW1_6.TOsobaNiefizycznaMinimalnaAdmId();

                // The same optional identifier rule as in variant 5 applies: NIP only for exactly
                // 11 characters, and REGON only when it is not empty. Both arrays can end up
                // empty.
                List<ETw.Forms.TW1_6.ItemsChoiceType4> listaPol = new List<ETw.Forms.TW1_6.ItemsChoiceType4>();
                List<string> wartoscPol = new List<string>();
                if (dluznik.nIP.Length == 11)
                {
                    listaPol.Add(ETw.Forms.TW1_6.ItemsChoiceType4.NIP);
                    wartoscPol.Add(dluznik.nIP);
                }
                if (dluznik.regon != "")
                {
                    listaPol.Add(ETw.Forms.TW1_6.ItemsChoiceType4.REGON);
                    wartoscPol.Add(dluznik.regon);
                }
                zobNieFizyczny.DaneOsobowe.AdmId.Items = wartoscPol.ToArray();
                zobNieFizyczny.DaneOsobowe.AdmId.ItemsElementName = listaPol.ToArray();

                tDokument.TrescDokumentu.Wniosek.TW1.Zobowiazany.Item = zobNieFizyczny;

            }

            if (tDokument.TrescDokumentu.Wniosek.TW1.Naleznosc == null)
                tDokument.TrescDokumentu.Wniosek.TW1.Naleznosc =
                    new ETw.Forms.TW1_6.TNaleznosc();



            ETw.Forms.TW1_6.TNaleznosc naleznosc = tDokument.TrescDokumentu.Wniosek.TW1.Naleznosc;
            // Variant 6 sets neither a rodzaj code on the receivable kind nor the block about the
            // duty being tied to the debtor.
            naleznosc.AktNormatywny = f.AktNormatywny.Text;

            naleznosc.RodzajNaleznosci = new ETw.Forms.TW1_6.TNaleznoscRodzajNaleznosci();
            naleznosc.RodzajNaleznosci.kodPodstawyPrawnej = f.AktNormatywnyKod;
            naleznosc.RodzajNaleznosci.Value = f.RodzajNaleznosci.Text;

            naleznosc.Obowiazek = new ETw.Forms.TW1_6.TNaleznoscObowiazek();
            ETw.Forms.TW1_6.TNaleznoscObowiazekOrzeczenie orzeczenie = new ETw.Forms.TW1_6.TNaleznoscObowiazekOrzeczenie();
            naleznosc.Obowiazek.Item = orzeczenie;
            naleznosc.Obowiazek.ItemElementName = ETw.Forms.TW1_6.ItemChoiceType.Orzeczenie;

            // The ruling reference follows the same rule as in variant 5: a GITD ruling unless its
            // result is Utrzymanie dec. w mocy, otherwise the local decision number, prefixed when
            // 05NumDec_ is exactly True.
            if (decyzja.wskGITD.Value && decyzja.wynikGITD != "Utrzymanie dec. w mocy")
            {
                orzeczenie.Value = "Decyzja nr " + decyzja.nrDecGITD;
                orzeczenie.dataWydania = decyzja.dataRozstGITD.Value;
            }
            else
            {
                MDTParGlob numerWITD = MDTParGlob.DajObiekt("10NumWITD_");
                MDTParGlob numWITD = MDTParGlob.DajObiekt("05NumDec_");

                string numerWITDD = decyzja.nrDec;
                if (numWITD.tekstParam == System.Boolean.TrueString)
                {
                    numerWITDD = "Decyzja nr WITD.DI.0152." + numerWITD.tekstParam;
                    numerWITDD = numerWITDD + (decyzja.nrDec.IndexOf('/') == 3 ? "0" + decyzja.nrDec : decyzja.nrDec);
                }
                else
                {
                    numerWITDD = decyzja.nrDec;
                }

                orzeczenie.Value = numerWITDD;
                orzeczenie.dataWydania = decyzja.dataWystawienia.Value;
            }

            naleznosc.Zobowiazanie = new ETw.Forms.TW1_6.TNaleznoscZobowiazanie();

            if (decyzja.InterestIndicator.Value)
            {
                ETw.Forms.TW1_6.TNaleznoscZobowiazanieOdsetki nz =
                    new ETw.Forms.TW1_6.TNaleznoscZobowiazanieOdsetki();
                naleznosc.Zobowiazanie.Item = nz;
                nz.Pozycja = new ETw.Forms.TW1_6.TNaleznoscZobowiazanieOdsetkiPozycja[1];
                nz.Pozycja[0] = new ETw.Forms.TW1_6.TNaleznoscZobowiazanieOdsetkiPozycja();
                MDTUpomnieniaOdsetkiWITD odsetki;
                odsetki = MDTUpomnieniaOdsetkiWITD.DajObiektOdsetki(upom.nrDec, upom.nrUpomnienia);
                // The rate goes directly into stawka, instead of into a choice item with an
                // element name as in variant 5.
                nz.stawka = odsetki.stawka.Value;
                nz.rodzaj = 1;

                var TNaleznoscZobowiazanieOdsetkiPozycja0 = nz.Pozycja[0];
                TNaleznoscZobowiazanieOdsetkiPozycja0.Kwota = decyzja.kwotaTytul.Value;

                // wyliczanie odsetek
                decimal kwotaOdsetek = 0;
                CntrlOdsetkiWITD naliczanie = new CntrlOdsetkiWITD(upr);
                decimal kwotaDoOdsetek = decyzja.DecisionAmount.Value;
                // The interest computation matches variant 5 step for step: the base, the
                // deadline, zaplata and the running credit over instalments due before the title
                // date.
                System.DateTime? termPlOdsetki = decyzja.TerminPlatnosciPoZmianach();
                decimal zaplata = MDTWplatySzczegolyWITD.DajSumeOdsetek(decyzja, decyzja.dataTytul.Value);

                // obsługa rat
                if (decyzja.wskRaty != null && decyzja.wskRaty.Value)
                {
                    if (decyzja.kwotaRaty != null)
                        kwotaDoOdsetek = decyzja.kwotaRaty.Value;
                    DSOdsetkiWITD dRaty = new DSOdsetkiWITD();
                    dRaty.MDTRatyWITD.Clear();
                    MDTRatyWITD.DajWszystkoDlaDecyzji(dRaty, decyzja.nrDec);
                    decimal zplacono = decyzja.Zaplacono();
                    foreach (DSOdsetkiWITD.MDTRatyWITDRow rowRaty in dRaty.MDTRatyWITD.Rows)
                    {
                        DateTime dataRaty = rowRaty.DataRaty;
                        if (dataRaty < decyzja.dataTytul)
                        {
                            zplacono -= rowRaty.KwotaRaty;
                            if (zplacono < 0)
                            {
                                zplacono = -zplacono;
                                kwotaOdsetek += naliczanie.NaliczOdsetki(zaplata, zplacono, rowRaty.DataRaty, decyzja.dataTytul.Value, "N", false, true);
                                termPlOdsetki = rowRaty.DataRaty;
                                zplacono = 0;
                            }
                        }
                    }
                }
                else
                {
                    kwotaOdsetek = naliczanie.NaliczOdsetki(zaplata, kwotaDoOdsetek - decyzja.Zaplacono(), termPlOdsetki.Value,
                        decyzja.dataTytul.Value, "N", false, true);
                }

                TNaleznoscZobowiazanieOdsetkiPozycja0.OdsetkiDniaOd = termPlOdsetki.Value.AddDays(1);
                // Variant 6 needs the interest amount explicitly marked as specified, otherwise it
                // would be left out of the output.
                TNaleznoscZobowiazanieOdsetkiPozycja0.KwotaOdsetekSpecified = true;
                TNaleznoscZobowiazanieOdsetkiPozycja0.KwotaOdsetek = kwotaOdsetek;
                TNaleznoscZobowiazanieOdsetkiPozycja0.DochodzicDniaDoSpecified = false;
                TNaleznoscZobowiazanieOdsetkiPozycja0.Okres = new ETw.Forms.TW1_6.TNaleznoscZobowiazanieOdsetkiPozycjaOkres();
                TNaleznoscZobowiazanieOdsetkiPozycja0.Okres.DniaDoSpecified = true;
                if (MDTParGlob.DajObiekt("50Miasto").tekstParam.ToUpper().Contains("WROC"))
                {
                    if (decyzja.CourtIndicator.Value)
                    {
                        TNaleznoscZobowiazanieOdsetkiPozycja0.Okres.DniaOd = decyzja.dataRozstSad.Value;
                    }
                    else if (decyzja.wskGITD.Value)
                    {
                        TNaleznoscZobowiazanieOdsetkiPozycja0.Okres.DniaOd = decyzja.dataOtrzGITD.Value;
                    }
                    else
                    {
                        TNaleznoscZobowiazanieOdsetkiPozycja0.Okres.DniaOd =
                            decyzja.dataOtrzymania.Value.AddDays(45);
                    }
                }
                else if (decyzja.wskGITD.Value)
                {
                    TNaleznoscZobowiazanieOdsetkiPozycja0.Okres.DniaOd = decyzja.dataRozstGITD.Value;
                }
                else
                {
                    TNaleznoscZobowiazanieOdsetkiPozycja0.Okres.DniaOd = decyzja.dataWystawienia.Value;
                }
                TNaleznoscZobowiazanieOdsetkiPozycja0.Okres.DniaDoSpecified = false;

            }
            else
            {
                ETw.Forms.TW1_6.TNaleznoscZobowiazanieBrakOdsetek nz =
                    new ETw.Forms.TW1_6.TNaleznoscZobowiazanieBrakOdsetek();
                naleznosc.Zobowiazanie.Item = nz;
                nz.Pozycja = new ETw.Forms.TW1_6.TNaleznoscZobowiazanieBrakOdsetekPozycja[1];
                nz.Pozycja[0] = new ETw.Forms.TW1_6.TNaleznoscZobowiazanieBrakOdsetekPozycja();
                ETw.Forms.TW1_6.TNaleznoscZobowiazanieBrakOdsetekPozycja TNaleznoscZobowiazanieBrakOdsetekPozycja0 = nz.Pozycja[0];
                TNaleznoscZobowiazanieBrakOdsetekPozycja0.Kwota = decyzja.kwotaTytul.Value;
                // In the no-interest position, variant 6 also marks the interest start date as not
                // specified.
                TNaleznoscZobowiazanieBrakOdsetekPozycja0.OdsetkiDniaOdSpecified = false;
                TNaleznoscZobowiazanieBrakOdsetekPozycja0.KwotaOdsetekSpecified = false;
                TNaleznoscZobowiazanieBrakOdsetekPozycja0.DochodzicDniaDoSpecified = false;
                TNaleznoscZobowiazanieBrakOdsetekPozycja0.Okres = new ETw.Forms.TW1_6.TNaleznoscZobowiazanieBrakOdsetekPozycjaOkres();
                if (MDTParGlob.DajObiekt("50Miasto").tekstParam.ToUpper().Contains("WROC"))
                {
                    if (decyzja.CourtIndicator.Value)
                    {
                        TNaleznoscZobowiazanieBrakOdsetekPozycja0.Okres.DniaOd = decyzja.dataRozstSad.Value;
                    }
                    else if (decyzja.wskGITD.Value)
                    {
                        TNaleznoscZobowiazanieBrakOdsetekPozycja0.Okres.DniaOd = decyzja.dataOtrzGITD.Value;
                    }
                    else
                    {
                        TNaleznoscZobowiazanieBrakOdsetekPozycja0.Okres.DniaOd =
                            decyzja.dataOtrzymania.Value.AddDays(45);
                    }
                }
                else if (decyzja.wskGITD.Value)
                {
                    TNaleznoscZobowiazanieBrakOdsetekPozycja0.Okres.DniaOd = decyzja.dataRozstGITD.Value;
                }
                else
                {
                    TNaleznoscZobowiazanieBrakOdsetekPozycja0.Okres.DniaOd = decyzja.dataWystawienia.Value;
                }
            }

            // No securities and no other legal basis are sent in this variant either.
            naleznosc.Zabezpieczenia = null;

            naleznosc.Doreczenia = new ETw.Forms.TW1_6.TNaleznoscDoreczenia();

            decimal koszty;

            //Wątek 28747 na przełomie upomnień rozbieżne wartości w tabelce i na formularzu
            koszty = MDTUpomnieniaWITD.DajSumeKosztowUpomnienia(decyzja.nrDec) -
                MDTWplatySzczegolyWITD.DajSumeWplat(decyzja, new string[] { "U" });

            var ndTNaleznoscDoreczenia = naleznosc.Doreczenia;

            // Delivery is an array with a single entry that holds both the reminder receipt date
            // and the computed cost (reminder costs minus U payments).
            ndTNaleznoscDoreczenia.Items = new ETw.Forms.TW1_6.TNaleznoscDoreczeniaKosztyUpomnienia[] {
                new ETw.Forms.TW1_6.TNaleznoscDoreczeniaKosztyUpomnienia(){
                    dataDoreczenia = upom.dataOtrz.Value,
                    Value = koszty,
                },
            };


            naleznosc.InnaPodstawaPrawna = null;

            // The creditor's commune, county and region are resolved in the same chain of separate
            // empty catches as in variant 5, with missing parts written as empty strings.
            tDokument.TrescDokumentu.Wniosek.TW1.Wierzyciel = new ETw.Forms.TW1_6.TTW1Wierzyciel();
            var drugi = tDokument.TrescDokumentu.Wniosek.TW1.Wierzyciel;
            drugi.kodWierzyciela = f.WierzycielUstawowyKod;
            drugi.Nazwa = f.WierzycielUstawowy.Text;
            drugi.Adres = new ETw.Forms.TW1_6.TAdresPolski();
            XSlMiast miastoWierzyciela = XSlMiast.DajObiekt(firma.idMiejscowosc);
            XSlGmin gminaWierzyciela = null;
            try
            {
                gminaWierzyciela = XSlGmin.DajObiekt(miastoWierzyciela.lpGmina);
            }
            catch
            {
            }
            XSlPow powiatWierzyciela = null;
            try
            {
                powiatWierzyciela = XSlPow.GetByNumber(gminaWierzyciela.lpPow);
            }
            catch
            {
            }
            XSlWoj wojWierzyciela = null;
            try
            {
                wojWierzyciela = XSlWoj.DajObiekt(powiatWierzyciela.RegionCode);
            }
            catch
            {
            }
            drugi.Adres.KodKraju = (ETw.Forms.TW1_6.TKodKraju)Enum.Parse(typeof(ETw.Forms.TW1_6.TKodKraju), "PL");
            // The creditor postcode keeps its dash. The city name serves both as locality and as
            // post office name.
            drugi.Adres.KodPocztowy = firma.kodPoczt;
            drugi.Adres.Miejscowosc = miastoWierzyciela.nMiasta;
            drugi.Adres.NrDomu = firma.nrDomu;
            if (firma.nrLokalu == "")
                drugi.Adres.NrLokalu = null;
            else
                drugi.Adres.NrLokalu = firma.nrLokalu;
            drugi.Adres.Poczta = miastoWierzyciela.nMiasta;
            drugi.Adres.Ulica = firma.ulica;
            drugi.Adres.PodzialAdm = new ETw.Forms.TW1_6.TAdresPolskiPodzialAdm();
            // The parts are listed in the order region, county, commune, parallel to the value
            // array below. Any part that could not be resolved becomes an empty string.
            drugi.Adres.PodzialAdm.ItemsElementName = new ETw.Forms.TW1_6.ItemsChoiceType3[]{
                        ETw.Forms.TW1_6.ItemsChoiceType3.Wojewodztwo,
                        ETw.Forms.TW1_6.ItemsChoiceType3.Powiat,
                        ETw.Forms.TW1_6.ItemsChoiceType3.Gmina,
                    };
            drugi.Adres.PodzialAdm.Items = new string[]{
                        wojWierzyciela == null ? "" : wojWierzyciela.nWojew,
                        powiatWierzyciela == null ? "" : powiatWierzyciela.nPowiat,
                        gminaWierzyciela == null ? "" : gminaWierzyciela.nGmina,
                    };


            // NIP and REGON are set directly on the creditor rather than in an identifier object.
            drugi.NIP = firma.nIP;
            drugi.REGON = firma.regon;
            drugi.Beneficjent = new ETw.Forms.TW1_6.TTW1WierzycielBeneficjent();
            drugi.Beneficjent.Adres = drugi.Adres;
            drugi.Beneficjent.Nazwa = MDTParGlob.DajWartoscParametru("40TytGITD_");
            // The account number has its spaces removed, as in variant 5.
            drugi.Beneficjent.NrRachunkuPL = decyzja.nrKonta.Replace(" ", "");

            // The request to start proceedings is an enum member in this variant, instead of the
            // number 1 used in variant 5.
            drugi.WniosekOWszczecie = ETw.Forms.TW1_6.TTW1WierzycielWniosekOWszczecie.Napodstawieart26ustawywnoszęowszczęcieegzekucjiadministracyjnej;

            System.Xml.XmlDocument dokument = new XmlCreator<ETw.Forms.TW1_6.DokumentTyp>(false).Create(tDokument);

            WynikKonstrukcjiFormularza w = new WynikKonstrukcjiFormularza()
            {
                CzyUtworzono = true,
                RodzajFormularza = RodzajFormularzaEnum.KodKreskowy,
                Nazwa = decyzja.TitleNumber,
                FormularzXML = dokument
            };

            try
            {
                int? rv = new CntrlEPodatnik().PrzekazFormularzDoEPodatnikaOtworzOknoGlowne(w, owner);
                if (rv != null)
                {
                    // wysylka zakonczona komunikatem zwrotnym od MF
                    return rv.ToString();
                }
                else
                {
                    // wysylka zakonczona uruchomieniem okna "korespondencja"
                    return "";
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon(owner, ex);
                return "";
            }

        }
        /// <summary>
        /// Fills the oldest template's field names (1, 2, A1_…, E_…, F_…) and ticks checkboxes with
        /// the value Yes. Each SetField call has its own empty catch, so a missing field or a null
        /// value skips that one field silently while the rest continue. FillTW1 calls only V2 or
        /// V3.
        /// </summary>
        void V1()
        {
            try
            {
                pdfFormFields.SetField("1", decyzja.TitleNumber);
            }
            catch (Exception)
            {
            }
            try
            {
                // The title date uses the current culture's short date format, as every date in
                // the PDF fills does.
                pdfFormFields.SetField("2", decyzja.dataTytul.Value.ToShortDateString());
            }
            catch
            {
            }
            try
            {
                pdfFormFields.SetField("3_1", "Yes"); // jedyna i słuszna- wzięte z formularza
            }
            catch
            {
            }

            // Only rodzPlat '0' ticks the natural-person box here. V3 also accepts 'O', and the
            // XML builders also accept 'F'.
            if (dluznik.rodzPlat == '0') // osoba fizyczna
            {
                try
                {
                    pdfFormFields.SetField("A1_1_1", "Yes");
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    pdfFormFields.SetField("A1_1_2", "Yes");
                }
                catch
                {
                }
            }
            try
            {
                pdfFormFields.SetField("A1_2_1", "Yes"); // zawsze polska
            }
            catch
            {
            }
            try
            {
                // The debtor name is nz1, nz2 and nz3 joined with spaces and not trimmed, for
                // every debtor kind.
                pdfFormFields.SetField("A1_4", dluznik.nz1 + " " + dluznik.nz2 + " " + dluznik.nz3);
            }
            catch
            {
            }
            try
            {
                pdfFormFields.SetField("A1_5", "POLSKA");
            }
            catch
            {
            }

            try
            {
                // The region, county and commune are written upper-cased with a leading space. A
                // null lookup field makes this throw into the empty catch, so the field stays
                // blank.
                pdfFormFields.SetField("A1_6", " " + woj.nWojew.ToUpper());
            }
            catch
            {
            }
            try
            {
                pdfFormFields.SetField("A1_7", " " + powiat.nPowiat.ToUpper());
            }
            catch
            {
            }
            try
            {
                pdfFormFields.SetField("A1_8", " " + gmina.nGmina.ToUpper());
            }
            catch
            {
            }
            try
            {
                pdfFormFields.SetField("A1_9", dluznik.ulica);
            }
            catch
            {
            }

            try
            {
                pdfFormFields.SetField("A1_12", miasto.nMiasta.ToUpper());
            }
            catch
            {
            }
            try
            {
                pdfFormFields.SetField("A1_13", dluznik.kod);
            }
            catch
            {
            }
            try
            {
                pdfFormFields.SetField("A1_14", dluznik.poczta.ToUpper());
            }
            catch
            {
            }

            try
            {
                pdfFormFields.SetField("A1_15", dluznik.nIP);
            }
            catch
            {
            }

            try
            {
                pdfFormFields.SetField("A1_17", dluznik.regon);
            }
            catch
            {
            }
            try
            {
                // The legal act and the receivable kind come from global parameters here, whereas
                // the XML builders take them from the dialog.
                string etykieta = MDTParGlob.DajWartoscParametru("10TytAktNor_");
                pdfFormFields.SetField("E_1", etykieta); // etykieta bez DajTextObiektu()
            }
            catch
            {
            }
            try
            {
                string etykieta = MDTParGlob.DajWartoscParametru("20TytRodz_");
                pdfFormFields.SetField("E_2", etykieta); // etykieta bez DajTextObiektu()
            }
            catch
            {
            }
            try
            {
                pdfFormFields.SetField("E_3_3", "Yes");
            }
            catch
            {
            }

            // Only the exact wynikGITD text Uchylenie dec. w całości -nałożenie kary puts the GITD
            // decision number into E_4. V2, V3 and the XML builders instead accept any GITD result
            // other than Utrzymanie dec. w mocy.
            if (decyzja.wskGITD.Value && decyzja.wynikGITD == "Uchylenie dec. w całości -nałożenie kary")
            {
                try
                {
                    pdfFormFields.SetField("E_4", decyzja.nrDecGITD);
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    string numerWITD = MDTParGlob.DajWartoscParametru("30TytPodst_"); // staly tekst
                    // The prefix from parameter 30TytPodst_ is followed by the decision number,
                    // zero-padded when the slash is at index 3, so 123/45 gives 0123/45.
                    numerWITD = numerWITD + (decyzja.nrDec.IndexOf('/') == 3 ? "0" + decyzja.nrDec : decyzja.nrDec);
                    pdfFormFields.SetField("E_4", numerWITD);
                }
                catch
                {
                }
            }
            try
            {
                pdfFormFields.SetField("E_5", decyzja.dataWystawienia.Value.ToShortDateString());
            }
            catch
            {
            }

            try
            {
                pdfFormFields.SetField("E_6_4", "Yes");
            }
            catch
            {
            }
            try
            {
                pdfFormFields.SetField("E_9", upom.dataOtrz.Value.ToShortDateString());
            }
            catch
            {
            }

            try
            {
                // The cost here is the raw text of parameter 100KosztUpom_, not the computed
                // reminder cost used by V2, V3 and the XML builders.
                string koszty = MDTParGlob.DajWartoscParametru("100KosztUpom_");
                pdfFormFields.SetField("E_10", koszty);
            }
            catch
            {
            }

            try
            {
                // The amount is formatted with two decimals using the current culture's decimal
                // separator.
                pdfFormFields.SetField("E1_1", decyzja.kwotaTytul.Value.ToString("f2"));
            }
            catch
            {
            }
            // The date in E1_5 follows the same exact-text GITD test as E_4: the GITD settlement
            // date, or else the issue date.
            if (decyzja.wskGITD.Value && decyzja.wynikGITD == "Uchylenie dec. w całości -nałożenie kary")
            {
                try
                {
                    pdfFormFields.SetField("E1_5", decyzja.dataRozstGITD.Value.ToShortDateString());
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    pdfFormFields.SetField("E1_5", decyzja.dataWystawienia.Value.ToShortDateString());
                }
                catch
                {
                }
            }

            // The creditor name is parameters 10Wierz1_ and 20Wierz2_ joined and trimmed. If a
            // lookup throws, that part stays empty. Only when both parts are blank are the firm's
            // four name parts used instead.
            try
            {
                string n = "";
                string i = "";
                try
                {
                    n = MDTParGlob.DajWartoscParametru("10Wierz1_");
                }
                catch
                {
                }
                try
                {
                    i = MDTParGlob.DajWartoscParametru("20Wierz2_");
                }
                catch
                {
                }
                string straz;
                if ((string.IsNullOrWhiteSpace(n)) && (string.IsNullOrWhiteSpace(i)))
                {
                    straz = (firma.naFirmy1 + " " + firma.naFirmy2 + " " + firma.naFirmy3 + " " + firma.naFirmy4).Trim();
                }
                else
                {
                    straz = (n + " " + i).Trim();
                }
                pdfFormFields.SetField("F_1", straz);
            }
            catch
            {
            }
            try
            {
                // The address is written on two lines. The first holds street and house number,
                // with /flat added only when there is a flat number, so street U, house 5, flat 2
                // gives U 5/2. The second line, after CR LF, holds postcode and city.
                pdfFormFields.SetField("F_2", firma.ulica + " " + firma.nrDomu + (!string.IsNullOrEmpty(firma.nrLokalu) ? "/" + firma.nrLokalu : "")
                    + "\r\n" + firma.kodPoczt + " " + XSlMiast.DajObiekt(firma.idMiejscowosc).nMiasta);
            }
            catch
            {
            }
            try
            {
                pdfFormFields.SetField("F_3", firma.nIP);
            }
            catch
            {
            }
            try
            {
                pdfFormFields.SetField("F_4", firma.regon);
            }
            catch
            {
            }
            try
            {
                string lbl = MDTParGlob.DajWartoscParametru("40TytGITD_");
                pdfFormFields.SetField("F_5", lbl);
            }
            catch
            {
            }
            try
            {
                // The account number is written as stored, with its spaces, unlike the XML.
                pdfFormFields.SetField("F_6", decyzja.nrKonta);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills templates valid before the cutoff checked in FillTW1, using field names prefixed
        /// P_ and the checkbox value Yes. Each write's boolean result is checked. When diagnostics
        /// are on, a false result or an exception shows a message box with a short label; otherwise
        /// failures are silent. The interest block and the 50Miasto lookup are not wrapped in a
        /// try, so their exceptions leave V2 and reach FillTW1, whose finally still closes the PDF.
        /// </summary>
        void V2()
        {
            // Diagnostics are on only when parameter 10KomDiag exists and its text is exactly
            // True. The existence check runs first, so DajObiekt is called only for an existing
            // parameter.
            bool komDiag = MDTParGlob.CzyIstnieje("10KomDiag") && MDTParGlob.DajObiekt("10KomDiag").tekstParam == System.Boolean.TrueString;
            try
            {
                var w = pdfFormFields.SetField("P_01", decyzja.TitleNumber);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("p_01  w2={0}", w));
                }
            }
            catch (Exception)
            {
                if (komDiag)
                    MessageBox.Show("1");
            }
            try
            {
                var w = pdfFormFields.SetField("P_02", decyzja.dataTytul.Value.ToShortDateString());
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("p_02  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("2");
            }
            try
            {
                var w = pdfFormFields.SetField("P_03_01", "Yes"); // jedyna i słuszna- wzięte z formularza
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("p_03_01  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("3_1");
            }

            // Only rodzPlat '0' ticks the natural-person box; every other value ticks the second
            // box.
            if (dluznik.rodzPlat == '0') // osoba fizyczna
            {
                try
                {
                    var w = pdfFormFields.SetField("P_A1_01_01", "Yes");
                    if (komDiag && w == false)
                    {
                        MessageBox.Show("p_a1_01_01 ");
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("A1_1_1");
                }
            }
            else
            {
                try
                {
                    var w = pdfFormFields.SetField("P_A1_01_02", "Yes");
                    if (komDiag && w == false)
                    {
                        MessageBox.Show("P_A1_01_02 ");
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("7B");
                }
            }
            try
            {
                var w = pdfFormFields.SetField("P_A1_02_01", "Yes"); // zawsze polska
                if (komDiag && w == false)
                {
                    MessageBox.Show("P_A1_02_01 ");
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_2_1");
            }
            try
            {
                var w = pdfFormFields.SetField("P_A1_04", dluznik.nz1 + " " + dluznik.nz2 + " " + dluznik.nz3);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_04  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_4");
            }
            try
            {
                var w = pdfFormFields.SetField("P_A1_05", "POLSKA");
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_05  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_5");
            }

            try
            {
                var w = pdfFormFields.SetField("P_A1_06", " " + woj.nWojew.ToUpper());
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_06  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_6");
            }
            try
            {
                var w = pdfFormFields.SetField("P_A1_07", " " + powiat.nPowiat.ToUpper());
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_07  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_7");
            }
            try
            {
                var w = pdfFormFields.SetField("P_A1_08", " " + gmina.nGmina.ToUpper());
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_08  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_8");
            }
            try
            {
                var w = pdfFormFields.SetField("P_A1_09", dluznik.ulica);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_09  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_9");
            }
            try
            {
                // Unlike V1, this template also receives the house and flat numbers as separate
                // fields.
                var w = pdfFormFields.SetField("P_A1_10", dluznik.nrDomu);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_10  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_9");
            }
            try
            {
                // The flat number is passed as stored, so an empty or null value goes to SetField
                // unchanged.
                var w = pdfFormFields.SetField("P_A1_11", dluznik.nrLokalu);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_11  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_9");
            }

            try
            {
                var w = pdfFormFields.SetField("P_A1_12", miasto.nMiasta.ToUpper());
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_12  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_12");
            }
            try
            {
                var w = pdfFormFields.SetField("P_A1_13", dluznik.kod);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_13  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_13");
            }
            try
            {
                // In this template A1_14 receives the upper-cased post office name, whereas V3
                // uses A1_14 for an identifier.
                var w = pdfFormFields.SetField("P_A1_14", dluznik.poczta.ToUpper());
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_14  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_14");
            }

            try
            {
                var w = pdfFormFields.SetField("P_A1_15", dluznik.nIP);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_15  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_15");
            }

            try
            {
                var w = pdfFormFields.SetField("P_A1_17", dluznik.regon);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_17  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_17");
            }
            try
            {
                string etykieta = MDTParGlob.DajWartoscParametru("10TytAktNor_");
                var w = pdfFormFields.SetField("P_E_01", etykieta); // etykieta bez DajTextObiektu()
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_E_01  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("E_1");
            }
            try
            {
                string etykieta = MDTParGlob.DajWartoscParametru("20TytRodz_");
                var w = pdfFormFields.SetField("P_E_02", etykieta); // etykieta bez DajTextObiektu()
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_E_02  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("E_2");
            }
            try
            {
                var w = pdfFormFields.SetField("P_E_03_03", "Yes");
                if (komDiag && w == false)
                {
                    MessageBox.Show("P_E_03_03 ");
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("E_3_3");
            }

            // The GITD number is chosen when wskGITD is set and the result is anything but
            // Utrzymanie dec. w mocy, as in the XML builders.
            if (decyzja.wskGITD.Value && decyzja.wynikGITD != "Utrzymanie dec. w mocy")
            {
                try
                {
                    var w = pdfFormFields.SetField("P_E_04", decyzja.nrDecGITD);
                    if (komDiag && w == false)
                    {
                        MessageBox.Show(string.Format("P_E_04  w2={0}", w));
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("E_4");
                }
            }
            else
            {
                try
                {
                    // The decision number follows the same rules as in the XML builders but
                    // without the leading Decyzja nr text: prefixed only when 05NumDec_ is exactly
                    // True, and zero-padded when the slash is at index 3.
                    MDTParGlob numerWITD = MDTParGlob.DajObiekt("10NumWITD_");
                    MDTParGlob numWITD = MDTParGlob.DajObiekt("05NumDec_");

                    string numerWITDD = decyzja.nrDec;
                    if (numWITD.tekstParam == System.Boolean.TrueString)
                    {
                        numerWITDD = "WITD.DI.0152." + numerWITD.tekstParam;
                        numerWITDD = numerWITDD + (decyzja.nrDec.IndexOf('/') == 3 ? "0" + decyzja.nrDec : decyzja.nrDec);
                    }
                    else
                    {
                        numerWITDD = decyzja.nrDec;
                    }

                    var w = pdfFormFields.SetField("P_E_04", numerWITDD);
                    if (komDiag && w == false)
                    {
                        MessageBox.Show(string.Format("P_E_04  w2={0}", w));
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("E_4");
                }
            }
            try
            {
                // P_E_05 is first set to the issue date and then overwritten by the inner branch.
                // Its final value is the GITD settlement date when wskGITD is set and the result
                // is not Utrzymanie dec. w mocy, and otherwise the issue date.
                var w = pdfFormFields.SetField("P_E_05", decyzja.dataWystawienia.Value.ToShortDateString());
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_E_05  w2={0}", w));
                }
                if (decyzja.wskGITD.Value && decyzja.wynikGITD != "Utrzymanie dec. w mocy")
                {
                    try
                    {
                        var w4 = pdfFormFields.SetField("P_E_05", decyzja.dataRozstGITD.Value.ToShortDateString());
                        if (komDiag && w4 == false)
                        {
                            MessageBox.Show(string.Format("P_E_05  w4={0}", w4));
                        }
                    }
                    catch
                    {
                        if (komDiag)
                            MessageBox.Show("E_5");
                    }
                }
                else
                {
                    try
                    {
                        var w4 = pdfFormFields.SetField("P_E_05", decyzja.dataWystawienia.Value.ToShortDateString());
                        if (komDiag && w4 == false)
                        {
                            MessageBox.Show(string.Format("P_E_05  w4={0}", w4));
                        }
                    }
                    catch
                    {
                        if (komDiag)
                            MessageBox.Show("E_5");
                    }
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("E_5");
            }

            // With interest, box P_E_06_01 is ticked and the rate is written; without interest,
            // box P_E_06_07 is ticked instead.
            if (decyzja.InterestIndicator.Value)
            {
                try
                {
                    var w = pdfFormFields.SetField("P_E_06_01", "Yes");
                    if (komDiag && w == false)
                    {
                        MessageBox.Show("P_E_06_01 ");
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("E_6_4");
                }
                try
                {
                    // This template takes the rate from MDTUpomnieniaOdsetki, while the XML
                    // builders and V3 use MDTUpomnieniaOdsetkiWITD. The rate is written with two
                    // decimals followed by a percent sign.
                    MDTUpomnieniaOdsetki odsetki;
                    odsetki = MDTUpomnieniaOdsetki.DajObiektOdsetki(upom.nrDec, upom.nrUpomnienia);
                    var w = pdfFormFields.SetField("P_E_07", odsetki.stawka.Value.ToString("f2") + "%");
                    if (komDiag && w == false)
                    {
                        MessageBox.Show(string.Format("P_E_07  w2={0}", w));
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("E_6_4");
                }
            }
            else
            {
                try
                {
                    var w = pdfFormFields.SetField("P_E_06_07", "Yes");
                    if (komDiag && w == false)
                    {
                        MessageBox.Show("P_E_06_07 ");
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("E_6_4");
                }
            }
            try
            {
                var w = pdfFormFields.SetField("P_E_09", upom.dataOtrz.Value.ToShortDateString());
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_E_09  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("E_9");
            }

            try
            {
                // The cost is computed as reminder costs minus U payments and formatted with two
                // decimals, the same value that the XML builders send.
                decimal koszty = MDTUpomnieniaWITD.DajSumeKosztowUpomnienia(decyzja.nrDec) -
                    MDTWplatySzczegolyWITD.DajSumeWplat(decyzja, new string[] { "U" });
                string sKoszty = koszty.ToString("f2");
                var w = pdfFormFields.SetField("P_E_10", sKoszty);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_E_10  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("E_10");
            }


            try
            {
                var w = pdfFormFields.SetField("P_E1_01", decyzja.kwotaTytul.Value.ToString("f2"));
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_E1_01  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("E1_1");
            }

            if (decyzja.InterestIndicator.Value)
            {
                // Uses the same interest rules as the XML builders: the running credit over
                // instalments due before the title date, or a single base of amount minus
                // payments. Here zaplata is fetched inside the loop for each uncovered instalment,
                // with the same arguments each time.
                decimal kwotaOdsetek = 0;
                CntrlOdsetkiWITD naliczanie = new CntrlOdsetkiWITD(upr);
                decimal kwotaDoOdsetek = decyzja.DecisionAmount.Value;
                System.DateTime? termPlOdsetki = decyzja.TerminPlatnosciPoZmianach();

                if (decyzja.wskRaty != null && decyzja.wskRaty.Value)
                {
                    if (decyzja.kwotaRaty != null)
                        kwotaDoOdsetek = decyzja.kwotaRaty.Value;
                    DSOdsetkiWITD dRaty = new DSOdsetkiWITD();
                    dRaty.MDTRatyWITD.Clear();
                    MDTRatyWITD.DajWszystkoDlaDecyzji(dRaty, decyzja.nrDec);
                    decimal zplacono = decyzja.Zaplacono();
                    foreach (DSOdsetkiWITD.MDTRatyWITDRow rowRaty in dRaty.MDTRatyWITD.Rows)
                    {
                        DateTime dataRaty = rowRaty.DataRaty;
                        if (dataRaty < decyzja.dataTytul)
                        {
                            zplacono -= rowRaty.KwotaRaty;
                            if (zplacono < 0)
                            {
                                zplacono = -zplacono;
                                decimal zaplata = MDTWplatySzczegolyWITD.DajSumeOdsetek(decyzja, decyzja.dataTytul.Value);
                                kwotaOdsetek += naliczanie.NaliczOdsetki(zaplata, zplacono, rowRaty.DataRaty, decyzja.dataTytul.Value, "N", false, true);
                                termPlOdsetki = rowRaty.DataRaty;
                                zplacono = 0;
                            }
                        }
                    }
                }
                else
                {
                    decimal zaplata = MDTWplatySzczegolyWITD.DajSumeOdsetek(decyzja, decyzja.dataTytul.Value);
                    kwotaOdsetek = naliczanie.NaliczOdsetki(zaplata, kwotaDoOdsetek - decyzja.Zaplacono(), termPlOdsetki.Value,
                        decyzja.dataTytul.Value, "N", false, true);
                }

                // The interest start date (deadline plus one day) and the amount with two decimals
                // are written outside any try, so a SetField exception here leaves V2.
                var w = pdfFormFields.SetField("P_E1_02", termPlOdsetki.Value.AddDays(1).ToShortDateString());
                var w2 = pdfFormFields.SetField("P_E1_03", kwotaOdsetek.ToString("F2"));
                if (komDiag)
                {
                    if (w == false)
                        MessageBox.Show(string.Format("P_E1_02  w2={0}", w));
                    if (w2 == false)
                        MessageBox.Show(string.Format("P_E1_03  w4={0}", w2));
                }
            }

            // The period start follows the 50Miasto rules of the XML builders, except in the WROC
            // GITD case, where 31 days are added to the GITD receipt date.
            if (MDTParGlob.DajObiekt("50Miasto").tekstParam.ToUpper().Contains("WROC"))
            {
                if (decyzja.CourtIndicator.Value)
                {
                    try
                    {
                        var w = pdfFormFields.SetField("P_E1_05", decyzja.dataRozstSad.Value.ToShortDateString());
                        if (komDiag && w == false)
                        {
                            MessageBox.Show(string.Format("P_E1_05  w2={0}", w));
                        }
                    }
                    catch
                    {
                        if (komDiag)
                            MessageBox.Show("E1_5");
                    }
                }
                else if (decyzja.wskGITD.Value)
                {
                    try
                    {
                        // For example, a GITD receipt on day D is written as D+31, whereas without
                        // a GITD decision the receipt date plus 45 is used.
                        var w = pdfFormFields.SetField("P_E1_05", decyzja.dataOtrzGITD.Value.AddDays(31).ToShortDateString());
                        if (komDiag && w == false)
                        {
                            MessageBox.Show(string.Format("P_E1_05  w2={0}", w));
                        }
                    }
                    catch
                    {
                        if (komDiag)
                            MessageBox.Show("E1_5");
                    }
                }
                else
                {
                    try
                    {
                        var w = pdfFormFields.SetField("P_E1_05", decyzja.dataOtrzymania.Value.AddDays(45).ToShortDateString());
                        if (komDiag && w == false)
                        {
                            MessageBox.Show(string.Format("P_E1_05  w2={0}", w));
                        }
                    }
                    catch
                    {
                        if (komDiag)
                            MessageBox.Show("E1_5");
                    }
                }
            }
            else if (decyzja.wskGITD.Value)
            {
                try
                {
                    var w = pdfFormFields.SetField("P_E1_05", decyzja.dataRozstGITD.Value.ToShortDateString());
                    if (komDiag && w == false)
                    {
                        MessageBox.Show(string.Format("P_E1_05  w2={0}", w));
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("E1_5");
                }
            }
            else
            {
                try
                {
                    var w = pdfFormFields.SetField("P_E1_05", decyzja.dataWystawienia.Value.ToShortDateString());
                    if (komDiag && w == false)
                    {
                        MessageBox.Show(string.Format("P_E1_05  w2={0}", w));
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("E1_5");
                }
            }

            try
            {
                string n = ""; string i = "";
                try { n = MDTParGlob.DajWartoscParametru("10Wierz1_"); }
                catch { }
                try { i = MDTParGlob.DajWartoscParametru("20Wierz2_"); }
                catch { }
                string straz;
                // Same fallback as in V1: the firm's four name parts are used only when both
                // creditor parameters are blank or unreadable.
                if ((string.IsNullOrWhiteSpace(n)) && (string.IsNullOrWhiteSpace(i)))
                {
                    straz = (firma.naFirmy1 + " " + firma.naFirmy2 + " " + firma.naFirmy3 + " " + firma.naFirmy4).Trim();
                }
                else
                {
                    straz = (n + " " + i).Trim();
                }
                var w = pdfFormFields.SetField("P_F_01", straz);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_F_01  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("F_1");
            }
            try
            {
                // Same two-line creditor address as in V1. The city is read again here, and a
                // failing lookup drops the whole field into the catch.
                var w = pdfFormFields.SetField("P_F_02", firma.ulica + " " + firma.nrDomu + (!string.IsNullOrEmpty(firma.nrLokalu) ? "/" + firma.nrLokalu : "") + "\r\n" + firma.kodPoczt + " " + XSlMiast.DajObiekt(firma.idMiejscowosc).nMiasta);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_F_02  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("F_2");
            }
            try
            {
                var w = pdfFormFields.SetField("P_F_03", firma.nIP);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_F_03  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("F_3");
            }
            try
            {
                var w = pdfFormFields.SetField("P_F_04", firma.regon);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_F_04  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("F_4");
            }
            try
            {
                string lbl = MDTParGlob.DajWartoscParametru("40TytGITD_");
                var w = pdfFormFields.SetField("P_F_05", lbl);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_F_05  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("F_5");
            }
            try
            {
                var w = pdfFormFields.SetField("P_F_06", decyzja.nrKonta);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_F_06  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("F_6");
            }
        }

        /// <summary>
        /// Fills templates valid from the cutoff date onwards. It uses unprefixed field names in
        /// sections A1, D, D1 and E, and ticks checkboxes with the value On. Diagnostics work as in
        /// V2. Again the interest block and the 50Miasto lookup sit outside any try, so their
        /// exceptions reach FillTW1.
        /// </summary>
        void V3()
        {
            bool komDiag = MDTParGlob.CzyIstnieje("10KomDiag") && MDTParGlob.DajObiekt("10KomDiag").tekstParam == System.Boolean.TrueString;
            try
            {
                bool w = pdfFormFields.SetField("1", decyzja.TitleNumber);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("p_01  w2={0}", w));
                }
            }
            catch (Exception)
            {
                if (komDiag)
                    MessageBox.Show("1");
            }
            try
            {
                bool w = pdfFormFields.SetField("2", decyzja.dataTytul.Value.ToShortDateString());
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("p_02  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("2");
            }
            try
            {
                // This template's checkboxes expect On, where V1 and V2 write Yes.
                bool w = pdfFormFields.SetField("3_1", "On"); // jedyna i słuszna- wzięte z formularza
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("p_03_01  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("3_1");
            }

            // rodzPlat '0' or 'O' ticks the natural-person box; any other value ticks the second
            // box.
            if (dluznik.rodzPlat == '0' || dluznik.rodzPlat == 'O') // osoba fizyczna
            {
                try
                {
                    bool w = pdfFormFields.SetField("A1_1_1", "On");
                    if (komDiag && w == false)
                    {
                        MessageBox.Show("p_a1_01_01 ");
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("A1_1_1");
                }
            }
            else
            {
                try
                {
                    bool w = pdfFormFields.SetField("A1_1_2", "On");
                    if (komDiag && w == false)
                    {
                        MessageBox.Show("P_A1_01_02 ");
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("7B");
                }
            }
            try
            {
                bool w = pdfFormFields.SetField("A1_2_1", "On"); // zawsze polska
                if (komDiag && w == false)
                {
                    MessageBox.Show("P_A1_02_01 ");
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_2_1");
            }
            try
            {
                bool w = pdfFormFields.SetField("A1_4", dluznik.nz1 + " " + dluznik.nz2 + " " + dluznik.nz3);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_04  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_4");
            }
            try
            {
                bool w = pdfFormFields.SetField("A1_5", "POLSKA");
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_05  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_5");
            }

            try
            {
                bool w = pdfFormFields.SetField("A1_6", " " + woj.nWojew.ToUpper());
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_06  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_6");
            }
            try
            {
                bool w = pdfFormFields.SetField("A1_7", " " + powiat.nPowiat.ToUpper());
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_07  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_7");
            }
            try
            {
                bool w = pdfFormFields.SetField("A1_8", " " + gmina.nGmina.ToUpper());
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_08  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_8");
            }
            try
            {
                bool w = pdfFormFields.SetField("A1_9", dluznik.ulica);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_09  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_9");
            }
            try
            {
                // The house and flat numbers are written as stored; an empty flat number is passed
                // through unchanged.
                bool w = pdfFormFields.SetField("A1_10", dluznik.nrDomu);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_10  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_9");
            }
            try
            {
                bool w = pdfFormFields.SetField("A1_11", dluznik.nrLokalu);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_11 w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_9");
            }

            try
            {
                bool w = pdfFormFields.SetField("A1_12", miasto.nMiasta.ToUpper());
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_12 w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_12");
            }
            try
            {
                bool w = pdfFormFields.SetField("A1_13", dluznik.kod);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_13 w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_13");
            }

            // An 11-character nIP goes into A1_15 and any other length, or none, into A1_14.
            if (dluznik.nIP != null && dluznik.nIP.Length == 11)
            {
                try
                {
                    bool w = pdfFormFields.SetField("A1_15", dluznik.nIP);
                    if (komDiag && w == false)
                    {
                        MessageBox.Show(string.Format("P_A1_15 w2={0}", w));
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("A1_15");
                }
            }
            else
            {
                try
                {
                    bool w = pdfFormFields.SetField("A1_14", dluznik.nIP);
                    if (komDiag && w == false)
                    {
                        MessageBox.Show(string.Format("P_A1_14 w2={0}", w));
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("A1_14");
                }
            }

            try
            {
                // REGON goes to a field named with the P_ prefix even in this template.
                bool w = pdfFormFields.SetField("P_A1_16", dluznik.regon);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("P_A1_16  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("A1_16");
            }
            try
            {
                string etykieta = MDTParGlob.DajWartoscParametru("10TytAktNor_");
                bool w = pdfFormFields.SetField("D_1", etykieta); // etykieta bez DajTextObiektu()
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("D_01  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("D_1");
            }
            try
            {
                string etykieta = MDTParGlob.DajWartoscParametru("20TytRodz_");
                bool w = pdfFormFields.SetField("D_2", etykieta); // etykieta bez DajTextObiektu()
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("D_2  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("D_2");
            }
            try
            {
                bool w = pdfFormFields.SetField("D_3_3", "On");
                if (komDiag && w == false)
                {
                    MessageBox.Show("D_3_3 ");
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("D_3_3");
            }

            // Same GITD choice for the decision number in D_4 as in V2: any GITD result other than
            // Utrzymanie dec. w mocy.
            if (decyzja.wskGITD.Value && decyzja.wynikGITD != "Utrzymanie dec. w mocy")
            {
                try
                {
                    bool w = pdfFormFields.SetField("D_4", decyzja.nrDecGITD);
                    if (komDiag && w == false)
                    {
                        MessageBox.Show(string.Format("D_4  w2={0}", w));
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("D_4");
                }
            }
            else
            {
                try
                {
                    MDTParGlob numerWITD = MDTParGlob.DajObiekt("10NumWITD_");
                    MDTParGlob numWITD = MDTParGlob.DajObiekt("05NumDec_");

                    string numerWITDD = decyzja.nrDec;
                    if (numWITD.tekstParam == System.Boolean.TrueString)
                    {
                        numerWITDD = "WITD.DI.0152." + numerWITD.tekstParam;
                        numerWITDD = numerWITDD + (decyzja.nrDec.IndexOf('/') == 3 ? "0" + decyzja.nrDec : decyzja.nrDec);
                    }
                    else
                    {
                        numerWITDD = decyzja.nrDec;
                    }

                    bool w = pdfFormFields.SetField("D_4", numerWITDD);
                    if (komDiag && w == false)
                    {
                        MessageBox.Show(string.Format("D_4  w2={0}", w));
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("D_4");
                }
            }
            try
            {
                // D_5 is written once, by whichever branch applies: the GITD settlement date or
                // the issue date.
                if (decyzja.wskGITD.Value && decyzja.wynikGITD != "Utrzymanie dec. w mocy")
                {
                    try
                    {
                        bool w4 = pdfFormFields.SetField("D_5", decyzja.dataRozstGITD.Value.ToShortDateString());
                        if (komDiag && w4 == false)
                        {
                            MessageBox.Show(string.Format("D_5  w4={0}", w4));
                        }
                    }
                    catch
                    {
                        if (komDiag)
                            MessageBox.Show("D_5");
                    }
                }
                else
                {
                    try
                    {
                        bool w4 = pdfFormFields.SetField("D_5", decyzja.dataWystawienia.Value.ToShortDateString());
                        if (komDiag && w4 == false)
                        {
                            MessageBox.Show(string.Format("D_5  w4={0}", w4));
                        }
                    }
                    catch
                    {
                        if (komDiag)
                            MessageBox.Show("D_5");
                    }
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("D_5");
            }

            try
            {
                // D_6_2 is ticked for every title, regardless of the decision's data.
                bool w = pdfFormFields.SetField("D_6_2", "On");
                if (komDiag && w == false)
                {
                    MessageBox.Show("D_6_2 ");
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("D_6_2");
            }


            // With interest, D_7_1 is ticked and the rate from the reminder's interest row goes
            // into D_8; without interest, D_7_6 is ticked.
            if (decyzja.InterestIndicator.Value)
            {
                try
                {
                    bool w = pdfFormFields.SetField("D_7_1", "On");
                    if (komDiag && w == false)
                    {
                        MessageBox.Show("D_7_1 ");
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("D_7_1");
                }
                try
                {
                    MDTUpomnieniaOdsetkiWITD odsetki;
                    odsetki = MDTUpomnieniaOdsetkiWITD.DajObiektOdsetki(upom.nrDec, upom.nrUpomnienia);
                    bool w = pdfFormFields.SetField("D_8", odsetki.stawka.Value.ToString("f2") + "%");
                    if (komDiag && w == false)
                    {
                        MessageBox.Show(string.Format("D_8  w2={0}", w));
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("D_8");
                }
            }
            else
            {
                try
                {
                    bool w = pdfFormFields.SetField("D_7_6", "On");
                    if (komDiag && w == false)
                    {
                        MessageBox.Show("D_7_6 ");
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("D_7_6");
                }
            }
            try
            {
                bool w = pdfFormFields.SetField("D_11", upom.dataOtrz.Value.ToShortDateString());
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("D_11  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("D_11");
            }

            try
            {
                // The delivery cost is the same computed value as in V2 and the XML builders,
                // formatted with two decimals.
                decimal koszty = MDTUpomnieniaWITD.DajSumeKosztowUpomnienia(decyzja.nrDec) -
                    MDTWplatySzczegolyWITD.DajSumeWplat(decyzja, new string[] { "U" });
                string sKoszty = koszty.ToString("f2");
                bool w = pdfFormFields.SetField("D_12", sKoszty);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("D_12  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("D_12");
            }


            try
            {
                bool w = pdfFormFields.SetField("D1_1", decyzja.kwotaTytul.Value.ToString("f2"));
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("D1_1  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("D1_1");
            }

            if (decyzja.InterestIndicator.Value)
            {
                decimal kwotaOdsetek = 0;
                CntrlOdsetkiWITD naliczanie = new CntrlOdsetkiWITD(upr);
                decimal kwotaDoOdsetek = decyzja.DecisionAmount.Value;
                System.DateTime? termPlOdsetki = decyzja.TerminPlatnosciPoZmianach();
                // zaplata is read once before the loop here, as in the XML builders, and reused
                // for every uncovered instalment.
                decimal zaplata = MDTWplatySzczegolyWITD.DajSumeOdsetek(decyzja, decyzja.dataTytul.Value);

                if (decyzja.wskRaty != null && decyzja.wskRaty.Value)
                {
                    if (decyzja.kwotaRaty != null)
                        kwotaDoOdsetek = decyzja.kwotaRaty.Value;
                    DSOdsetkiWITD dRaty = new DSOdsetkiWITD();
                    dRaty.MDTRatyWITD.Clear();
                    MDTRatyWITD.DajWszystkoDlaDecyzji(dRaty, decyzja.nrDec);
                    decimal zplacono = decyzja.Zaplacono();
                    foreach (DSOdsetkiWITD.MDTRatyWITDRow rowRaty in dRaty.MDTRatyWITD.Rows)
                    {
                        DateTime dataRaty = rowRaty.DataRaty;
                        if (dataRaty < decyzja.dataTytul)
                        {
                            zplacono -= rowRaty.KwotaRaty;
                            if (zplacono < 0)
                            {
                                zplacono = -zplacono;
                                kwotaOdsetek += naliczanie.NaliczOdsetki(zaplata, zplacono, rowRaty.DataRaty, decyzja.dataTytul.Value, "N", false, true);
                                termPlOdsetki = rowRaty.DataRaty;
                                zplacono = 0;
                            }
                        }
                    }
                }
                else
                {
                    kwotaOdsetek = naliczanie.NaliczOdsetki(zaplata, kwotaDoOdsetek - decyzja.Zaplacono(), termPlOdsetki.Value,
                        decyzja.dataTytul.Value, "N", false, true);
                }

                // The interest start date and amount are written outside any try; a failure there
                // propagates to FillTW1.
                bool w = pdfFormFields.SetField("D1_2", termPlOdsetki.Value.AddDays(1).ToShortDateString());
                bool w2 = pdfFormFields.SetField("D1_3", kwotaOdsetek.ToString("F2"));
                if (komDiag)
                {
                    if (w == false)
                        MessageBox.Show(string.Format("D1_2  w2={0}", w));
                    if (w2 == false)
                        MessageBox.Show(string.Format("D1_3  w4={0}", w2));
                }
            }

            if (MDTParGlob.DajObiekt("50Miasto").tekstParam.ToUpper().Contains("WROC"))
            {
                if (decyzja.CourtIndicator.Value)
                {
                    try
                    {
                        bool w = pdfFormFields.SetField("D1_5", decyzja.dataRozstSad.Value.ToShortDateString());
                        if (komDiag && w == false)
                        {
                            MessageBox.Show(string.Format("D1_5  w2={0}", w));
                        }
                    }
                    catch
                    {
                        if (komDiag)
                            MessageBox.Show("D1_5");
                    }
                }
                else if (decyzja.wskGITD.Value)
                {
                    try
                    {
                        // In the WROC case with a GITD decision, 31 days are added to the GITD
                        // receipt date, as in V2.
                        bool w = pdfFormFields.SetField("D1_5", decyzja.dataOtrzGITD.Value.AddDays(31).ToShortDateString());
                        if (komDiag && w == false)
                        {
                            MessageBox.Show(string.Format("D1_5  w2={0}", w));
                        }
                    }
                    catch
                    {
                        if (komDiag)
                            MessageBox.Show("D1_5");
                    }
                }
                else
                {
                    try
                    {
                        bool w = pdfFormFields.SetField("D1_5", decyzja.dataOtrzymania.Value.AddDays(45).ToShortDateString());
                        if (komDiag && w == false)
                        {
                            MessageBox.Show(string.Format("D1_5  w2={0}", w));
                        }
                    }
                    catch
                    {
                        if (komDiag)
                            MessageBox.Show("D1_5");
                    }
                }
            }
            else if (decyzja.wskGITD.Value)
            {
                try
                {
                    bool w = pdfFormFields.SetField("D1_5", decyzja.dataRozstGITD.Value.ToShortDateString());
                    if (komDiag && w == false)
                    {
                        MessageBox.Show(string.Format("D1_5  w2={0}", w));
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("D1_5");
                }
            }
            else
            {
                try
                {
                    bool w = pdfFormFields.SetField("D1_5", decyzja.dataWystawienia.Value.ToShortDateString());
                    if (komDiag && w == false)
                    {
                        MessageBox.Show(string.Format("D1_5  w2={0}", w));
                    }
                }
                catch
                {
                    if (komDiag)
                        MessageBox.Show("D1_5");
                }
            }

            try
            {
                string n = ""; string i = "";
                try { n = MDTParGlob.DajWartoscParametru("10Wierz1_"); }
                catch { }
                try { i = MDTParGlob.DajWartoscParametru("20Wierz2_"); }
                catch { }
                string straz;
                // Same creditor name fallback as in V1 and V2.
                if ((string.IsNullOrWhiteSpace(n)) && (string.IsNullOrWhiteSpace(i)))
                {
                    straz = (firma.naFirmy1 + " " + firma.naFirmy2 + " " + firma.naFirmy3 + " " + firma.naFirmy4).Trim();
                }
                else
                {
                    straz = (n + " " + i).Trim();
                }
                bool w = pdfFormFields.SetField("E_1", straz);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("E_1  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("E_1");
            }
            try
            {
                bool w = pdfFormFields.SetField("E_2", firma.ulica + " " + firma.nrDomu + (!string.IsNullOrEmpty(firma.nrLokalu) ? "/" + firma.nrLokalu : "") + "\r\n" + firma.kodPoczt + " " + XSlMiast.DajObiekt(firma.idMiejscowosc).nMiasta);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("E_2  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("E_2");
            }
            try
            {
                bool w = pdfFormFields.SetField("E_3", firma.nIP);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("E_3  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("E_3");
            }
            try
            {
                bool w = pdfFormFields.SetField("E_4", firma.regon);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("E_4  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("E_4");
            }
            try
            {
                string lbl = MDTParGlob.DajWartoscParametru("40TytGITD_");
                bool w = pdfFormFields.SetField("E_5", lbl);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("E_5  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("E_5");
            }
            try
            {
                bool w = pdfFormFields.SetField("E_6", decyzja.nrKonta);
                if (komDiag && w == false)
                {
                    MessageBox.Show(string.Format("E_6  w2={0}", w));
                }
            }
            catch
            {
                if (komDiag)
                    MessageBox.Show("E_6");
            }
        }

        /// <summary>
        /// Entry point. It loads the shared state, lets the user complete the city's administrative
        /// division when it has no commune link, and then either takes the electronic path or
        /// fills, shows and stores the PDF. It returns early after the electronic path, and also on
        /// a missing template, a failed template write or a failed save.
        /// </summary>
        public void FillTW1(MDTDecyzjeWITD _decyzja, Infra.Bezpieczenstwo.Uprawnienia upr, Form owner)
        {
            decyzja = _decyzja;

            // The firm record is the one active for the current period. The debtor and the active
            // reminder are found through the decision's debtor id and decision number.
            firma = XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC");
            dluznik = MDTDluznicyWITD.DajObiekt(decyzja.Debtor.Value);
            upom = MDTUpomnieniaWITD.DajAktywneUpomnienie(decyzja.nrDec);
            miasto = null;
            this.upr = upr;
            try
            {
                // A failing city lookup is swallowed and leaves miasto null. Both administrative
                // blocks below are then skipped, and gmina, powiat and woj keep their previous
                // values.
                miasto = XSlMiast.DajObiekt(dluznik.nrMiasta.Value);
            }
            catch
            {
            }

            // lpGmina 0 means the city has no commune link. The user gets a form seeded with a
            // hint, and afterwards the city is read again so that any edit made there takes effect
            // below.
            if (miasto != null && miasto.lpGmina == 0)
            {
                string otwMsg = "";
                // The hint lists the region comment, the postcode comment and the debtor's
                // postcode, for whichever of them are present. If the region lookup throws, that
                // part is left out. When none are present, a generic prompt to complete the
                // division is used.
                if (miasto.komentarzSyWoj != null && miasto.komentarzSyWoj != "")
                {
                    try
                    {
                        otwMsg = otwMsg + "Województwo: " + XSlWoj.DajObiekt(miasto.komentarzSyWoj).nWojew + ". ";
                    }
                    catch { }
                }
                if (miasto.komentarzKodPoczt != null && miasto.komentarzKodPoczt != "")
                {
                    otwMsg = otwMsg + "Kod pocztowy: " + miasto.komentarzKodPoczt;
                }
                if (dluznik.kod != null && dluznik.kod != "")
                {
                    // A space is added only when the text so far does not already end with one.
                    // The region part ends with a space, but the postcode comment does not.
                    if (!otwMsg.EndsWith(" "))
                        otwMsg += " ";
                    otwMsg = otwMsg + "Kod pocztowy dłużnika: " + dluznik.kod;
                }
                if (otwMsg == "")
                {
                    otwMsg = "Uzupełnij podział administracyjny";
                }

                using (FrmMiastaZInternetu f = new FrmMiastaZInternetu(upr, new CntrlXSlMiast(upr),
                    miasto.nMiasta, otwMsg, miasto.nrMiasta))
                {
                    f.ShowDialog(owner);
                    miasto = XSlMiast.DajObiekt(dluznik.nrMiasta.Value);
                }
            }

            // The condition includes 0, so a city still without a commune link is looked up as
            // well. These fields are not cleared beforehand, so a throwing lookup leaves whatever
            // an earlier call on this instance stored.
            if (miasto != null && miasto.lpGmina >= 0)
            {
                try
                {
                    gmina = XSlGmin.DajObiekt(miasto.lpGmina);
                    powiat = XSlPow.GetByNumber(gmina.lpPow);
                    woj = XSlWoj.DajObiekt(powiat.RegionCode);
                }
                catch
                {

                }
            }


            MDTParGlob epodatnik = MDTParGlob.DajObiekt("01TytEPOD_");
            // The electronic path is taken when parameter 01TytEPOD_ is active and its text equals
            // True in any letter case. Unlike 05NumDec_ and 10KomDiag, which must be exactly True,
            // this check ignores case.
            if (epodatnik.aktywna && epodatnik.tekstParam.ToUpper() == System.Boolean.TrueString.ToUpper())
            {
                MDTTytulyWITD tw = MDTTytulyWITD.DajObiekt(decyzja.nrDec);
                string tag = "";
                // A stored document shorter than 100 bytes is read as an ASCII tag. Longer
                // documents, such as stored PDFs, leave the tag empty, so the form is offered
                // again.
                if (tw != null && tw.dokument != null && tw.dokument.Length != 0 && tw.dokument.Length < 100)
                {
                    try { tag = System.Text.Encoding.ASCII.GetString(tw.dokument); }
                    catch { }
                }
                if (tw != null && tag != null && tag.StartsWith("eTW"))
                {
                    // The text after eTW is the number returned when the XML was sent: eTW123
                    // opens document 123 for editing, and a bare eTW only shows a warning.
                    // Int32.Parse throws on non-numeric text, and nothing here catches that
                    // exception.
                    string extra = tag.Substring(3);
                    CntrlEPodatnik cepod = new CntrlEPodatnik();
                    if (extra.Length == 0)
                    {
                        InfraToastNotifier.Ostrzezenie("Edycja tytułu możliwa za pomocą epodatnika", "");
                        return;
                    }
                    cepod.PokazOknoEdycjiDokumentu("ETw", Int32.Parse(extra), owner);
                }
                else
                {
                    // A null result (cancelled dialog or unhandled variant) stores nothing, so the
                    // next call offers the form again. An empty string stores the bare eTW tag.
                    string localFile = eTW(owner);
                    if (localFile != null)
                    {
                        byte[] bu= System.Text.Encoding.ASCII.GetBytes("eTW" + localFile);
                        // The record is stored with the user's login and the current time. A
                        // failed insert shows a message but does not stop the method, which
                        // returns anyway.
                        tw = new MDTTytulyWITD(decyzja.nrDec,bu, upr.Login, DateTime.Now);
                        try
                        {
                            tw.Dopisz();
                        }
                        catch (Exception e)
                        {
                            OknaDialogowe.DodawanieNiePowiodloSie(owner, e);
                        }
                    }
                }
                return;
            }

            // The TW-1 template valid on the title date is used; dataTytul must have a value.
            formul = MDTFormularze.DajObiekt("TW-1",decyzja.dataTytul.Value);

            FileInfo tmpFile = null;
            try
            {
                // The temp copy is named after the template's file and any older copy is deleted
                // first. Any failure here, including a null template, shows the missing-template
                // message and ends the method.
                tmpFile = new FileInfo(Path.GetTempPath() + "\\" + formul.plik);
                if (tmpFile.Exists)
                    tmpFile.Delete();
            }
            catch (Exception e)
            {
                OknaDialogowe.ErrorSzablon("Brak formularza TW-1", e);
                return;
            }
            try
            {
                // The template bytes are written to the temp file. A failure shows a message and
                // ends the method before any PDF is loaded.
                BinaryWriter bw = new BinaryWriter(tmpFile.Create());
                bw.Write(formul.dokument);
                bw.Close();
            }
            catch (Exception e)
            {
                OknaDialogowe.ErrorSzablon("Błąd zapisu wzorca formularza", e);
                return;
            }

            // The output always goes to tytul.pdf in the temp folder, deleted beforehand. This
            // delete is outside any try.
            FileInfo endFile = new FileInfo(Path.GetTempPath() + "\\tytul.pdf");
            if (endFile.Exists)
                endFile.Delete();

            // The loaded document, its form and its field collection are kept in fields, because
            // V2 and V3 write only through pdfFormFields.
            pdf = new PdfLoadedDocument(tmpFile.FullName);
            form = pdf.Form;
            pdfFormFields = form.Fields;


            try
            {
                // Templates valid from a fixed cutoff date are filled by V3 with its field names;
                // older templates are filled by V2.
                if (formul.obowOd >= new DateTime(2020, 7, 1))
                {
                    V3();
                }
                else
                {
                    V2();
                }

                try
                {
                    // When the save fails, the method returns after the finally has closed the
                    // document, and the temp template copy stays on disk.
                    pdf.Save(endFile.FullName);
                }
                catch (Exception e)
                {
                    OknaDialogowe.ErrorSzablon("Błąd zamykania PDF", e);
                    return;
                }
            }
            finally
            {
                // The finally closes the document after a successful save, after a failed save,
                // and also when V2 or V3 throw from their unwrapped parts. Those exceptions then
                // continue out of FillTW1.
                pdf.Close();
            }

            try
            {
                // Opens the saved PDF with the program whose path is the default value of the
                // registry key, and blocks until that program exits. The file is read back only
                // afterwards, so changes saved in the viewer are what gets stored.
                Process.Start(new ProcessStartInfo(
                        (string)Registry.GetValue(@"HKEY_CLASSES_ROOT\Software\Adobe\Acrobat\Exe", null, String.Empty), 
                        "\"" + endFile.FullName + "\"")
                    ).WaitForExit();
            }
            catch (Exception e)
            {
                OknaDialogowe.ErrorSzablon("Błąd otwierania Acrobat", e);
            }

            // Reading back happens even when Acrobat failed above; a failed Save has already ended
            // the method.
            FileStream fs = endFile.OpenRead();
            // The whole file is read in one call; its length is converted to int first, so a file
            // larger than int range makes Convert throw.
            BinaryReader br = new BinaryReader(fs);
            Byte[] dokument = new Byte[fs.Length];
            int numBytesToRead = Convert.ToInt32(fs.Length);
            dokument = br.ReadBytes(numBytesToRead);
            br.Close();

            // The file, as it is after the viewer closes, is stored as the title document for the
            // decision with the current login and time. These bytes are normally 100 or more,
            // which keeps them apart from eTW tags.
            MDTTytulyWITD tyt = new MDTTytulyWITD(decyzja.nrDec, dokument, upr.Login, DateTime.Now);
            try
            {
                tyt.Dopisz();
            }
            catch (Exception e)
            {
                OknaDialogowe.DodawanieNiePowiodloSie(owner, e);
            }

            // Both temp files are removed at the end. This point is reached even when the insert
            // failed, because that failure is only reported.
            if (tmpFile.Exists)
                tmpFile.Delete();
            if (endFile.Exists)
                endFile.Delete();
        }

        /// <summary>
        /// Computes the interest amount and its start term with the same rules as the builders and
        /// V2 and V3: a running credit over instalments due before the title date, or else the
        /// decision amount minus payments. It passes false as the last NaliczOdsetki argument where
        /// the others pass true. termPl starts at the deadline after changes and moves to the last
        /// uncovered instalment date.
        /// </summary>
        private void WyliczOdsetkiITerminPl(out decimal odsetki, out DateTime? termPl)
        {
            odsetki = 0;

            CntrlOdsetkiWITD naliczanie = new CntrlOdsetkiWITD(upr);
            decimal kwotaDoOdsetek = decyzja.DecisionAmount.Value;
            termPl = decyzja.TerminPlatnosciPoZmianach();

            if (decyzja.wskRaty != null && decyzja.wskRaty.Value)
            {
                if (decyzja.kwotaRaty != null)
                    kwotaDoOdsetek = decyzja.kwotaRaty.Value;
                DSOdsetkiWITD dRaty = new DSOdsetkiWITD();
                dRaty.MDTRatyWITD.Clear();
                MDTRatyWITD.DajWszystkoDlaDecyzji(dRaty, decyzja.nrDec);
                // Example: 150 paid and instalments of 100 and 100 due before the title date. The
                // credit falls to 50 and then to -50, so interest on 50 accrues from the second
                // instalment's date, which also becomes termPl.
                decimal zplacono = decyzja.Zaplacono();
                foreach (DSOdsetkiWITD.MDTRatyWITDRow rowRaty in dRaty.MDTRatyWITD.Rows)
                {
                    DateTime dataRaty = rowRaty.DataRaty;
                    if (dataRaty < decyzja.dataTytul)
                    {
                        zplacono -= rowRaty.KwotaRaty;
                        if (zplacono < 0) // rata nie zapłacona
                        {
                            zplacono = -zplacono;
                            decimal zaplata = MDTWplatySzczegolyWITD.DajSumeOdsetek(decyzja, decyzja.dataTytul.Value);
                            odsetki = odsetki + naliczanie.NaliczOdsetki(zaplata, zplacono,
                                rowRaty.DataRaty, decyzja.dataTytul.Value, "N", false, false);
                            termPl = rowRaty.DataRaty;
                            zplacono = 0;
                        }
                    }
                }

            }
            else
            {
                decimal zaplata = MDTWplatySzczegolyWITD.DajSumeOdsetek(decyzja, decyzja.dataTytul.Value);
                // Without instalments, interest is charged on the decision amount minus all
                // payments, from the deadline to the title date. A null deadline makes
                // termPl.Value throw.
                odsetki = naliczanie.NaliczOdsetki(zaplata, kwotaDoOdsetek - decyzja.Zaplacono(), termPl.Value, decyzja.dataTytul.Value, "N", false, false);
            }
        }

        /// <summary>
        /// Adds a decimal as text in the invariant culture, so 1234.5 is always written as 1234.5
        /// with a dot, whatever the user's regional settings.
        /// </summary>
        private void DodajWartosc(List<KeyValuePair<string, string>> dane, string nrPola, decimal wartosc)
        {
            dane.Add(new KeyValuePair<string, string>(nrPola, wartosc.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Adds an integer as invariant-culture text, so no group separators are inserted.
        /// </summary>
        private void DodajWartosc(List<KeyValuePair<string, string>> dane, string nrPola, int wartosc)
        {
            dane.Add(new KeyValuePair<string, string>(nrPola, wartosc.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Adds the string exactly as given, including null.
        /// </summary>
        private void DodajWartosc(List<KeyValuePair<string, string>> dane, string nrPola, string wartosc)
        {
            dane.Add(new KeyValuePair<string, string>(nrPola, wartosc));
        }

        /// <summary>
        /// A null date adds no entry at all. A date is written as a four-digit year, a two-digit
        /// month and a two-digit day separated by literal dots, so day 5 of month 3 gives 05 and 03
        /// in those positions.
        /// </summary>
        private void DodajWartosc(List<KeyValuePair<string, string>> dane, string nrPola, DateTime? wartosc)
        {
            if (wartosc != null)
                dane.Add(new KeyValuePair<string, string>(nrPola, wartosc.Value.ToString("yyyy.MM.dd")));
        }
    }
}
