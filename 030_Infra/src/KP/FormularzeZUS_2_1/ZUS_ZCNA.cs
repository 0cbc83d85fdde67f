/*
 * Builds a ZUS ZCNA XML document for one insured person and any number of listed persons, each
 * with a kinship code, a shared household flag and a disability code. TworzFormularz stores the
 * entries and the document date in instance fields. ZCNA then fills sections II, III, IV and VI of
 * the inherited Kedu envelope. The envelope is serialized, cleaned by WalidacjaXML and saved to
 * disk. Section III and the file name come from the first entry only, while section IV gets one
 * record per entry. ZUS_ZCNA_Item holds the values for each entry and normalises the postal code
 * when it is constructed.
 */
namespace Infra.KP.FormularzeZUS_2_1
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using System.Xml.Serialization;
	using ZUSKedu_2_1;

	public class ZUS_ZCNA : FormularzZUS
	{
		/// <summary>
		/// Holds the entries passed to the latest TworzFormularz call, and every section builder
		/// reads it, so it must be assigned before ZCNA runs.
		/// </summary>
		private ZUS_ZCNA_Item[] pozycjeFormularza;

		public ZUS_ZCNA()
		{

		}

		/// <summary>
		/// Returns the same document it writes to disk. The file is named from the trimmed surname
		/// and first name of the first entry, so two calls for the same person use the same path
		/// and the later save replaces the earlier file. An empty array or a null surname throws
		/// before anything is saved.
		/// </summary>
		public System.Xml.XmlDocument TworzFormularz(ZUS_ZCNA_Item[] parPozycjeFormularza, int nrKolejny, DateTime parDataDokumentu)
		{
			this.pozycjeFormularza = parPozycjeFormularza;
			this.dataDokumentu = parDataDokumentu;
			this.Kedu.Items = this.ZCNA();

			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(t_KEDU));
			System.Xml.XmlDocument docXml = new System.Xml.XmlDocument();
			using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
			{
				serializer.Serialize(stream, Kedu);
				// Serialization leaves the stream positioned at its end, so rewinding it lets the
				// reader parse from the first byte instead of finding nothing to load.
				stream.Position = 0;
				using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(stream))
				{
					docXml.Load(reader);
					reader.Close();
				}
				stream.Close();
			}
			// The document returned by WalidacjaXML replaces the loaded one, so both the saved
			// file and the returned value are that version.
			docXml = new WalidacjaXML().DajPoprawneStringi(docXml);
			docXml.Save(katalogZapisu + "ZUS_ZCNA_" + this.pozycjeFormularza[0].nazwisko.Trim() + "_" + this.pozycjeFormularza[0].imiePierwsze.Trim() + ".XML");
			return docXml;
		}

		private object[] ZCNA()
		{
			t_ZCNA ZCNA = new t_ZCNA();
			ZCNA.II = this.ZCNA_II();
			ZCNA.III = this.ZCNA_III();
			ZCNA.IV = this.ZCNA_IV();
			ZCNA.VI = this.ZCNA_VI();

			return new object[] { ZCNA };
		}

		private t_DIPL ZCNA_II()
		{
			return this.DIPL();
		}

		private t_DAU ZCNA_III()
		{
			// Only the first entry supplies section III, and the DAU values on later entries are
			// ignored.
			return this.pozycjeFormularza[0].DAU;
		}

		private t_DCRAP[] ZCNA_IV()
		{
			List<t_DCRAP> result = new List<t_DCRAP>();

			// Records are emitted in array order, one t_DCRAP per entry.
			foreach (ZUS_ZCNA_Item Pozycja in this.pozycjeFormularza)
            {
				t_DCRAP DCRAP = new t_DCRAP();

				DCRAP.A = new t_DCRAP_A();
				DCRAP.A.p1 = this.DajStr(Pozycja.zgloszenie_wyrejestrowanie_A_P1);
				DCRAP.A.p2 = Pozycja.dataUzyskania_Utraty_A_P2;
				DCRAP.A.p3 = this.DajStr(Pozycja.pesel_A_P3, 11);
                DCRAP.A.p4 = this.DajStr(Pozycja.nip_A_P4, 10);
                DCRAP.A.p5 = this.DajStr(this.RodzDokum(Pozycja.rodzajDokumentu_A_P5));
                
                // The series and number are written only when the document type resolved to a
                // non-null, non-empty value. Spaces and hyphens are stripped first, so "AB 12-34"
                // becomes "AB1234". A null series with a non-empty type throws here.
                if (DCRAP.A.p5 != null && DCRAP.A.p5 != "")
                { DCRAP.A.p6 = this.DajStr(Pozycja.seriaNrDokumentu_A_P6.Replace(" ", "").Replace("-", "")); }
				DCRAP.A.p7 = this.DajStr(Pozycja.nazwisko_A_P7);
				DCRAP.A.p8 = this.DajStr(Pozycja.imiePierwsze_A_P8);
				DCRAP.A.p9 = Pozycja.dataUrodzenia_A_P9;
				DCRAP.A.p10 = this.KodStopniaPokrewienstwa(Pozycja.kodPokrewienstwa_A_P10);
				DCRAP.A.p11 = Pozycja.czyPozostajeWeWspolnymGospodarstwie_A_P11;
				DCRAP.A.p12 = this.KodStopniaNiepelnosprawnosci(Pozycja.kodNiepelnosprawnosci_A_P12);

				DCRAP.A.p2Specified = DCRAP.A.p2 != null;
				// A birth date is emitted only when its year is after 1900: an unset DateTime
				// (0001-01-01) is left out, while 1985-06-15 is written.
				DCRAP.A.p9Specified = DCRAP.A.p9.Year > 1900;
				DCRAP.A.p11Specified = DCRAP.A.p11 != null;

				DCRAP.B = new t_DCRAP_B();
				DCRAP.B.p1 = this.DajStr(Pozycja.kodPocztowy_B_P1);
				DCRAP.B.p2 = this.DajStr(Pozycja.miejscowosc_B_P2);
				DCRAP.B.p3 = this.DajStr(Pozycja.gmina_B_P3);
				DCRAP.B.p4 = this.DajStr(Pozycja.ulica_B_P4);
				DCRAP.B.p5 = this.DajStr(Pozycja.nrDomu_B_P5);
				DCRAP.B.p6 = this.DajStr(Pozycja.nrLokalu_B_P6);
				DCRAP.B.p7 = this.DajStr(Pozycja.nrTelefonu_B_P7);
				DCRAP.B.p8 = this.DajStr(Pozycja.symbolPanstwa_KodPocztowy_B_P8);

				result.Add(DCRAP);
			}

			return result.ToArray();
		}

		private t_OPL1 ZCNA_VI()
		{
			return this.OPL1();
		}
	}

	public class ZUS_ZCNA_Item : FormularzZUS_Osoba
	{
        // dane z sekcji IV (osoba, która się zgłasza)
        internal string zgloszenie_wyrejestrowanie_A_P1;
		internal DateTime dataUzyskania_Utraty_A_P2;
		internal string pesel_A_P3;
		internal string nip_A_P4;
		internal string rodzajDokumentu_A_P5;
		internal string seriaNrDokumentu_A_P6;
		internal string nazwisko_A_P7;
		internal string imiePierwsze_A_P8;
		internal DateTime dataUrodzenia_A_P9;
		internal string kodPokrewienstwa_A_P10;
		internal bool czyPozostajeWeWspolnymGospodarstwie_A_P11;
		internal string kodNiepelnosprawnosci_A_P12;
		internal string kodPocztowy_B_P1;
		internal string miejscowosc_B_P2;
		internal string gmina_B_P3;
		internal string ulica_B_P4;
		internal string nrDomu_B_P5;
		internal string nrLokalu_B_P6;
		internal string nrTelefonu_B_P7;
		internal string symbolPanstwa_KodPocztowy_B_P8;

		public ZUS_ZCNA_Item(string parPesel, string parNip, string parRodzajDokumentu, string parSeria_nrdokumentu,
            string parNazwisko, string parImiepierwsze, DateTime parDataUrodzenia,
            string parZgloszenie_wyrejestrowanie_A_P1,
            DateTime parDataUzyskania_Utraty_A_P2,
            string parPesel_A_P3,
            string parNip_A_P4,
            string parRodzajDokumentu_A_P5,
            string parSeriaNrDokumentu_A_P6,
            string parNazwisko_A_P7,
            string parImiePierwsze_A_P8,
            DateTime parDataUrodzenia_A_P9,
            string parKodPokrewienstwa_A_P10,
            bool   parCzyPozostajeWeWspolnymGospodarstwie_A_P11,
            string parKodNiepelnosprawnosci_A_P12,
            string parKodPocztowy_B_P1,
            string parMiejscowosc_B_P2,
            string parGmina_B_P3,
            string parUlica_B_P4,
            string parNrDomu_B_P5,
            string parNrLokalu_B_P6,
            string parNrTelefonu_B_P7,
            string parSymbolPanstwa_KodPocztowy_B_P8
            )
		{
			this.pesel = parPesel;
			this.nip = parNip;
			this.rodzajDokumentu = parRodzajDokumentu;
			this.seria_nrDokumentu = parSeria_nrdokumentu;
			this.nazwisko = parNazwisko;
			this.imiePierwsze = parImiepierwsze;
			this.dataUrodzenia = parDataUrodzenia;
			this.zgloszenie_wyrejestrowanie_A_P1 = parZgloszenie_wyrejestrowanie_A_P1;
			this.dataUzyskania_Utraty_A_P2 = parDataUzyskania_Utraty_A_P2;
			this.pesel_A_P3 = parPesel_A_P3;
			this.nip_A_P4 = parNip_A_P4;
			this.rodzajDokumentu_A_P5 = parRodzajDokumentu_A_P5;
			this.seriaNrDokumentu_A_P6 = parSeriaNrDokumentu_A_P6;
			this.nazwisko_A_P7 = parNazwisko_A_P7;
			this.imiePierwsze_A_P8 = parImiePierwsze_A_P8;
			this.dataUrodzenia_A_P9 = parDataUrodzenia_A_P9;
			this.kodPokrewienstwa_A_P10 = parKodPokrewienstwa_A_P10;
			this.czyPozostajeWeWspolnymGospodarstwie_A_P11 = parCzyPozostajeWeWspolnymGospodarstwie_A_P11;
			this.kodNiepelnosprawnosci_A_P12 = parKodNiepelnosprawnosci_A_P12;
			// Hyphens are removed from the postal code, so 00-950 becomes 00950, and a null
			// argument throws here.
			this.kodPocztowy_B_P1 = parKodPocztowy_B_P1.Replace("-","");
			this.miejscowosc_B_P2 = parMiejscowosc_B_P2;
			this.gmina_B_P3 = parGmina_B_P3;
			this.ulica_B_P4 = parUlica_B_P4;
			this.nrDomu_B_P5 = parNrDomu_B_P5;
			this.nrLokalu_B_P6 = parNrLokalu_B_P6;
			this.nrTelefonu_B_P7 = parNrTelefonu_B_P7;
			this.symbolPanstwa_KodPocztowy_B_P8 = parSymbolPanstwa_KodPocztowy_B_P8;
		}
	}
}
