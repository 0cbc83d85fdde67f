/*
 * Builds the XML exchange document an employer sends to a PPK institution, and checks a built
 * document against the bundled XSD. TworzPlik first creates the shared Dane lookup for the given
 * PPK id. It then fills the fixed header and the employer block, lets a subclass add participant
 * records through TworzDaneSzczegolowe, and serializes the ppk object with XmlCreator. Subclasses
 * build each participant with StworzUczestnika, which reads person data through the shared Dane
 * object, so TworzPlik must have started before it is used. Missing employer data is reported as
 * text in the bledyIUwagi list given to the constructor, not by throwing.
 */
using Infra.GarmeTor;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using Infra.Xml;
using Infra.KP.PPK.PlikiWymiany.Wspolne;
using Infra.KP.XSDSchematy.PPK.GrupaPPKXML;
using Infra.XOkresy;
using Infra.Typy;

namespace Infra.KP.PPK.PlikiWymiany.GrupaPPK_XML
{
    // Infra.Dane (the framework's namespace) would hide the Dane class here.
    using Dane = Infra.KP.PPK.PlikiWymiany.Wspolne.Dane;

    public abstract class PlikPPKBazowy
    {
        protected string sciezkaFolderu;
        /// <summary>
        /// Shared with the caller; warnings are appended to this list, not thrown.
        /// </summary>
        protected List<string> bledyIUwagi;
        /// <summary>
        /// Set by PrzygotujOtoczenie at the start of each TworzPlik call and read by
        /// StworzUczestnika and DajPPKInfo; it is null before the first call.
        /// </summary>
        private Dane daneWspolne;

        /// <summary>
        /// Must fill pliPPK.DANE_UCZESTNIKA; a null or empty array makes TworzPlik return null.
        /// </summary>
        protected abstract void TworzDaneSzczegolowe(string idPPK, ppk pliPPK, DSPPK ds);

        public abstract string DajNazwePliku();
        
        public PlikPPKBazowy(string sciezkaFolderu, List<string> bledyIUwagi)
        {
            this.sciezkaFolderu = sciezkaFolderu;
            this.bledyIUwagi = bledyIUwagi;
        }

        /// <summary>
        /// Returns the validator's messages. A null document, which TworzPlik returns when there
        /// are no participants, gives an empty array.
        /// </summary>
        public string[] WalidujZeSchematem(XmlDocument dokument)
        {
            if (dokument != null)
            {
                XmlResolver rslvr = new Infra.Xml.ResourcesXmlResolver(typeof(XSD));
                XmlValidator validator = new XmlValidator(rslvr, "PPK-PRACODAWCA-DO-PZIP.xsd");

                return validator.Validate(dokument);
            }
            return new string[] {};
        }

        public XmlDocument TworzPlik(string idPPK, DSPPK ds)
        {
            // Must run before TworzDaneSzczegolowe, whose participant helpers read daneWspolne;
            // each call replaces the previous Dane.
            PrzygotujOtoczenie(idPPK);

            ppk plik = new ppk();
            plik.wersja = "1.0";
            plik.WERSJA = "GRUPA_PPK 2.00";
            plik.GENERACJA = Data2String(DateTime.Now);
            plik.PRACODAWCA = Pracodawca(idPPK, bledyIUwagi);


            TworzDaneSzczegolowe(idPPK, plik, ds);

            // With no participants nothing is serialized and the caller gets null instead of a
            // document.
            if (plik.DANE_UCZESTNIKA == null || plik.DANE_UCZESTNIKA.Length == 0)
            {
                return null;
            }

            XmlCreator<ppk> creator = new XmlCreator<ppk>(false);
            XmlDocument dokument = creator.Create(plik);
            return dokument;
        }

        /// <summary>
        /// Optional values use the serializer's xxxSpecified flags. When the document type or the
        /// birth date is unknown, a placeholder (D, DateTime.MinValue) is set but flagged as not
        /// specified, so XmlSerializer leaves the element out. Citizenship that is blank or not a
        /// kraj name falls back to PL. The caller still has to set Item.
        /// </summary>
        protected uczestnik StworzUczestnika(int nrEwid)
        {
            KPKOP_PPKInfo info = DajPPKInfo(nrEwid);
            TypDokumentuTozsamosci? typDok = DajTypDokToz(info);
            Plec? plec = DajPlec(info);
            
            string id_ppk;
            string pzif_rach;
            // ID_PPK and PZIF_RACH_PPK come from the shared Dane for this PPK institution, not
            // from info.
            daneWspolne.DajIdEPPKiRachunek(nrEwid, out id_ppk, out pzif_rach);

            uczestnik uczestnik = new uczestnik()
            {
                IMIE = info.imie,
                IMIE_2 = WartoscNiepustaLubNull(info.imie2),
                NAZWISKO = info.nazwisko,
                ID_KADRY = info.nrKadrowy,
                DOK_TOZ_SYM = typDok.HasValue ? info.nrDokTozsamosci : null,
                DOK_TOZ_TYP = typDok.GetValueOrDefault(TypDokumentuTozsamosci.D),
                DOK_TOZ_TYPSpecified = typDok.HasValue,
                NR_PESEL = info.pESEL,
                OBYW = DajKraj(info.obywatelstwo).GetValueOrDefault(kraj.PL),
                PLEC = plec.GetValueOrDefault(Plec.N),
                PLECSpecified = plec.HasValue,
                ID_PPK = id_ppk,
                PZIF_RACH_PPK = pzif_rach,
                DATA_UR = info.dataUrodzenia.GetValueOrDefault(DateTime.MinValue),
                DATA_URSpecified = info.dataUrodzenia.HasValue
            };
            return uczestnik;
        }
        
        protected KPKOP_PPKInfo DajPPKInfo(int nrEwid)
        {
            return daneWspolne.DajPPKInfo(nrEwid);
        }
        /// <summary>
        /// Accepts both long and short codes: "DO" or "D" gives D, "PASS" or "P" gives P, "KSP" or
        /// "K" gives K. Anything else, null included, gives null, which StworzUczestnika treats as
        /// no document.
        /// </summary>
        protected TypDokumentuTozsamosci? DajTypDokToz(KPKOP_PPKInfo info)
        {
            
            switch (info.typDokTozsamosciXkop)
            {
                case "DO":
                case "D": return TypDokumentuTozsamosci.D;
                case "PASS":
                case "P": return TypDokumentuTozsamosci.P;
                case "KSP":
                case "K": return TypDokumentuTozsamosci.K;
                default: return null;
            }
        }
        /// <summary>
        /// Case-insensitive enum parse, so "pl" gives kraj.PL; blank or unrecognised text gives
        /// null.
        /// </summary>
        protected kraj? DajKraj(string obywatelstwo)
        {
            kraj? ret = null;
            kraj krajEnum;
            if (!string.IsNullOrWhiteSpace(obywatelstwo) && Enum.TryParse<kraj>(obywatelstwo, true, out krajEnum))
            {
                ret = krajEnum;
            }
            return ret;
        }
        /// <summary>
        /// Only 'K' and 'M' are recognised; any other char maps to Plec.N, so the result is never
        /// null.
        /// </summary>
        protected Plec? DajPlec(KPKOP_PPKInfo info)
        {
            switch (info.plec)
            { 
                case 'K': return Plec.K;
                case 'M':return Plec.M;
                default: return Plec.N;
            }
        }


        /// <summary>
        /// Builds the employer block from the active company attributes and the PPK institution
        /// record. NIP and REGON have hyphens and spaces removed, e.g. "123-456 78 90" becomes
        /// "1234567890". A missing NIP, contact or contract number adds a warning to bledyIUwagi
        /// and leaves that field null; a missing REGON is left null with no warning.
        /// </summary>
        protected pracodawca Pracodawca(string idPPK, List<string> bledyIUwagi)
        {
            XFirmaCechy xfc = XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC");
            XFirmaCechyPPK xPPK = XFirmaCechyPPK.DajObiekt(idPPK);

            string nip;
            string regon;


            TypDokumentuTozsamosci? typeToz = null;
            string nrDokTesm = null;



            string nrUmowy;
            string kontakt;

 
            if (!string.IsNullOrWhiteSpace(xfc.nIP))
                nip = xfc.nIP.Replace("-", "").Replace(" ", "");
            else 
            {
                bledyIUwagi.Add("W danych firmy nie wypełnionio numeru NIP");
                nip = null;
            }
                
            if (!string.IsNullOrWhiteSpace(xfc.regon))
                regon = xfc.regon.Replace("-", "").Replace(" ", "");
            else regon = null;

            if (!string.IsNullOrWhiteSpace(xPPK.firmaKontakt))
                kontakt = xPPK.firmaKontakt;
            else 
            {
                bledyIUwagi.Add("W danych instytucji PPK firmy nie wypełnionio kontaktu do osoby uprawnionej do danych");
                kontakt = null;
            }

            
            if (!string.IsNullOrWhiteSpace(xPPK.nrUmowyPPK))
                nrUmowy = xPPK.nrUmowyPPK;
            else 
            {
                bledyIUwagi.Add("W danych instytucji PPK firmy nie wypełnionio numeru umowy PPK");
                nrUmowy = null;
            }


            pracodawca ret = new pracodawca() { 
                NIP = nip, 
                REGON = regon, 
                DOK_TOZ_TYP = typeToz.GetValueOrDefault(TypDokumentuTozsamosci.D), 
                DOK_TOZ_TYPSpecified = typeToz.HasValue,
                DOK_TOZ_SYM = nrDokTesm, 
                NR_UMOWY_PPK = nrUmowy, 
                KONTAKT = kontakt, 
            };
            return ret;
        }


        protected string Data2String(DateTime data)
        {
            return data.ToString("yyyy-MM-dd HH:mm:ss");
        }
        /// <summary>
        /// Zero-pads the year to four digits and the month to two, e.g. month 3 becomes "03".
        /// </summary>
        protected string RokMiesiac2String(RokMiesiac rokMc)
        {
            return $"{rokMc.Rok.ToString("0000")}-{rokMc.Miesiac.ToString("00")}"; 
        }
        /// <summary>
        /// Blank or whitespace-only text becomes null, so optional fields get null rather than
        /// whitespace.
        /// </summary>
        protected string WartoscNiepustaLubNull(string tekst)
        {
            if(!string.IsNullOrWhiteSpace(tekst)) return tekst;
            return null;
        }

        private void PrzygotujOtoczenie(string idPPK)
        {
            daneWspolne = new Dane(idPPK);
        }
        private void WyladujOtoczenie()
        {
            daneWspolne = null;
        }
    }
}
