/*
 * Connects an external application to the Infra ERP database so it can create, change, check and
 * delete contractors and invoices, with results returned as status codes. Each public method first
 * calls DajUprawnienia, which reads a per-user settings file for a dictionary symbol and an
 * encrypted connection string and wraps them in an Uprawnienia object. The method then passes that
 * object's database access and permissions to the static SetBaza/SetUprawnienia setters of every
 * record class it will touch, and only then does lookups and writes. External ids are linked to
 * ERP records through extra tables: XSlKthExtId for contractors, and FAFaktNagDodInfo and
 * FAFaktPozDodInfo for invoice headers and lines. The sySlow field is shared state that
 * DajUprawnienia writes and DopiszKth reads.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Globalization;
using System.Data;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.Kryptografia;
using Infra.FrameworkExtensions.StringExtensions;
using Infra.Standardy;
using Infra.WrapperDB;
using Infra.Helpers;

using Infra.GarmeTor;
using Infra.NFK;
using Faktura;

namespace InfraErp
{
	// XOkresy.dll also holds a namespace XOkresy, which would hide this type from the usings outside the namespace.
	using XOkresy = Infra.GarmeTor.XOkresy;
	/// <summary>
	/// Keeps no connection between calls. Each public method builds a fresh Uprawnienia and runs
	/// the static setters again before any lookup, so a method must not use a record class before
	/// its own setters have run.
	/// </summary>
	public class InfraErpInterop
	{
		/// <summary>
		/// Holds the first line of the settings file and is overwritten by every DajUprawnienia
		/// call that reaches the read. DopiszKth uses it as the dictionary symbol for a new
		/// contractor and returns "-1" when it is empty. ModyfikujKth and UsunKth declare a local
		/// of the same name that hides this field.
		/// </summary>
		string sySlow = "";
		/// <summary>
		/// Does nothing; all setup happens inside each public call.
		/// </summary>
		public InfraErpInterop()
		{
		}

		//Wypłasza tekst. Wartości klucza są zastępcze.
		int[] fog = new int[100];
		//Ukrywa tekst.
		string HiddenText
		{
			// Builds a 21-character string by casting chosen entries of fog to char. Some indexes,
			// such as 48 and 81, repeat. DajUprawnienia passes this string to
			// CryptoStringHelper.Decrypt as the key. Changing any entry or the index order changes
			// the key, so the stored line no longer decrypts, and that failure is swallowed there.
			get
			{
				return
					((char)fog[70]).ToString() + ((char)fog[37]).ToString() + ((char)fog[35]).ToString() + ((char)fog[48]).ToString() + ((char)fog[18]).ToString()
					 + ((char)fog[10]).ToString() + ((char)fog[48]).ToString() + ((char)fog[91]).ToString() + ((char)fog[11]).ToString() + ((char)fog[39]).ToString()
					 + ((char)fog[82]).ToString() + ((char)fog[24]).ToString() + ((char)fog[39]).ToString() + ((char)fog[48]).ToString() + ((char)fog[8]).ToString()
					 + ((char)fog[37]).ToString() + ((char)fog[3]).ToString() + ((char)fog[62]).ToString() + ((char)fog[18]).ToString() + ((char)fog[81]).ToString()
					 + ((char)fog[81]).ToString();
			}
		}

		ElementHost wpf;

		/// <summary>
		/// Shows a fixed greeting in a modal message box and always returns true. It uses no
		/// database or settings.
		/// </summary>
		public bool HelloERP()
		{
			System.Windows.Forms.MessageBox.Show("INFRA ERP wita i pozdrawia");

			return true;
		}

		/// <summary>
		/// Builds the permission object that every public method uses. It fills an in-memory
		/// permission table, reads the settings file for sySlow and the connection string, and
		/// returns an Uprawnienia built from the given login and an empty user table. It always
		/// returns a new object, even when the file is missing, in which case the connection string
		/// is empty.
		/// </summary>
		Uprawnienia DajUprawnienia(string rs_login)
		{
            //tworzymy obiekt klasy Uprawnienia w złożeniu FrmInfra

            DataTable dtUprawnienia = new DataTable("Uprawnienia");
            // The column order here must match the value order in the object arrays given to
            // Rows.Add below.
            dtUprawnienia.Columns.Add("Permission", System.Type.GetType("System.String"));
            dtUprawnienia.Columns.Add("ExpiryDate", System.Type.GetType("System.DateTime"));
            dtUprawnienia.Columns.Add("Given", System.Type.GetType("System.String"));
            dtUprawnienia.Columns.Add("InfraSpecyfic", System.Type.GetType("System.String"));
            dtUprawnienia.Columns.Add("Description", System.Type.GetType("System.String"));

            // Adds two rows with patterns of three and four asterisk segments. Both are marked as
            // given and expire two days after today, so a call made on day D writes D+2 as the
            // expiry.
            dtUprawnienia.Rows.Add(new object[] { "*-*-*", DateTime.Today.AddDays(2), "True", "False", "" });
            dtUprawnienia.Rows.Add(new object[] { "*-*-*-*", DateTime.Today.AddDays(2), "True", "False", "" });

			string connectionStringPlik = "";
			// The file sits in the roaming application-data folder, so each Windows user has a
			// separate sySlow and connection string.
			FileInfo fi = new FileInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "InfraErp.dll.ini"));
			if (fi.Exists)
			{
				// Any read or decrypt error is swallowed. If Decrypt throws after line one was
				// read, sySlow is already set while connectionStringPlik stays empty.
				try
				{
					using (StreamReader sr = fi.OpenText())
					{
						string s = "";
						// The file layout is line one for the dictionary symbol and line two for
						// the encrypted connection string.
						sySlow = sr.ReadLine();
						s = sr.ReadLine();
						connectionStringPlik = CryptoStringHelper.Decrypt(s, HiddenText);
					}
				}
				catch 
				{
				}
			}

            string connString = connectionStringPlik;
            DataTable dtUzytkownicy = new DataTable("Uzytkownicy");
            dtUzytkownicy.Columns.Add("Login", System.Type.GetType("System.String"));
            dtUzytkownicy.Columns.Add("Description", System.Type.GetType("System.String"));
            // The same login is passed twice, and the user table has columns but no rows.
            return new Uprawnienia(dtUprawnienia, connString, rs_login, rs_login, dtUzytkownicy);
		}

		/// <summary>
		/// Adds a contractor and links it to the external id rs_ID. It returns "sySlow%syKth" on
		/// success. Failure codes are "-1" when there is no dictionary symbol, "-2" when no header
		/// record exists for it, "-3" when automatic numbering throws, "-5" when the user declines
		/// to reuse an existing symbol, and "-4" when a save fails.
		/// </summary>
		public string DopiszKth(long rs_ID, 
			string numer, string nazwa1, string nazwa2, string adres1, string adres2, string nip, string pesel,
			string rsLogin)
		{
			string returnStr = "";

			// The operator login is "RSA" plus the caller's login cut to 10 characters, so
			// "abcdefgh" becomes "RSAabcdefg". A null rsLogin yields "RSA" because string
			// concatenation treats null as empty.
			Uprawnienia UPR = DajUprawnienia(("RSA" + rsLogin).Left(10));

			// Turns a null nip into "". This matters because nip.Replace and the nip != "" tests
			// below need a non-null value.
			if (nip == null || nip == "")
				nip = "";
			if (rsLogin == null || rsLogin == "")
				rsLogin = "";


			// Every record class the insert path may reach gets this call's database access and
			// permissions before any lookup. XOkresyModuly receives only SetBaza.
			XSlKth.SetBaza(UPR.DajDostepBd());
			XSlKth.SetUprawnienia(UPR);
			XSlKthExtId.SetBaza(UPR.DajDostepBd());
			XSlKthExtId.SetUprawnienia(UPR);
			XNagObEw.SetBaza(UPR.DajDostepBd());
			XNagObEw.SetUprawnienia(UPR);
			XFormyPrawne.SetBaza(UPR.DajDostepBd());
			XFormyPrawne.SetUprawnienia(UPR);
			XSlKthKoresp.SetBaza(UPR.DajDostepBd());
			XSlKthKoresp.SetUprawnienia(UPR);
			XPanstwa.SetBaza(UPR.DajDostepBd());
			XPanstwa.SetUprawnienia(UPR);
			XSlMiast.SetBaza(UPR.DajDostepBd());
			XSlMiast.SetUprawnienia(UPR);
			XWykazWalut.SetBaza(UPR.DajDostepBd());
			XWykazWalut.SetUprawnienia(UPR);

			Infra.Formy.FilterCheckBox.SetBaza(UPR.DajDostepBd());
			Infra.Formy.FilterCheckBox.SetUprawnienia(UPR);
			Infra.Automaty.UtilParams.SetBaza(UPR.DajDostepBd());
			Infra.Automaty.UtilParams.SetUprawnienia(UPR);


			XSlWoj.SetBaza(UPR.DajDostepBd());
			XSlWoj.SetUprawnienia(UPR);
			XSlPow.SetBaza(UPR.DajDostepBd());
			XSlPow.SetUprawnienia(UPR);
			XSlGmin.SetBaza(UPR.DajDostepBd());
			XSlGmin.SetUprawnienia(UPR);

			XParGlob.SetBaza(UPR.DajDostepBd());
			XParGlob.SetUprawnienia(UPR);
			XOkresy.SetBaza(UPR.DajDostepBd());
			XOkresy.SetUprawnienia(UPR);
			XOkresyModuly.SetBaza(UPR.DajDostepBd());
			XKontaBankowe.SetBaza(UPR.DajDostepBd());
			XKontaBankowe.SetUprawnienia(UPR);
			XSlBank.SetBaza(UPR.DajDostepBd());
			XSlBank.SetUprawnienia(UPR);
			XTytulKonta.SetBaza(UPR.DajDostepBd());
			XTytulKonta.SetUprawnienia(UPR);
			XPKDPodmiot.SetBaza(UPR.DajDostepBd());
			XPKDPodmiot.SetUprawnienia(UPR);
			XPKDDzialy.SetBaza(UPR.DajDostepBd());
			XPKDDzialy.SetUprawnienia(UPR);
			XPKD.SetBaza(UPR.DajDostepBd());
			XPKD.SetUprawnienia(UPR);

			XSlKthInfo.SetBaza(UPR.DajDostepBd());
			XSlKthInfo.SetUprawnienia(UPR);
			XInfoInstal.SetBaza(UPR.DajDostepBd());
			XInfoInstal.SetUprawnienia(UPR);
			XMedia.SetBaza(UPR.DajDostepBd());
			XMedia.SetUprawnienia(UPR);
			XMediaInstal.SetBaza(UPR.DajDostepBd());
			XMediaInstal.SetUprawnienia(UPR);
			XMediaKategorie.SetBaza(UPR.DajDostepBd());
			XMediaKategorie.SetUprawnienia(UPR);
			XSlMedia.SetBaza(UPR.DajDostepBd());
			XSlMedia.SetUprawnienia(UPR);
			XNotatnik.SetBaza(UPR.DajDostepBd());
			XNotatnik.SetUprawnienia(UPR);
			XGrNotatek.SetBaza(UPR.DajDostepBd());
			XGrNotatek.SetUprawnienia(UPR);
			Infra.NFK.FKParGlob.SetBaza(UPR.DajDostepBd());
			Infra.NFK.FKParGlob.SetUprawnienia(UPR);
			XTPKOpis.SetBaza(UPR.DajDostepBd());
			XTPKOpis.SetUprawnienia(UPR);

			// Runs after all setters, so any record class it reaches already points at this call's
			// database.
			CntrlXOkresy.UstawOkresStartowy();

			// sySlow is empty when the settings file is missing or its first line is empty, and
			// the method stops before any lookup by symbol.
			if (sySlow == null || sySlow == "")
				return "-1";
			// The header record for the dictionary decides how the contractor symbol is formed:
			// nrAuto picks automatic numbering, and dlSymbUzyt gives the padding width otherwise.
			XNagObEw nagoe = XNagObEw.DajXNagObEw(sySlow);
			if (nagoe == null)
				return "-2";

			string nrKth = "";
			if (nagoe.nrAuto == true)
			{
				try
				{
					// With automatic numbering the symbol comes from XSlKth.DajSymbolDlaSySlow,
					// and any exception it throws becomes "-3".
					nrKth = XSlKth.DajSymbolDlaSySlow("", sySlow, XSlKth.TrybAuto.WGDlSymbUzyt, "");
				}
				catch
				{
					return "-3";
				}
			}
			else
			{
                // Pads the caller's number with leading zeros to dlSymbUzyt, so "42" with width 6
                // becomes "000042". PadLeft never shortens, so a longer number stays as it is.
                // numer must not be null here.
                nrKth = numer.PadLeft(nagoe.dlSymbUzyt, '0');
			}

			// Joins both name parts with a space before splitting into pieces of up to 35
			// characters. Only the first six pieces are stored, and the first one also becomes the
			// short name.
			string[] pNazwa = (nazwa1 + " " + nazwa2).SplitWordWise(35);

			XSlKth nKth = new XSlKth();

			nKth.sySlow = sySlow;
			nKth.syKth = nrKth;
			if (pNazwa.Length > 0) { nKth.naSkrKth = pNazwa[0]; nKth.naKth1 = pNazwa[0]; }
			else { nKth.naSkrKth = ""; nKth.naKth1 = ""; }
			if (pNazwa.Length > 1) nKth.naKth2 = pNazwa[1];
			else nKth.naKth2 = "";
			if (pNazwa.Length > 2) nKth.naKth3 = pNazwa[2];
			else nKth.naKth3 = "";
			if (pNazwa.Length > 3) nKth.naKth4 = pNazwa[3];
			else nKth.naKth4 = "";
			if (pNazwa.Length > 4) nKth.naKth5 = pNazwa[4];
			else nKth.naKth5 = "";
			if (pNazwa.Length > 5) nKth.naKth6 = pNazwa[5];
			else nKth.naKth6 = "";
			nKth.nIP = nip;
			nKth.pesel = pesel;
			// The remaining fields get fixed defaults. The contractor type is 'O', both place ids
			// are -1 meaning no city is linked, the country is "PL", and the address parts are
			// empty.
			nKth.typKth = 'O';
			nKth.dataCzas = DateTime.Now;
			nKth.dataOtw = DateTime.Now;
			nKth.idMiejscowosc = -1;
			nKth.idPocztaMiejsc = -1;
			nKth.kodPoczt = "";
			// The NIP key is the NIP with hyphens removed, so "123-456" becomes "123456".
			nKth.nIPKlucz = nip.Replace("-", "");
			nKth.nIPUE = "";
			nKth.nrDomu = "";
			nKth.nrLokalu = "";
			nKth.oper = ("RSA" + rsLogin).Left(10);
			nKth.operOtw = ("RSA" + rsLogin).Left(10); ;
			// A non-empty NIP is the only test here. It both marks the contractor as a VAT payer
			// and picks the legal-person form over the natural-person form just below.
			if (nip != "")
				nKth.placiVAT = true;
			else
				nKth.placiVAT = false;
			nKth.regon = "";
			// The ?. operator leaves syFormyPraw null when the lookup finds nothing, and the null
			// pass below then turns it into "".
			if (nip != "")
				nKth.syFormyPraw = XFormyPrawne.DajOsobePrawna()?.syFormyPraw;		//Firma, prywatna działalność gospodarcza
			else
				nKth.syFormyPraw = XFormyPrawne.DajOsobeFizyczna()?.syFormyPraw;
			nKth.syKraj = "PL";
			nKth.ulica = "";

			// Replaces every null with "" or the operator login before saving. Most fields are
			// already set above, but pesel and syFormyPraw can still be null at this point.
			if (nKth.kodPoczt == null) nKth.kodPoczt = "";
			if (nKth.naKth1 == null) nKth.naKth1 = "";
			if (nKth.naKth2 == null) nKth.naKth2 = "";
			if (nKth.naKth3 == null) nKth.naKth3 = "";
			if (nKth.naKth4 == null) nKth.naKth4 = "";
			if (nKth.naKth5 == null) nKth.naKth5 = "";
			if (nKth.naKth6 == null) nKth.naKth6 = "";
			if (nKth.naSkrKth == null) nKth.naSkrKth = "";
			if (nKth.nIP == null) nKth.nIP = "";
			if (nKth.nIPKlucz == null) nKth.nIPKlucz = "";
			if (nKth.nIPUE == null) nKth.nIPUE = "";
			if (nKth.nrDomu == null) nKth.nrDomu = "";
			if (nKth.nrLokalu == null) nKth.nrLokalu = "";
			if (nKth.operOtw == null) nKth.operOtw = ("RSA" + rsLogin).Left(10);
			if (nKth.oper == null) nKth.oper = ("RSA" + rsLogin).Left(10);
			if (nKth.pesel == null) nKth.pesel = "";
			if (nKth.regon == null) nKth.regon = "";
			if (nKth.syFormyPraw == null) nKth.syFormyPraw = "";
			if (nKth.syKraj == null) nKth.syKraj = "";
			// An empty symbol or dictionary only raises a message box, and execution goes on to
			// the save.
			if (nKth.syKth == null || nKth.syKth == "")
				MessageBox.Show("BLAD!!! BLAD!!! SyKth==null. Niedopuszczalny krytyczny błąd");
			if (nKth.sySlow == null || nKth.sySlow == "")
				MessageBox.Show("BLAD!!! BLAD!!! SySlow==null. Niedopuszczalny krytyczny błąd");
			if (nKth.ulica == null) nKth.ulica = "";

			try
			{
				bool czyDopisz = true;
				// When the symbol is already taken, the user sees the stored short name plus NIP
				// and PESEL if present, for example ", NIP: 123". Answering No returns "-5".
				// Answering Yes skips the insert but still writes the external-id link to the
				// existing contractor.
				if (XSlKth.CzyIstnieje(sySlow, nrKth))
				{
					XSlKth tmpKth = XSlKth.DajObiekt(sySlow, nrKth);
					string ipl;
					if (tmpKth.nIP.Length > 0)
						ipl = ", NIP: " + tmpKth.nIP;
					else
						ipl = "";
					if (tmpKth.pesel.Length > 0)
						ipl += ", PESEL: " + tmpKth.pesel;
					if (OknaDialogowe.TakNie("W bazie danych istnieje już kontrahent o podanym symbolu pod nazwą '" + tmpKth.naSkrKth + "'" + ipl + ". Czy to ten sam kontrahent?") == DialogResult.No)
					{
						return "-5";
					}
					else
					{
						czyDopisz = false;
					}

				}

				// The contractor insert and the external-id write share one transaction. It is
				// committed just below, and the catch rolls it back.
				UPR.DajDostepBd().OtworzPolaczenie();
				UPR.DajDostepBd().OtworzTransakcje();
				if (czyDopisz)
					nKth.Dopisz();

				///Dopisz słownik kontrahentów.
				XSlKthExtId s = Infra.GarmeTor.XSlKthExtId.DajObiekt(nKth.sySlow, nKth.syKth);
				if (s == null)
				{
					s = new Infra.GarmeTor.XSlKthExtId(nKth.sySlow, nKth.syKth, rs_ID.ToString(),
						"", "", "",
						nKth.oper, DateTime.Now);
					s.Dopisz();
				}
				else
				{
					s.extId1 = rs_ID.ToString();
					s.oper = nKth.oper;
					s.dataCzas = nKth.dataCzas;
					s.Modyfikuj();
				}

				UPR.DajDostepBd().ZamknijTransakcje(true);
				UPR.DajDostepBd().ZamknijPolaczenie();
			}
			catch (Exception e)
			{
				string s = e.InnerException == null ? null : e.InnerException.Message;
				// Any exception in the try block lands here, including one from the existence
				// check before the transaction was opened, and the transaction is closed with
				// false.
				UPR.DajDostepBd().ZamknijTransakcje(false);
				UPR.DajDostepBd().ZamknijPolaczenie();
				return "-4";
			}

			try
			{
				// Runs after the commit and receives the two address lines. If it throws, "-4" is
				// returned, but the contractor and its link stay saved.
				Infra.GarmeTor.CntrlXSlKth k0 = new Infra.GarmeTor.CntrlXSlKth(UPR);
				k0.Dopisz_RS(nKth, adres1, adres2);
			}
			catch (Exception e)
			{
				return "-4";
			}

			// ModyfikujKth and UsunKth accept this "sySlow%syKth" form as infra_ID and split it on
			// '%'.
			returnStr = nKth.sySlow + "%" + nKth.syKth;
			return returnStr;
		}

		/// <summary>
		/// Finds a contractor by external id or by "sySlow%syKth" and passes it unchanged to
		/// CntrlXSlKth.Modyfikuj_RS with empty address lines. It returns the same "sySlow%syKth"
		/// form, "-1" when neither lookup finds a link, or "-4" after showing an error dialog when
		/// the update throws.
		/// </summary>
		public string ModyfikujKth(long rs_ID, string infra_ID, string rsLogin)
		{
			// The setup block below matches the one in DopiszKth, so both methods reach the same
			// record classes in the same state.
			Uprawnienia UPR = DajUprawnienia(("RSA" + rsLogin).Left(10));

			XSlKth.SetBaza(UPR.DajDostepBd());
			XSlKth.SetUprawnienia(UPR);
			XSlKthExtId.SetBaza(UPR.DajDostepBd());
			XSlKthExtId.SetUprawnienia(UPR);
			XNagObEw.SetBaza(UPR.DajDostepBd());
			XNagObEw.SetUprawnienia(UPR);
			XFormyPrawne.SetBaza(UPR.DajDostepBd());
			XFormyPrawne.SetUprawnienia(UPR);
			XSlKthKoresp.SetBaza(UPR.DajDostepBd());
			XSlKthKoresp.SetUprawnienia(UPR);
			XPanstwa.SetBaza(UPR.DajDostepBd());
			XPanstwa.SetUprawnienia(UPR);
			XSlMiast.SetBaza(UPR.DajDostepBd());
			XSlMiast.SetUprawnienia(UPR);
			XWykazWalut.SetBaza(UPR.DajDostepBd());
			XWykazWalut.SetUprawnienia(UPR);

			Infra.Formy.FilterCheckBox.SetBaza(UPR.DajDostepBd());
			Infra.Formy.FilterCheckBox.SetUprawnienia(UPR);
			Infra.Automaty.UtilParams.SetBaza(UPR.DajDostepBd());
			Infra.Automaty.UtilParams.SetUprawnienia(UPR);


			XSlWoj.SetBaza(UPR.DajDostepBd());
			XSlWoj.SetUprawnienia(UPR);
			XSlPow.SetBaza(UPR.DajDostepBd());
			XSlPow.SetUprawnienia(UPR);
			XSlGmin.SetBaza(UPR.DajDostepBd());
			XSlGmin.SetUprawnienia(UPR);

			XParGlob.SetBaza(UPR.DajDostepBd());
			XParGlob.SetUprawnienia(UPR);
			XOkresy.SetBaza(UPR.DajDostepBd());
			XOkresy.SetUprawnienia(UPR);
			XOkresyModuly.SetBaza(UPR.DajDostepBd());
			XKontaBankowe.SetBaza(UPR.DajDostepBd());
			XKontaBankowe.SetUprawnienia(UPR);
			XSlBank.SetBaza(UPR.DajDostepBd());
			XSlBank.SetUprawnienia(UPR);
			XTytulKonta.SetBaza(UPR.DajDostepBd());
			XTytulKonta.SetUprawnienia(UPR);
			XPKDPodmiot.SetBaza(UPR.DajDostepBd());
			XPKDPodmiot.SetUprawnienia(UPR);
			XPKDDzialy.SetBaza(UPR.DajDostepBd());
			XPKDDzialy.SetUprawnienia(UPR);
			XPKD.SetBaza(UPR.DajDostepBd());
			XPKD.SetUprawnienia(UPR);

			XSlKthInfo.SetBaza(UPR.DajDostepBd());
			XSlKthInfo.SetUprawnienia(UPR);
			XInfoInstal.SetBaza(UPR.DajDostepBd());
			XInfoInstal.SetUprawnienia(UPR);
			XMedia.SetBaza(UPR.DajDostepBd());
			XMedia.SetUprawnienia(UPR);
			XMediaInstal.SetBaza(UPR.DajDostepBd());
			XMediaInstal.SetUprawnienia(UPR);
			XMediaKategorie.SetBaza(UPR.DajDostepBd());
			XMediaKategorie.SetUprawnienia(UPR);
			XSlMedia.SetBaza(UPR.DajDostepBd());
			XSlMedia.SetUprawnienia(UPR);
			XNotatnik.SetBaza(UPR.DajDostepBd());
			XNotatnik.SetUprawnienia(UPR);
			XGrNotatek.SetBaza(UPR.DajDostepBd());
			XGrNotatek.SetUprawnienia(UPR);


			Infra.NFK.FKParGlob.SetBaza(UPR.DajDostepBd());
			Infra.NFK.FKParGlob.SetUprawnienia(UPR);
			XTPKOpis.SetBaza(UPR.DajDostepBd());
			XTPKOpis.SetUprawnienia(UPR);

			CntrlXOkresy.UstawOkresStartowy();

			// The overload taking a string and 1 resolves an external application id. It matches
			// the extId1 value that DopiszKth writes from rs_ID.
			XSlKthExtId s = XSlKthExtId.DajObiekt(rs_ID.ToString(), 1);
			XSlKthExtId s2 = null;
			if (infra_ID != null && infra_ID != "")
			{
				// Splits "ABC%000042" into "ABC" and "000042". A value without '%' has no second
				// element and throws IndexOutOfRangeException.
				string[] ss = infra_ID.Split('%');
				s2 = XSlKthExtId.DajObiekt(ss[0], ss[1]);
			}
			if (s2 == null && s == null)
				return "-1";

			string sySlow = "";
			string sy = "";
			// When both lookups succeed, the link found by external id wins over the one found by
			// infra_ID.
			if (s != null)
			{
				sySlow = s.sySlow;
				sy = s.syKth;
			}
			else
			{
				sySlow = s2.sySlow;
				sy = s2.syKth;
			}
			XSlKth dane = XSlKth.DajObiekt(sySlow, sy);

            try
            {
                Infra.GarmeTor.CntrlXSlKth k0 = new Infra.GarmeTor.CntrlXSlKth(UPR);
                // The contractor is passed exactly as loaded. This method changes none of its
                // fields before the call.
                k0.Modyfikuj_RS(dane, "", "");
            }
            catch (Exception e)
            {
                OknaDialogowe.ErrorSzablon("Nieznany błąd", e);
                return "-4";
            }

            return dane.sySlow + "%" + dane.syKth;
		}

		/// <summary>
		/// Reports 1 when the external id rs_ID is linked to a contractor and 0 when it is not. It
		/// uses the fixed operator ("RSA" + "INSTALACJA").Left(10), which is "RSAINSTALA", so no
		/// caller login is needed.
		/// </summary>
		public int SprawdzKth(long rs_ID)
		{
			Uprawnienia UPR = DajUprawnienia(("RSA" + "INSTALACJA").Left(10));
			if (UPR == null)
				return -1;

			XSlKthExtId.SetBaza(UPR.DajDostepBd());
			XSlKthExtId.SetUprawnienia(UPR);

			XOkresy.SetBaza(UPR.DajDostepBd());
			XOkresy.SetUprawnienia(UPR);




			// The starting period is set after XOkresy gets its database, as in the other
			// contractor methods.
			CntrlXOkresy.UstawOkresStartowy();

			XSlKthExtId s = XSlKthExtId.DajObiekt(rs_ID.ToString(), 1);
			if (s == null)
				return 0;
			return 1;
		}

		/// <summary>
		/// Deletes the external-id link and then the contractor. It returns 2 when no link is
		/// found, -4 when deleting the link fails, 1 when the link is gone but the contractor
		/// delete fails, and 0 when both are deleted.
		/// </summary>
		public int UsunKth(long rs_ID, string infra_ID, string rsLogin)
		{
			Uprawnienia UPR = DajUprawnienia(("RSA" + rsLogin).Left(10));


			// Only the contractor and link classes are set up here, with no starting period,
			// unlike DopiszKth and ModyfikujKth.
			XSlKth.SetBaza(UPR.DajDostepBd());
			XSlKth.SetUprawnienia(UPR);
			XSlKthExtId.SetBaza(UPR.DajDostepBd());
			XSlKthExtId.SetUprawnienia(UPR);


			XSlKthExtId s = XSlKthExtId.DajObiekt(rs_ID.ToString(), 1);
			XSlKthExtId s2 = null;
			if (infra_ID != null && infra_ID != "")
			{
				string[] ss = infra_ID.Split('%');
				s2 = XSlKthExtId.DajObiekt(ss[0], ss[1]);
			}
			if (s2 == null && s == null)
			{
				return 2;
			}

			string sySlow = "";
			string sy = "";
			if (s != null)
			{
				sySlow = s.sySlow;
				sy = s.syKth;
			}
			else
			{
				sySlow = s2.sySlow;
				sy = s2.syKth;
			}

			// bl begins at -4 and is raised step by step, so the value returned shows how far the
			// deletion got. The two deletes run outside any transaction, so a removed link stays
			// removed even when the contractor delete then fails.
			int bl = -4;
			XSlKth kth = XSlKth.DajObiekt(sySlow, sy);
			try
			{
				if (s != null)
					s.Usun();
				else
					s2.Usun();
				bl = 1;
				try
				{
					// The operator and timestamp are set on the contractor just before Usun. A
					// null contractor throws here, and the inner catch leaves bl at 1.
					kth.oper = UPR.Login;
					kth.dataCzas = DateTime.Now;
					kth.Usun();
					bl = 0;
				}
				catch { }
			}
			catch { }

			return bl;
		}

		/// <summary>
		/// Funkcja służy do dopisania nagłówka faktury.
		/// </summary>
		/// <param name="rsIdFaktNag">Natywny klucz główny faktury. W poleceniu: kolumna ID.</param>
		/// <param name="numer">Numer faktury.</param>
		/// <param name="dataSprzedazy">Format daty ze wstawki: "dd-MM-yyyy". Ustawienia formatu daty nie mają tutaj znaczenia.</param>
		/// <param name="dataWystawienia">Format daty ze wstawki: "dd-MM-yyyy". Ustawienia formatu daty nie mają tutaj znaczenia.</param>
		/// <param name="terminZaplaty">Format daty ze wstawki: "dd-MM-yyyy". Ustawienia formatu daty nie mają tutaj znaczenia.</param>
		/// <param name="kwota_w_groszach">Kwota podana w groszach.</param>
		/// <param name="rsIdKth">Natywny klucz główny kontrahenta. W poleceniu: kolumna ID_SPRZEDAW.</param>
		/// <param name="rsIdOdb">Natywny klucz główny odbiorcy. W poleceniu: kolumna ID_KUPUJACY.</param>
		/// <param name="rsLogin">Login zalogowanego użytkownika z aplikacji zewnętrznej.</param>
		/// <returns></returns>
		public int DopiszFakturaNaglowek(
			long rsIdFaktNag,
			string rejestr, int nrFaktury, int rok, int miesiac,
			string dataSprzedazy, string dataWystawienia, string terminZaplaty,
			long kwota_w_groszach,
			long rsIdKth, long rsIdOdb,
			string rsLogin,
			string rsOpisFakt, string tekstDodatkowy,
			int rsUjecieID, string ujecieNazwa)
		{


			//Jeśli kwota jest w Złotówkach, ustaw tu 1.
			int przelicznik = 1;
			//Przekształcamy groszówki na Złotówki.
			decimal kwota = (decimal)kwota_w_groszach / 100;

			// Return codes are -1 when setup or the connection test fails, -2 and -3 when the
			// seller link or record is missing, and -4 for the register. Next come -5 and -6 for
			// the payment setting and method, -7 and -8 for the buyer link and record, and -9 for
			// MIEJSCEFAK. A failed write gives -100, and success gives 0. The amount is the grosze
			// value divided by 100 as a decimal, so 12345 becomes 123.45.
			Uprawnienia UPR = DajUprawnienia(("RSA" + rsLogin).Left(10));

			try
			{
				Infra.GarmeTor.XSlKth.SetBaza(UPR.DajDostepBd());
				Infra.GarmeTor.XSlKth.SetUprawnienia(UPR);
				Infra.GarmeTor.XSlKthExtId.SetBaza(UPR.DajDostepBd());
				Infra.GarmeTor.XSlKthExtId.SetUprawnienia(UPR);
				Faktura.FAFaktNag.SetBaza(UPR.DajDostepBd());
				Faktura.FAFaktNag.SetUprawnienia(UPR);
				Faktura.FARejFakt.SetBaza(UPR.DajDostepBd());
				Faktura.FARejFakt.SetUprawnienia(UPR);
				Faktura.FAParGlob.SetBaza(UPR.DajDostepBd());
				Faktura.FAParGlob.SetUprawnienia(UPR);
				Infra.GarmeTor.XSposobyZaplaty.SetBaza(UPR.DajDostepBd());
				Infra.GarmeTor.XSposobyZaplaty.SetUprawnienia(UPR);
				Infra.GarmeTor.XSlMiast.SetBaza(UPR.DajDostepBd());
				Infra.GarmeTor.XSlMiast.SetUprawnienia(UPR);
				Faktura.FAFaktNagDodInfo.SetBaza(UPR.DajDostepBd());
				Faktura.FAFaktNagDodInfo.SetUprawnienia(UPR);

				// Opens and at once closes the connection as a probe, so a bad connection string
				// returns -1 before any lookup.
				UPR.DajDostepBd().OtworzPolaczenie();
				UPR.DajDostepBd().ZamknijPolaczenie();
			}
			catch
			{
				return -1;
			}

			//Wyciągamy kontrahenta sprzedawcę i nabywcę.

			var kthSys = Infra.GarmeTor.XSlKthExtId.DajObiekt(rsIdKth.ToString(), 1);
			if (kthSys == null)
				return -2;
			var kth = Infra.GarmeTor.XSlKth.DajObiekt(kthSys.sySlow, kthSys.syKth);
			if (kth == null)
				return -3;

			//Wyciągamy rejestr faktur.

			Faktura.FARejFakt rej = Faktura.FARejFakt.DajObiekt(rejestr);
			if (rej == null)
				return -4;

			//Sposób zapłaty bierzemy z FAParGlob
			Faktura.FAParGlob sposZapl = Faktura.FAParGlob.DajObiekt("SPOSZAPSTART");
			if (sposZapl == null)
				return -5;
			// The payment method symbol comes from the SPOSZAPSTART global parameter with spaces
			// trimmed, not from the caller.
			Infra.GarmeTor.XSposobyZaplaty spos_zap = Infra.GarmeTor.XSposobyZaplaty.DajObiekt(sposZapl.wartoscParam.Trim());
			if (spos_zap == null)
				return -6;

			var odbSys = Infra.GarmeTor.XSlKthExtId.DajObiekt(rsIdOdb.ToString(), 1);
			if (odbSys == null)
				return -7;
			var odb = Infra.GarmeTor.XSlKth.DajObiekt(odbSys.sySlow, odbSys.syKth);
			if (odb == null)
				return -8;

			Faktura.FAParGlob parglob = Faktura.FAParGlob.DajObiekt("MIEJSCEFAK");
			if (parglob == null)
				return -9;

			// The place ids are turned into city names for both the buyer and the payer. A missing
			// city leaves the name empty, which also covers contractors saved by DopiszKth with id
			// -1.
			XSlMiast seOdbPoczt = XSlMiast.DajObiekt(odb.idPocztaMiejsc);
			string odbPoczt = "";
			if (seOdbPoczt != null)
				odbPoczt = seOdbPoczt.nMiasta;
			XSlMiast seOdbMiej = XSlMiast.DajObiekt(odb.idMiejscowosc);
			string odbMiej = "";
			if (seOdbMiej != null)
				odbMiej = seOdbMiej.nMiasta;

			XSlMiast seOdbPoczt2 = XSlMiast.DajObiekt(kth.idPocztaMiejsc);
			string platPoczt = "";
			if (seOdbPoczt2 != null)
				platPoczt = seOdbPoczt2.nMiasta;
			XSlMiast seOdbMiej2 = XSlMiast.DajObiekt(kth.idMiejscowosc);
			string platMiej = "";
			if (seOdbMiej2 != null)
				platMiej = seOdbMiej2.nMiasta;

			//Zabezpieczenie
			if (tekstDodatkowy == null)
				tekstDodatkowy = "";

			//Tworzenie obiektu nagłówka
			Faktura.FAFaktNag nag = new Faktura.FAFaktNag();
			// The numbering format and separator are copied from the register so the invoice
			// number is built the way that register defines.
			nag.rejestrFaktur = rej.rejestrFaktur;
			nag.nrFaktury = nrFaktury;
			nag.formatNumeruFaktury = rej.formatNumeruFaktury;
			nag.znakRozdzielajacy = rej.znakRozdzielenia;
			nag.rokSprzedazy = rok;
			nag.miesiacSprzedazy = miesiac;
			// ParseExact needs exactly a two-digit day, a two-digit month and a four-digit year
			// joined by hyphens. Any other form throws FormatException, which is not caught and
			// leaves the method.
			nag.dataSprzedazy = DateTime.ParseExact(dataSprzedazy, "dd-MM-yyyy", CultureInfo.InvariantCulture);
			nag.dataWystawienia = DateTime.ParseExact(dataWystawienia, "dd-MM-yyyy", CultureInfo.InvariantCulture);
			nag.sposobZaplaty = spos_zap.symbolZaplaty;
			nag.nazwaSposobuZaplaty = spos_zap.nazwa;
			// "T" is stored when the payment method has a payment term and "G" otherwise.
			nag.typZaplaty = spos_zap.czyTermin == true ? "T" : "G";
			nag.terminZaplaty = DateTime.ParseExact(terminZaplaty, "dd-MM-yyyy", CultureInfo.InvariantCulture);
			nag.wystawilUpowazniony = "";
			nag.wydrukowano = false;
			nag.zamowienieOferta = "";
			nag.srodekTransportu = "";
			nag.pole30 = "";
			nag.tekstDodatkowy = tekstDodatkowy;
			// The currency is fixed to PLN with a rate of 1, so walutaKwota holds the amount in
			// złoty.
			nag.walutaSymbol = "PLN";
			nag.walutaKwota = kwota;
			nag.walutaPrzelwZl = przelicznik;
			nag.nrTabeliKursow = "";
			nag.nrParag = 0;
			nag.nrKasyFis = "";
			nag.przetranDoFK = false;
			// The seller from rsIdKth is stored as the payer and the contractor from rsIdOdb as
			// the buyer. Their names and addresses are copied as they stand now rather than
			// linked.
			nag.platnikSySlow = kth.sySlow;
			nag.platnikSyKth = kth.syKth;
			nag.platnikTypKth = kth.typKth;
			nag.platnikSyKraj = kth.syKraj;
			nag.platnikNaSkrKth = kth.naSkrKth;
			nag.platnikNaKth1 = kth.naKth1;
			nag.platnikNaKth2 = kth.naKth2;
			nag.platnikNaKth3 = kth.naKth3;
			nag.platnikNaKth4 = kth.naKth4;
			nag.platnikNaKth5 = kth.naKth5;
			nag.platnikNaKth6 = kth.naKth6;
			nag.platnikKodPoczt = kth.kodPoczt;
			nag.platnikPoczta = platPoczt;
			nag.platnikMiejscowosc = platMiej;
			nag.platnikUlica = kth.ulica;
			nag.platnikNrDomu = kth.nrDomu;
			nag.platnikNrLokalu = kth.nrLokalu;
			nag.platnikNIP = kth.nIP;
			nag.odbiorcaSySlow = odb.sySlow;
			nag.odbiorcaSyKth = odb.syKth;
			nag.odbiorcaTypKth = odb.typKth;
			nag.odbiorcaSyKraj = odb.syKraj;
			nag.odbiorcaNaSkrKth = odb.naSkrKth;
			nag.odbiorcaNaKth1 = odb.naKth1;
			nag.odbiorcaNaKth2 = odb.naKth2;
			nag.odbiorcaNaKth3 = odb.naKth3;
			nag.odbiorcaNaKth4 = odb.naKth4;
			nag.odbiorcaNaKth5 = odb.naKth5;
			nag.odbiorcaNaKth6 = odb.naKth6;
			nag.odbiorcaKodPoczt = odb.kodPoczt;
			nag.odbiorcaPoczta = odbPoczt;
			nag.odbiorcaMiejscowosc = odbMiej;
			nag.odbiorcaUlica = odb.ulica;
			nag.odbiorcaNrDomu = odb.nrDomu;
			nag.odbiorcaNrLokalu = odb.nrLokalu;
			nag.odbiorcaNIP = odb.nIP;
			// The place of issue is the value of the MIEJSCEFAK global parameter.
			nag.miejsceWystawienia = parglob.wartoscParam;
			nag.oper = UPR.Login;
			nag.dataCzas = DateTime.Now;

			// This record holds the external invoice key in czynszKlucz. The short
			// DopiszFakturaPozycja overload, UsunFaktura and SprawdzFaktura later find the invoice
			// by that key. It takes rejestr from the parameter, while the header takes
			// rej.rejestrFaktur.
			Faktura.FAFaktNagDodInfo ndi = new Faktura.FAFaktNagDodInfo();
			ndi.rejestrFaktur = rejestr;
			ndi.nrFaktury = nrFaktury;
			ndi.rokSprzedazy = rok;
			ndi.miesiacSprzedazy = miesiac;
			ndi.rozliczonaZaliczka = false;
			ndi.czynszKlucz = rsIdFaktNag.ToString();
			ndi.czynszAdres = rsOpisFakt;
			ndi.oper = UPR.Login;
			ndi.dataCzas = DateTime.Now;



			// The header and its extra record are inserted in one transaction. Any exception rolls
			// both back and gives -100.
			int bl = 0;
			try
			{
				UPR.DajDostepBd().OtworzPolaczenie();
				UPR.DajDostepBd().OtworzTransakcje();
				nag.Dopisz();
				ndi.Dopisz();

				UPR.DajDostepBd().ZamknijTransakcje(true);
				UPR.DajDostepBd().ZamknijPolaczenie();
			}
			catch (Exception e)
			{
				UPR.DajDostepBd().ZamknijTransakcje(false);
				UPR.DajDostepBd().ZamknijPolaczenie();
				bl = -100;
			}

			return bl;
		}


		/// <summary>
		///Funkcja dopisuje pozycję faktury, obiczając przy tym wszelkie dane.
		///Jest to funkcja alternatywna mniej czasochłonna.
		/// </summary>
		/// <param name="rsIdNag">Klucz główny nagłówka faktury.</param>
		/// <param name="rsIdFaktPoz">Klucz główny pozycji faktury</param>
		/// <param name="wartVat_w_groszach">Wartość vat w groszach.</param>
		/// <param name="wartoscNetto_w_groszach">Wartość netto w groszach.</param>
		/// <param name="cenaJedn_w_groszach">Cena jednostkowa netto w groszach.</param>
		/// <param name="ilosc_razy_100000"> Ilość razy 100000. Trzeba użyć INT. Przekształcamy na wartość rzeczywistą (float lub double)</param>
		/// <param name="jednMiary"> Jednostka miary. Zakładamy jeden znak "szt."</param>
		/// <param name="nazwa">Nazwa usługi. Max 4 linie tekstu.</param>
		/// <param name="vat">
		/// -2 - NO-ST
		/// -1 - zwolniony z vat.
		/// </param>
		/// <param name="rsLogin">Login użytkownika z aplikacji zewnętrznej.</param>
		/// <returns></returns>
		public int DopiszFakturaPozycja(
			long rsIdNag, long rsIdFaktPoz,
			long wartVat_w_groszach, long cenaJedn_w_groszach, long wartoscNetto_w_groszach,
			long ilosc_razy_100000,
			string jednMiary, string nazwa, int vat,
			string rsLogin, int rsUjecieID, string ujecieNazwa)
		{
			// Finds the invoice by the external header key and passes on to the overload that
			// takes the invoice keys. It returns -1 when the connection test fails, -2 when the
			// key is unknown, and otherwise whatever that overload returns.
			Uprawnienia UPR = DajUprawnienia(("RSA" + rsLogin).Left(10));


			//Wstępna weryfikacja parametrów

			try
			{
				Faktura.FAFaktNagDodInfo.SetBaza(UPR.DajDostepBd());
				Faktura.FAFaktNagDodInfo.SetUprawnienia(UPR);
				UPR.DajDostepBd().OtworzPolaczenie();
				UPR.DajDostepBd().ZamknijPolaczenie();
			}
			catch
			{
				return -1;
			}

			//Szukamy nagłówka z podanym kluczem głównym.
			Faktura.FAFaktNagDodInfo ndi = Faktura.FAFaktNagDodInfo.DajObiekt(rsIdNag.ToString());
			if (ndi == null)
				return -2;

			// The stored invoice keys are cast to int to match the parameter types of the longer
			// overload.
			return DopiszFakturaPozycja(rsIdFaktPoz, ndi.rejestrFaktur, (int)ndi.nrFaktury, (int)ndi.rokSprzedazy, (int)ndi.miesiacSprzedazy,
				wartVat_w_groszach, cenaJedn_w_groszach, wartoscNetto_w_groszach, ilosc_razy_100000,
				jednMiary, nazwa, vat, rsLogin, rsUjecieID, ujecieNazwa);
		}

		/// <summary>
		/// Funkcja służy do dopisania pozycji faktury do kolekcji.
		/// </summary>
		/// <param name="rsIdFaktPoz">Natywny klucz główny pozycji, w kolumnie ID. Używamy do identyfikowania poszczególnych pozycji z aplikacji zewnętrznej.</param>
		/// <param name="rejestr">Rejestr - wypełniasz tam wartością ze stringu "zawodowe" czy inne.</param>
		/// <param name="nrFaktury">Numer faktury, wybrany i wypełniony przez użytkownika.</param>
		/// <param name="rok">Rok z daty sprzedaży faktury.</param>
		/// <param name="miesiac">Miesiąc z daty sprzedaży faktury.</param>
		/// <param name="wartVat_w_groszach">Wartość vatu w groszach.</param>
		/// <param name="cenaJedn_w_groszach">Cena jednostkowa w groszachi.</param>
		/// <param name="wartoscNetto_w_groszach">Watość netto w groszach.</param>
		/// <param name="ilosc_razy_100000">Ilość razy 100000. Trzeba użyć INT. Przekształcamy na wartość rzeczywistą (float lub double)</param>
		/// <param name="jednMiary">Jednostka miary. Zakładamy jeden znak "szt."</param>
		/// <param name="nazwa">Nazwa usługi. Max 4 linie tekstu.</param>
		/// <param name="vat">
		/// -2 - NO-ST
		/// -1 - zwolniony z vat.
		/// </param>
		/// <param name="rsUjecieID">Natywny klucz główny ujęcia z tabeli w aplikacji zewnętrznej.</param>
		/// <param name="ujecieNazwa">Nazwa ujęcia z tabeli w aplikacji zewnętrznej.</param>
		/// <returns></returns>
		public int DopiszFakturaPozycja(
			long rsIdFaktPoz,
			string rejestr, int nrFaktury, int rok, int miesiac,
			long wartVat_w_groszach, long cenaJedn_w_groszach, long wartoscNetto_w_groszach,
			long ilosc_razy_100000,
			string jednMiary, string nazwa, int vat,
			string rsLogin, int rsUjecieID, string ujecieNazwa)
		{

			//przekształcenia groszówek na złotówki z użyciem liczb rzeczywistych.
			decimal ilosc = (decimal)ilosc_razy_100000 / 100000;
			// Converts the integer inputs: the quantity is divided by 100000 and the money values
			// by 100. For example, 150000 becomes a quantity of 1.5 and 2500 grosze becomes 25.00.
			decimal wartNett = (decimal)wartoscNetto_w_groszach / 100;
			decimal cenaJedn = (decimal)cenaJedn_w_groszach / 100;
			decimal vatWart = (decimal)wartVat_w_groszach / 100;

			// Return codes are -1 when setup or the connection test fails, -3 when no header
			// matches the register, number, year and month, -4 when no VAT rate is found, -100
			// when the write fails, and 0 on success.
			Uprawnienia UPR = DajUprawnienia(("RSA" + rsLogin).Left(10));





			try
			{
				Faktura.FAFaktNag.SetBaza(UPR.DajDostepBd());
				Faktura.FAFaktNag.SetUprawnienia(UPR);
				Faktura.FAFaktPoz.SetBaza(UPR.DajDostepBd());
				Faktura.FAFaktPoz.SetUprawnienia(UPR);
				Faktura.FAFaktNagDodInfo.SetBaza(UPR.DajDostepBd());
				Faktura.FAFaktNagDodInfo.SetUprawnienia(UPR);
				Faktura.FAFaktPozDodInfo.SetBaza(UPR.DajDostepBd());
				Faktura.FAFaktPozDodInfo.SetUprawnienia(UPR);
				Infra.GarmeTor.XTabVat.SetBaza(UPR.DajDostepBd());
				Infra.GarmeTor.XTabVat.SetUprawnienia(UPR);
				Infra.GarmeTor.XOkresy.SetBaza(UPR.DajDostepBd());
				Infra.GarmeTor.XOkresy.SetUprawnienia(UPR);

				UPR.DajDostepBd().OtworzPolaczenie();
				UPR.DajDostepBd().ZamknijPolaczenie();
			}
			catch
			{
				return -1;
			}

			// The header must already exist, so DopiszFakturaNaglowek has to run before the lines
			// are added.
			Faktura.FAFaktNag tmpNag = Faktura.FAFaktNag.DajObiekt(rejestr, nrFaktury, rok, miesiac);
			if (tmpNag == null)
				return -3;

			//Funkcja Infra.GarmeTor.XOkresy.DajOkresDlaDaty() ustala okres na podstawie miesiąca i roku.
			//Potrzebujemy kodu okresu, bo odwołujemy się do okresu w jednej z najbliższych linii.
			Infra.GarmeTor.XOkresy tmpInfraOkres = Infra.GarmeTor.XOkresy.DajOkresDlaDaty(new DateTime(rok, miesiac, 1), true);

			// The period comes from the first day of the given month; a month outside 1 to 12
			// throws ArgumentOutOfRangeException. The VAT code maps -2 to "NO-S" and -1 to "ZW",
			// and any other number n to "n%", so 23 becomes "23%". The rate is then looked up for
			// that period's okresO.
			Infra.GarmeTor.XTabVat tmpVat = null;
			if (vat == -2) // NO-ST
				tmpVat = Infra.GarmeTor.XTabVat.DajObiekt(tmpInfraOkres.okresO, "NO-S");
			else if (vat == -1)
				tmpVat = Infra.GarmeTor.XTabVat.DajObiekt(tmpInfraOkres.okresO, "ZW");
			else
				tmpVat = Infra.GarmeTor.XTabVat.DajObiekt(tmpInfraOkres.okresO, string.Format("{0}%", vat));
			if (tmpVat == null)
				return -4;


			//Rozdział powyżej 100 znaków. Za długi tekst.
			string[] lipa = nazwa.SplitWordWise(100);



			// The service name is split with SplitWordWise(100). Only the first five pieces are
			// stored, and the rest are dropped.
			Faktura.FAFaktPoz pozycja = new Faktura.FAFaktPoz();
			pozycja.rejestrFaktur = rejestr;
			pozycja.nrFaktury = nrFaktury;
			pozycja.rokSprzedazy = rok;
			pozycja.miesiacSprzedazy = miesiac;
			// The line number is the next free one for this invoice and is taken before the
			// transaction opens. nrLinii gets the same value.
			pozycja.lp = Faktura.FAFaktPoz.DajNastLp(rejestr, nrFaktury, rok, miesiac);
			pozycja.kodCennika = "";
			pozycja.nazwaCennika = "";
			pozycja.kodPozycjiCennikowej = "";
			if (lipa.Length > 0) pozycja.nazwaPozycji1 = lipa[0]; else pozycja.nazwaPozycji1 = "";
			if (lipa.Length > 1) pozycja.nazwaPozycji2 = lipa[1]; else pozycja.nazwaPozycji2 = "";
			if (lipa.Length > 2) pozycja.nazwaPozycji3 = lipa[2]; else pozycja.nazwaPozycji3 = "";
			if (lipa.Length > 3) pozycja.nazwaPozycji4 = lipa[3]; else pozycja.nazwaPozycji4 = "";
			if (lipa.Length > 4) pozycja.nazwaPozycji5 = lipa[4]; else pozycja.nazwaPozycji5 = "";
			pozycja.jednostkaMiary = jednMiary;
			pozycja.ilosc = ilosc;
			pozycja.cenaJednostkowa = cenaJedn;
			// No discount is applied, so the price after discount equals the unit price. Net and
			// VAT values are stored as given, not worked out from quantity times price.
			pozycja.upustProcent = 0;
			pozycja.upustWartosc = 0;
			pozycja.cenaPoUpuscie = cenaJedn;
			pozycja.nettoWartosc = wartNett;
			pozycja.pozVat = tmpVat.pozVat;
			// The rate's percentage is converted to decimal to match the line's vatProcent field.
			pozycja.vatProcent = Convert.ToDecimal(tmpVat.procVat);
			pozycja.vatWartosc = vatWart;
			pozycja.sWW = "";
			pozycja.syZak = 0;
			pozycja.syMag = 0;
			pozycja.syMat = "";
			pozycja.wyrCen = 0;
			pozycja.pozycjaZaliczkowa = false;
			pozycja.cenIleMiejscDzies = 2;
			pozycja.nrLinii = pozycja.lp;
			pozycja.tekst = "";
			pozycja.oper = UPR.Login;
			pozycja.dataCzas = DateTime.Now;

			// The extra line record stores the external line key in kluczInfo, which
			// SprawdzPozycja looks up. Every advance-payment field is set to zero or empty.
			Faktura.FAFaktPozDodInfo ndi = new Faktura.FAFaktPozDodInfo();
			ndi.dataCzas = DateTime.Now;
			ndi.lp = (int)pozycja.lp;
			ndi.lpZal = 0;
			ndi.miesiacSprzedazy = (int)pozycja.miesiacSprzedazy;
			ndi.miesiacSprzedazyZal = 0;
			ndi.nrFaktury = pozycja.nrFaktury;
			ndi.nrFakturyZal = 0;
			ndi.oper = UPR.Login;
			ndi.rejestrFaktur = pozycja.rejestrFaktur;
			ndi.rejestrFakturZal = "";
			ndi.rokSprzedazy = (int)pozycja.rokSprzedazy;
			ndi.rokSprzedazyZal = 0;
			ndi.rozliczonaZaliczka = false;
			ndi.kluczInfo = rsIdFaktPoz.ToString();

			int bl = 0;
			// The line and its extra record are inserted in one transaction. A failure rolls both
			// back and gives -100.
			try
			{
				UPR.DajDostepBd().OtworzPolaczenie();
				UPR.DajDostepBd().OtworzTransakcje();

				pozycja.Dopisz();
				ndi.Dopisz();

				UPR.DajDostepBd().ZamknijTransakcje(true);
				UPR.DajDostepBd().ZamknijPolaczenie();
				bl = 0;

			}
			catch (Exception e)
			{
				UPR.DajDostepBd().ZamknijTransakcje(false);
				UPR.DajDostepBd().ZamknijPolaczenie();
				bl = -100;
			}

			return bl;
		}




		/// <summary>
		/// Funkcja zamienia dane faktury w formie nagłówka.
		/// </summary>
		/// <param name="rsIdFaktNag">Natywny klucz główny faktury. W poleceniu: kolumna ID.</param>
		/// <param name="numer">Numer faktury.</param>
		/// <param name="dataSprzedazy">Format daty ze wstawki: "dd-MM-yyyy". Ustawienia formatu daty nie mają tutaj znaczenia.</param>
		/// <param name="dataWystawienia">Format daty ze wstawki: "dd-MM-yyyy". Ustawienia formatu daty nie mają tutaj znaczenia.</param>
		/// <param name="terminZaplaty">Format daty ze wstawki: "dd-MM-yyyy". Ustawienia formatu daty nie mają tutaj znaczenia.</param>
		/// <param name="kwota_w_groszach">Kwota podana w groszach.</param>
		/// <param name="rsIdKth">Natywny klucz główny kontrahenta. W poleceniu: kolumna ID_SPRZEDAW.</param>
		/// <param name="rsIdOdb">Natywny klucz główny odbiorcy. W poleceniu: kolumna ID_KUPUJACY.</param>
		/// <param name="rsLogin">Login zalogowanego użytkownika z aplikacji zewnętrznej.</param>
		/// <returns></returns>
		public int ModyfikujFakturaNaglowek(
			long rsIdFaktNag,
			string rejestr, int nrFaktury, int rok, int miesiac,
			string dataSprzedazy, string dataWystawienia, string terminZaplaty,
			long kwota_w_groszach,
			long rsIdKth, long rsIdOdb,
			string rsLogin,
			string rsOpisFakt, string tekstDodatkowy,
			int rsUjecieID, string ujecieNazwa)
		{

			//Jeśli kwota jest w Złotówkach, ustaw tu 1.
			int przelicznik = 1;
			//Przekształcamy groszówki na Złotówki.
			decimal kwota = (decimal)kwota_w_groszach / 100;

			// Uses the same lookups and codes -1 to -9 as DopiszFakturaNaglowek, plus -11 when no
			// header exists for the register, number, year and month. The header is replaced by
			// deleting it and inserting a newly built one.
			Uprawnienia UPR = DajUprawnienia(("RSA" + rsLogin).Left(10));

			try
			{
				Infra.GarmeTor.XSlKth.SetBaza(UPR.DajDostepBd());
				Infra.GarmeTor.XSlKth.SetUprawnienia(UPR);
				Infra.GarmeTor.XSlKthExtId.SetBaza(UPR.DajDostepBd());
				Infra.GarmeTor.XSlKthExtId.SetUprawnienia(UPR);
				Faktura.FAFaktNag.SetBaza(UPR.DajDostepBd());
				Faktura.FAFaktNag.SetUprawnienia(UPR);
				Faktura.FARejFakt.SetBaza(UPR.DajDostepBd());
				Faktura.FARejFakt.SetUprawnienia(UPR);
				Faktura.FAParGlob.SetBaza(UPR.DajDostepBd());
				Faktura.FAParGlob.SetUprawnienia(UPR);
				Infra.GarmeTor.XSposobyZaplaty.SetBaza(UPR.DajDostepBd());
				Infra.GarmeTor.XSposobyZaplaty.SetUprawnienia(UPR);
				Infra.GarmeTor.XSlMiast.SetBaza(UPR.DajDostepBd());
				Infra.GarmeTor.XSlMiast.SetUprawnienia(UPR);
				Faktura.FAFaktNagDodInfo.SetBaza(UPR.DajDostepBd());
				Faktura.FAFaktNagDodInfo.SetUprawnienia(UPR);

				UPR.DajDostepBd().OtworzPolaczenie();
				UPR.DajDostepBd().ZamknijPolaczenie();
			}
			catch
			{
				return -1;
			}

			//Wyciągamy kontrahenta sprzedawcę i nabywcę.

			var kthSys = Infra.GarmeTor.XSlKthExtId.DajObiekt(rsIdKth.ToString(), 1);
			if (kthSys == null)
				return -2;
			var kth = Infra.GarmeTor.XSlKth.DajObiekt(kthSys.sySlow, kthSys.syKth);
			if (kth == null)
				return -3;

			//Wyciągamy rejestr faktur.

			Faktura.FARejFakt rej = Faktura.FARejFakt.DajObiekt(rejestr);
			if (rej == null)
				return -4;

			//Sposób zapłaty bierzemy z FAParGlob
			Faktura.FAParGlob sposZapl = Faktura.FAParGlob.DajObiekt("SPOSZAPSTART");
			if (sposZapl == null)
				return -5;
			Infra.GarmeTor.XSposobyZaplaty spos_zap = Infra.GarmeTor.XSposobyZaplaty.DajObiekt(sposZapl.wartoscParam.Trim());
			if (spos_zap == null)
				return -6;

			var odbSys = Infra.GarmeTor.XSlKthExtId.DajObiekt(rsIdOdb.ToString(), 1);
			if (odbSys == null)
				return -7;
			var odb = Infra.GarmeTor.XSlKth.DajObiekt(odbSys.sySlow, odbSys.syKth);
			if (odb == null)
				return -8;

			Faktura.FAParGlob parglob = Faktura.FAParGlob.DajObiekt("MIEJSCEFAK");
			if (parglob == null)
				return -9;

			XSlMiast seOdbPoczt = XSlMiast.DajObiekt(odb.idPocztaMiejsc);
			string odbPoczt = "";
			if (seOdbPoczt != null)
				odbPoczt = seOdbPoczt.nMiasta;
			XSlMiast seOdbMiej = XSlMiast.DajObiekt(odb.idMiejscowosc);
			string odbMiej = "";
			if (seOdbMiej != null)
				odbMiej = seOdbMiej.nMiasta;

			XSlMiast seOdbPoczt2 = XSlMiast.DajObiekt(kth.idPocztaMiejsc);
			string platPoczt = "";
			if (seOdbPoczt2 != null)
				platPoczt = seOdbPoczt2.nMiasta;
			XSlMiast seOdbMiej2 = XSlMiast.DajObiekt(kth.idMiejscowosc);
			string platMiej = "";
			if (seOdbMiej2 != null)
				platMiej = seOdbMiej2.nMiasta;

			// The existing header is found by its own keys, and the new header reuses them. This
			// method therefore cannot move an invoice to another number or period.
			Faktura.FAFaktNag nagMod = Faktura.FAFaktNag.DajObiekt(rej.rejestrFaktur, nrFaktury, rok, miesiac);
			if (nagMod == null)
				return -11;

			//Zabezpieczenie
			if (tekstDodatkowy == null)
				tekstDodatkowy = "";

			//Tworzenie obiektu nagłówka
			Faktura.FAFaktNag nag = new Faktura.FAFaktNag();
			nag.rejestrFaktur = rej.rejestrFaktur;
			nag.nrFaktury = nrFaktury;
			nag.formatNumeruFaktury = rej.formatNumeruFaktury;
			nag.znakRozdzielajacy = rej.znakRozdzielenia;
			nag.rokSprzedazy = rok;
			nag.miesiacSprzedazy = miesiac;
			nag.dataSprzedazy = DateTime.ParseExact(dataSprzedazy, "dd-MM-yyyy", CultureInfo.InvariantCulture);
			nag.dataWystawienia = DateTime.ParseExact(dataWystawienia, "dd-MM-yyyy", CultureInfo.InvariantCulture);
			nag.sposobZaplaty = spos_zap.symbolZaplaty;
			nag.nazwaSposobuZaplaty = spos_zap.nazwa;
			nag.typZaplaty = spos_zap.czyTermin == true ? "T" : "G";
			nag.terminZaplaty = DateTime.ParseExact(terminZaplaty, "dd-MM-yyyy", CultureInfo.InvariantCulture);
			nag.wystawilUpowazniony = "";
			// The printed and sent-to-accounting flags are carried over from the old header. All
			// other fields are rebuilt from the parameters.
			nag.wydrukowano = nagMod.wydrukowano;
			nag.zamowienieOferta = "";
			nag.srodekTransportu = "";
			nag.pole30 = "";
			nag.tekstDodatkowy = tekstDodatkowy;
			nag.walutaSymbol = "PLN";
			nag.walutaKwota = kwota;
			nag.walutaPrzelwZl = przelicznik;
			nag.nrTabeliKursow = "";
			nag.nrParag = 0;
			nag.nrKasyFis = "";
			nag.przetranDoFK = nagMod.przetranDoFK;
			nag.platnikSySlow = kth.sySlow;
			nag.platnikSyKth = kth.syKth;
			nag.platnikTypKth = kth.typKth;
			nag.platnikSyKraj = kth.syKraj;
			nag.platnikNaSkrKth = kth.naSkrKth;
			nag.platnikNaKth1 = kth.naKth1;
			nag.platnikNaKth2 = kth.naKth2;
			nag.platnikNaKth3 = kth.naKth3;
			nag.platnikNaKth4 = kth.naKth4;
			nag.platnikNaKth5 = kth.naKth5;
			nag.platnikNaKth6 = kth.naKth6;
			nag.platnikKodPoczt = kth.kodPoczt;
			nag.platnikPoczta = platPoczt;
			nag.platnikMiejscowosc = platMiej;
			nag.platnikUlica = kth.ulica;
			nag.platnikNrDomu = kth.nrDomu;
			nag.platnikNrLokalu = kth.nrLokalu;
			nag.platnikNIP = kth.nIP;
			nag.odbiorcaSySlow = odb.sySlow;
			nag.odbiorcaSyKth = odb.syKth;
			nag.odbiorcaTypKth = odb.typKth;
			nag.odbiorcaSyKraj = odb.syKraj;
			nag.odbiorcaNaSkrKth = odb.naSkrKth;
			nag.odbiorcaNaKth1 = odb.naKth1;
			nag.odbiorcaNaKth2 = odb.naKth2;
			nag.odbiorcaNaKth3 = odb.naKth3;
			nag.odbiorcaNaKth4 = odb.naKth4;
			nag.odbiorcaNaKth5 = odb.naKth5;
			nag.odbiorcaNaKth6 = odb.naKth6;
			nag.odbiorcaKodPoczt = odb.kodPoczt;
			nag.odbiorcaPoczta = odbPoczt;
			nag.odbiorcaMiejscowosc = odbMiej;
			nag.odbiorcaUlica = odb.ulica;
			nag.odbiorcaNrDomu = odb.nrDomu;
			nag.odbiorcaNrLokalu = odb.nrLokalu;
			nag.odbiorcaNIP = odb.nIP;
			nag.miejsceWystawienia = parglob.wartoscParam;
			nag.oper = UPR.Login;
			nag.dataCzas = DateTime.Now;

			Faktura.FAFaktNagDodInfo ndi = new Faktura.FAFaktNagDodInfo();
			ndi.rejestrFaktur = rejestr;
			ndi.nrFaktury = nrFaktury;
			ndi.rokSprzedazy = rok;
			ndi.miesiacSprzedazy = miesiac;
			ndi.rozliczonaZaliczka = false;
			ndi.czynszKlucz = rsIdFaktNag.ToString();
			ndi.czynszAdres = rsOpisFakt;
			ndi.oper = UPR.Login;
			ndi.dataCzas = DateTime.Now;


			int bl = 0;
			try
			{
				UPR.DajDostepBd().OtworzPolaczenie();
				UPR.DajDostepBd().OtworzTransakcje();
				// The delete and the two inserts run in one transaction. If any step throws, the
				// rollback leaves the old header in place and the method returns -100.
				nagMod.Usun();
				nag.Dopisz();
				ndi.Dopisz();

				UPR.DajDostepBd().ZamknijTransakcje(true);
				UPR.DajDostepBd().ZamknijPolaczenie();
				bl = 0;

			}
			catch (Exception e)
			{
				UPR.DajDostepBd().ZamknijTransakcje(false);
				UPR.DajDostepBd().ZamknijPolaczenie();
				bl = -100;
			}

			return bl;
		}
		/// <summary>
		/// Funkcja usuwa wskazaną fakturę z bazy danych.
		/// </summary>
		/// <param name="rsIdNag">Klucz główny nagłówka. 
		/// W funkcji ModyfikujFakturaNaglowek i DopiszFakturaNaglowek nazywa się rsIdFaktNag.
		///  W poleceniu SQL: kolumna ID.</param>
		/// <param name="rsIdFaktPoz">Klucz główny pozycji.</param>
		/// <param name="rsLogin">Login zalogowanego użytkownika w aplikacji zewnętrznej.</param>
		/// <returns></returns>
		public int UsunFaktura(long rsIdNag, long rsIdFaktPoz, string rsLogin)
		{
			// Deletes the invoice header found through the external header key. It returns -1 when
			// setup fails, -2 when the key is unknown, -3 when the header is missing, -100 when
			// Usun throws, and 0 on success. There is no transaction around the delete.
			Uprawnienia UPR = DajUprawnienia(("RSA" + rsLogin).Left(10));

			try
			{
				Faktura.FAFaktNagDodInfo.SetBaza(UPR.DajDostepBd());
				Faktura.FAFaktNagDodInfo.SetUprawnienia(UPR);
				UPR.DajDostepBd().OtworzPolaczenie();
				UPR.DajDostepBd().ZamknijPolaczenie();
			}
			catch
			{
				return -1;
			}

			Faktura.FAFaktNagDodInfo ndi = Faktura.FAFaktNagDodInfo.DajObiekt(rsIdNag.ToString());
			if (ndi == null)
				return -2;

			Faktura.FAFaktNag nag = Faktura.FAFaktNag.DajObiekt(ndi.rejestrFaktur
				, ndi.nrFaktury, ndi.rokSprzedazy, ndi.miesiacSprzedazy);
			if (nag == null)
				return -3;

			// The operator and timestamp are set on the header just before Usun is called.
			nag.oper = UPR.Login;
			nag.dataCzas = DateTime.Now;

			try
			{
				nag.Usun();
				return 0;
			}
			catch (Exception e)
			{
				e.ToString();
				return -100;
			}
		}

		/// <summary>
		/// Funkcja sprawdza, czy istnieje faktura o podanym kluczu nagłówka.
		/// </summary>
		/// <param name="rsIdNag">Klucz główny nagłówka. 
		/// W funkcji ModyfikujFakturaNaglowek i DopiszFakturaNaglowek nazywa się rsIdFaktNag.
		///  W poleceniu SQL: kolumna ID.</param>
		public int SprawdzFaktura(long rsIdNag)
		{
			// Checks only that the extra header record for the external key exists, not the header
			// itself. It returns 1 when found, 0 when not, and -1 when the connection test fails,
			// using the fixed "RSAINSTALA" operator.
			Uprawnienia UPR = DajUprawnienia(("RSA" + "INSTALACJA").Left(10));

			try
			{
				Faktura.FAFaktNagDodInfo.SetBaza(UPR.DajDostepBd());
				Faktura.FAFaktNagDodInfo.SetUprawnienia(UPR);
				UPR.DajDostepBd().OtworzPolaczenie();
				UPR.DajDostepBd().ZamknijPolaczenie();
			}
			catch
			{
				return -1;
			}

			Faktura.FAFaktNagDodInfo ndi = Faktura.FAFaktNagDodInfo.DajObiekt(rsIdNag.ToString());
			if (ndi == null)
				return 0;

			return 1;
		}

		/// <summary>
		/// Funkcja sprawdza, czy istnieje pozycja faktury o podanym kluczu.
		/// </summary>
		/// <param name="rsIdPoz">Klucz główny pozycji.
		///  W poleceniu SQL: kolumna ID_POZYCJI.</param>
		public int SprawdzPozycja(long rsIdPoz)
		{

			// Works the same way for invoice lines, matching the external line key against
			// kluczInfo in the extra line record. It returns 1, 0 or -1 as SprawdzFaktura does.
			Uprawnienia UPR = DajUprawnienia(("RSA" + "INSTALACJA").Left(10));

			try
			{
				Faktura.FAFaktPozDodInfo.SetBaza(UPR.DajDostepBd());
				Faktura.FAFaktPozDodInfo.SetUprawnienia(UPR);
				UPR.DajDostepBd().OtworzPolaczenie();
				UPR.DajDostepBd().ZamknijPolaczenie();
			}
			catch
			{
				return -1;
			}

			Faktura.FAFaktPozDodInfo ndi = Faktura.FAFaktPozDodInfo.DajObiekt(rsIdPoz.ToString());
			if (ndi == null)
				return 0;

			return 1;
		}
	}
}
