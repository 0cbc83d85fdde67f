/*
 * A modal dialog for adding, editing or cancelling a reminder tied to a decision, where callers
 * pick a mode with Dopisz or Modyfikuj and read the saved entity back from wartosc. OK validates
 * the fields, may warn about other active reminders, then saves the reminder in one database
 * transaction. In the same transaction it deactivates the others and, when the decision has the
 * interest flag set, rebuilds the reminder's interest rows. The modyfikowany field chooses between
 * insert and update, and it also reveals the button that moves the reminder to the cancelled
 * table.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Mandaty
{
    public partial class FrmMDTUpomnieniaDM : Form
    {
        private CntrlMDTUpomnienia cntrl;
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Holds the saved entity after a successful OK, and is null after cancel or a failed save.
        /// </summary>
        public MDTUpomnienia wartosc = null;
        /// <summary>
        /// Non-null only in edit mode; both btnOK_Click and the Shown handler branch on it.
        /// </summary>
        public MDTUpomnienia modyfikowany = null;
        /// <summary>
        /// Set by the Dopisz overload that takes a decision, but btnOK_Click overwrites it from the
        /// lookup control before use.
        /// </summary>
        MDTDecyzje dec;

        public FrmMDTUpomnieniaDM( CntrlMDTUpomnienia cntrl, Infra.Bezpieczenstwo.Uprawnienia upr )
        {
            this.cntrl = cntrl;
            this.upr = upr;
            InitializeComponent();
        }

        private void pskDecyzja_OnSzukajClick( object sender, EventArgs args )
        {
            Mandaty.Decyzje.CntrlDecyzje c = new Mandaty.Decyzje.CntrlDecyzje( upr );
            MDTDecyzje d = null;
            // If the typed number cannot be resolved, the exception is ignored and the search
            // starts with no preselected decision.
            if ( pskDecyzja.Text != "" )
            {
                try
                {
                    d = MDTDecyzje.DajObiekt( pskDecyzja.Text );
                }
                catch
                {
                }
            }

            d = c.Szukaj( d, this );

            if ( d != null )
            {
                pskDecyzja.Text = d.nrDec.ToString();
            }
        }

        public DialogResult Dopisz( IWin32Window parent )
        {
            // Each call appends to the title, so a second call on the same instance would repeat
            // the suffix.
            this.Text = this.Text + "dopisywanie";
            return ShowDialog( parent );
        }
        public DialogResult Dopisz( MDTDecyzje decyzja, IWin32Window parent )
        {
            this.Text = this.Text + "dopisywanie";
            pskDecyzja.Text = decyzja.nrDec;
            // The decision is fixed by the caller, so the user cannot change it.
            pskDecyzja.ReadOnly = true;
            dec = decyzja;
            return ShowDialog( parent );
        }
        public DialogResult Modyfikuj( MDTUpomnienia ent, IWin32Window parent )
        {
            this.Text = this.Text + "modyfikacja";
            modyfikowany = ent;
            txtNrUp.Text = ent.nrUpomnienia;
            pskDecyzja.Text = ent.nrDec;
            // dataWyst, koszt and aktywne must hold values, because Nullable.Value throws
            // InvalidOperationException when empty.
            dtpDataWys.Value = ent.dataWyst.Value;
            nudKoszt.Value = ent.koszt.Value;
            if ( ent.dataOtrz.HasValue )
            {
                dtpDataOtrz.Value = ent.dataOtrz.Value;

            }
            if ( ent.dataPlat.HasValue )
            {
                dtpTermPlat.Value = ent.dataPlat.Value;

            }
            txtNrUp.Enabled = false;

            chkAktywne.Checked = ent.aktywne.Value;

            return ShowDialog( parent );
        }

        private void btnOK_Click( object sender, EventArgs e )
        {
            
            if ( !InfraFormExtender.Validate( this ) )
            {
                return ;
            }

            // Only an active reminder can conflict; the query receives both the decision and this
            // reminder's number. Answering No keeps the dialog open for editing.
            if ( chkAktywne.Checked == true && MDTUpomnienia.CzySaUpomnienia( pskDecyzja.Text, txtNrUp.Text ) )
            {
                if ( OknaDialogowe.QuestionSzablon( "Aktywne może być tylko jedno upomnienie dla jednej decyzji. Czy kontynuować? Naciśnij TAK by kontynuować i zdezaktywować inne upomnienia lub naciśnij NIE by powrócić do edycji" , "Uwaga!", this ) == DialogResult.No )
                {
                    return;
                }
            }

            // The object behind the lookup control supplies the interest flag and is passed to
            // DajUpomnieniaOdsetki.
            dec = ( MDTDecyzje ) pskDecyzja.Wartosc;

            // A date whose year is 1800 or earlier is saved as null, so a year of 1753 yields
            // null. The operator login and the current time are stamped on the record.
            MDTUpomnienia ent = new MDTUpomnienia( txtNrUp.Text, 
                new DateTime?( dtpDataWys.Value ), 
                dtpDataOtrz.Value.Year <= 1800 ? null : new DateTime?(dtpDataOtrz.Value), 
                dtpTermPlat.Value.Year <= 1800 ? null : new DateTime?(dtpTermPlat.Value), 
                pskDecyzja.Text, 
                Convert.ToDecimal( nudKoszt.Value ), 
                new bool?( chkAktywne.Checked ), upr.Login, new DateTime? (DateTime.Now));


            // The connection and transaction are opened before the branch, and both branches
            // commit or roll back and close them.
            upr.DajDostepBd().OtworzPolaczenie();
            upr.DajDostepBd().OtworzTransakcje();
            if ( modyfikowany != null )
            {
                try
                {
                    ent.Modyfikuj();
                    // Deactivation runs after the save, inside the same transaction, so a failure
                    // rolls back both.
                    if (chkAktywne.Checked)
                        ent.DezaktywujInneUpomnienia();

                    // Existing interest rows are deleted first and then recomputed rows are
                    // inserted, which stops repeated saves from duplicating them.
                    if (dec.wskOdsetki.Value == true)
                    {
                        MDTUpomnieniaOdsetki.Usun(ent);

                        foreach (DSUpomnienia.MDTUpomnieniaOdsetkiRow row in cntrl.DajUpomnieniaOdsetki(ent, dec).MDTUpomnieniaOdsetki.Rows)
                        {
                            MDTUpomnieniaOdsetki uo = MDTUpomnieniaOdsetki.DataRow2MDTUpomnieniaOdsetki(row);
                            uo.oper = upr.Login;
                            uo.dataCzas = DateTime.Now;
                            uo.Dopisz();
                        }
                    }

                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();

                    wartosc = ent;

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch ( Exception ex )
                {
                    // On failure the transaction is rolled back and the dialog stays open with
                    // wartosc cleared.
                    upr.DajDostepBd().ZamknijTransakcje( false );
                    upr.DajDostepBd().ZamknijPolaczenie();

                    OknaDialogowe.ModyfikacjaNiePowiodlaSie( this, ex );
                    wartosc = null;
                }
            }
            else
            {
                try
                {
                    ent.Dopisz();
                    if (chkAktywne.Checked)
                        ent.DezaktywujInneUpomnienia();

                    if (dec.wskOdsetki.Value == true)
                    {
                        MDTUpomnieniaOdsetki.Usun(ent);

                        foreach ( DSUpomnienia.MDTUpomnieniaOdsetkiRow row in cntrl.DajUpomnieniaOdsetki( ent, dec ).MDTUpomnieniaOdsetki.Rows )
                        {
                            MDTUpomnieniaOdsetki uo = MDTUpomnieniaOdsetki.DataRow2MDTUpomnieniaOdsetki( row );
                            uo.oper = upr.Login;
                            uo.dataCzas = DateTime.Now;
                            uo.Dopisz();
                        }
                    }


                    upr.DajDostepBd().ZamknijTransakcje( true );
                    upr.DajDostepBd().ZamknijPolaczenie();

                    wartosc = ent;

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch ( Exception ex )
                {
                    upr.DajDostepBd().ZamknijTransakcje( false );
                    upr.DajDostepBd().ZamknijPolaczenie();

                    OknaDialogowe.DodawanieNiePowiodloSie( this, ex );
                    wartosc = null;
                }
            }
        }

        private void btnAnuluj_Click( object sender, EventArgs e )
        {
            wartosc = null;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FrmMDTDaneDodatkoweDM_Load( object sender, EventArgs e )
        {
            infraFormExtender1.ExtendForm();
        }

        private void FrmMDTDaneDodatkoweDM_Shown( object sender, EventArgs e )
        {
            if ( modyfikowany == null )
            {
                // Only in add mode is the cost prefilled from this global parameter. Its text must
                // convert to a decimal, or Convert throws.
                MDTParGlob pg = MDTParGlob.DajObiekt( "100KosztUpom" );
                nudKoszt.Value = Convert.ToDecimal( pg.tekstParam );
            }
            else
            {
                btnAnulowanie.Visible = true;
            }
        }

        private void dtpDataOtrz_ValueChanged( object sender, EventArgs e )
        {
            // Clearing the received date leaves the payment term unchanged.
            if (  dtpDataOtrz.Text != "" )
            {
                MDTParGlob pg = MDTParGlob.DajObiekt( "50TermPlatUp" );

                // The payment term is the received date plus the parameter's day count, so day D
                // with parameter text "14" gives D + 14 days.
                dtpTermPlat.Value = dtpDataOtrz.Value.AddDays( Convert.ToInt32( pg.tekstParam ) );

                // The term is adjusted by CntrlOdsetki.DajDatePlatnosci only when the upper-cased
                // "50Miasto" parameter contains "WROC".
                if (MDTParGlob.DajObiekt("50Miasto").tekstParam.ToUpper().Contains("WROC"))
                {
                    Mandaty.Odsetki.CntrlOdsetki c = new Mandaty.Odsetki.CntrlOdsetki(upr); 
                    dtpTermPlat.Value = c.DajDatePlatnosci(dtpTermPlat.Value, false);
                }


               
            }
        }

        private void pskDecyzja_OnTextChange( object sender, EventArgs args )
        {
            
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (OknaDialogowe.QuestionSzablon("Anulować upomnienie? Operacja nie może być cofnięta", "Anulować upomnienie?", this) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    upr.DajDostepBd().OtworzPolaczenie();
                    upr.DajDostepBd().OtworzTransakcje();
                    // The reminder is copied to the cancelled table with today's date, and then
                    // its interest rows and the reminder itself are deleted. All three steps share
                    // one transaction, so a failure rolls all of them back.
                    MDTUpomnieniaAnulowane man = new MDTUpomnieniaAnulowane( modyfikowany.nrUpomnienia, modyfikowany.dataWyst, modyfikowany.dataOtrz, modyfikowany.dataPlat, modyfikowany.nrDec, modyfikowany.koszt, modyfikowany.aktywne, DateTime.Today, this.upr.Login,  new DateTime? (DateTime.Now) );
                    
                   
                    man.Dopisz();
                    MDTUpomnieniaOdsetki.Usun(modyfikowany);
                    modyfikowany.Usun();
                    upr.DajDostepBd().ZamknijTransakcje( true );
                    upr.DajDostepBd().ZamknijPolaczenie();
                    this.Close();
                }
                catch (Exception ex)
                {
                    upr.DajDostepBd().ZamknijTransakcje( false );
                    upr.DajDostepBd().ZamknijPolaczenie();
                    OknaDialogowe.UsuniecieNiePowiodloSie( this, ex );

                }
            }
        }
    }
}
