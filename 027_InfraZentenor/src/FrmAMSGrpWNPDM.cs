/*
 * Holds an add/edit dialog for one AMSGrpWNP record and a data class that reads and writes rows of
 * table AMSKRST, keyed by year and KRST. The dialog gets permissions and an optional existing
 * record in its constructor, and a null record means add mode. Its Shown handler fills and locks
 * the fields, and OK validates, copies the fields into the record, calls Dopisz or Modyfikuj, and
 * hands the result to the caller through DaneWprowadzoneObiekt. AMSKRST keeps its database access
 * and permissions in static fields, so SetBaza and SetUprawnienia must run before any query or
 * write. Its static methods read, count and search rows, and its instance methods write them; a
 * newline-separated key string links it to the IKlasaDziedzinowa lookups.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using Infra.Standardy;
using Infra.Obrazy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.Zentenor
{
    public partial class FrmAMSGrpWNPDM : Form
    {
        /// <summary>
        /// Permissions of the logged-in user; btnOK_Click stamps the record's oper field with its
        /// Login.
        /// </summary>
        private Uprawnienia upr;
        private CntrlAMSGrpWNP cntrl;
        /// <summary>
        /// The record being edited, or null in add mode; it decides how the Shown handler fills the
        /// form and whether OK inserts or updates.
        /// </summary>
        private AMSGrpWNP Obiekt 
        {
            get; 
            set; 
        }
        /// <summary>
        /// The result the caller reads after the dialog closes: the saved record after a successful
        /// OK, null after Anuluj.
        /// </summary>
        public AMSGrpWNP DaneWprowadzoneObiekt
        {
            get; 
            set;
        }

        public FrmAMSGrpWNPDM( Infra.Bezpieczenstwo.Uprawnienia upr, CntrlAMSGrpWNP cntrl, AMSGrpWNP modyfikowany = null )
        {
            InitializeComponent();

            this.cntrl = cntrl;
            this.upr = upr;
            Obiekt = modyfikowany;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // If validation fails, nothing is written and the dialog stays open.
            if (InfraFormExtender.Validate(this))
            {
                //tryb obu tz dodaj lub modyf
                AMSGrpWNP rekord = Obiekt; 
                // In add mode a new record is created; in edit mode the passed instance itself is
                // changed, so the caller's object sees the new values even before the save
                // succeeds.
                if (rekord == null)
                {
                    rekord = new AMSGrpWNP();
                }
               
                rekord.rok = (int)ineRok.Value;
                rekord.minIloMies = (int)ineMinIl.Value;
                rekord.syGrWNP = txtSymbol.Text;
                rekord.naGrWNP = txtNazwa.Text;
                rekord.opis = txtOpis1.Text;

                rekord.oper = upr.Login;
                rekord.dataCzas = DateTime.Now;

                // This tests Obiekt rather than rekord because rekord was made non-null above.
                if (Obiekt == null)//tryb dodawania - insert do bazy
                {
                    try
                    {
                        rekord.Dopisz();
                    }
                    catch (Exception delEx)
                    {
                        // On failure an error window is shown and the method returns, so the
                        // dialog stays open and DaneWprowadzoneObiekt keeps its previous value.
                        OknaDialogowe.DodawanieNiePowiodloSie(this, delEx);
                        return;
                    }
                }
                else //wprowadzona modyfikacja
                {
                    try
                    {
                        rekord.Modyfikuj();
                    }
                    catch (Exception delEx)
                    {
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, delEx);
                        return;
                    }
                }

                DaneWprowadzoneObiekt = rekord;
                // Setting DialogResult lets a ShowDialog caller see OK; Close then ends the
                // dialog.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            DaneWprowadzoneObiekt = null;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Runs once the form is displayed, after the constructor has set Obiekt.
        /// </summary>
        private void FrmAMSDotacDM_Shown(object sender, EventArgs e)
        {
            if (Obiekt != null)
            {
                ineRok.Value = Obiekt.rok;
                ineMinIl.Value = Obiekt.minIloMies;
                txtSymbol.Text = Obiekt.syGrWNP;
                txtNazwa.Text = Obiekt.naGrWNP;
                txtOpis1.Text = Obiekt.opis;
               
                // In edit mode the year and symbol are made read-only and skipped by Tab, so they
                // can't be changed; focus starts on the name.
                this.ineRok.TabStop = false;
                this.ineRok.ReadOnly = true;
                this.txtSymbol.TabStop = false;
                this.txtSymbol.ReadOnly = true;

                txtNazwa.Select();

                // The designer caption ends with " - ", so the mode word completes it.
                Text = Text + "modyfikacja";
            }
            else
            {
                // In add mode the year comes from the program-wide selected year and is locked
                // too, so the user sets only the symbol, name, months and description.
                ineRok.Value = WyborRoku.CntrlWyborRoku.Rok;
                this.ineRok.TabStop = false;
                this.ineRok.ReadOnly = true;

                Text = Text + "dopisywanie";
           }
        }
    }
    /// <summary>
    /// Maps one row of table AMSKRST, keyed by Rok and KRST, and serves lookups by a key string
    /// through IKlasaDziedzinowa.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class AMSKRST : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by every instance and static method; it is null until SetBaza is called, so any
        /// query made before then throws.
        /// </summary>
        private static DostepBd baza = null;
        /// <summary>
        /// Obiekt dostepu do bazy danych.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }


        private static Uprawnienia upr;
        /// <summary>
        /// Uprawnienia osoby zalogowanej do programu.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Nullable fields carry database NULLs; a new instance starts with 0, empty strings, false
        /// and DateTime.MinValue.
        /// </summary>
        public Nullable<int> rok = 0;
        public Nullable<int> kRST = 0;
        public string nazwa1 = "";
        public string nazwa2 = "";
        public Nullable<bool> wDSP = false;
        public string oper = "";
        public Nullable<DateTime> dataCzas = DateTime.MinValue;
        public AMSKRST(Nullable<int> rok, Nullable<int> kRST, string nazwa1, string nazwa2, Nullable<bool> wDSP, string oper, Nullable<DateTime> dataCzas)
        {
            this.rok = rok;
            this.kRST = kRST;
            this.nazwa1 = nazwa1;
            this.nazwa2 = nazwa2;
            this.wDSP = wDSP;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }


        public AMSKRST()
        {
        }

        public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
        {
            // Fills or creates the "AMSKRST" table in the given DataSet and sets Rok+KRST as its
            // primary key, so callers can use Rows.Find on the key.
            baza.PolDajDS_DA("select rok, kRST, nazwa1, nazwa2, wDSP, oper, dataCzas from AMSKRST", "AMSKRST", ds);
            ds.Tables["AMSKRST"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["AMSKRST"].Columns["Rok"], ds.Tables["AMSKRST"].Columns["KRST"] };
            return ds;
        }

        public static AMSKRST DajObiekt(Nullable<int> rok, Nullable<int> kRST)
        {
            // Parameters are passed as value, DbType, size triples; a null becomes DBNull with
            // size 1, and an int uses size 4.
            System.Data.DataTable dt =
                baza.PolDajDT_DA(
                    "select rok, kRST, nazwa1, nazwa2, wDSP, oper, dataCzas from AMSKRST where Rok=@0 AND KRST=@1",
                    rok == null ? DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4,
                    kRST == null ? DBNull.Value : (object)kRST, System.Data.DbType.Int32, kRST == null ? 1 : 4);
            AMSKRST wynik = null;
            // Only the first row is mapped; if no row matches, null is returned.
            if (dt.Rows.Count > 0) wynik = DataRow2AMSKRST(dt.Rows[0]);
            return wynik;
        }

        public static Boolean CzyIstnieje(Nullable<int> rok, Nullable<int> kRST)
        {
            // True when at least one row has this key.
            return (baza.PolDajInt(
                "select count(*) from AMSKRST where Rok=@0 AND KRST=@1",
                rok == null ? DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4,
                kRST == null ? DBNull.Value : (object)kRST, System.Data.DbType.Int32, kRST == null ? 1 : 4) > 0);
        }

        public Boolean Dopisz()
        {
            // DataCzas is set by the server's GetDate() and Oper by the current login, so the
            // instance's own oper and dataCzas fields are not written.
            baza.PolBezW("insert into AMSKRST(Rok, KRST, Nazwa1, Nazwa2, WDSP, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, GetDate())",
                rok == null ? DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4,
                kRST == null ? DBNull.Value : (object)kRST, System.Data.DbType.Int32, kRST == null ? 1 : 4,
                nazwa1 == null ? DBNull.Value : (object)nazwa1, System.Data.DbType.AnsiString, nazwa1 == null ? 1 : nazwa1.Length,
                nazwa2 == null ? DBNull.Value : (object)nazwa2, System.Data.DbType.AnsiString, nazwa2 == null ? 1 : nazwa2.Length,
                wDSP == null ? DBNull.Value : (object)wDSP, System.Data.DbType.Boolean, wDSP == null ? 1 : 1,
                upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public Boolean Modyfikuj()
        {
            // The WHERE clause uses the same rok and kRST as the SET clause, so this can't change
            // a row's key; it only updates the row that already has the current key.
            baza.PolBezW("update AMSKRST set Rok=@0, KRST=@1, Nazwa1=@2, Nazwa2=@3, WDSP=@4, Oper=@5, DataCzas=GetDate() where Rok=@6 and KRST=@7",
                rok == null ? DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4,
                kRST == null ? DBNull.Value : (object)kRST, System.Data.DbType.Int32, kRST == null ? 1 : 4,
                nazwa1 == null ? DBNull.Value : (object)nazwa1, System.Data.DbType.AnsiString, nazwa1 == null ? 1 : nazwa1.Length,
                nazwa2 == null ? DBNull.Value : (object)nazwa2, System.Data.DbType.AnsiString, nazwa2 == null ? 1 : nazwa2.Length,
                wDSP == null ? DBNull.Value : (object)wDSP, System.Data.DbType.Boolean, wDSP == null ? 1 : 1,
                upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
                rok == null ? DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4,
                kRST == null ? DBNull.Value : (object)kRST, System.Data.DbType.Int32, kRST == null ? 1 : 4);
            return true;
        }

        public Boolean Usun()
        {
            //na bazie usuwam fizycznie
            baza.OtworzPolaczenie();
            // The returned flag decides whether this method commits or rolls back and closes the
            // connection; when it is false, those steps are left to whoever opened the
            // transaction.
            Boolean czyTransLok = baza.OtworzTransakcje();

            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // The update runs inside the same transaction as the delete, so it is rolled back
                // with it when the delete fails and the transaction is local.
                Modyfikuj();

                baza.PolBezW("delete from AMSKRST where Rok=@0 and KRST=@1 ",
                    rok == null ? DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4,
                    kRST == null ? DBNull.Value : (object)kRST, System.Data.DbType.Int32, kRST == null ? 1 : 4);

                if (czyTransLok)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (czyTransLok)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// Each column is read in its own try block, so a bad or missing column leaves that field
        /// at its default; for example, a Rok of "abc" leaves rok at 0, and the other fields are
        /// still filled.
        /// </summary>
        public static AMSKRST DataRow2AMSKRST(System.Data.DataRow dr)
        {
            try
            {
                AMSKRST poz = new AMSKRST();

                try { poz.rok = dr.IsNull("Rok") ? (int?)null : int.Parse(dr["Rok"].ToString()); }
                catch { }
                try { poz.kRST = dr.IsNull("KRST") ? (int?)null : int.Parse(dr["KRST"].ToString()); }
                catch { }
                try { poz.nazwa1 = dr.IsNull("Nazwa1") ? null : dr["Nazwa1"].ToString(); }
                catch { }
                try { poz.nazwa2 = dr.IsNull("Nazwa2") ? null : dr["Nazwa2"].ToString(); }
                catch { }
                try { poz.wDSP = dr.IsNull("WDSP") ? (bool?)null : bool.Parse(dr["WDSP"].ToString()); }
                catch { }
                try { poz.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { poz.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return poz;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Szuka pozycji w załadowanej tablicy odpowiadającej obiektowi x
        /// </summary>
        public static int SzukajPozWDT(AMSKRST x, System.Data.DataTable dt)
        {
            // Compares string forms; a null rok turns into "", which also matches a DBNull cell.
            // The method returns the row index, or -1 when there is no match or x is null.
            if (x != null)
            {
                int i = 0;
                for (; i < dt.Rows.Count; i++)
                    if (dt.Rows[i]["Rok"].ToString() == x.rok.ToString()
                         &&
                        dt.Rows[i]["KRST"].ToString() == x.kRST.ToString())
                        break;
                if (i != dt.Rows.Count) return i;
                else return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Returns the first row whose column text equals wartKolumny; an unknown column name
        /// throws inside the try, so the result is null.
        /// </summary>
        public static AMSKRST SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count; i++)
                    if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
                        break;
                if (i == dt.Rows.Count) return null;
                else return AMSKRST.DataRow2AMSKRST(dt.Rows[i]);
            }
            catch { }
            return null;
        }

        public static System.Data.DataSet DajWszystko(int rok, System.Data.DataSet ds)
        {
            // Same as the unfiltered version, but it loads only the rows of one year.
            baza.PolDajDS_DA("select rok, kRST, nazwa1, nazwa2, wDSP, oper, dataCzas from AMSKRST where rok=@0", "AMSKRST", ds, rok, System.Data.DbType.Int32, 4);
            ds.Tables["AMSKRST"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["AMSKRST"].Columns["Rok"], ds.Tables["AMSKRST"].Columns["KRST"] };
            return ds;
        }

        public static System.Data.DataSet DajWszystkoCOpis(int rok, System.Data.DataSet ds)
        {
            // COpis joins code and names, so kRST 123 with names "A" and "B" gives "123 - A B";
            // under SQL Server's default settings, a NULL name makes COpis NULL.
            baza.PolDajDS_DA("select rok, kRST, CONVERT(VARCHAR, kRST)+' - '+nazwa1+' '+nazwa2 as COpis, nazwa1, nazwa2, wDSP, oper, dataCzas from AMSKRST where rok=@0", "AMSKRST", ds, rok, System.Data.DbType.Int32, 4);
            ds.Tables["AMSKRST"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["AMSKRST"].Columns["Rok"], ds.Tables["AMSKRST"].Columns["KRST"] };
            return ds;
        }

        public static Boolean CzyIstniejePodgrupa(int rok, int podGrupa)
        {
            // A subgroup covers ten codes: podGrupa 12 checks KRST from 120 to 129 inclusive.
            return (baza.PolDajInt(
                "select count(*) from AMSKRST where Rok=@0 AND KRST>=@1 and KRST<=@2",
                rok, System.Data.DbType.Int32, 32, podGrupa*10, System.Data.DbType.Int32, 32, (podGrupa+1)*10-1, System.Data.DbType.Int32, 32) > 0);
        }
        #region interfejs IAppSuwaczArgument
        /// <summary>
        /// The key has the form "rok\nkRST", as built by I_DajKlucz. Any other number of parts
        /// gives null, and a part that isn't a number makes int.Parse throw.
        /// </summary>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            Infra.Standardy.IKlasaDziedzinowa wynik = null;
            if (!string.IsNullOrEmpty(klucz))
            {
                string[] args = klucz.Split('\n');
                if (args.Length == 2)
                {
                    wynik = AMSKRST.DajObiekt(int.Parse(args[0]), int.Parse(args[1]));
                }
            }
            return wynik;
        }
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            bool wynik = false;
            if (!string.IsNullOrEmpty(klucz))
            {
                string[] args = klucz.Split('\n');
                if (args.Length == 2)
                {
                    wynik = AMSKRST.CzyIstnieje(int.Parse(args[0]), int.Parse(args[1]));
                }
            }
            return wynik;
        }
        public string I_PobierzOpis(string klucz)
        {
            string wynik = string.Empty;
            if (!string.IsNullOrEmpty(klucz))
            {
                string[] args = klucz.Split('\n');
                if (args.Length == 2)
                {
                    AMSKRST obj = AMSKRST.DajObiekt(int.Parse(args[0]), int.Parse(args[1]));
                    // The description is nazwa1 only; if no row is found, it stays empty.
                    if (obj != null) wynik = obj.nazwa1;
                }
            }
            return wynik;
        }
        public string I_DajKlucz()
        {
            // A null rok or kRST gives an empty part, which the I_ methods above can't parse back.
            return this.rok.ToString() + "\n" + this.kRST.ToString();
        }
        #endregion
    }
}
