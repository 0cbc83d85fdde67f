/*
 * Lets a user view and edit the module's global parameters in a grouped tree grid, then saves them
 * back row by row. The constructor takes the permission object and the controller and makes the
 * grid read-only for users without the edit right. Load fills the dataset through the controller
 * in SetData, builds one group node per group, styles typed cells and expands the tree. While the
 * user edits, BeforeEdit picks an editor control for each row from its Typ, and AfterEdit removes
 * it and reformats dates. OK first runs side effects for a few keyed parameters by comparing the
 * stored value with the edited one, then saves every row in its own transaction and closes the
 * form only if all of them succeed.
 */
using Infra.Automaty;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Infra.Mandaty
{
    public partial class FrmMDTParGlob : Form
    {
        /// <summary>
        /// Supplies the database access (DajDostepBd) for every transaction in btnOK_Click, the
        /// edit-right check in the constructor and the login check in BeforeEdit.
        /// </summary>
        Uprawnienia upr;
        /// <summary>
        /// Controller that fills dsParametry in SetData.
        /// </summary>
        CntrlMDTParGlob cntrl;
        private int _fixedRows;


        public FrmMDTParGlob(Uprawnienia upr, CntrlMDTParGlob cntrl)
        {
            // Must run first, so that dgMain and ifeExtender exist before ExtendForm and the
            // AllowEditing change below.
            InitializeComponent();
            ifeExtender.ExtendForm();
            this.cntrl = cntrl;
            this.upr = upr;
            // Without this right the grid opens read-only, but OK still runs its full save pass
            // over the unchanged rows.
            if (!upr.CzyUprawniony("MDT", "PAR", "WYKAZ", "EDYCJA"))
            {
                dgMain.AllowEditing = false;
            }
        }

        /// <summary>
        /// Order matters here: the data must be loaded and sorted before Subtotal runs. Subtotal
        /// inserts a node row wherever the value in column 1 changes, so unsorted rows would split
        /// one group into several nodes.
        /// </summary>
        internal void SetData()
        {
            cntrl.GetData(dsParametry);
            // Sorting on SyGrupy keeps the rows of each group next to each other before the node
            // rows are inserted.
            dgMain._DataView.Sort = "SyGrupy";

            int lastCol = dgMain.Cols.Count - 1;
            // Level-0 node rows break on column 1 and aggregate nothing. The "{0}" caption makes
            // each node show only the group value.
            dgMain.Subtotal(AggregateEnum.None, 0, 1, lastCol, "{0}");
            // Collapses to the node rows. Load expands everything afterwards through
            // tbtExpand_Click.
            dgMain.Tree.Show(0);

            _fixedRows = dgMain.Rows.Fixed;

            //ustawienia wygladu calosci
            CellStyle styleGrupa = dgMain.Styles[CellStyleEnum.Subtotal0];
            // Subtotal0 is the style of the level-0 node rows inserted by Subtotal above, so only
            // the group headers turn bold on the Info background.
            styleGrupa.BackColor = SystemColors.Info;
            styleGrupa.ForeColor = Color.Black;
            styleGrupa.Font = new Font(styleGrupa.Font.FontFamily, styleGrupa.Font.Size, FontStyle.Bold);

            //wyswietlanie dodatkowego opisu w stopce kazdego wiersza
            CellNoteManager cnm = new CellNoteManager(dgMain, "DodOpisParam", "NaParam");

            //style parametrow
            CellStyle styles = dgMain.Styles.Add("bool");
            // A bool DataType makes the grid draw the cell as a check box; it is applied only to
            // rows whose Typ is "L".
            styles.DataType = typeof(bool);
            styles.ImageAlign = ImageAlignEnum.CenterCenter;

            // The date style displays values as yyyy-MM-dd. AfterEdit stores edited dates as
            // current-culture short-date text, and this display format applies on top of that.
            CellStyle stylez = dgMain.Styles.Add("date");
            stylez.DataType = typeof(DateTime);
            stylez.Format = "yyyy-MM-dd";

            //style parametrow
            for (int r = dgMain.Rows.Fixed; r < dgMain.Rows.Count; r++)
            {
                try
                {
                    // Node rows added by Subtotal can hold null in Typ; they get typ == null and
                    // no style.
                    string typ = dgMain.Cols["Typ"][r] == null ? null : dgMain.Cols["Typ"][r].ToString();
                    if (typ == "L")
                    {
                        // Only columns 5 and 6 of a typed row get the per-row style. A range style
                        // on the row overrides the column's own style for just those cells.
                        CellRange cut = dgMain.GetCellRange(r, 5);
                        cut.Style = dgMain.Styles["bool"];
                        cut = dgMain.GetCellRange(r, 6);
                        cut.Style = dgMain.Styles["bool"];
                    }
                    if (typ == "D")
                    {
                        CellRange cut = dgMain.GetCellRange(r, 5);
                        cut.Style = dgMain.Styles["date"];
                        cut = dgMain.GetCellRange(r, 6);
                        cut.Style = dgMain.Styles["date"];
                    }
                }
                catch
                {
                    // A failure on one row, such as a missing Typ column, skips that row instead
                    // of stopping the styling of the rows after it.
                    continue;
                }
            }
        }
        /// <summary>
        /// Runs SetData and then expands all levels, so the form opens fully expanded even though
        /// SetData collapses the tree.
        /// </summary>
        private void FrmXWydrukiPar_Load(object sender, EventArgs e)
        {
            SetData();
            tbtExpand_Click(null, null);
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Closes without saving anything; the edits stay only in the discarded dataset.
            this.Close();
        }

        /// <summary>
        /// Works in two passes. The first pass checks or applies side effects for specific keys,
        /// and any return there cancels the whole save. Side effects already committed before that
        /// return, such as renumbered decisions, stay in the database. The second pass then writes
        /// every row.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (DSMDTParGlob.MDTParGlobRow item in dsParametry.MDTParGlob.Rows)
            {
                switch (item.SyParam)
                {
                    // When 10ZakOpN holds "True", this value must parse as a decimal strictly
                    // between 0 and 100; for example, 0 and 100 are both rejected. A parse
                    // failure, or a missing 10ZakOpN row, lands in the catch and also aborts the
                    // save.
                    case "20%VatOpN":
                        try
                        {
                            if (dsParametry.MDTParGlob.FindBySyParam("10ZakOpN").TekstParam == bool.TrueString)
                            {
                                if (decimal.Parse(item.TekstParam) <= 0 || decimal.Parse(item.TekstParam) >= 100)
                                {
                                    OknaDialogowe.AsteriskSzablon("Jeżeli parametr 'Czy występuje zakup opod.i nie' jest zaznaczony, parametr '%VAT do odliczenia' musi być większy zeru i mniejszy od 100");
                                    return;
                                }
                            }
                        }
                        catch
                        {
                            OknaDialogowe.AsteriskSzablon("Jeżeli parametr 'Czy występuje zakup opod.i nie' jest zaznaczony, parametr '%VAT do odliczenia' musi być większy bądź równy zeru i mniejszy bądź równy 100");
                            return;
                        }
                        break;
                    // m holds the stored value read with DajObiekt, while the dataset holds the
                    // edited one, so only an actual switch between True and False triggers any
                    // action.
                    case "05NumDec":
                        try
                        {
                            MDTParGlob m = MDTParGlob.DajObiekt("05NumDec");
                            if (m.tekstParam == bool.TrueString && dsParametry.MDTParGlob.FindBySyParam("05NumDec").TekstParam == bool.FalseString)
                                if (OknaDialogowe.QuestionSzablon("Zmieniono metodę numeracji decyzji z uproszczonej na pełną. Nastąpi teraz uzupełnienie numerów decyzji o człon stały. Należy potem sprawdzić, czy numery decyzji są prawidłowe. Jeżeli parametr Numer rzymski nie jest poprawnie wypełniony, nie należy kontynuować. Czy kontynuować?", "Uwaga!", this) == DialogResult.No)
                                {
                                    return;
                                }
                                else
                                {
                                    // From here on, all decision numbers are rewritten inside one
                                    // transaction, so the decision numbers either all change or
                                    // none do.
                                    upr.DajDostepBd().OtworzPolaczenie();
                                    upr.DajDostepBd().OtworzTransakcje();
                                    try
                                    {
                                        //Pobieram decyzje.
                                        MDTDecyzje.DajWszystko(dsParametry);
                                        for (int i = 0; i < dsParametry.MDTDecyzje.Rows.Count; i++)
                                        {
                                            MDTDecyzje mdtd = MDTDecyzje.DataRow2MDTDecyzje(dsParametry.MDTDecyzje.Rows[i]);
                                            try
                                            {
                                                string nrStary = mdtd.nrDec;
                                                // The new number is a fixed prefix, then the
                                                // 10NumWITD value, then an optional "0", then the
                                                // old number. The "0" is added unless index 4 of the
                                                // old number is '/'. For example, "123/2020" becomes
                                                // "...0123/2020", while "1234/20" is kept as is. An
                                                // old number shorter than five characters throws and
                                                // rolls the whole transaction back.
                                                mdtd.nrDec = "WITD.DI.0152." + dsParametry.MDTParGlob.FindBySyParam("10NumWITD").TekstParam + (mdtd.nrDec[4] == '/' ? "" : "0") + mdtd.nrDec;
                                                // The old number is passed so that Modyfikuj can
                                                // find the record whose number is being replaced.
                                                mdtd.Modyfikuj(nrStary);
                                            }
                                            catch
                                            {
                                                throw;
                                            }
                                        }
                                        // The new 05NumDec value is committed in the same
                                        // transaction as the renumbering, so both succeed or fail
                                        // together. The second pass saves it again.
                                        if (!MDTParGlob.DataRow2MDTParGlob(dsParametry.MDTParGlob.FindBySyParam("05NumDec")).Modyfikuj())
                                            throw new Exception();
                                        upr.DajDostepBd().ZamknijTransakcje(true);
                                        upr.DajDostepBd().ZamknijPolaczenie();
                                    }
                                    catch (Exception ex)
                                    {
                                        // Rolls back every renumbered decision and the parameter
                                        // change, then shows the error and cancels the save.
                                        upr.DajDostepBd().ZamknijTransakcje(false);
                                        upr.DajDostepBd().ZamknijPolaczenie();
                                        OknaDialogowe.ErrorSzablon("Automatyczna aktualizacja numeracji nie powiodła się. Skontaktuj się z firmą INFRA by ustalić przyczynę", "Błąd", this, ex);
                                        return;
                                    }
                                    InfraToastNotifier.Informacja("Numeracja decyzji zaktualizowana", "");
                                }
                            // A switch from False to True only asks for confirmation; no stored
                            // numbers are changed.
                            if (m.tekstParam == bool.FalseString && dsParametry.MDTParGlob.FindBySyParam("05NumDec").TekstParam == bool.TrueString)
                            {
                                if (OknaDialogowe.QuestionSzablon("Zmieniono metodę numeracji decyzji z pełnej na uproszczoną. Numeracja decyzji nie zostanie automatycznie zaktualizowana. Czy kontynuować?", "Uwaga!", this) == DialogResult.No)
                                    return;
                            }
                        }
                        catch
                        {
                            // Any exception from the 05NumDec handling, including one thrown by
                            // the confirmation code, cancels the save.
                            OknaDialogowe.AsteriskSzablon("Jeżeli parametr 'Czy występuje zakup opod.i nie' jest zaznaczony, parametr '%VAT do odliczenia' musi być większy bądź równy zeru i mniejszy bądź równy 100");
                            return;
                        }
                        break;
                    case "80WspDluz_":
                        // Acts only on a switch from stored False to edited True.
                        if (MDTParGlob.DajObiekt("80WspDluz_").tekstParam == bool.FalseString && dsParametry.MDTParGlob.FindBySyParam("80WspDluz_").TekstParam == bool.TrueString)
                        {
                            // The switch is allowed only while MDTDecyzjeWITD is empty. Otherwise
                            // the edited value is put back to False, the loop continues, and the
                            // second pass saves False.
                            if (upr.DajDostepBd().PolDajInt("select count(*) from MDTDecyzjeWITD") > 0)
                            {
                                OknaDialogowe.AsteriskSzablon("Zmiana na wspólny słownik decyzji WITD wymaga by nie było wprowadzonej żadnej decyzji WITD. Usuń wszystkie decyzje WITD, zmień na wspólny słownik dłużników WITD i wprowadź decyzje ponownie");
                                dsParametry.MDTParGlob.FindBySyParam("80WspDluz_").TekstParam = bool.FalseString;
                            }
                            else
                            {
                                try
                                {
                                    upr.DajDostepBd().OtworzPolaczenie();
                                    upr.DajDostepBd().OtworzTransakcje();
                                    // The delete and the copy share one transaction, so
                                    // MDTDluznicyWITD ends up either unchanged or an exact copy of
                                    // MDTDluznicy.
                                    upr.DajDostepBd().PolBezW("delete from MDTDluznicyWITD");
                                    // The insert matches columns by position with no column list,
                                    // so MDTDluznicyWITD's column order must match this select.
                                    // Two of its columns receive empty strings.
                                    upr.DajDostepBd().PolBezW("INSERT INTO MDTDluznicyWITD SELECT dw.Symbol, dw.NIP, dw.NzSkr, dw.RodzPlat, dw.NrUS, dw.NrMiasta, dw.Nz1, dw.Nz2, dw.Nz3, dw.Ulica, dw.NrDomu, dw.NrLokalu, dw.Kod, dw.Poczta, dw.Regon, '', '', dw.Oper, dw.DataCzas FROM MDTDluznicy dw");
                                    upr.DajDostepBd().ZamknijTransakcje(true);
                                    upr.DajDostepBd().ZamknijPolaczenie();
                                }
                                catch (Exception ex)
                                {
                                    upr.DajDostepBd().ZamknijTransakcje(false);
                                    upr.DajDostepBd().ZamknijPolaczenie();
                                    OknaDialogowe.ErrorSzablon("Nie udało się ujednolicić słowników dłużników", "Błąd", ex);
                                    return;
                                }
                            }
                        }
                        break;
                    case "01MagicWord":
                        // Runs every time OK is pressed while the edited value is "True". When the
                        // stored connection string already opens, nothing else happens.
                        if (dsParametry.MDTParGlob.FindBySyParam("01MagicWord").TekstParam == bool.TrueString)
                        {
                            try
                            {
                                string strPolaczenie = "";
                                try
                                {
                                    // Opening and then closing the connection only tests the
                                    // stored string. Any failure is swallowed, which leaves
                                    // strPolaczenie unset so that a new database is created.
                                    XParGlob xpg = XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr");
                                    if (xpg != null)
                                    {
                                        DostepBd dbx = FabrykaDostepu.DajDostepBd(xpg.tekstParam);
                                        dbx.OtworzPolaczenie(); dbx.ZamknijPolaczenie();
                                        strPolaczenie = xpg.tekstParam;
                                    }
                                }
                                catch
                                { }
                                if (strPolaczenie == "")
                                {
                                    DostepBd dba = upr.DajDostepBd();
                                    // Reads the physical file paths of the current database's
                                    // files with fileid 1 and 2. Only row 0 is later used to
                                    // choose the directory.
                                    DataTable dt = dba.PolDajDT_DA(@"SELECT db.[database_id] AS 'DB ID',
       db.[name] AS 'Database Name',
       af.[name] AS 'Logical Name',
       af.[filename] AS 'Physical Location'
FROM sys.databases db INNER JOIN sys.sysaltfiles af ON db.database_id = af.dbid
WHERE[fileid] in (1, 2) AND
db.[name] = (SELECT DB_NAME() AS[Current Database])");

                                    string dbname = dba.DajNazweBazy();
                                    string s = dba.DajConnectionString();
                                    // Removes a "Provider=...;" segment, because
                                    // SqlConnectionStringBuilder rejects that keyword. For
                                    // example, "Provider=X;Data Source=S;..." becomes "Data
                                    // Source=S;...". If no ';' follows the segment, everything
                                    // from "Provider" onward is cut off.
                                    int ix = s.ToUpper().IndexOf("PROVIDER");
                                    if (ix >= 0)
                                    {
                                        int i3 = s.IndexOf(';', ix);
                                        s = i3 < 0 ? s.Substring(0, ix) : s.Substring(0, ix) + s.Substring(i3 + 1);
                                    }
                                    SqlConnectionStringBuilder stringBuilder = new SqlConnectionStringBuilder(s);
                                    // Keeps the same server and credentials and changes only the
                                    // catalog.
                                    stringBuilder.InitialCatalog = "InfraDOK";
                                    strPolaczenie = stringBuilder.ConnectionString;

                                    FileInfo f1 = new FileInfo(dt.Rows[0]["Physical Location"].ToString());
                                    // The new data file goes into the same directory as the
                                    // current database's data file.
                                    f1 = new FileInfo(f1.DirectoryName + @"\infraDOK.mdf");
                                    FileInfo f2 = new FileInfo(dt.Rows[1]["Physical Location"].ToString());
                                    // The log file path is built from f1's directory, which is the
                                    // same data-file directory used above.
                                    f2 = new FileInfo(f1.DirectoryName + @"\infraDOK_LOG.ldf");

                                    // CREATE DATABASE runs over the current database's connection;
                                    // the tables are then created through the new connection
                                    // string.
                                    dba.PolBezW("CREATE DATABASE [InfraDOK] ON  PRIMARY " +
                                        "( NAME = N'InfraDOK', FILENAME = N'" + f1.FullName + "')" +
                                        " LOG ON " +
                                        "( NAME = N'InfraDOK_Log', FILENAME = N'" + f2.FullName + "')");

                                    DostepBd db = FabrykaDostepu.DajDostepBd(strPolaczenie);

                                    // Tables are created in dependency order, so each foreign key
                                    // finds its parent table. Kategorie comes before Typy and Typy
                                    // before Wzorce and Dokumenty; Grupy comes before TypyGrupy
                                    // and Funkcje, and Funkcje before Kolumny.
                                    db.PolBezW(@"CREATE TABLE [dbo].[Kategorie](
	[kategoria] [varchar](10) NOT NULL,
	[opis] [varchar](60) NOT NULL,
	[lp] [int] NOT NULL,
 CONSTRAINT [PK_Kategorie] PRIMARY KEY CLUSTERED 
(
	[kategoria] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Kategorie] ADD  CONSTRAINT [DF_kategorieOpis]  DEFAULT (' ') FOR [opis]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Kategorie] ADD  DEFAULT ((0)) FOR [lp]");

                                    db.PolBezW(@"CREATE TABLE [dbo].[Typy](
	[kategoria] [varchar](10) NOT NULL,
	[typ] [varchar](10) NOT NULL,
	[opis] [varchar](60) NOT NULL,
	[lp] [int] NOT NULL,
 CONSTRAINT [PK_Typy] PRIMARY KEY CLUSTERED 
(
	[kategoria] ASC,
	[typ] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Typy] ADD  CONSTRAINT [DF_typyOpis]  DEFAULT (' ') FOR [opis]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Typy] ADD  DEFAULT ((0)) FOR [lp]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Typy]  WITH CHECK ADD  CONSTRAINT [FK_Typy_Kategorie] FOREIGN KEY([kategoria])
REFERENCES [dbo].[Kategorie] ([kategoria])");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Typy] CHECK CONSTRAINT [FK_Typy_Kategorie]");

                                    db.PolBezW(@"CREATE TABLE [dbo].[Wzorce](
	[kategoria] [varchar](10) NOT NULL,
	[typ] [varchar](10) NOT NULL,
	[symbol] [varchar](10) NOT NULL,
	[opis] [varchar](60) NOT NULL,
	[blokadaEdycji] [bit] NOT NULL,
	[dokument] [image] NULL,
	[lp] [int] NOT NULL,
 CONSTRAINT [PK_Wzorce] PRIMARY KEY CLUSTERED 
(
	[kategoria] ASC,
	[typ] ASC,
	[symbol] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Wzorce] ADD  CONSTRAINT [DF_wzorceOpis]  DEFAULT (' ') FOR [opis]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Wzorce] ADD  CONSTRAINT [DF_blokadaEdycji]  DEFAULT ((0)) FOR [blokadaEdycji]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Wzorce] ADD  DEFAULT ((0)) FOR [lp]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Wzorce]  WITH CHECK ADD  CONSTRAINT [FK_Wzorce_Typy] FOREIGN KEY([kategoria], [typ])
REFERENCES [dbo].[Typy] ([kategoria], [typ])");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Wzorce] CHECK CONSTRAINT [FK_Wzorce_Typy]");

                                    db.PolBezW(@"CREATE TABLE [dbo].[Grupy](
	[grupa] [varchar](10) NOT NULL,
	[opis] [varchar](60) NOT NULL,
	[lp] [int] NOT NULL,
 CONSTRAINT [PK_Grupy] PRIMARY KEY CLUSTERED 
(
	[grupa] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Grupy] ADD  CONSTRAINT [DF_GrupyOpis]  DEFAULT (' ') FOR [opis]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Grupy] ADD  DEFAULT ((0)) FOR [lp]");

                                    db.PolBezW(@"CREATE TABLE [dbo].[TypyGrupy](
	[kategoria] [varchar](10) NOT NULL,
	[typ] [varchar](10) NOT NULL,
	[grupa] [varchar](10) NOT NULL,
 CONSTRAINT [PK_TypyGrupy] PRIMARY KEY CLUSTERED 
(
	[kategoria] ASC,
	[typ] ASC,
	[grupa] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[TypyGrupy]  WITH CHECK ADD  CONSTRAINT [FK_TypyGrupy_Grupy] FOREIGN KEY([grupa])
REFERENCES [dbo].[Grupy] ([grupa])");
                                    db.PolBezW(@"ALTER TABLE [dbo].[TypyGrupy] CHECK CONSTRAINT [FK_TypyGrupy_Grupy]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[TypyGrupy]  WITH CHECK ADD  CONSTRAINT [FK_TypyGrupy_Typy] FOREIGN KEY([kategoria], [typ])
REFERENCES [dbo].[Typy] ([kategoria], [typ])");
                                    db.PolBezW(@"ALTER TABLE [dbo].[TypyGrupy] CHECK CONSTRAINT [FK_TypyGrupy_Typy]");

                                    db.PolBezW(@"CREATE TABLE [dbo].[Parametry](
	[Nazwa] [nvarchar](100) NOT NULL,
	[Wartosc] [nvarchar](2000) NOT NULL,
 CONSTRAINT [Parametry_PK] PRIMARY KEY CLUSTERED 
(
	[Nazwa] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Parametry] ADD  DEFAULT (' ') FOR [Wartosc]");

                                    db.PolBezW(@"CREATE TABLE [dbo].[Funkcje](
	[grupa] [varchar](10) NOT NULL,
	[funkcja] [varchar](10) NOT NULL,
	[funkcjaNazwa] [varchar](35) NOT NULL,
	[opis] [varchar](60) NOT NULL,
	[tablica] [bit] NOT NULL,
	[parametr] [bit] NOT NULL,
	[kodKreskowy] [bit] NOT NULL,
	[lp] [int] NOT NULL,
 CONSTRAINT [Funkcje_PK] PRIMARY KEY CLUSTERED 
(
	[funkcja] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Funkcje] ADD  DEFAULT ((0)) FOR [tablica]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Funkcje] ADD  DEFAULT ((0)) FOR [parametr]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Funkcje] ADD  DEFAULT ((0)) FOR [kodKreskowy]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Funkcje] ADD  DEFAULT ((0)) FOR [lp]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Funkcje]  WITH CHECK ADD  CONSTRAINT [FK_Funkcje_Grupy] FOREIGN KEY([grupa])
REFERENCES [dbo].[Grupy] ([grupa])");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Funkcje] CHECK CONSTRAINT [FK_Funkcje_Grupy]");

                                    db.PolBezW(@"CREATE TABLE [dbo].[Kolumny](
	[funkcja] [varchar](10) NOT NULL,
	[kolumnaNr] [smallint] NOT NULL,
	[kolumnaNazwa] [varchar](35) NOT NULL,
 CONSTRAINT [PK_Kolumny] PRIMARY KEY CLUSTERED 
(
	[funkcja] ASC,
	[kolumnaNr] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Kolumny] ADD  CONSTRAINT [DF_kolumnaNazwa]  DEFAULT (' ') FOR [kolumnaNazwa]");
                                    // Kolumny rows follow their Funkcje row on both update and
                                    // delete.
                                    db.PolBezW(@"ALTER TABLE [dbo].[Kolumny]  WITH CHECK ADD  CONSTRAINT [FK_Kolumny_Funkcje] FOREIGN KEY([funkcja])
REFERENCES [dbo].[Funkcje] ([funkcja])
ON UPDATE CASCADE
ON DELETE CASCADE");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Kolumny] CHECK CONSTRAINT [FK_Kolumny_Funkcje]");

                                    db.PolBezW(@"CREATE TABLE [dbo].[Dokumenty](
	[kategoria] [varchar](10) NOT NULL,
	[typ] [varchar](10) NOT NULL,
	[nazwa] [varchar](30) NOT NULL,
	[dokument] [image] NOT NULL,
 CONSTRAINT [Dokumenty_PK] PRIMARY KEY CLUSTERED 
(
	[kategoria] ASC,
	[typ] ASC,
	[nazwa] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Dokumenty]  WITH CHECK ADD  CONSTRAINT [Typy_Dokumenty_FK1] FOREIGN KEY([kategoria], [typ])
REFERENCES [dbo].[Typy] ([kategoria], [typ])");
                                    db.PolBezW(@"ALTER TABLE [dbo].[Dokumenty] CHECK CONSTRAINT [Typy_Dokumenty_FK1]");

                                    // Stores the new connection string under 10ConStr, so the next
                                    // OK with this parameter on finds a working connection and
                                    // skips creation.
                                    XParGlob xpg = new XParGlob(CntrlXOkresy.okresFirmy.okresO, "10ConStr", 'C',
                                        "Baza danych systemu InfraDok", "600IDK", "InfraDOK", strPolaczenie,
                                        "Łańcuch połączeniowy dla systemu InfraDOK do bazy danych", "",
                                        true, "Instalacja", DateTime.Now);
                                    // If the insert throws, for example because a 10ConStr row
                                    // already exists with a string that failed to open, the row is
                                    // updated instead.
                                    try
                                    {
                                        xpg.Dopisz();
                                    }
                                    catch
                                    {
                                        xpg.Modyfikuj();
                                    }
                                    InfraToastNotifier.Sukces("Założono bazę danych dokumentów", "");
                                }
                            }
                            catch (Exception ex)
                            {
                                // This failure only shows an error and does not cancel the save.
                                // The second pass still writes 01MagicWord as "True".
                                OknaDialogowe.ErrorSzablon("Nie udało się założyć bazy danych dokumentów", "Błąd", ex);
                            }
                        }
                        break;
                }
            }

            //zapisywanie do bazy zmian
            foreach (DataRow item in dsParametry.MDTParGlob.Rows)
            {
                // Each row is written in its own transaction. A failure stops the pass, while rows
                // earlier in the table stay committed.
                MDTParGlob m = MDTParGlob.DataRow2MDTParGlob((DSMDTParGlob.MDTParGlobRow)item);
                try
                {
                    upr.DajDostepBd().OtworzPolaczenie();
                    upr.DajDostepBd().OtworzTransakcje();
                    //Poprawka na wypadek pustego wpisu parametru typu L
                    if (m.typ == 'L' && m.tekstParam != bool.TrueString && m.tekstParam != bool.FalseString)
                    {
                        if (m.tekstParam == null || m.tekstParam == "")
                            m.tekstParam = bool.FalseString;
                        else m.tekstParam = bool.TrueString;
                    }

                    // A false result from Modyfikuj counts as a failure and takes the rollback
                    // path.
                    if (!m.Modyfikuj())
                        throw new Exception();
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
                catch
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    InfraToastNotifier.Blad("Zapisywanie nie powiodło się.", "");
                    // Leaves the form open so the user can retry.
                    return;
                }
            }
            InfraToastNotifier.Informacja("Parametry zapisane", "");
            // Reached only after every row has been saved.
            this.Close();
        }

        private void tbtExpand_Click(object sender, EventArgs e)
        {
            // Tree.Show(1) opens every node down to the parameter rows.
            dgMain.Tree.Show(1);
        }

        private void tbtCollapse_Click(object sender, EventArgs e)
        {
            // Tree.Show(0) shows only the group node rows.
            dgMain.Tree.Show(0);
        }

        private void dgMain_BeforeEdit(object sender, RowColEventArgs e)
        {
            try
            {
                // Rows in group "900Rozr" are never editable.
                if (dgMain.Rows[e.Row]["SyGrupy"].ToString() == "900Rozr")
                {
                    e.Cancel = true;
                    return;
                }
                // This parameter can be changed only by one fixed operator login.
                if (dgMain.Rows[e.Row]["SyParam"].ToString() == "01MagicWord" && upr.Login != "INFRA")
                {
                    InfraToastNotifier.Blad("Ten parametr zmienić może tylko operator INFRA", "");
                    e.Cancel = true;
                    return;
                }

                // Editors belong to a column, so the editor is swapped for each row. "A" uses a
                // box limited to letters, digits and space; "N" allows digits and comma; "T" is a
                // plain box of up to 512 characters. Other types get null, which leaves the grid's
                // own editor from the cell style, such as a check box or a date editor.
                switch (dgMain.Rows[e.Row]["Typ"].ToString())
                {
                    case "A":
                        dgMain.Cols[e.Col].Editor = this.edtAlfanumeryk;
                        break;
                    case "N":
                        dgMain.Cols[e.Col].Editor = this.edtNumeryk;
                        break;
                    case "T":
                        dgMain.Cols[e.Col].Editor = this.edtText;
                        break;
                    // Setting the editor to null here also clears an editor left over from a
                    // previous row of another type.
                    default:
                        dgMain.Cols[e.Col].Editor = null;
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs after each edit.
        /// </summary>
        private void dgMain_AfterEdit(object sender, RowColEventArgs e)
        {
            // Clearing the editor means the next BeforeEdit starts from no editor, whatever type
            // the last edited row had.
            dgMain.Cols[e.Col].Editor = null;
            DateTime d;
            // For "D" rows, any text that parses as a date is stored back as current-culture
            // short-date text. Text that does not parse is left as typed.
            if (dgMain.Rows[e.Row]["Typ"].ToString() == "D" && dgMain[e.Row, e.Col] != null && DateTime.TryParse(dgMain[e.Row, e.Col].ToString(), out d))
                dgMain[e.Row,e.Col] = d.ToShortDateString();
        }
    }
}
