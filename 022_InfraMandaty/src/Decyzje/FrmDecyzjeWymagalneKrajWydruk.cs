/*
 * Builds and shows a tabular printout of decisions from a DSDecyzje set, without checking for
 * reminders. PokazWydruk copies every row except those for one fixed debtor name and adds a header
 * row with the date range. It binds the three detail reports to one shared BindingSource and the
 * header report to its table, then passes all four to FrmWydruk. The reports are created in
 * InitializeComponent, which the constructor runs first.
 */
using System;
using System.Collections.Generic;
using C1.Win.C1Report;
using Infra.Automaty;
using Infra.Bezpieczenstwo;
using Wydruki.Prezentacja;

namespace Infra.Mandaty.Decyzje {
    public partial class FrmDecyzjeWymagalneKrajWydruk : System.Windows.Forms.Form {

        Uprawnienia upr;
        CntrlDecyzje cntrl;

        
        public FrmDecyzjeWymagalneKrajWydruk( Uprawnienia upr, CntrlDecyzje cntrl ) {
            InitializeComponent( );
            this.upr = upr;
            this.cntrl = cntrl;
        }

        /// <summary>
        /// Tworzy wydruk tabelaryczny na podstawie dostarczonych danych.
        /// </summary>
        public void PokazWydruk( System.Windows.Forms.IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo, DateTime naDzien, DSDecyzje dsS ) {
            DSDecyzjeWymagalneKrajWydruk ds = new DSDecyzjeWymagalneKrajWydruk( );
            // Example: of four source rows, one carrying the debtor name below, three are copied.
            foreach( DSDecyzje.MDTDecyzjeRow dec in dsS.MDTDecyzje.Rows) {
                if( dec.DluznikNazwa != "DŁUŻNICY ZAGRANICZNI" ) {
                    MDTDecyzje dd = MDTDecyzje.DataRow2MDTDecyzje( dec );
                    // A null term becomes DateTime.MinValue because the row-adding method needs a
                    // non-null DateTime; the cell is nulled again just after the add.
                    DateTime? staryTerminPlatnosci = dd.TerminPlatnosciPoZmianach( );
                    if( staryTerminPlatnosci == null ) {
                        staryTerminPlatnosci = DateTime.MinValue;
                    }
                    // The issue date comes from the converted object, and .Value throws
                    // InvalidOperationException if it is unset.
                    ds.MDTDecyzje.AddMDTDecyzjeRow( dec.NrPorz, dec.NrDec, dec.DluznikNazwa, dec.DoZaplaty, dd.dataWystawienia.Value, staryTerminPlatnosci.Value );
                    if( staryTerminPlatnosci == DateTime.MinValue ) {
                        // The row just added sits at index Count - 1.
                        ds.MDTDecyzje[ ds.MDTDecyzje.Rows.Count - 1 ].SetTermZaplNull( );
                    }
                }
            }                   
            // With no rows copied, only a notice appears and no printout window is created.
            if( ds.MDTDecyzje.Rows.Count == 0 ) {
                InfraToastNotifier.Informacja( "Brak danych według zadanych parametrów", "" );
                return;
            }
            string parametry = "Wydruk decyzji przeterminowanych – do upomnień - za okres od " + dataOd.ToShortDateString() + " do " + dataDo.ToShortDateString();
            ds.RapWyboru.AddRapWyboruRow( parametry );

            // All three detail reports share this BindingSource, so they read the same rows.
            System.Windows.Forms.BindingSource bs = new System.Windows.Forms.BindingSource( ds, "MDTDecyzje" );
            this.rptDetale.DataSource.Recordset = bs;
            this.rptTabelaNaglowkow.DataSource.Recordset = bs;
            this.rptTabelaNumerow.DataSource.Recordset = bs;
            this.rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

            FrmWydruk wydr = new FrmWydruk( oknoRodzica, upr, "MDT", "MDT-DEC-WYMKRAJ", this.rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, bs, new Dictionary<string, string>( ), new string[] {  } );
            if( !wydr.Anuluj ) {
                wydr.ShowDialog( this );
            }
            // Disposed after ShowDialog returns, or right away if Anuluj was set.
            wydr.Dispose( );
        }

        
    }
}
