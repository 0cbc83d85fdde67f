/*
 * Stores files as binary rows in the XPliki table and reads them back. CntrlXPliki is the entry
 * point: DodajPlik reads a file from disk, picks a content type from its extension and inserts it
 * through XPliki.Dopisz, which stores the new identity in idPliku. UsunPlik deletes by id,
 * DodajLubWymienPlik does both inside one ServiceLocator transaction, and DajObraz turns the
 * stored bytes into an Image. XPliki needs its static baza and upr set through SetBaza and
 * SetUprawnienia before use. The operator written to rows comes from that static upr, not from the
 * instance passed to CntrlXPliki.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.Services;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.Wspolne;
using Infra.Testy;

// Ta klasa realizuje pobieranie/wrzucanie plików do/z bazy.
namespace Infra.GarmeTor
{
	public class CntrlXPliki
	{
		readonly Uprawnienia upr;
		public CntrlXPliki(Uprawnienia upr)
		{
			this.upr = upr;
		}

		public static CntrlXPliki Create(Uprawnienia upr)
		{
			return new CntrlXPliki(upr);
		}

		// dodaje plik i zwraca go
		public XPliki DodajPlik(string nazwaPliku, string opisPliku)
		{
			// fileInfo.Name drops the directory, so "C:\a\logo.png" is stored as "logo.png". The
			// whole file is read into memory, and a missing file makes File.ReadAllBytes throw
			// before anything is inserted.
			FileInfo fileInfo = new FileInfo(nazwaPliku);
			// An extension not in DajContentType's list gives null here, which Dopisz stores as
			// DBNull.
			string typPliku = CntrlXPliki.DajContentType(nazwaPliku);
			XPliki xPliki = new XPliki
			{
				nazwaPliku = fileInfo.Name,
				opis = opisPliku,
				plik = File.ReadAllBytes(nazwaPliku),
				typPliku = typPliku,
			};
			xPliki.Dopisz();
			return xPliki;
		}

		public void UsunPlik(int idPliku)
		{
			XPliki xPliki = XPliki.FindById(idPliku);
			// An id with no row makes this a no-op.
			if (xPliki != null)
				xPliki.Usun();
		}

		public XPliki DodajLubWymienPlik(int idPliku, string nazwaPliku, string opisPliku)
		{
			XPliki XPliki;
			// The old row is deleted and a new one inserted, so the returned object has a new
			// identity, not the idPliku passed in. If either step throws, ZatwierdzPrzyDispose is
			// not reached. An id that does not exist just results in an add.
			using (ITransakcjaBD en = ServiceLocator.DajObiekt<ITransakcjaBD>())
			{
				UsunPlik(idPliku);
				XPliki = DodajPlik(nazwaPliku, opisPliku);
				en.ZatwierdzPrzyDispose();
			}

			return XPliki;
		}

		public XPliki GetFile(int idPliku)
		{
			return XPliki.FindById(idPliku);
		}

		// konwersja z DB na obraz
		public Image DajObraz(int idPliku)
		{
			Image image = null;
			// Any failure, including bytes that are not a valid image, is swallowed, and null is
			// returned.
			try
			{
				XPliki xPliki = GetFile(idPliku);
				if (xPliki != null && xPliki.plik != null && xPliki.plik.Length > 0)
					{
						MemoryStream ms = new MemoryStream();
						ms.Write(xPliki.plik, 0, xPliki.plik.Length);
						// Writing leaves the position at the end, so it is reset to 0 for
						// FromStream to read from the first byte.
						ms.Position = 0;
						// Image.FromStream needs its stream open for the image's whole life, so
						// the stream is left open here.
						image = Image.FromStream(ms);
					}
			}
			catch { }

			return image;
		}

		// na podst. rozszerzenia dla podanego pliku wybiera
		// jego content type
		public static string DajContentType(String nazwaPliku)
		{
			FileInfo fileInfo = new FileInfo(nazwaPliku);
			string contentType;
			// Extension includes the dot and is lowercased, so ".JPG" matches ".jpg". No extension
			// gives "", and unlisted ones such as ".jpeg" give null.
			switch (fileInfo.Extension.ToLower())
			{
				case ".jpg":
					contentType = "image/jpeg";
					break;
				case ".png":
					contentType = "image/png";
					break;
				case ".bmp":
					contentType = "image/bmp";
					break;
				case ".gif":
					contentType = "image/gif";
					break;
				case ".txt":
					contentType = "text/plain";
					break;
				case ".xml":
					contentType = "text/xml";
					break;
				case ".html":
					contentType = "text/html";
					break;
				case ".htm":
					contentType = "text/html";
					break;
				case ".pdf":
					contentType = "application/pdf";
					break;
				case ".doc":
					contentType = "application/msword";
					break;
				case ".docx": // to nie sprawdzac!
					contentType = "application/msword";
					break;
				default:
					contentType = null;
					break;
			}
			return contentType;
		}


	}

#region class XPliki

	[InitUpr, InitDb]
	public class XPliki : IKlasaDziedzinowa
	{
		public Int32? idPliku;
		public String nazwaPliku;
		public String opis;
		public Byte[] plik;
		public String typPliku;
		public String oper;
		public DateTime? dataCzas;
		static DostepBd baza;
		static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1)
		{ 
			baza = baza1;
		}
		public static void SetUprawnienia(Uprawnienia upr1)
		{ 
			upr = upr1;
		}

		public XPliki ( 	Int32? idPliku,
		String nazwaPliku,
		String opis,
		Byte[] plik,
		String typPliku,
		String oper,
		DateTime? dataCzas
			  )
		{
			this.idPliku = idPliku;
			this.nazwaPliku = nazwaPliku;
			this.opis = opis;
			this.plik = plik;
			this.typPliku = typPliku;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		public XPliki ()
		{
		}//ctor2


		public static DataSet LoadAll(DataSet ds)
		{
			baza.PolDajDS_DA ( "select idPliku, nazwaPliku, opis, plik, typPliku, oper, dataCzas from XPliki",  "XPliki", ds);
			// Single-column key on IdPliku, so rows can be found with Rows.Find(id).
			ds.Tables["XPliki"].PrimaryKey = new DataColumn[ ]{ds.Tables["XPliki"].Columns["IdPliku"]};
			return ds;
		}

		public static XPliki FindById( Int32? idPliku )
		{
			DataTable dt = baza.PolDajDT_DA ( "select idPliku, nazwaPliku, opis, plik, typPliku, oper, dataCzas from XPliki where IdPliku=@0",  	idPliku==null ? DBNull.Value : (object)idPliku, System.Data.DbType.Int32, idPliku==null ? 1 : 4 );
			XPliki x = null;
			if (dt.Rows.Count > 0)
			{
				x = DataRow2XPliki (dt.Rows[0]);
			}
			return x;
		}

		public static bool CzyIstnieje( Int32? idPliku )
		{
			return baza.PolDajInt ( "select count(*) from XPliki where IdPliku=@0",  	idPliku==null ? DBNull.Value : (object)idPliku, System.Data.DbType.Int32, idPliku==null ? 1 : 4 ) > 0;
		}

		public bool Dopisz()
		{
			// The insert and SELECT @@IDENTITY run as one batch; the integer PolDajInt returns is
			// stored in idPliku, so the object carries its new key. plik is sent as Binary with
			// its byte length.
			idPliku = baza.PolDajInt ( "insert into XPliki("+
			"NazwaPliku, Opis, Plik, TypPliku, Oper, DataCzas"+
			") values ("+
			"@0, @1, @2, @3, @4, GetDate()); SELECT @@IDENTITY",
			nazwaPliku==null ? DBNull.Value : (object)nazwaPliku, System.Data.DbType.AnsiString, nazwaPliku==null ? 1 : nazwaPliku.Length,
			opis==null ? DBNull.Value : (object)opis, System.Data.DbType.AnsiString, opis==null ? 1 : opis.Length,
			plik==null ? DBNull.Value : (object)plik, System.Data.DbType.Binary, plik==null ? 1 : plik.Length,
			typPliku==null ? DBNull.Value : (object)typPliku, System.Data.DbType.AnsiString, typPliku==null ? 1 : typPliku.Length,
			upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
					);
			return true;
		}

		public bool Update()
		{
			baza.PolBezW ( "update XPliki set "+
			"NazwaPliku=@0, Opis=@1, Plik=@2, TypPliku=@3, Oper=@4, DataCzas=GetDate() where IdPliku=@5",
			nazwaPliku==null ? DBNull.Value : (object)nazwaPliku, System.Data.DbType.AnsiString, nazwaPliku==null ? 1 : nazwaPliku.Length,
			opis==null ? DBNull.Value : (object)opis, System.Data.DbType.AnsiString, opis==null ? 1 : opis.Length,
			plik==null ? DBNull.Value : (object)plik, System.Data.DbType.Binary, plik==null ? 1 : plik.Length,
			typPliku==null ? DBNull.Value : (object)typPliku, System.Data.DbType.AnsiString, typPliku==null ? 1 : typPliku.Length,
			upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
			idPliku==null ? DBNull.Value : (object)idPliku, System.Data.DbType.Int32, idPliku==null ? 1 : 4
					);
			return true;
		}

		public bool Usun()
		{
			baza.OtworzPolaczenie();
			bool otw = baza.OtworzTransakcje();
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// Stamps the current login and server time on the row inside the transaction, just
				// before the delete.
				Update();
				baza.PolBezW ( "delete from XPliki where "+
			"IdPliku=@0 ",
			idPliku==null ? DBNull.Value : (object)idPliku, System.Data.DbType.Int32, idPliku==null ? 1 : 4
					);
				if (otw)
				{
					baza.ZamknijTransakcje (true);
					baza.ZamknijPolaczenie();
				}
			}
			catch(Exception e)
			{
				if (otw)
				{
					baza.ZamknijTransakcje (false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			return true;
		}

		public static XPliki DataRow2XPliki( DataRow dr)
		{
			try
			{
				XPliki x = new XPliki();
				// Unlike the string fields in ActivityClassification.DataRow2XPKD, IsNull checks
				// here turn DBNull cells into null rather than "". Plik is cast straight to
				// byte[].
				try { x.idPliku = dr.IsNull("IdPliku") ? (Int32?)null : (Int32?)Int32.Parse (dr["IdPliku"].ToString()); }
				catch { }
				try { x.nazwaPliku = dr.IsNull("NazwaPliku") ? null : dr["NazwaPliku"].ToString(); }
				catch { }
				try { x.opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString(); }
				catch { }
				try { x.plik = dr.IsNull("Plik") ? null : (Byte[])dr["Plik"]; }
				catch { }
				try { x.typPliku = dr.IsNull("TypPliku") ? null : dr["TypPliku"].ToString(); }
				catch { }
				try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
				catch { }
				try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : (DateTime?)DateTime.Parse (dr["DataCzas"].ToString()); }
				catch { }
				return x;
			}
			catch {return null;}
		}

		public static int IndexInTable(XPliki x, DataTable dt)
		{
			if (x != null)
			{
				int i=0;
				// Compares the string forms of the ids; a null idPliku gives "", which matches a
				// DBNull cell.
				for(; i<dt.Rows.Count && dt.Rows[i]["IdPliku"].ToString() != x.idPliku.ToString(); i++);
				if (i != dt.Rows.Count)
					return i;
				else
					return -1; //nie znaleziono
			}
			else
				return -1; //brak szukanego
		}

		public static XPliki FindInTableByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i=0;
				// Returns the first row whose named column's text equals wartKolumny; an unknown
				// column throws inside the try and gives null.
				for(; i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++);
				if (i != dt.Rows.Count)
					return DataRow2XPliki(dt.Rows[i]);
				else
					return null; //nie znaleziono
			}
			catch
			{return null;} //jesli jakis blad
		}

		// IKlasaDziedzinowa
		public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
		{
			// These interface members return fixed values and do not use klucz.
			return null;
		}

		public bool I_SprawdzPoprawnosc(String klucz)
		{
			return false;
		}

		public String I_PobierzOpis(String klucz)
		{
			return "";
		}

		public String I_DajKlucz()
		{
			return "";
		}
	}//class XPliki
#endregion
}//namespace
