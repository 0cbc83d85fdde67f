/*
 * Prints all correspondence for one decision. It loads the rows into a fresh dataset and warns and
 * stops if there are none. It then adds one header row describing the parameter and binds the
 * three content reports to a single shared BindingSource. The header report binds to RapWyboru,
 * and all of them go to FrmWydruk.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Automaty;
using Wydruki.Prezentacja;

namespace Infra.Mandaty
{
	public partial class FrmMdtKorespondencjaWITDWydruk : Form
	{
		Uprawnienia upr;
		CntrlMDTKorespondencjaWITD cntrl;
        public FrmMdtKorespondencjaWITDWydruk(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlMDTKorespondencjaWITD cntrl)
		{
			InitializeComponent();
			this.upr = upr;
			this.cntrl=cntrl;
		}
		
		public void PokazWydruk(IWin32Window oknoRodzica,string nrDec)
		{
			DSMDTKorespondencjaWITD ds = new DSMDTKorespondencjaWITD();
			
			MDTKorespondencjaWITD.DajWszystko(ds,nrDec);
			if (ds.MDTKorespondencjaWITD.Rows.Count == 0)
            {
                InfraToastNotifier.Ostrzezenie( "Brak danych według zadanych parametrów","");
				return ;
			}
            string parametry = string.Format("Korespondencja z urzędem dla decyzji {0}",nrDec );
			ds.RapWyboru.AddRapWyboruRow(parametry);
            BindingSource bs4 = new BindingSource(ds, "MDTKorespondencjaWITD");

			rptDetale.DataSource.Recordset=bs4;
			rptTabelaNaglowkow.DataSource.Recordset=bs4;
			rptTabelaNumerow.DataSource.Recordset=bs4;
			rptRapWyboru.DataSource.Recordset=ds.RapWyboru;
			
			FrmWydruk frmW=new FrmWydruk( oknoRodzica, upr,"MDT","MDT-WYDR.KORESPWITD",rptRapWyboru,null,rptTabelaNaglowkow,rptTabelaNumerow,rptDetale,null,bs4,new Dictionary<string, string>());
			// The preview window opens only when FrmWydruk has not set Anuluj while being built.
			if (!frmW.Anuluj)
			{
				frmW.ShowDialog(this);
			}
		}
	}
}
