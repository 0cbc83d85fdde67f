namespace Infra.KP.FormularzeZUS_2_1
{
	using System;

	using System.Xml.Serialization;
	using ZUSKedu_2_1;

	public class ZUS_ZWUA : FormularzZUS
	{
		private ZUS_ZWUA_Item pozycjaFormularza;

		/// <summary>
		/// Both values are copied straight into section I, as p1 and p2.
		/// </summary>
		private bool wyrejestrowanie;
		private bool korekta;

		public ZUS_ZWUA()
		{

		}


		public System.Xml.XmlDocument TworzFormularz(ZUS_ZWUA_Item parPozycjaFormularza, bool parWyrejestrowanie, bool parKorektaDanychWyrejestrowania, int nrKolejny, DateTime parDataDokumentu)
		{
			this.pozycjaFormularza = parPozycjaFormularza;
			this.wyrejestrowanie = parWyrejestrowanie;
			this.korekta = parKorektaDanychWyrejestrowania;
			this.dataDokumentu = parDataDokumentu;
			this.Kedu.Items = this.ZWUA();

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
			docXml.Save(katalogZapisu + "ZUS_ZWUA_" + this.pozycjaFormularza.nazwisko.Trim() + "_" + this.pozycjaFormularza.imiePierwsze.Trim() + ".XML");
			return docXml;
		}

		private object[] ZWUA()
		{
			t_ZWUA ZWUA = new t_ZWUA();

			ZWUA.I = this.ZWUA_I();
			ZWUA.II = this.ZWUA_II();
			ZWUA.III = this.ZWUA_III();
			ZWUA.IV = this.ZWUA_IV();
			ZWUA.V = this.ZWUA_V();

			return new object[] { ZWUA };
		}

		private t_DOZWUA ZWUA_I()
		{
			t_DOZWUA result = new t_DOZWUA()
			{
				p1 = this.wyrejestrowanie,
				p2 = this.korekta,
			};
			// Both flags are marked as specified, so the serializer writes each of them even when
			// it is false instead of dropping it.
			result.p1Specified = true;
			result.p2Specified = true;

			return result;
		}

		private t_DIPL ZWUA_II()
		{
			return this.DIPL();
		}

		private t_DAU ZWUA_III()
		{
			// Section III is taken from the entry's DAU as it stands.
			return this.pozycjaFormularza.DAU;
		}

		private t_WUBD ZWUA_IV()
		{
			t_WUBD result = new t_WUBD();
			ZUS_ZWUA_Item osoba = this.pozycjaFormularza;

			result.p1 = KodTytuluUbezpieczenia(osoba.kodTytuluUb);
			// The date is copied without any check, so an entry built with a null date passes
			// DateTime's default 0001-01-01 into p2.
			result.p2 = osoba.dataWyrejestrowania;
			result.p3 = this.DajStr(osoba.kodPrzyczynyWyrejestrowania);

			return result;
		}

		private t_OPL1 ZWUA_V()
		{
			return this.OPL1();
		}
	}

	public class ZUS_ZWUA_Item : FormularzZUS_Osoba
	{
		internal string kodTytuluUb;
		internal DateTime dataWyrejestrowania;
		internal string kodPrzyczynyWyrejestrowania;

		public ZUS_ZWUA_Item(string parPesel, string parNip, string parRodzajDokumentu, string parSeria_nrdokumentu,
			string parNazwisko, string parImiepierwsze, DateTime parDataUrodzenia, string parKodTytuluUb,
			DateTime? parDataWyrejestrowania, string parKodPrzyczynyWyrejestrowania)
		{
			this.pesel = parPesel;
			this.nip = parNip;
			this.rodzajDokumentu = parRodzajDokumentu;
			this.seria_nrDokumentu = parSeria_nrdokumentu;
			this.nazwisko = parNazwisko;
			this.imiePierwsze = parImiepierwsze;
			this.dataUrodzenia = parDataUrodzenia;
			this.kodTytuluUb = parKodTytuluUb;
			// A null date leaves dataWyrejestrowania at DateTime's default value instead of
			// throwing.
			if (parDataWyrejestrowania != null)
			{
				this.dataWyrejestrowania = parDataWyrejestrowania.Value;
			}
			this.kodPrzyczynyWyrejestrowania = parKodPrzyczynyWyrejestrowania;
		}
	}
}
