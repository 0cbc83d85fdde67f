/*
 * Holds a SOAP client and four credential strings. UstawMDFLogin is documented as an optional
 * first call. It builds the client with transport security and reads the MDFLOGIN row of
 * FAParGlob. It then splits WartoscParam on '|' into the user, password, API user and API
 * password. KsięgujListy returns true without using this state.
 */
using System;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.MDF;
using System.ServiceModel;
using Infra.Bazy;

namespace Infra.GarmeTor.MojaDobraFirma
    {
	public class CtrlKsiegowanie
		{
		private Uprawnienia upr;
		/// <summary>
		/// Null until UstawMDFLogin runs.
		/// </summary>
		private WebAPISoapClient mdf;
		private MDFRejestr[] mdfRejestry;
		private DostepBd baza;

		private string MDFUser = "";
		private string MDFUserPassword = "";
		private string MDFAPIUser = "";
		private string MDFAPIUserPassword = "";

		public CtrlKsiegowanie(Uprawnienia pUpr)
			{
			upr = pUpr;
			// The database access object is obtained once, here.
			baza = upr.DajDostepBd();
			}

		public static CtrlKsiegowanie DajUchwyt(Uprawnienia pUpr)
			{
			CtrlKsiegowanie c = new CtrlKsiegowanie(pUpr);
			return c;
			}

		/// <summary>
		/// Pierwsza funkcja - opcjonalna.
		/// Wczytuje z bazy parametry MDF dla użytkownika.
		/// </summary>
		public bool UstawMDFLogin()
			{
			try
				{
				BasicHttpBinding b = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
				EndpointAddress ea = new EndpointAddress(@"https://www.mojadobrafirma.pl/WebAPI.asmx");
				mdf = new WebAPISoapClient(b, ea);

				// @0 is bound to "MDFLOGIN" as a string of length 8, its own length.
				System.Data.DataTable dt = baza.PolDajDT_DA("select syParam, lpPrezentacji, naParam, wartoscParam, oper, dataCzas from FAParGlob" +
					" where SyParam=@0",

					"MDFLOGIN", System.Data.DbType.String, "MDFLOGIN".Length
				);
				string sMDF = "";
				// With no row, sMDF stays empty, and Split returns one element, so the method
				// returns false.
				if (dt != null && dt.Rows.Count > 0)
					{
					sMDF = dt.Rows[0]["WartoscParam"].ToString();
					}
				string[] MDF = sMDF.Split('|');
				// Exactly four parts are required: "a|b|c|d" passes, while "a|b|c" or "a|b|c|d|e"
				// fail and leave the credential fields unchanged.
				if (MDF.Length != 4) // czyli nie wczytano loginu i hasla z parametrów
					{
					return false;
					}
				MDFUser = MDF[0]; MDFUserPassword = MDF[1];
				MDFAPIUser = MDF[2]; MDFAPIUserPassword = MDF[3];
				}
			catch
				{
				// Any exception, including one from the query, turns into false.
				return false;
				}

			return true;
			}

		/// <summary>
		/// Funkcja do wykonania zadania
		/// </summary>
		public bool KsięgujListy()
			{
			return true;
			}
		}
	}
