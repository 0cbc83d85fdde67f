/*
 * Builds and shows a tabular printout of decisions taken from a DSDecyzje set. PokazWydruk copies
 * qualifying rows into its own typed data set and adds one header row with the date range. It then
 * binds the three detail reports to one shared BindingSource and the header report to its table,
 * and hands all four to FrmWydruk. The report objects are created in InitializeComponent, so the
 * constructor must run before PokazWydruk.
 */
using System;
using System.Collections.Generic;
using C1.Win.C1Report;
using Infra.Automaty;
using Infra.Bezpieczenstwo;
using Wydruki.Prezentacja;

namespace Infra.Mandaty.Decyzje {
    public partial class FrmDecyzjeWymTytKrajWydruk : System.Windows.Forms.Form {

        /// <summary>
        /// Passed on to FrmWydruk as its permissions argument.
        /// </summary>
        Uprawnienia upr;
        CntrlDecyzje cntrl;


        public FrmDecyzjeWymTytKrajWydruk( Uprawnienia upr, CntrlDecyzje cntrl ) {
            InitializeComponent( );
            this.upr = upr;
            this.cntrl = cntrl;
        }

        /// <summary>
        /// Tworzy wydruk tabelaryczny na podstawie dostarczonych danych.
        /// </summary>
        public void PokazWydruk( System.Windows.Forms.IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo, DateTime naDzien, DSDecyzje dsS ) {
            DSDecyzjeWymTytKrajWydruk ds = new DSDecyzjeWymTytKrajWydruk( );
            // A row is copied only when its debtor name differs from the literal below and an
            // active reminder exists for its NrDec; the copied row carries that reminder's number.
            // Example: of three source rows, one with that name and one with no reminder, exactly
            // one is copied.
            foreach( DSDecyzje.MDTDecyzjeRow dec in dsS.MDTDecyzje.Rows ) {
                if( dec.DluznikNazwa != "DŁUŻNICY ZAGRANICZNI" ) {
                    MDTUpomnienia upominanie = MDTUpomnienia.DajAktywneUpomnienie( dec.NrDec );
                    if( upominanie != null ) {
                        MDTDecyzje dd = MDTDecyzje.DataRow2MDTDecyzje( dec );
                        DateTime? staryTerminPlatnosci = dd.TerminPlatnosciPoZmianach( );
                        // The row-adding method takes a plain DateTime, so a missing term travels
                        // as DateTime.MinValue and is cleared right after the add.
                        if( staryTerminPlatnosci == null ){
                            staryTerminPlatnosci = DateTime.MinValue;
                        }

                        ds.MDTDecyzje.AddMDTDecyzjeRow( dec.NrPorz, dec.NrDec, dec.DluznikNazwa, dec.DoZaplaty, upominanie.nrUpomnienia, dec.Uwagi, dec.DataWystawienia, staryTerminPlatnosci.Value );
                        if( staryTerminPlatnosci == DateTime.MinValue ) {
                            // The new row is the last one, so Count - 1 addresses it; any term
                            // equal to DateTime.MinValue ends up as a null cell.
                            ds.MDTDecyzje[ds.MDTDecyzje.Rows.Count - 1].SetTermZapNull( );
                        }

                    }
                }
            }
            // When nothing was copied, no printout window is built and the user only gets a
            // notice.
            if( ds.MDTDecyzje.Rows.Count == 0 ) {
                InfraToastNotifier.Informacja( "Brak danych według zadanych parametrów", "" );
                return;
            }
            string parametry = "Wydruk decyzji przeterminowanych – do tyt. wykonawczych - za okres od " + dataOd.ToShortDateString( ) + " do " + dataDo.ToShortDateString( );
            ds.RapWyboru.AddRapWyboruRow( parametry );

            // One BindingSource feeds all three detail reports, so they read the same rows in the
            // same order.
            System.Windows.Forms.BindingSource bs = new System.Windows.Forms.BindingSource( ds, "MDTDecyzje" );
            this.rptDetale.DataSource.Recordset = bs;
            this.rptTabelaNaglowkow.DataSource.Recordset = bs;
            this.rptTabelaNumerow.DataSource.Recordset = bs;
            this.rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

            FrmWydruk wydr = new FrmWydruk( oknoRodzica, upr, "MDT", "MDT-DEC-TYTKRAJ", this.rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, null, true,
                null, bs, new Dictionary<string, string>( ), null );
            // The dialog opens only when Anuluj is false after FrmWydruk has been constructed.
            if( !wydr.Anuluj ) {
                wydr.ShowDialog( this );
            }
        }


    }
}
