/*
 * Prints the counterparties assigned to a single customer group. PokazWydruk copies the matching
 * XGrSyKth rows from the dataset given to the constructor into a fresh dataset, replacing null
 * optional columns with "". It binds the header, number and detail reports to that copy and the
 * legend report to a one-row Params table holding the group code. The detail layout depends on
 * whether subgroups are shown. The print preview is opened only if it was not cancelled, and it is
 * disposed afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Wydruki;
using Infra;
using Infra.Utils;
using Infra.FrameworkExtensions.LinqExtensions;
using System.Windows.Forms;
using Wydruki.Prezentacja;

namespace Infra.GarmeTor.GrupyKontrahentow
{
    public partial class FrmGrupyKontrachentówWydruk : Form
    {
        Infra.Bezpieczenstwo.Uprawnienia upr;
        DSGrupyKontrahentow d;
        DSGrupyKontrahentow ds;
        int lp;
        bool podraport;
        
        /// <summary>
        /// The dataset passed in is kept as the read-only source d. The field ds is rebuilt on
        /// every printout.
        /// </summary>
        public FrmGrupyKontrachentówWydruk(Infra.Bezpieczenstwo.Uprawnienia upr,DSGrupyKontrahentow ds)
        {
            InitializeComponent();
            this.upr = upr;
            this.d = ds;
        }

        public void PokazWydruk(IWin32Window oknoRodzica, string syGrKth, bool podgrupy)
        {
            // A new dataset on each call keeps rows from an earlier printout out of this one.
            ds = new DSGrupyKontrahentow();
            BindingSource  bs1=new BindingSource(d,d.XGrSyKth.TableName);
            BindingSource bs2 = new BindingSource(ds, ds.Params.TableName);
            BindingSource bs3 = new BindingSource(ds, ds.XGrSyKth.TableName);
            bs1.Filter="SyGrKth='"+(syGrKth ?? "").Replace("'", "''")+"'";

            d.XGrSyKth.AsEnumerable().ForEach(a =>
                 {
                   // Matching uses exact string equality on SyGrKth, so only rows of the requested
                   // group are copied, across all of its subgroups.
                   if (a.SyGrKth == syGrKth)
                        ds.XGrSyKth.AddXGrSyKthRow(a.SyGrKth,
                        a.SyGrKth2,
                        a.SySlow,
                        a.SyKth,
                        a.IsNzSkrNull() ? "" : a.NzSkr,
                        a.IsMiejscowoscNull() ? "" : a.Miejscowosc,
                        a.IsUlicaNull() ? "" : a.Ulica, 
                        a.IsNIPNull() ? "" : a.NIP,
                        a.IsNaKth1Null() ? "" : a.NaKth1,
                        a.IsNaKth2Null() ? "" : a.NaKth2,    
                        a.IsNaKth3Null() ? "" : a.NaKth3,
                        a.IsNaKth4Null() ? "" : a.NaKth4,
                        a.IsNaKth5Null() ? "" : a.NaKth5,
                        a.IsNaKth6Null() ? "" : a.NaKth6, 
                        a.Oper, 
                        a.DataCzas);
                 });

            this.lp = 1;
            rptDetale.DataSource.Recordset = bs3;
            rptDetaleNoSubgroups.DataSource.Recordset = bs3;
            rptNaglowki.DataSource.Recordset = bs3;
            rptNumery.DataSource.Recordset = bs3;
            rptLegenda.DataSource.Recordset = bs2;
            // The Params row is added after binding, and bs2 reads it from the bound table. It
            // carries the group code into the legend report.
            ds.Params.AddParamsRow(syGrKth);
           
            
            // podgrupy selects rptDetale when true and rptDetaleNoSubgroups when false. The other
            // three reports are the same in both cases.
            FrmWydruk frm = new FrmWydruk(oknoRodzica, upr, "XAD", "XX-SL-GRKTH-KTH", rptLegenda, null,    rptNaglowki, rptNumery, podgrupy ? rptDetale : rptDetaleNoSubgroups,    null, null, false, null, bs3, new Dictionary<string, string>(), new string[0]);
           
            // When the preview reports Anuluj, no dialog is shown, but Dispose still runs.
            if (!frm.Anuluj)
            {
                frm.ShowDialog(this);
            }
            frm.Dispose();
        }
    }
}
