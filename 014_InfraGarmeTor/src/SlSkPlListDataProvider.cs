/*
 * Supplies a list-editing dialog with two tables and a save callback for the payroll component
 * held in an XSlSkPl. ReloadData must run first: it stores the object and its controller, copies
 * key codes and short names from KPSlKlZal as the source list, and copies the KPOpisKlZal rows for
 * that component's kodSkl as the target list. Saving goes through ZapisKPOpisKlZal, which needs
 * the controller stored by ReloadData.
 */
using System.Data;
using System.Windows.Forms;

using Infra.Instruments;
using Wydruki;

using Infra.Standardy;
using Infra.Interfejsy;
using Infra.Ograniczenia;
using Infra.FiltryDataGrida;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP.Ogolne;

namespace Infra.GarmeTor
{
	/// <summary>
	/// Exposes captions, visibility flags and column names as properties; the two tables are only
	/// replaced by ReloadData.
	/// </summary>
	public class SlSkPlListDataProvider : IManageListDataProvider
	{
		//pola deklaracyjne
		private IKlasaDziedzinowa mlcfNaglowekProstySlownik_Wartosc;
		private TypDanychProstySlownikEnum mlfcNaglowekProstySlownik_TypDanych;

		private bool mlcfPanelNaglProstySlownik_Visible;
		private bool mlcfPanelOpis_Visible;

		private DataTable mlcfListContentSourceTable;
		private DataTable mlcfListContentTargetTable;

		private XSlSkPl refXSlSkPl;
		private CtrlXSlSkPl refCtrlXSlSkPl;
		
		//pola inicjalizowane przed wyświetleniem okna
		private string mlcfNaglowekProstySlownik_Text = "";
		private bool mlcfNaglowekProstySlownik_ReadOnly = true;

		private string mlcfTrescPanelOpis = "";

		/// <summary>
		/// Defaults used until ReloadData overwrites them with the typed dataset's column names;
		/// the target description column stays empty until then.
		/// </summary>
		private string mlcfSourceTableSymbolColumnName = "KodKlucza";
		private string mlcfSourceTableOpisColumnName = "NazwaSkr";
		private string mlcfTargetTableSymbolColumnName = "KodKlucza";
		private string mlcfTargetTableOpisColumnName = "";

		//właściwości do odczytu
		public string NaglowekOkna { get { return "Klucze zaliczenia opisane wybranym symbolem składnika płac"; } }

		public IKlasaDziedzinowa NaglowekProstySlownik_Wartosc { get { return mlcfNaglowekProstySlownik_Wartosc; } set { mlcfNaglowekProstySlownik_Wartosc = value; } }
		public TypDanychProstySlownikEnum NaglowekProstySlownik_TypDanych { get { return mlfcNaglowekProstySlownik_TypDanych; } set { mlfcNaglowekProstySlownik_TypDanych = value; } }
		public string NaglowekProstySlownik_Text { get { return mlcfNaglowekProstySlownik_Text; } set { mlcfNaglowekProstySlownik_Text = value; } }
		public bool NaglowekProstySlownik_ReadOnly { get { return mlcfNaglowekProstySlownik_ReadOnly; } set { mlcfNaglowekProstySlownik_ReadOnly = value; } }

		public bool PanelNaglProstySlownik_Visible { get { return mlcfPanelNaglProstySlownik_Visible; } set { mlcfPanelNaglProstySlownik_Visible = value; } }

		public string TrescPanelOpis { get { return mlcfTrescPanelOpis; } set { mlcfTrescPanelOpis = value; } }
		public bool PanelOpis_Visible { get { return mlcfPanelOpis_Visible; } set { mlcfPanelOpis_Visible = value; } } 

		public string OpisGroupBoxSource { get { return "symbole kluczy zaliczenia"; } }
		public string OpisGroupBoxTarget { get { return "klucze zaliczenia opisane wybranym symbolem składnika płacowego"; } }

		public DataTable ListContentSourceTable { get { return mlcfListContentSourceTable; } }
		public string SourceTableSymbolColumnName { get { return mlcfSourceTableSymbolColumnName; } }
		public string SourceTableOpisColumnName { get { return mlcfSourceTableOpisColumnName; } }

		public DataTable ListContentTargetTable { get { return mlcfListContentTargetTable; } }
		public string TargetTableSymbolColumnName { get { return mlcfTargetTableSymbolColumnName; } }
		public string TargetTableOpisColumnName { get { return mlcfTargetTableOpisColumnName; } }
		/// <summary>
		/// Each read builds a new delegate bound to this instance, so the dialog calls back into
		/// this provider's current state.
		/// </summary>
		public ZapisListContentTableHandler ZapisListContentTargetTable { get { return new ZapisListContentTableHandler(ZapisKPOpisKlZal); } }

		public SlSkPlListDataProvider()
		{
			// Empty tables keep both table properties non-null if the dialog reads them before
			// ReloadData.
			mlcfListContentSourceTable = new DataTable();
			mlcfListContentTargetTable = new DataTable();
		}

		private bool ZapisKPOpisKlZal(IListContentDataSet dataset, ref string komunikat)
		{
			// Passes this provider so the controller can read the edited target table for the
			// stored component code; the controller's result and message are returned as they are.
			return refCtrlXSlSkPl.RefCtrlKPKlZal.AktualizacjaKPOpisKlZal_Klucze(refXSlSkPl.kodSkl, this, ref komunikat);
		}

		public void ReloadData(CtrlXSlSkPl ctrl, XSlSkPl kpsl)
		{
			refXSlSkPl = kpsl;
			refCtrlXSlSkPl = ctrl;

			mlcfSourceTableSymbolColumnName = ctrl.SKLPLDataSet.KPSlKlZal.KodKluczaColumn.ColumnName;
			mlcfSourceTableOpisColumnName = ctrl.SKLPLDataSet.KPSlKlZal.NazwaSkrColumn.ColumnName;

			// ToTable copies the default view's visible rows in view order with only the two named
			// columns; the copy is detached, so dialog edits do not reach the dataset.
			mlcfListContentSourceTable = ctrl.SKLPLDataSet.KPSlKlZal.DefaultView.ToTable("SOURCE", false, new string[] { mlcfSourceTableSymbolColumnName, mlcfSourceTableOpisColumnName });

			mlcfTargetTableSymbolColumnName = ctrl.SKLPLDataSet.KPOpisKlZal.KodKluczaColumn.ColumnName;
			mlcfTargetTableOpisColumnName = ctrl.SKLPLDataSet.KPOpisKlZal._NazwaKluczaColumn.ColumnName;

			DataView dv = new DataView(ctrl.SKLPLDataSet.KPOpisKlZal);
			// The filter keeps only rows whose KodSkl equals the component's kodSkl, as a quoted
			// string literal; for a code of 100 the filter is KodSkl='100'.
			dv.RowFilter = ctrl.SKLPLDataSet.KPOpisKlZal.KodSklColumn.ColumnName + "='" + kpsl.kodSkl + "'";
			mlcfListContentTargetTable = dv.ToTable("TARGET", false, new string[] { mlcfTargetTableSymbolColumnName, mlcfTargetTableOpisColumnName });
		}
	}
}
