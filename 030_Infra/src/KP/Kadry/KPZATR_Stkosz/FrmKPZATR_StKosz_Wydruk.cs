/*
 * Opens the print dialog for the cost-position data held in the given dataset and binding source.
 * The constructor binds the four designer-created reports to the binding source, gives FrmWydruk
 * Polish labels for the fields it may offer, and shows it at once, so the dialog appears while
 * this form is being constructed.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Infra.Bezpieczenstwo;
using Wydruki.Prezentacja;
using C1.Win.C1Report;

namespace Infra.KP.Kadry.KPZATR_Stkosz
{
    public partial class FrmKPZATR_StKosz_Wydruk : Form
    {
        public FrmKPZATR_StKosz_Wydruk(DSKPZATR_StKosz ds, BindingSource bds, 
            Uprawnienia upr)
        {
            InitializeComponent();

            this.ds = ds;

            // Maps field names to printed labels; dostPola lists the fields passed on, and each of
            // them has a label here.
            Dictionary<String, String> slNazwyPol = new Dictionary<string, string>();
            string[] dostPola = { "NREWID", "KODUMOWY", "DATAUMOWYOD", "IMIENAZWISKO",  "KONTOKOSZTOW", "KODNAZWASTAN", "DATAZMIANYST", "KOMORKA", "STANOWPR", "DATAZMIANYKPK" };
            slNazwyPol.Add("NREWID", "Nr Ewid.");
            slNazwyPol.Add("KODUMOWY", "Kod umowy");
            slNazwyPol.Add("DATAUMOWYOD", "Data umowy");
            slNazwyPol.Add("IMIENAZWISKO", "Nazwisko i imię");
            slNazwyPol.Add("KONTOKOSZTOW", "Konto kosztów");
            slNazwyPol.Add("KODNAZWASTAN", "Kod i nazwa stanowiska kosztów");
            slNazwyPol.Add("DATAZMIANYST", "Ostatnia data zmiany stan. kosztów");
            slNazwyPol.Add("KOMORKA", "Komórka");
            slNazwyPol.Add("STANOWPR", "Stanowisko służbowe");
            slNazwyPol.Add("DATAZMIANYKPK", "Ostatnia data zmiany waunków zatrudnienia");

            // All four report parts read from the same binding source, so sorting or filtering
            // applied to it carries into every part.
            repDetale.DataSource.Recordset = bds;
            repFiltr.DataSource.Recordset = bds;
            repNaglowki.DataSource.Recordset = bds;
            repNumery.DataSource.Recordset = bds;

            // FrmWydruk receives this form as its owner along with the reports and field lists;
            // PokazSlownik displays it.
            FrmWydruk slownik = new FrmWydruk(this, upr, "FENLANIX", "KP-RP-XST", null, null, repNaglowki, repNumery,
                repDetale, repFiltr, bds, slNazwyPol, dostPola);
            slownik.PokazSlownik();
        }
        private C1Report repDetale;
        private C1Report repNaglowki;
        private C1Report repNumery;
        private C1Report repFiltr;

        DSKPZATR_StKosz ds;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer's component container before the base cleanup.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
