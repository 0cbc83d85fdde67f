/*
 * Builds one RSA declaration as XML. TworzFormularz stores the item array, month, year, form id
 * and document date in fields. RSA() then reads those fields to assemble sections I, II, III and
 * XI into the inherited Kedu root object. Sections II and XI come from base-class builders, and
 * section III gets one block per ZUS_RSA_Item. The root is serialized with XmlSerializer into
 * memory and reloaded as an XmlDocument. It then goes through the WalidacjaXML decimal and string
 * passes, is saved under katalogZapisu and is returned.
 */
using System.Collections.Generic;
using System.Linq;
using ZUSKedu_2_1;
using System;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Infra.KP.FormularzeZUS_2_1
{
	public class ZUS_RSA : FormularzZUS
	{
		ZUS_RSA_Item[] pozycjeFormularza;
		string rok;
		string miesiac;
		string numerIdFormularza;

		public ZUS_RSA()
		{

		}

		public XmlDocument TworzFormularz(ZUS_RSA_Item[] parPozycjeFormularza, string parNumerIdFormularza, string parMc, string parRok, DateTime parDataDokumentu)
		{			 
			pozycjeFormularza = parPozycjeFormularza;

			rok = parRok;
			miesiac = parMc;
			numerIdFormularza = parNumerIdFormularza;

			dataDokumentu = parDataDokumentu;
			
			// Only Kedu.Items is replaced, so the fields assigned just above must already hold
			// this call's values when RSA() reads them.
			Kedu.Items = RSA();

			XmlSerializer serializer = new XmlSerializer(typeof(t_KEDU));
			XmlDocument doc = new XmlDocument();

			using (MemoryStream stream = new MemoryStream())
			{
				serializer.Serialize(stream, Kedu);
				// Rewinds after serializing so the reader starts at the beginning of the written
				// XML; left at the end, Load would find nothing to read.
				stream.Position = 0;
				using (XmlReader xmlr = XmlReader.Create(stream))
				{
					doc.Load(xmlr);
					xmlr.Close();

				}

				stream.Close();
			}

			doc = new WalidacjaXML().DajPoprawneLiczbyDecimal(doc);
			doc = new WalidacjaXML().DajPoprawneStringi(doc);
			// The file name uses parMc as passed, not the padded month of section I, so a month of
			// "3" gives ZUS_RSA_3_ followed by the year.
			doc.Save(katalogZapisu + "ZUS_RSA_" + parMc + "_" + parRok + ".XML");

			return doc;
		}

		object[] RSA()
		{
			var rsa = new t_RSA();

			rsa.I = RSA_I();
			rsa.II = RSA_II();
			rsa.III = RSA_III();
			rsa.XI = RSA_XI();

			return new object[] { rsa };
		}

		t_DORSA RSA_I()
		{
			// The month is trimmed and left-padded to two digits after the year and a hyphen, e.g.
			// " 3" becomes "03"; a null miesiac throws here.
			return new t_DORSA
							{
								p1 = new t_IdentyfikatorDeklRap_8
								{ p1 = numerIdFormularza, p2 = rok + "-" + miesiac.Trim().PadLeft(2, '0') },
							};

		}
		t_DIPL RSA_II()
		{
			return DIPL();
		}
		t_DDORSA[] RSA_III()
		{
			var list = new List<t_DDORSA>();

			// A null item array throws at this loop; an empty one yields an empty section III.
			foreach (ZUS_RSA_Item pozycja in pozycjeFormularza)
			{
				var item = new t_DDORSA();
				item.A = new t_DDORSA_A
				{
					p1 = pozycja.nazwisko,
					p2 = pozycja.imiePierwsze,
					p3 = pozycja.typIdentyfikatora,
					p4 = pozycja.identyfikator,
				};
				item.B = new t_DDORSA_B
				{
					p1 = FormularzZUS.KodTytuluUbezpieczenia(pozycja.kodTytuluUb_B_P1),
					p2 = FormularzZUS.KodSwiadczenia_Przerwy(pozycja.kodSwiadczeniaPrzerwy_B_P2),
					p3 = pozycja.okresOd_B_P3,
					p4 = pozycja.okresDo_B_P4,
					p6 = Math.Max(0.0m, pozycja.kwota_B_P6),
				};
				// Both period dates are flagged for output on every item, even when left at their
				// default value.
				item.B.p3Specified = item.B.p4Specified = true;
				// Negative amounts were clamped to zero above (e.g. -12.50 becomes 0.00), so this
				// test passes for every item and p5 always receives the day count.
				item.B.p6Specified = (item.B.p6 >= 0.0m);
				if (item.B.p6Specified) item.B.p5 = pozycja.liczbaDni_B_P5;

				list.Add(item);
			}

			return list.ToArray();
		}
		t_OPLR RSA_XI()
		{
			return OPLR();
		}
	}

	/// <summary>
	/// Data holder for one section III row; RSA_III reads the values as stored, apart from clamping
	/// the amount and converting the two codes.
	/// </summary>
	public class ZUS_RSA_Item : FormularzZUS_Osoba
	{
		internal string kodTytuluUb_B_P1;
		internal string kodSwiadczeniaPrzerwy_B_P2;
		internal DateTime okresOd_B_P3;
		internal DateTime okresDo_B_P4;
		internal string liczbaDni_B_P5;
		internal decimal kwota_B_P6;

		public ZUS_RSA_Item(string parNazwisko, string parImiepierwsze, string parTypIdentyfikatora_AP3, string parIdentyfikator_AP4,
			string parKodTytuluUb_BP1, string parKodSwiadczeniaPrzerwy_BP2, DateTime parOkresOd_BP3, DateTime parOkresDo_BP4, string parLiczbaDni_BP5, decimal parKwota_BP6)
		{

			typIdentyfikatora = parTypIdentyfikatora_AP3;
			identyfikator = parIdentyfikator_AP4;
			nazwisko = parNazwisko;
			imiePierwsze = parImiepierwsze;
			kodTytuluUb_B_P1 = parKodTytuluUb_BP1;
			kodSwiadczeniaPrzerwy_B_P2 = parKodSwiadczeniaPrzerwy_BP2;
			okresOd_B_P3 = parOkresOd_BP3;
			okresDo_B_P4 = parOkresDo_BP4;
			liczbaDni_B_P5 = parLiczbaDni_BP5;
			kwota_B_P6 = parKwota_BP6;
		}
	}
}
