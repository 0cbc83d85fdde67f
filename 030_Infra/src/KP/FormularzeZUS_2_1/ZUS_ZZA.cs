/*
 * Builds a ZUS ZZA XML document for one person, filling eleven sections from a single ZUS_ZZA_Item
 * and the two values given to TworzFormularz. Once the entry, the values and the document date are
 * stored, ZZA calls one builder per section. Sections VI and VII split on the insurance title
 * code, so only one of them receives a date and fund code. Sections VIII to X map the three
 * address sets held on the entry. The Kedu envelope is then serialized, cleaned by WalidacjaXML,
 * saved under the person's surname and first name, and returned.
 */
namespace Infra.KP.FormularzeZUS_2_1
{
	using System;

	using System.Xml.Serialization;
	using ZUSKedu_2_1;

	public class ZUS_ZZA : FormularzZUS
	{
		private ZUS_ZZA_Item pozycjaFormularza;

		/// <summary>
		/// Used only by section I: the flag becomes p1, and the string goes through DajStr into p2.
		/// </summary>
		private bool ZgloszenieDoUb;
		private string ZgloszenieZmiany;

		public ZUS_ZZA()
		{

		}

		public System.Xml.XmlDocument TworzFormularz(ZUS_ZZA_Item parPozycjaFormularza, bool parZgloszenieDoUb, string parZgloszenieZmiany, int nrKolejny, DateTime parDataDokumentu)
		{
			this.pozycjaFormularza = parPozycjaFormularza;

			this.ZgloszenieDoUb = parZgloszenieDoUb;
			this.ZgloszenieZmiany = parZgloszenieZmiany;
			this.dataDokumentu = parDataDokumentu;
			this.Kedu.Items = this.ZZA();

			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(t_KEDU));
			System.Xml.XmlDocument docXml = new System.Xml.XmlDocument();
			using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
			{
				serializer.Serialize(stream, Kedu);
				stream.Position = 0;
				using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(stream))
				{
					docXml.Load(reader);
					reader.Close();
				}
				stream.Close();
			}
			docXml = new WalidacjaXML().DajPoprawneStringi(docXml);
			// Two documents for people with the same trimmed surname and first name share one
			// path, so the later save replaces the earlier file. A null surname throws before
			// saving.
			docXml.Save(katalogZapisu + "ZUS_ZZA_" + this.pozycjaFormularza.nazwisko.Trim() + "_" + this.pozycjaFormularza.imiePierwsze.Trim() + ".XML");
			return docXml;
		}

		private object[] ZZA()
		{
			t_ZZA ZZA = new t_ZZA();
			ZZA.I = this.ZZA_I();
			ZZA.II = this.ZZA_II();
			ZZA.III = this.ZZA_III();
			ZZA.IV = this.ZZA_IV();
			ZZA.V = this.ZZA_V();
			ZZA.VI = this.ZZA_VI();
			ZZA.VII = this.ZZA_VII();
			ZZA.VIII = this.ZZA_VIII();
			ZZA.IX = this.ZZA_IX();
			ZZA.X = this.ZZA_X();
			ZZA.XI = this.ZZA_XI();

			return new object[] { ZZA };
		}

		private t_DOZZA ZZA_I()
		{
			t_DOZZA result = new t_DOZZA()
			{
				p1 = this.ZgloszenieDoUb,
				p2 = this.DajStr(ZgloszenieZmiany),
			};
			// p1 is always marked specified, so a false flag is still written to the document.
			result.p1Specified = true;

			return result;
		}

		private t_DIPL ZZA_II()
		{
			return this.DIPL();
		}

		private t_DAU ZZA_III()
		{
			// Section III is taken from the entry's DAU unchanged.
			return this.pozycjaFormularza.DAU;
		}

		private t_DEOZ ZZA_IV()
		{
			ZUS_ZZA_Item osoba = this.pozycjaFormularza;
			// Plec receives the first name alongside the DajStr result for the stored gender. The
			// other three fields only pass through DajStr.
			t_DEOZ DEOZ = new t_DEOZ()
			{
				p1 = this.DajStr(osoba.imieDrugie),
				p2 = this.DajStr(osoba.nazwiskoRodowe),
				p3 = this.DajStr(osoba.obywatelstwo),
				p4 = this.Plec(this.DajStr(osoba.plec), osoba.imiePierwsze),
			};

			return DEOZ;
		}

		private t_TYUBZ ZZA_V()
		{
			// Section V converts the title code with KodTytuluUbezpieczenia, while sections VI and
			// VII test the raw code for its "24" prefix.
			t_TYUBZ TYUBZ = new t_TYUBZ()
			{
				p1 = KodTytuluUbezpieczenia(this.pozycjaFormularza.kodTytuluUb),
			};

			return TYUBZ;
		}

		private t_DOOU ZZA_VI()
		{
			ZUS_ZZA_Item osoba = this.pozycjaFormularza;
			t_DOOU result = new t_DOOU();

			// Title codes starting with "24" use section VII instead, so this section is returned
			// with p1Specified false and no date or fund code. For example, a code beginning 2400
			// skips this section, and one beginning 0110 fills it. A null title code throws here.
			if (this.pozycjaFormularza.kodTytuluUb.StartsWith("24"))
			{ result.p1Specified = false; return result; }

			result.p1 = osoba.dataPowstaniaObowUBZdrow;
			result.p2 = osoba.kodNFZObow;

			result.p1Specified = result.p1 != null;
			return result;
		}

		private t_DODU ZZA_VII()
		{
			ZUS_ZZA_Item osoba = this.pozycjaFormularza;
			t_DODU result = new t_DODU();

			// This mirrors section VI: only codes starting with "24" fill it, so for any non-null
			// title code exactly one of sections VI and VII carries a date.
			if (!this.pozycjaFormularza.kodTytuluUb.StartsWith("24"))
			{ result.p1Specified = false; return result; }

			result.p1 = osoba.dataPowstaniaDobrUBZdrow;
			result.p2 = osoba.kodNFZDobr;

			result.p1Specified = result.p1 != null;
			return result;
		}

		private t_ADZMAP ZZA_VIII()
		{
			ZUS_ZZA_Item osoba = this.pozycjaFormularza;
			// Postal codes are passed with 5 and phone numbers with 12 as the length argument, and
			// sections IX and X do the same.
			t_ADZMAP ADZMAP = new t_ADZMAP()
			{
				p1 = this.DajStr(osoba.kodPocztowySt, 5),
				p2 = this.DajStr(osoba.miejscowoscSt),
				p3 = this.DajStr(osoba.gminaSt),
				p4 = this.DajStr(osoba.ulicaSt),
				p5 = this.DajStr(osoba.nrDomuSt),
				p6 = this.DajStr(osoba.nrLokaluSt),
				p7 = this.DajStr(osoba.nrTelefonuSt, 12),
				p8 = this.DajStr(osoba.symbolPanstwa_KodSt),
			};

			return ADZMAP;
		}

		/// <summary>
		/// Uses the same mapping as section VIII, drawn from the residence fields that end in Zam.
		/// </summary>
		private t_ADKRAP ZZA_IX()
		{
			ZUS_ZZA_Item osoba = this.pozycjaFormularza;
			t_ADKRAP ADKRAP = new t_ADKRAP()
			{
				p1 = this.DajStr(osoba.kodPocztowyZam, 5),
				p2 = this.DajStr(osoba.miejscowoscZam),
				p3 = this.DajStr(osoba.gminaZam),
				p4 = this.DajStr(osoba.ulicaZam),
				p5 = this.DajStr(osoba.nrDomuZam),
				p6 = this.DajStr(osoba.nrLokaluZam),
				p7 = this.DajStr(osoba.nrTelefonuZam, 12),
				p8 = this.DajStr(osoba.symbolPanstwa_KodZam),
			};

			return ADKRAP;
		}

		private t_ADKB ZZA_X()
		{
			ZUS_ZZA_Item osoba = this.pozycjaFormularza;
			// The correspondence address never sets p6, and the entry stores no municipality for
			// it. The e-mail address goes into p9.
			t_ADKB ADKB = new t_ADKB()
			{
				p1 = this.DajStr(osoba.kodPocztowyKor, 5),
				p2 = this.DajStr(osoba.miejscowoscKor),
				p3 = this.DajStr(osoba.ulicaKor),
				p4 = this.DajStr(osoba.nrDomuKor),
				p5 = this.DajStr(osoba.nrLokaluKor),
				p7 = this.DajStr(osoba.nrTelefonuKor, 12),
				p8 = this.DajStr(osoba.symbolPanstwa_KodKor),
				p9 = this.DajStr(osoba.adresEmail),
			};

			return ADKB;
		}

		private t_OPL1 ZZA_XI()
		{
			return this.OPL1();
		}
	}

	/// <summary>
	/// Holds the person data for one ZZA document. The inherited person fields come from the first
	/// seven constructor parameters, and the rest are grouped by the section that reads them.
	/// </summary>
	public class ZUS_ZZA_Item : FormularzZUS_Osoba
	{
		// dane z sekcji IV
		internal string imieDrugie;
		internal string nazwiskoRodowe;
		internal string obywatelstwo;
		internal string plec;

		// dane z sekcji V
		internal string kodTytuluUb;

		// dane z sekcji VI
		internal DateTime dataPowstaniaObowUBZdrow;
		internal string kodNFZObow;

		// dane z sekcji VII
		internal DateTime dataPowstaniaDobrUBZdrow;
		internal string kodNFZDobr;

		// dane z sekcji VIII
		internal string kodPocztowySt;
		internal string miejscowoscSt;
		internal string gminaSt;
		internal string ulicaSt;
		internal string nrDomuSt;
		internal string nrLokaluSt;
		internal string nrTelefonuSt;
		internal string symbolPanstwa_KodSt;

		// dane z sekcji IX
		internal string kodPocztowyZam;
		internal string miejscowoscZam;
		internal string gminaZam;
		internal string ulicaZam;
		internal string nrDomuZam;
		internal string nrLokaluZam;
		internal string nrTelefonuZam;
		internal string symbolPanstwa_KodZam;

		// dane z sekcji X
		internal string kodPocztowyKor;
		internal string miejscowoscKor;
		internal string ulicaKor;
		internal string nrDomuKor;
		internal string nrLokaluKor;
		internal string nrTelefonuKor;
		internal string symbolPanstwa_KodKor;
		internal string adresEmail;


		public ZUS_ZZA_Item(string parPesel, string parNip, string parRodzajDokumentu, string parSeria_nrdokumentu,
			string parNazwisko, string parImiepierwsze, DateTime parDataUrodzenia,
			string parImiedrugie,
			string parNazwiskoRodowe,
			string parObywatelstwo,
			string parPlec,
			string parKodTytuluUb,
			DateTime? parDataPowstaniaObowUBZdrow,
			string parKodNFZObow,
			DateTime? parDataPowstaniaDobrUBZdrow,
			string parKodNFZDobrow,
			string parKodPocztowyStaly,
			string parMiejscowoscStaly,
			string parGminaStaly,
			string parUlicaStaly,
			string parNrDomuStaly,
			string parNrLokaluStaly,
			string parNrTelefonuStaly,
			string parSymbolPanstwa_KodStaly,
			string parKodPocztowyZamieszkania,
			string parMiejscowoscZamieszkania,
			string parGminaZamieszkania,
			string parUlicaZamieszkania,
			string parNrDomuZamieszkania,
			string parNrLokaluZamieszkania,
			string parNrTelefonuZamieszkania,
			string parSymbolPanstwa_KodZamieszkania,
			string parKodPocztowyKorespondencja,
			string parMiejscowoscKorespondencja,
			string parUlicaKorespondencja,
			string parNrDomuKorespondencja,
			string parNrLokaluKorespondencja,
			string parNrTelefonuKorespondencja,
			string parSymbolPanstwa_KodKorespondencja,
			string parAdresEmail
			)
		{
			this.pesel = parPesel;
			this.nip = parNip;
			this.rodzajDokumentu = parRodzajDokumentu;
			this.seria_nrDokumentu = parSeria_nrdokumentu;
			this.nazwisko = parNazwisko;
			this.imiePierwsze = parImiepierwsze;
			this.dataUrodzenia = parDataUrodzenia;
			this.imieDrugie = parImiedrugie;
			this.nazwiskoRodowe = parNazwiskoRodowe;
			this.obywatelstwo = parObywatelstwo;
			this.plec = parPlec;
			this.kodTytuluUb = parKodTytuluUb;
			// A null date leaves the field at DateTime's default. For whichever of sections VI and
			// VII the title code does not select, the value is never read.
			if (parDataPowstaniaObowUBZdrow != null)
			{
				this.dataPowstaniaObowUBZdrow = parDataPowstaniaObowUBZdrow.Value;
			}
			this.kodNFZObow = parKodNFZObow;
            if (parDataPowstaniaDobrUBZdrow != null)
            {
				this.dataPowstaniaDobrUBZdrow = parDataPowstaniaDobrUBZdrow.Value;
            }			
			this.kodNFZDobr = parKodNFZDobrow;
			// Each of the three postal codes has its hyphen removed, so 31-500 becomes 31500, and
			// a null value for any of them throws here.
			this.kodPocztowySt = parKodPocztowyStaly.Replace("-", "");
			this.miejscowoscSt = parMiejscowoscStaly;
			this.gminaSt = parGminaStaly;
			this.ulicaSt = parUlicaStaly;
			this.nrDomuSt = parNrDomuStaly;
			this.nrLokaluSt = parNrLokaluStaly;
			this.nrTelefonuSt = parNrTelefonuStaly;
			this.symbolPanstwa_KodSt = parSymbolPanstwa_KodStaly;
			this.kodPocztowyZam = parKodPocztowyZamieszkania.Replace("-", "");
			this.miejscowoscZam = parMiejscowoscZamieszkania;
			this.gminaZam = parGminaZamieszkania;
			this.ulicaZam = parUlicaZamieszkania;
			this.nrDomuZam = parNrDomuZamieszkania;
			this.nrLokaluZam = parNrLokaluZamieszkania;
			this.nrTelefonuZam = parNrTelefonuZamieszkania;
			this.symbolPanstwa_KodZam = parSymbolPanstwa_KodZamieszkania;
			this.kodPocztowyKor = parKodPocztowyKorespondencja.Replace("-", "");
			this.miejscowoscKor = parMiejscowoscKorespondencja;
			this.ulicaKor = parUlicaKorespondencja;
			this.nrDomuKor = parNrDomuKorespondencja;
			this.nrLokaluKor = parNrLokaluKorespondencja;
			this.nrTelefonuKor = parNrTelefonuKorespondencja;
			this.symbolPanstwa_KodKor = parSymbolPanstwa_KodKorespondencja;
			this.adresEmail = parAdresEmail;
		}
	}
}
