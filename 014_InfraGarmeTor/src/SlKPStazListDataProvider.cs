using Infra.GarmeTor.XKP.Ogolne;
using Infra.Standardy;
using Infra.GarmeTor;
using C1.C1Preview;
using C1.Win.C1FlexGrid;
using System.Data;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Klasa dostarczajaca dane do wyboru przez uzytkownika fizycznie na liste z prawej lub do niej
    /// z lewej. Prezentuje dane table, ktore sa poza baza, napelniane na podstawie wyboru przez uzytkownika.
    /// </summary>
    public class SlKPStazListDataProvider : IManageListDataProvider
    {
        /// <summary>
        /// Set only by ReloadData; ZapisKPStazKluczOdlicz uses both fields, so saving before the
        /// first reload throws.
        /// </summary>
        private XSlSkPl refXSlSkPl;
        private CtrlXSlSkPl refCtrlXSlSkPl;

        public string NaglowekOkna
        {
            get { return "Odliczenie absencji od stażu pracy"; }
        }

        private IKlasaDziedzinowa mlcfNaglowekProstySlownik_Wartosc = null;
        public IKlasaDziedzinowa NaglowekProstySlownik_Wartosc
        {
            get { return mlcfNaglowekProstySlownik_Wartosc; }
            set { mlcfNaglowekProstySlownik_Wartosc = value; }
        }

        private XKP.StrukturyDanychKP.TypDanychProstySlownikEnum mlfcNaglowekProstySlownik_TypDanych;
        public XKP.StrukturyDanychKP.TypDanychProstySlownikEnum NaglowekProstySlownik_TypDanych
        {
            get { return mlfcNaglowekProstySlownik_TypDanych; }
            set { mlfcNaglowekProstySlownik_TypDanych = value; }
        }

        private string mlcfNaglowekProstySlownik_Text = "";
        public string NaglowekProstySlownik_Text
        {
            get { return mlcfNaglowekProstySlownik_Text; }
            set { mlcfNaglowekProstySlownik_Text = value; }
        }

        private bool mlcfNaglowekProstySlownik_ReadOnly = true;
        public bool NaglowekProstySlownik_ReadOnly
        {
            get { return mlcfNaglowekProstySlownik_ReadOnly; }
            set { mlcfNaglowekProstySlownik_ReadOnly = value; }
        }

        private bool mlcfPanelNaglProstySlownik_Visible = false;
        public bool PanelNaglProstySlownik_Visible
        {
            get { return mlcfPanelNaglProstySlownik_Visible; }
            set { mlcfPanelNaglProstySlownik_Visible = value; }
        }

        private string mlcfTrescPanelOpis = "";
        public string TrescPanelOpis
        {
            get { return mlcfTrescPanelOpis; }
            set { mlcfTrescPanelOpis = value; }
        }

        private bool mlcfPanelOpis_Visible = false;
        public bool PanelOpis_Visible
        {
            get { return mlcfPanelOpis_Visible; }
            set { mlcfPanelOpis_Visible = value; }
        }


        public string OpisGroupBoxSource
        {
            get { return "Dostępne rodzaje stażu "; }
        }

        public string OpisGroupBoxTarget
        {
            get { return "Staże obniżane przez absencję"; }
        }

        private DataTable mlcfListContentSourceTable;
        public DataTable ListContentSourceTable
        {
            get { return mlcfListContentSourceTable; }
        }

        /// <summary>
        /// Zwraca nazwe kolumny z danej tabeli
        /// </summary>
        private string mlcfSourceTableSymbolColumnName = "RodzStazu";
        public string SourceTableSymbolColumnName
        {
            get { return mlcfSourceTableSymbolColumnName; }
        }

        /// <summary>
        /// Zwraca nazwe kolumny z danej tabeli
        /// </summary>
        private string mlcfSourceTableOpisColumnName = "NazwaSkr";
        public string SourceTableOpisColumnName
        {
            get { return mlcfSourceTableOpisColumnName; }
        }

        private DataTable mlcfListContentTargetTable;
        public DataTable ListContentTargetTable
        {
            get { return mlcfListContentTargetTable; }
        }

        /// <summary>
        /// Zwraca nazwe kolumny z danej tabeli
        /// </summary>
        private string mlcfTargetTableSymbolColumnName = "RodzStazu";
        public string TargetTableSymbolColumnName
        {
            get { return mlcfTargetTableSymbolColumnName; }
        }

        /// <summary>
        /// Zwraca nazwe kolumny z danej tabeli
        /// </summary>
        private string mlcfTargetTableOpisColumnName = "_Nazwa";
        public string TargetTableOpisColumnName
        {
            get { return mlcfTargetTableOpisColumnName; }
        }

        public ZapisListContentTableHandler ZapisListContentTargetTable
        {
            // A new delegate on every read, bound to this instance.
            get { return new ZapisListContentTableHandler(ZapisKPStazKluczOdlicz); }
        }

        public SlKPStazListDataProvider()
        {
            mlcfListContentSourceTable = new DataTable();
            mlcfListContentTargetTable = new DataTable();
        }

        /// <summary>
        /// Zapisuje w bazie rodzaje stażu obniżane przez absencję i ponownie wczytuje dane do DataSet.
        /// </summary>
        /// <param name="dataset">dataset z danymi listy</param>
        /// <param name="komunikat">komunikat w przypadku nieprawidlowo wykonanego zapisu</param>
        /// <returns>true gdy zapis OK, false gdy zapis NOK</returns>
        private bool ZapisKPStazKluczOdlicz(IListContentDataSet dataset, ref string komunikat)
        {
            // The picker's current lists are saved under the pay component's key.
            bool retval = refCtrlXSlSkPl.RefCtrlKPSlStaz.ZapisanieDanychDoBazy_KPStazKluczOdlicz(refXSlSkPl.kodSkl, this, ref komunikat);
            if (retval == true)
            {
                //do ponownego wypelnienia danych DataSet na podstawie bazydanych
                if (!refCtrlXSlSkPl.WczytanieDanychDataSet_KPStazKluczOdlicz(refXSlSkPl.kodSkl))
                {
                    OknaDialogowe.AsteriskSzablon(XKP.KomunikatyGARMETOR.XKPSERWIS.XKPSERWIS005);
                }
            }
            return retval;
        }

        /// <summary>
        /// Wczytuje tabele zrodlowa i docelowa listy dla danego skladnika placowego.
        /// </summary>
        /// <param name="ctrl">kontroler z danymi slownika</param>
        /// <param name="kpsl">skladnik placowy, dla ktorego filtrowana jest tabela docelowa</param>
        public void ReloadData(CtrlXSlSkPl ctrl, XSlSkPl kpsl)
        {
            refXSlSkPl = kpsl;
            refCtrlXSlSkPl = ctrl;

            mlcfSourceTableSymbolColumnName = ctrl.SKLPLDataSet.KPStazNaglowki.RodzStazuColumn.ColumnName;
            mlcfSourceTableOpisColumnName =  ctrl.SKLPLDataSet.KPStazNaglowki.NazwaSkrColumn.ColumnName;
            // A copy with only the symbol and name columns, so the picker's changes do not touch
            // KPStazNaglowki.
            mlcfListContentSourceTable = ctrl.SKLPLDataSet.KPStazNaglowki.DefaultView.ToTable("SOURCE", false, new string[] { mlcfSourceTableSymbolColumnName, mlcfSourceTableOpisColumnName });

            mlcfTargetTableSymbolColumnName = ctrl.SKLPLDataSet.KPStazKluczOdlicz.RodzStazuColumn.ColumnName;
            mlcfTargetTableOpisColumnName = ctrl.SKLPLDataSet.KPStazKluczOdlicz._NazwaColumn.ColumnName;
            DataView dvtmp = new DataView(ctrl.SKLPLDataSet.KPStazKluczOdlicz);
            // The filter is built by string concatenation; a quote in kodSkl would break the
            // expression.
            dvtmp.RowFilter = ctrl.SKLPLDataSet.KPStazKluczOdlicz.KodSklColumn.ColumnName + "='" + kpsl.kodSkl + "'";
            // Only rows of this pay component are kept, again as a detached copy.
            mlcfListContentTargetTable = dvtmp.ToTable("TARGET", false, new string[] { mlcfTargetTableSymbolColumnName, mlcfTargetTableOpisColumnName });
        }
    }
}
