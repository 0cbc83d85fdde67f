/*
 * Maintains the dictionary in table KPSlTytUZUS, whose rows hold a code (KodUbZUS), a name, the
 * operator's login and a timestamp, and also supplies a small dialog that reads two shares.
 * CntrlKPSLTytUZUS checks the user's permissions and opens the browse or edit windows. After a
 * change succeeds, it calls the data methods of KPSlTytUZUS and reloads its data set through
 * OdswiezDS. KPSlTytUZUS maps one table row to an object and runs its SQL through a static
 * database handle and a static permissions object, so SetBaza and SetUprawnienia must be called
 * before any query or write. SLTytUzusDefWczytajUdzial turns the two entered shares into fractions
 * that add up to one and leaves them in public fields for the caller.
 */
using System;
using Infra.Formy;
using Infra.Standardy;
using System.Windows.Forms;
using System.Data;
using Infra.Bazy;
using Infra.Narzedzia;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using C1.Win.C1Input;
using C1.Win.C1FlexGrid;
using Infra.Wydruki;

namespace Infra.KP.Slowniki
{
    public partial class SLTytUzusDefWczytajUdzial : Form
    {
        CntrlKPSLTytUZUS cntrl;         //obiekt kontroler
        KPSlTytUZUS kpsltytuzus;        //obiekt klasy dziedzinowej przechowujący dane lub wybrane do edycji
        TrybPracyDopiszModyfikujEnum trybpracy; //obiekt struktury
        /// <summary>
        /// Holds the share from txtUUb after btnOK_Click has normalised it. Callers should read it
        /// only after the dialog returns OK: if the second parse fails, this field keeps its raw,
        /// undivided value.
        /// </summary>
        public decimal upu;
        public decimal upp;


        public SLTytUzusDefWczytajUdzial()
        {

            InitializeComponent();
        }
        public KPSlTytUZUS kPSlTytUZus
        {
            get { return kpsltytuzus; }
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            // When the form's field validation fails, the method returns and the dialog stays
            // open.
            if (InfraFormExtender.Validate(this) == false)
                return;
            try
            {
                // The comma is replaced by a dot before parsing, so Decimal.Parse uses the invariant
                // culture and treats the dot as the decimal separator. A text that does not
                // parse ends up in the catch below and DialogResult stays unset.
                upu = Decimal.Parse(txtUUb.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                upp = Decimal.Parse(txtUP.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                // The sum is taken from both raw parsed values before either one is divided, so
                // both shares are scaled by the same divisor.
                decimal suma = Decimal.Add(upp, upu);
                // Both shares are divided by their sum so they add up to 1, e.g. 30 and 70 give
                // 0.3 and 0.7, and 50 and 50 give 0.5 each. A sum of zero throws
                // DivideByZeroException, which the catch reports, and the dialog stays open.
                upu = Decimal.Divide(upu, suma);
                upp = Decimal.Divide(upp, suma);
                // Setting DialogResult closes the modal dialog and makes ShowDialog return OK.
                // This line is reached only when both parses and both divisions succeed.
                this.DialogResult = DialogResult.OK;

            }
            catch { OknaDialogowe.ErrorSzablon("Niepoprawne wartości udziałów"); }
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void SLTytUzusDefWczytajUdzial_Load(object sender, EventArgs e)
        {

        }
    }

    /// <summary>
    /// Each public action checks a permission first; when the permission is missing, it shows the
    /// no-permission message and stops.
    /// </summary>
    [InitDb()]
    [InfraExecutable("Infra", "Słownik tytułów ubezpieczenia ZUS")]
    public class CntrlKPSLTytUZUS
    {
        Uprawnienia upr;
        /// <summary>
        /// This handle is static and shared by all controller instances. CntrlUsun passes it on to
        /// KPKUPiCUZUS, so it must be set before a delete.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Must be assigned through dsKPSLTYTUZUS before OdswiezDS runs, because OdswiezDS calls
        /// Clear on it, which throws when it is null.
        /// </summary>
        KPSLTYTUZUSDataSet ds;
        public CntrlKPSLTytUZUS(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlKPSLTytUZUS DajUchwyt(Uprawnienia upr)
        {
            return new CntrlKPSLTytUZUS(upr);
        }

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public KPSLTYTUZUSDataSet dsKPSLTYTUZUS
        {
            get { return ds; }
            set { ds = value; }
        }

        //**********************************************************
        [InfraExecutable("FENLANIX", "Słownik tytułów ubezpieczenia ZUS")]
        [InfraPerm("KP", "SLOWNIKI", "SLTYTUZUS")]
        public KPSLTYTUZUSDataSet.KPSlTytUZUSRow KPSLTYTUZUSView()
        {
            // Opens the window with an empty code, mode 0 and no explicit owner window.
            return KPSLTYTUZUSView("", 0, null);
        }

        public KPSLTYTUZUSDataSet.KPSlTytUZUSRow KPSLTYTUZUSView(string parKodUb, int parTryb, IWin32Window oknoRodzica)
        {
            // Null is returned both when the permission is missing and when the window closes
            // without OK, so the result alone cannot tell these two cases apart.
            if (!this.upr.CzyUprawniony("KP", "SLOWNIKI", "SLTYTUZUS"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return null; ;
            }
            SLTytUzus okno = new SLTytUzus(this, parTryb, upr);
            if (okno.ShowDialog(oknoRodzica) == DialogResult.OK)
            {
                return okno.row;
            }
            else
                return null;
        }

        //*****************************************
        public void OdswiezDS()
        {
            // Clearing first makes the four loads below refill the same data set instance instead
            // of adding to rows that are already there.
            ds.Clear();
            ds = (KPSLTYTUZUSDataSet)KPSlTytUZUS.DajWszystko(ds);
            ds = (KPSLTYTUZUSDataSet)KPSlSklZUS.DajWszystko(ds);
            ds = (KPSLTYTUZUSDataSet)KPSlTytUZUSDef.DajWszystko(ds);
            ds = (KPSLTYTUZUSDataSet)GarmeTor.KPSlTypSkPl.DajWszystko(ds);
        }
        
        //*****************************************
        public void CntrlDopisz(IWin32Window oknoRodzica)
        {
            if (!this.upr.CzyUprawniony("KP", "SLOWNIKI", "SLTYTUZUS", "NOWY"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            // Add mode starts from an empty object; the dialog fills it and exposes it through
            // kPSlTytUZus.
            SLTytUzusDopisz okno = new SLTytUzusDopisz(this, TrybPracyDopiszModyfikujEnum.dopisz, new KPSlTytUZUS());
            if (okno.ShowDialog(oknoRodzica) == DialogResult.OK)
            {
                OknaDialogowe.WarningSzablon("Zweryfikuj zasady podlegania ubezpieczeniom dls nowego tytułu ubezpieczenia zgodnie z aktualnymi wytycznymi ZUS");
                // The row is inserted before the two generator calls, which receive its new code.
                okno.kPSlTytUZus.Dopisz();
                //Dopisanie dopuszczalnych składników i płatników
                CntrlKPSlSklZUS cntrlSkl = CntrlKPSlSklZUS.DajUchwyt(upr);
                // The generator is called twice for the same code, once with flag 'P' and once
                // with 'O', both with the same fixed start date.
                cntrlSkl.KPSLSKLZUS_Gen(okno.kPSlTytUZus.kodUbZUS, 'P',DateTime.Parse("01-01-1999"));
                cntrlSkl.KPSLSKLZUS_Gen(okno.kPSlTytUZus.kodUbZUS, 'O',DateTime.Parse("01-01-1999"));
                OdswiezDS();
            }
        }

        //*****************************************
        public void CntrlZmien(string kod, IWin32Window oknoRodzica)
        {
            if (!this.upr.CzyUprawniony("KP", "SLOWNIKI", "SLTYTUZUS", "ZMIANA"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // When no row has this code, DajObiekt returns null and the dialog receives null
            // instead of an object.
            SLTytUzusDopisz okno = new SLTytUzusDopisz(this, TrybPracyDopiszModyfikujEnum.modyfikuj, KPSlTytUZUS.DajObiekt(kod));
            if (okno.ShowDialog(oknoRodzica) == DialogResult.OK)
            {
                // The update matches the row by the object's current kodUbZUS, so the targeted row
                // is the one whose key equals the code held after editing.
                okno.kPSlTytUZus.Modyfikuj();
                OdswiezDS();
            }
        }

        //**********************************************************
        public bool CntrlUsun(string kod)
        {
            if (!this.upr.CzyUprawniony("KP", "SLOWNIKI", "SLTYTUZUS", "USUN"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return false;
            }
            KPKUPiCUZUS.SetBaza(baza);
            // A code still used in contracts is refused with an error and false, and nothing is
            // deleted.
            if (KPKUPiCUZUS.CzyWystepujeKodUb(kod))
            {
                OknaDialogowe.ErrorSzablon("Są umowy z tym tytułem ubezpieczenia");
                return false;
            }

            // For an unknown code, DajObiekt returns null and the call to Usun throws. The data
            // set is reloaded only after Usun returns, and its result is passed on.
            bool ret = KPSlTytUZUS.DajObiekt(kod).Usun();
            OdswiezDS();
            return ret;

        }


    }

    [InitDb()]
    [InitUpr()]
    public class KPSlTytUZUS : IKlasaDziedzinowa
    {
        //pola odpowiadajace za odpowiednie kolumny tabeli
        public string kodUbZUS;
        public string nazwa;
        public string oper;
        public DateTime? dataCzas;
        private static DostepBd baza;
        private static Uprawnienia upr;

        //*********************************************
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        //*********************************************
        public KPSlTytUZUS(string kodUbZUS, string nazwa, string oper, Nullable<DateTime> dataCzas)
        {
            this.kodUbZUS = kodUbZUS;
            this.nazwa = nazwa;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        //*********************************************
        public KPSlTytUZUS()
        {
        }



        //*********************************************
        public static DataSet DajWszystko(DataSet ds)
        {
            // Fills the KPSlTytUZUS table of the given data set; the primary key on KodUbZUS lets
            // callers look rows up with Rows.Find.
            baza.PolDajDS_DA("select KodUbZUS, Nazwa, Oper, DataCzas from KPSlTytUZUS", "KPSlTytUZUS", ds);
            ds.Tables["KPSlTytUZUS"].PrimaryKey = new DataColumn[] { ds.Tables["KPSlTytUZUS"].Columns["KodUbZUS"]};
            return ds;
        }

        //*********************************************
        public static KPSlTytUZUS DajObiekt(string kodUbZUS)
        {
            // Each parameter is passed as a value, a type and a length; a null code goes as DBNull
            // with length 1. An empty result leaves the return value null.
            DataTable dt = baza.PolDajDT_DA("select kodUbZUS, nazwa, oper, dataCzas from KPSlTytUZUS where KodUbZUS=@0",
                (object)kodUbZUS ?? DBNull.Value, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length);
            KPSlTytUZUS kPSlTytUZus = null;
            if (dt.Rows.Count > 0)
                kPSlTytUZus = DataRow2KPSlTytUZUS(dt.Rows[0]);
            return kPSlTytUZus;
        }
        //*********************************************
        public static bool CzyIstnieje(string kodUbZUS)
        {
            int ile = 0;
            try
            {
                // Any failure of the count query is swallowed and leaves ile at 0, so an error
                // reads the same as not found.
                ile = baza.PolDajInt("select count(*) from KPSlTytUZUS where KodUbZUS=@0",
                    (object)kodUbZUS ?? DBNull.Value, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length);
            }
            catch { }
            return ile > 0;
        }

        //*********************************************
        public bool Dopisz()
        {
            // Oper always comes from the current login rather than the oper field, and DataCzas
            // comes from the server clock through GetDate. Reading Login throws if upr was never
            // set.
            baza.PolBezW("insert into KPSlTytUZUS(KodUbZUS, Nazwa, Oper, DataCzas) values (@0, @1, @2, GetDate())",
                (object)kodUbZUS ?? DBNull.Value, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length,
                (object)nazwa ?? DBNull.Value, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length
                );

            // The result of PolBezW is not checked, so true is returned whenever the call does not
            // throw.
            return true;
        }
        //*********************************************
        public bool Modyfikuj()
        {
            // @0 and @3 are both bound to kodUbZUS, so the key column gets the same value the
            // WHERE clause matched; only Nazwa, Oper and DataCzas actually change.
            baza.PolBezW("update KPSlTytUZUS set KodUbZUS=@0, Nazwa=@1, Oper=@2, DataCzas=GetDate() where KodUbZUS=@3",
                (object)kodUbZUS ?? DBNull.Value, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length,
                (object)nazwa ?? DBNull.Value, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length,
                (object)kodUbZUS ?? DBNull.Value, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length
                );

            return true;
        }
        //*********************************************
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // OtworzTransakcje reports whether this call began the transaction. Only then does
            // this method commit or roll back and close, so inside a caller's transaction those
            // steps are left to the caller.
            bool czyRozpoczalem = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update stamps the row with the current login and the server time before it
                // is deleted, in the same transaction, so a failure rolls back the stamp and the
                // delete together.
                Modyfikuj();

                baza.PolBezW("delete from KPSlTytUZUS where KodUbZUS=@0 ",
                (object)kodUbZUS ?? DBNull.Value, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length);
                if (czyRozpoczalem)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (czyRozpoczalem)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                    
                }
                // Rethrowing after the rollback means CntrlUsun never reaches OdswiezDS when the
                // delete fails.
                throw e;
            }
           
               
            return true;
        }

        //*********************************************
        public static KPSlTytUZUS DataRow2KPSlTytUZUS(DataRow dr)
        {
            try
            {
                KPSlTytUZUS kPSlTytUZus;
                kPSlTytUZus = new KPSlTytUZUS();
                // Each column is read in its own try block, so a missing or unreadable column
                // leaves that field null while the other fields are still filled.
                try { kPSlTytUZus.kodUbZUS = dr.IsNull("KodUbZUS") ? null : dr["KodUbZUS"].ToString(); }
                catch { }
                try { kPSlTytUZus.nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString(); }
                catch { }
                try { kPSlTytUZus.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                // DataCzas is converted through its string form with DateTime.Parse in the current
                // culture; a failed parse leaves dataCzas null.
                try { kPSlTytUZus.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return kPSlTytUZus;
            }
            catch { return null; }
        }

        //*********************************************
        public static int SzukajPozWDT(KPSlTytUZUS x, DataTable dt)
        {
            // A linear scan compares each row's KodUbZUS text with x's code. For rows A, B, C and
            // x holding B, poz stops at 1; a code that is not present runs poz up to Rows.Count
            // and gives -1.
            if (x != null)
            {
                int poz = 0;
                // If x.kodUbZUS is null, calling ToString on it throws here.
                while ((poz < dt.Rows.Count) && (dt.Rows[poz]["KodUbZUS"].ToString() != x.kodUbZUS.ToString()))
                    poz++;
                if (poz == dt.Rows.Count)
                    return -1;
                else
                    return poz;
            }
            else
                return -1;
        }
        //*********************************************
        public static KPSlTytUZUS SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int poz = 0;
                // The first row whose column text equals wartKolumny wins. An unknown column name
                // throws inside the try and returns null, the same as no match.
                while ((poz < dt.Rows.Count) && (dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny))
                    poz++;
                if (poz == dt.Rows.Count)
                    return null;
                else
                    return DataRow2KPSlTytUZUS(dt.Rows[poz]);
            }
            catch { return null; }
        }

        #region IKlasaDziedzinowa Members

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return DajObiekt(klucz);
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            // Goes through the count query, so a database error reports the key as invalid.
            return CzyIstnieje(klucz);
        }

        public string I_PobierzOpis(string klucz)
        {
            // Throws for a code that is not in the table, because DajObiekt then returns null.
            return DajObiekt(klucz).nazwa;
        }

        public string I_DajKlucz()
        {
            return kodUbZUS;
        }

        #endregion
    }




}
