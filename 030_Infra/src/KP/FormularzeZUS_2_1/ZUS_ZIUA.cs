namespace Infra.KP.FormularzeZUS_2_1
{
	using System;
	using System.Xml.Serialization;
	using ZUSKedu_2_1;

	public class ZUS_ZIUA : FormularzZUS
	{
		private ZUS_ZIUA_Item pozycjaFormularza;
		/// <summary>
		/// Copied through DajStr into p1 of section I.
		/// </summary>
		private string zgloszenie_korekta;

		public ZUS_ZIUA()
		{

		}

		public System.Xml.XmlDocument TworzFormularz(ZUS_ZIUA_Item parPozycjaFormularza, string parZgloszenieKorekta, int nrKolejny, DateTime parDataDokumentu)
		{
			this.pozycjaFormularza = parPozycjaFormularza;
			this.zgloszenie_korekta = parZgloszenieKorekta;
			this.dataDokumentu = parDataDokumentu;
			// The section builders read the fields assigned just above, so those assignments must
			// come before this call.
			this.Kedu.Items = this.ZIUA();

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
			// The name comes from the inherited person fields, not from the section IV values, and
			// a null surname or first name throws before the file is written.
			docXml.Save(katalogZapisu + "ZUS_ZIUA_" + this.pozycjaFormularza.nazwisko.Trim() + "_" + this.pozycjaFormularza.imiePierwsze.Trim() + ".XML");
			return docXml;
		}

		private object[] ZIUA()
		{
			t_ZIUA ZIUA = new t_ZIUA();
			ZIUA.I = this.ZIUA_I();
			ZIUA.II = this.ZIUA_II();
			ZIUA.III = this.ZIUA_III();
			ZIUA.IV = this.ZIUA_IV();
			ZIUA.V = this.ZIUA_V();
			return new object[] { ZIUA };
		}

		private t_DOZIUA ZIUA_I()
		{
			t_DOZIUA result = new t_DOZIUA()
			{
				p1 = this.DajStr(this.zgloszenie_korekta),
			};

			return result;
		}

		private t_DIPL ZIUA_II()
		{
			return this.DIPL();
		}

		private t_DIOP ZIUA_III()
		{
			ZUS_ZIUA_Item osoba = this.pozycjaFormularza;
			t_DIOP diop = new t_DIOP();

			diop.p1 = this.DajStr(osoba.pesel);
			diop.p2 = this.DajStr(osoba.nip);
			diop.p3 = this.DajStr(osoba.RodzajDokumentu, 1);
			// p4 is skipped only when p3 is exactly the empty string, so a null p3 still lets the
			// series and number through.
			if (diop.p3 != "")
			{ diop.p4 = this.DajStr(osoba.seria_nrDokumentu); }
			diop.p5 = this.DajStr(osoba.nazwisko);
			diop.p6 = this.DajStr(osoba.imiePierwsze);
			diop.p7 = osoba.dataUrodzenia;

			// Unlike section IV, this test drops any year up to 1900: 1890-05-01 is omitted here
			// but would be written in section IV, where only DateTime.MinValue is left out.
			diop.p7Specified = diop.p7.Year > 1900;

			return diop;
		}

		private t_ADIU ZIUA_IV()
		{
			ZUS_ZIUA_Item osoba = this.pozycjaFormularza;
			t_ADIU adiu = new t_ADIU();

			adiu.p1 = this.DajStr(osoba.pesel_IV_P1);
			adiu.p2 = this.DajStr(osoba.nip_IV_P2);
            adiu.p3 = this.DajStr(this.RodzDokum(osoba.rodzajDokumentu_IV_P3));
            // Section IV needs a non-null, non-empty document type before the series and number
            // are set, and they are passed with 12 as the length argument.
            if (adiu.p3 != "" && adiu.p3 != null)
                adiu.p4 = this.DajStr(osoba.seriaNrDokumentu_IV_P4, 12);

			adiu.p5 = this.DajStr(osoba.nazwisko_IV_P5);
			adiu.p6 = this.DajStr(osoba.imiePierwsze_IV_P6);
			adiu.p7 = osoba.dataUrodzenia_IV_P7;

			// The corrected birth date is written only when it differs from the default value.
			adiu.p7Specified = adiu.p7 != DateTime.MinValue;

			return adiu;
		}

		private t_OPL1 ZIUA_V()
		{
			return this.OPL1();
		}
	}

	public class ZUS_ZIUA_Item : FormularzZUS_Osoba
	{
		internal string pesel_IV_P1;
		internal string nip_IV_P2;
		internal string rodzajDokumentu_IV_P3;
		internal string seriaNrDokumentu_IV_P4;
		internal string nazwisko_IV_P5;
		internal string imiePierwsze_IV_P6;
		internal DateTime dataUrodzenia_IV_P7;

		public ZUS_ZIUA_Item(string parPesel, string parNip, string parRodzajDokumentu, string parSeria_nrdokumentu,
			string parNazwisko, string parImiepierwsze, DateTime parDataUrodzenia,
			string parPesel_IV_P1,
			string parNip_IV_P2,
			string parRodzajDokumentu_IV_P3, string parSeriaNrDokumentu_IV_P4,
			string parNazwisko_IV_P5, string parImiePierwsze_IV_P6, DateTime parDataUrodzenia_IV_P7)
		{
			this.pesel = parPesel;
			this.nip = parNip;
			this.rodzajDokumentu = parRodzajDokumentu;
			this.seria_nrDokumentu = parSeria_nrdokumentu;
			this.nazwisko = parNazwisko;
			this.imiePierwsze = parImiepierwsze;
			this.dataUrodzenia = parDataUrodzenia;
			this.pesel_IV_P1 = parPesel_IV_P1;
			this.nip_IV_P2 = parNip_IV_P2;
			this.rodzajDokumentu_IV_P3 = parRodzajDokumentu_IV_P3;
			this.seriaNrDokumentu_IV_P4 = parSeriaNrDokumentu_IV_P4;
			this.nazwisko_IV_P5 = parNazwisko_IV_P5;
			this.imiePierwsze_IV_P6 = parImiePierwsze_IV_P6;
			this.dataUrodzenia_IV_P7 = parDataUrodzenia_IV_P7;
		}
	}
}
