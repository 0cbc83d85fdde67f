/*
 * Copies debtor and enforcement data between databases in two one-off routines. TransferDluznikow
 * reads debtor rows into a DSTransferDanych dataset and shortens over-long names, asking the user
 * only when the short name is too long. It then resolves a town number, maps the payment kind and
 * appends each debtor as an XSlKth record. Transfer asks for a source database and binds each data
 * class to it with SetBaza. It loads that class's table into one shared dataset and rebinds the
 * class to the current user's database. It then writes the tables in a fixed order, inserting rows
 * whose key is absent and modifying those already present.
 */
using System;
using System.Linq;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.FrameworkExtensions.StringExtensions;

namespace Infra.Mandaty.TransferDanych
{
    /// <summary>
    /// Has no fields, so each call works only on the dataset it creates and on the static database
    /// bindings of the data classes it calls.
    /// </summary>
    public class CntrlTransferDanych
    {
        /// <summary>
        /// Jednorazowy import dłużników z bazy nowej
        /// </summary>
        public void TransferDluznikow(System.Windows.Forms.Form owner, Uprawnienia upr)
        {
            // A fresh dataset per call, so only rows loaded below are visible to the loop and
            // nothing carries over from an earlier run.
            DSTransferDanych tfDane = new DSTransferDanych();
            // The global parameter fetched by this key supplies trimmed text that is used twice.
            // It selects the XNagObEw header whose dlSymbUzyt sets the symbol padding width, and
            // it is the first argument of every XSlKth built in the loop.
            MDTParGlob paramT = MDTParGlob.DajObiekt("110SySlow_");
            XNagObEw xngobw = XNagObEw.DajXNagObEw(paramT.tekstParam.Trim());

            // Loads the debtor rows to import plus the XSlPow and XSlGmin tables into the same
            // dataset; only the MDTDluznicyWITD table is iterated afterwards.
            MDTDluznicyWITD.DajWszystkoImp(tfDane);
            Infra.GarmeTor.XSlPow.DajWszystko(tfDane);
            Infra.GarmeTor.XSlGmin.DajWszystko(tfDane);
            // Each debtor is handled on its own. A cancelled dialog reaches a continue, so nothing
            // is written for that row and the loop moves to the next debtor.
            foreach (DSTransferDanych.MDTDluznicyWITDRow m in tfDane.MDTDluznicyWITD)
            {
                //poprawiamy wpis osoby
                string nz1fk = "";
                // All seven target name fields start empty. A field no branch assigns, for example
                // nz4fk to nz6fk when every name already fits, is passed to XSlKth as an empty
                // string.
                string nz2fk = "";
                string nz3fk = "";
                string nz4fk = "";
                string nz5fk = "";
                string nz6fk = "";
                string nzskfk = "";
                //test dla osoby z dużą ilością nazwisk i nazw
                if (m.NzSkr.Length > 35 || m.Nz1.Length > 35 || m.Nz2.Length > 35 || m.Nz3.Length > 35)
                {
                    // Only an over-long short name brings up the dialog. When just Nz1, Nz2 or Nz3
                    // exceed 35 characters, the else branch splits them without asking. Example:
                    // NzSkr of 30 characters and Nz1 of 40 characters goes to the automatic split.
                    if (m.NzSkr.Length > 35)
                    {
                        // The M text boxes show the original values and the FK boxes show
                        // proposals. On OK, whatever the user leaves in the FK boxes becomes the
                        // written values, so the user can override the automatic split.
                        using (FrmPoprawDluznika frm = new FrmPoprawDluznika())
                        {
                            frm.txtNz1M.Text = m.Nz1;
                            frm.txtNz2M.Text = m.Nz2;
                            frm.txtNz3M.Text = m.Nz3;
                            frm.txtNzSM.Text = m.NzSkr;
                            // The three name parts are joined with single spaces and passed to
                            // SplitWordWise with the same 35 limit used in the test above. Up to
                            // six pieces of the result are placed into the six FK boxes.
                            string [] t = (m.Nz1 + " " + m.Nz2 + " " + m.Nz3).SplitWordWise(35);
                            try
                            {
                                // Each index sits in its own try, so a result shorter than six
                                // elements leaves the later boxes blank instead of stopping the
                                // rest. Example: a two-element result fills only txtNz1FK and
                                // txtNz2FK.
                                frm.txtNz1FK.Text = t[0];
                            }
                            catch { }
                            try
                            {
                                frm.txtNz2FK.Text = t[1];
                            }
                            catch { }
                            try
                            {
                                frm.txtNz3FK.Text = t[2];
                            }
                            catch { }
                            try
                            {
                                frm.txtNz4FK.Text = t[3];
                            }
                            catch { }
                            try
                            {
                                frm.txtNz5FK.Text = t[4];
                            }
                            catch { }
                            try
                            {
                                frm.txtNz6FK.Text = t[5];
                            }
                            catch { }
                            try
                            {
                                // The proposed short name is NzSkr cut with Left(35), the same
                                // limit as the length test; the user can edit it before
                                // confirming.
                                frm.txtNzSFK.Text = m.NzSkr.Left(35);
                            }
                            catch { }
                            // Values are read from the form only when the dialog returns OK, while
                            // it is still inside the using block; any other result skips the
                            // debtor entirely.
                            if (frm.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
                            {
                                nzskfk = frm.txtNzSFK.Text;
                                nz1fk = frm.txtNz1FK.Text;
                                nz2fk = frm.txtNz2FK.Text;
                                nz3fk = frm.txtNz3FK.Text;
                                nz4fk = frm.txtNz4FK.Text;
                                nz5fk = frm.txtNz5FK.Text;
                                nz6fk = frm.txtNz6FK.Text;
                            }
                            else
                            {
                                // Leaving the using block through continue still disposes the form
                                // before the next iteration.
                                continue;
                            }
                        }
                    }
                    else
                    {                        
                        // Reached when some name part exceeds 35 but NzSkr does not. The same
                        // join-and-split as the dialog path is applied directly to the nz
                        // variables without user input.
                        string[] t = (m.Nz1 + " " + m.Nz2 + " " + m.Nz3).SplitWordWise(35);
                        try
                        {
                            // As in the dialog path, a missing index is swallowed so shorter
                            // results leave the remaining fields empty; e.g. three pieces fill
                            // nz1fk to nz3fk and leave nz4fk to nz6fk empty.
                            nz1fk = t[0];
                        }
                        catch { }
                        try
                        {
                            nz2fk = t[1];
                        }
                        catch { }
                        try
                        {
                            nz3fk = t[2];
                        }
                        catch { }
                        try
                        {
                            nz4fk = t[3];
                        }
                        catch { }
                        try
                        {
                            nz5fk = t[4];
                        }
                        catch { }
                        try
                        {
                            nz6fk = t[5];
                        }
                        catch { }
                        try
                        {
                            nzskfk = m.NzSkr.Left(35);
                        }
                        catch { }
                    }
                }
                else
                {
                    // Every name is 35 characters or fewer, so the first three parts and the short
                    // name pass through unchanged and nz4fk to nz6fk remain empty.
                    nz1fk = m.Nz1;
                    nz2fk = m.Nz2;
                    nz3fk = m.Nz3;
                    nzskfk = m.NzSkr;
                }

                // Stays -1 in several cases: the post-office name is "ZAGRANICA" or empty,
                // NrMiasta is null, or the name lookup finds no town. That -1 is then passed as is
                // to XSlKth.
                int nrmiastafk = -1;
                if (m.Poczta != "ZAGRANICA" && !m.IsNrMiastaNull() && m.Poczta != "")
                {
                    // Cleared first so the count below reflects only towns matching this debtor's
                    // post-office name, not towns left from the previous debtor.
                    tfDane.XSlMiast.Clear();
                    Infra.GarmeTor.XSlMiast.DajMiastaNazwa(tfDane, m.Poczta);
                    // More than one town shares this name, so the user chooses in a dialog seeded
                    // with the town object for the debtor's own NrMiasta. Cancelling skips the
                    // debtor. Exactly one match is taken without asking, and zero matches leave
                    // -1.
                    if (tfDane.XSlMiast.Rows.Count > 1)
                    {
                        using (FrmMiejscowoscPoczta frm = new FrmMiejscowoscPoczta(m.Poczta, Infra.GarmeTor.XSlMiast.DajObiekt((int)m.NrMiasta), tfDane, upr))
                        {
                            if (frm.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
                            {
                                // The number chosen in the combo box becomes the resolved town
                                // number written with the record.
                                nrmiastafk = frm.cmbMiasta.SelectedValue;
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                    else
                    {
                        // Count and Rows.Count read the same table here, so this branch covers the
                        // single-match case and leaves zero matches at -1.
                        if (tfDane.XSlMiast.Count == 1)
                        {
                            nrmiastafk = tfDane.XSlMiast[0].NrMiasta;
                        }
                    }
                }

                // Maps RodzPlat: "-" and "1" give "P", "0" gives "F". Any other value, including
                // an unlisted code, leaves an empty string in the record.
                string rodzplatfk = "";
                switch (m.RodzPlat)
                {
                    case "-":
                        rodzplatfk = "P";
                        break;
                    case "0":
                        rodzplatfk = "F";
                        break;
                    case "1":
                        rodzplatfk = "P";
                        break;
                }

                
                // The numeric symbol is turned into a string and left-padded with zeros to
                // dlSymbUzyt; e.g. 42 with width 6 gives "000042". "DE" is used when Poczta is
                // "ZAGRANICA", otherwise "PL", and that prefix is also put before the hyphen-free
                // NIP. For example, "123-456-78-90" under "PL" gives "PL1234567890". Both the
                // resolved nrmiastafk and the row's own NrMiasta (-1 when null) are passed. The
                // login and current time fill both stamp pairs.
                XSlKth s = new XSlKth(paramT.tekstParam.Trim(), m.Symbol.ToString().PadLeft(xngobw.dlSymbUzyt, '0'), 'W', 
                    m.Poczta == "ZAGRANICA" ? "DE" : "PL", nzskfk, nz1fk, nz2fk, nz3fk, nz4fk, nz5fk, nz6fk, m.Kod, nrmiastafk, m.IsNrMiastaNull() ? -1 : m.NrMiasta, m.Ulica,  m.NrDomu, m.NrLokalu, rodzplatfk,
                    false, m.NIP, m.NIP.Replace("-", ""), m.Poczta == "ZAGRANICA" ? "DE" + m.NIP.Replace("-", "") : "PL" + m.NIP.Replace("-", ""), "",
                    m.Regon, upr.Login, DateTime.Now, upr.Login, DateTime.Now);
                // A failure in Dopisz is caught and the loop continues with the next debtor; the
                // exception is not rethrown in either branch of the check below, so one failing
                // insert does not stop the import.
                try
                {
                    s.Dopisz();
                }
                catch (Exception e)
                {
                    if (!e.ToString().Contains("PRIMARY"))
                        e.ToString();
                }
            }
        }

        /// <summary>
        /// Jednorazowy import danych z bazy starej
        /// </summary>
        public void Transfer(Uprawnienia upr)
        {
            // ShowDialog on this form returns the entered text, which is then used as the name of
            // the source database. Both the input form and the splash are created before the try,
            // so the finally block covers only what follows.
            string bazaStara = new FrmTextInputForm("Baza mandatów", "").ShowDialog();
            // The splash reports progress through ChangeText before each stage and is closed in
            // the finally block.
            SplashDialog f = new SplashDialog("Import danych", "Rozpoczynam import...");
            f.Show();
            try
            {
            // The source connection comes from the entered name; the target is the connection of
            // the logged-in user passed in upr.
            DostepBd bdstara = FabrykaDostepu.DajDostepBd(bazaStara);
             
            DostepBd bdnowa = upr.DajDostepBd();
            // Every source table is loaded into this one dataset before anything is written, so
            // the read phase finishes completely before the write phase begins.
            DSTransferDanych transferDane = new DSTransferDanych();

            f.ChangeText("pobieram dane z bazy mandatów");

            // Each data class keeps a static database binding, and the pattern is always the same:
            // bind to the old base, load, rebind to the new base. The rebind matters because
            // CzyIstnieje, Dopisz and Modyfikuj below run on these same classes against their
            // current binding. If a load throws, that class stays bound to the old base, since the
            // finally only closes the splash.
            Infra.GarmeTor.XSlPow.SetBaza(bdstara);
            Infra.GarmeTor.XSlPow.DajWszystko(transferDane);
            Infra.GarmeTor.XSlPow.SetBaza(bdnowa);

            Infra.GarmeTor.XSlGmin.SetBaza(bdstara);
            Infra.GarmeTor.XSlGmin.DajWszystko(transferDane);
            Infra.GarmeTor.XSlGmin.SetBaza(bdnowa);

            // The old town table keeps the old numbers with their names. The debtor loops below
            // use it to turn an old NrMiasta into a name, then into a town number in the target
            // database.
            Infra.GarmeTor.XSlMiast.SetBaza(bdstara);
            Infra.GarmeTor.XSlMiast.DajWszystko(transferDane);
            Infra.GarmeTor.XSlMiast.SetBaza(bdnowa);

            // Global parameters are loaded like the rest and are written first in the write phase.
            MDTParGlob.SetBaza(bdstara);
            MDTParGlob.DajWszystko(transferDane);
            MDTParGlob.SetBaza(bdnowa);

            MDTDluznicy.SetBaza(bdstara);
            MDTDluznicy.DajWszystko(transferDane);
            MDTDluznicy.SetBaza(bdnowa);

            // DebtorRecord, DebtDecisionRecord and PaymentDetail are the classes the write loops
            // use for the MDTDluznicyW, MDTDecyzjeW and MDTWplatySzczegolyW rows. Their loaders
            // are called GetAll, and a few other classes use GetAll or LoadAll, but the
            // bind-load-rebind sequence is identical.
            DebtorRecord.SetBaza(bdstara);
            DebtorRecord.GetAll(transferDane);
            DebtorRecord.SetBaza(bdnowa);

            // These are the same debtor rows that TransferDluznikow reads, though here they are
            // loaded with DajWszystko, not DajWszystkoImp.
            MDTDluznicyWITD.SetBaza(bdstara);
            MDTDluznicyWITD.DajWszystko(transferDane);
            MDTDluznicyWITD.SetBaza(bdnowa);

            MDTDaneDodatkowe.SetBaza(bdstara);
            MDTDaneDodatkowe.DajWszystko(transferDane);
            MDTDaneDodatkowe.SetBaza(bdnowa);

            MDTFormularze.SetBaza(bdstara);
            MDTFormularze.DajWszystko(transferDane);
            MDTFormularze.SetBaza(bdnowa);

            MDTZarzDrog.SetBaza(bdstara);
            MDTZarzDrog.DajWszystko(transferDane);
            MDTZarzDrog.SetBaza(bdnowa);

            MDTDecyzje.SetBaza(bdstara);
            MDTDecyzje.DajWszystko(transferDane);
            MDTDecyzje.SetBaza(bdnowa);

            // Same sequence for the second decision table; DebtDecisionRecord also handles the
            // existence check and writes for these rows below.
            DebtDecisionRecord.SetBaza(bdstara);
            DebtDecisionRecord.GetAll(transferDane);
            DebtDecisionRecord.SetBaza(bdnowa);

            MDTDecyzjeWITD.SetBaza(bdstara);
            MDTDecyzjeWITD.GetAll(transferDane);
            MDTDecyzjeWITD.SetBaza(bdnowa);

            MDTKaucje.SetBaza(bdstara);
            MDTKaucje.DajWszystko(transferDane);
            MDTKaucje.SetBaza(bdnowa);

            MDTKaucjeW.SetBaza(bdstara);
            MDTKaucjeW.DajWszystko(transferDane);
            MDTKaucjeW.SetBaza(bdnowa);

            MDTKaucjeWITD.SetBaza(bdstara);
            MDTKaucjeWITD.DajWszystko(transferDane);
            MDTKaucjeWITD.SetBaza(bdnowa);

            // MDTRaty loads with GetAll; the write loop below uses Update for existing rows of
            // this table.
            MDTRaty.SetBaza(bdstara);
            MDTRaty.GetAll(transferDane);
            MDTRaty.SetBaza(bdnowa);

            MDTRatyW.SetBaza(bdstara);
            MDTRatyW.DajWszystko(transferDane);
            MDTRatyW.SetBaza(bdnowa);

            MDTRatyWITD.SetBaza(bdstara);
            MDTRatyWITD.DajWszystko(transferDane);
            MDTRatyWITD.SetBaza(bdnowa);

            MDTTytuly.SetBaza(bdstara);
            MDTTytuly.DajWszystko(transferDane);
            MDTTytuly.SetBaza(bdnowa);

            MDTTytulyW.SetBaza(bdstara);
            MDTTytulyW.LoadAll(transferDane);
            MDTTytulyW.SetBaza(bdnowa);

            MDTTytulyWITD.SetBaza(bdstara);
            MDTTytulyWITD.DajWszystko(transferDane);
            MDTTytulyWITD.SetBaza(bdnowa);

            MDTUpomnienia.SetBaza(bdstara);
            MDTUpomnienia.DajWszystko(transferDane);
            MDTUpomnienia.SetBaza(bdnowa);

            MDTUpomnieniaW.SetBaza(bdstara);
            MDTUpomnieniaW.DajWszystko(transferDane);
            MDTUpomnieniaW.SetBaza(bdnowa);

            MDTUpomnieniaWITD.SetBaza(bdstara);
            MDTUpomnieniaWITD.DajWszystko(transferDane);
            MDTUpomnieniaWITD.SetBaza(bdnowa);

            MDTWplaty.SetBaza(bdstara);
            MDTWplaty.DajWszystko(transferDane);
            MDTWplaty.SetBaza(bdnowa);

            MDTWplatyW.SetBaza(bdstara);
            MDTWplatyW.DajWszystko(transferDane);
            MDTWplatyW.SetBaza(bdnowa);

            MDTWplatyWITD.SetBaza(bdstara);
            MDTWplatyWITD.DajWszystko(transferDane);
            MDTWplatyWITD.SetBaza(bdnowa);

            MDTUpomnieniaAnulowane.SetBaza(bdstara);
            MDTUpomnieniaAnulowane.DajWszystko(transferDane);
            MDTUpomnieniaAnulowane.SetBaza(bdnowa);

            MDTUpomnieniaAnulowaneW.SetBaza(bdstara);
            MDTUpomnieniaAnulowaneW.DajWszystko(transferDane);
            MDTUpomnieniaAnulowaneW.SetBaza(bdnowa);

            // Loaded with LoadAll; existing rows of this table are written with Update below
            // rather than Modyfikuj.
            MDTUpomnieniaAnulowaneWITD.SetBaza(bdstara);
            MDTUpomnieniaAnulowaneWITD.LoadAll(transferDane);
            MDTUpomnieniaAnulowaneWITD.SetBaza(bdnowa);

            MDTUpomnieniaOdsetki.SetBaza(bdstara);
            MDTUpomnieniaOdsetki.DajWszystko(transferDane);
            MDTUpomnieniaOdsetki.SetBaza(bdnowa);

            MDTUpomnieniaOdsetkiW.SetBaza(bdstara);
            MDTUpomnieniaOdsetkiW.DajWszystko(transferDane);
            MDTUpomnieniaOdsetkiW.SetBaza(bdnowa);

            MDTUpomnieniaOdsetkiWITD.SetBaza(bdstara);
            MDTUpomnieniaOdsetkiWITD.DajWszystko(transferDane);
            MDTUpomnieniaOdsetkiWITD.SetBaza(bdnowa);

            MDTWplatySzczegoly.SetBaza(bdstara);
            MDTWplatySzczegoly.DajWszystko(transferDane);
            MDTWplatySzczegoly.SetBaza(bdnowa);

            // PaymentDetail handles the MDTWplatySzczegolyW rows, both here and in the write loop
            // near the end.
            PaymentDetail.SetBaza(bdstara);
            PaymentDetail.GetAll(transferDane);
            PaymentDetail.SetBaza(bdnowa);

            // Last table loaded. From here on every class is bound back to the target database and
            // only the in-memory dataset holds the old data.
            MDTWplatySzczegolyWITD.SetBaza(bdstara);
            MDTWplatySzczegolyWITD.DajWszystko(transferDane);
            MDTWplatySzczegolyWITD.SetBaza(bdnowa);

            // Write phase. Parameters use try-insert and, on any exception, modify, so a parameter
            // already present in the target is overwritten with the old value. Unlike the later
            // tables, there is no CzyIstnieje check first.
            f.ChangeText("Zapisuję MDTParGlobRow");
            foreach (DSTransferDanych.MDTParGlobRow r in transferDane.MDTParGlob)
            {
                MDTParGlob m = MDTParGlob.DataRow2MDTParGlob(r);
                try
                {
                    m.Dopisz();
                }
                catch
                {
                    m.Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTDluznicy");
            // Debtor rows first have their town numbers translated into the target database's
            // numbering, then are inserted or modified by Symbol.
            foreach (DSTransferDanych.MDTDluznicyRow r in transferDane.MDTDluznicy)
            {
                // A null NrMiasta is kept null. Otherwise the old number is looked up in the old
                // town table loaded above. If that table has no such number, FindByNrMiasta
                // returns null, reading NMiasta throws and the transfer stops.
                if (!r.IsNrMiastaNull())
                {
                    string mnazwa = transferDane.XSlMiast.FindByNrMiasta(r.NrMiasta).NMiasta;
                    int nrmiasto = Infra.GarmeTor.XSlMiast.SzukajNrMiastaDokladnie(mnazwa);
                    // A result of zero or less means no exact name match in the target, so the
                    // town is added automatically with the debtor's postal code and "PL", and its
                    // new number is used.
                    if (nrmiasto <= 0)
                    {
                        bool utworzono, kodPocztowy;
                        nrmiasto = new Infra.GarmeTor.CntrlXSlMiast(upr).DopiszMiastoAutomat(mnazwa, r.Kod, "PL", upr.Login, out utworzono, out kodPocztowy).nrMiasta;
                    }
                    // The town number is narrowed to short, so it must fit in Int16. In an
                    // unchecked context 40000 would become -25536.
                    r.NrMiasta = (short)nrmiasto;
                }
                // NrUS is cleared on every debtor row before writing, so imported debtors carry no
                // NrUS value whatever the source held.
                r.SetNrUSNull();
                // Upsert by Symbol: CzyIstnieje runs against the target database, so running the
                // transfer twice modifies instead of duplicating.
                if (!MDTDluznicy.CzyIstnieje(r.Symbol))
                {
                    MDTDluznicy.DataRow2MDTDluznicy(r).Dopisz();
                }
                else
                {
                    MDTDluznicy.DataRow2MDTDluznicy(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTDluznicyW");
            // Same town translation and NrUS clearing as above. The existence check and writes go
            // through DebtorRecord, whose existing-row path calls Update.
            foreach (DSTransferDanych.MDTDluznicyWRow r in transferDane.MDTDluznicyW)
            {
                if (!r.IsNrMiastaNull())
                {
                    string mnazwa = transferDane.XSlMiast.FindByNrMiasta(r.NrMiasta).NMiasta;
                    int nrmiasto = Infra.GarmeTor.XSlMiast.SzukajNrMiastaDokladnie(mnazwa);
                    if (nrmiasto <= 0)
                    {
                        bool utworzono, kodPocztowy;
                        nrmiasto = new Infra.GarmeTor.CntrlXSlMiast(upr).DopiszMiastoAutomat(mnazwa, r.Kod, "PL", upr.Login, out utworzono, out kodPocztowy).nrMiasta;
                    }
                    r.NrMiasta = (short)nrmiasto;
                }
                r.SetNrUSNull();
                if (!DebtorRecord.CzyIstnieje(r.Symbol))
                {
                    DebtorRecord.DataRow2MDTDluznicyW(r).Dopisz();
                }
                else
                {
                    DebtorRecord.DataRow2MDTDluznicyW(r).Update();
                }
            }

            f.ChangeText("Zapisuję MDTDluznicyWITD");
            // Third debtor table with the same translation, NrUS clearing and upsert by Symbol.
            foreach (DSTransferDanych.MDTDluznicyWITDRow r in transferDane.MDTDluznicyWITD)
            {
                if (!r.IsNrMiastaNull())
                {
                    string mnazwa = transferDane.XSlMiast.FindByNrMiasta(r.NrMiasta).NMiasta;
                    int nrmiasto = Infra.GarmeTor.XSlMiast.SzukajNrMiastaDokladnie(mnazwa);
                    if (nrmiasto <= 0)
                    {
                        bool utworzono, kodPocztowy;
                        nrmiasto = new Infra.GarmeTor.CntrlXSlMiast(upr).DopiszMiastoAutomat(mnazwa, r.Kod, "PL", upr.Login, out utworzono, out kodPocztowy).nrMiasta;
                    }
                    r.NrMiasta = (short)nrmiasto;
                }
                r.SetNrUSNull();
                if (!MDTDluznicyWITD.CzyIstnieje(r.Symbol))
                {
                    MDTDluznicyWITD.DataRow2MDTDluznicyWITD(r).Dopisz();
                }
                else
                {
                    MDTDluznicyWITD.DataRow2MDTDluznicyWITD(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTDaneDodatkowe");
            // Upsert keyed on the pair Dluznik and NrKol; a row matches only when both values
            // exist together in the target.
            foreach (DSTransferDanych.MDTDaneDodatkoweRow r in transferDane.MDTDaneDodatkowe)
            {
                if (!MDTDaneDodatkowe.CzyIstnieje(r.Dluznik, r.NrKol))
                {
                    MDTDaneDodatkowe.DataRow2MDTDaneDodatkowe(r).Dopisz();
                }
                else
                {
                    MDTDaneDodatkowe.DataRow2MDTDaneDodatkowe(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTFormularze");
            // Keyed on Kod plus ObowOd, so one form code can have several rows that differ by
            // their ObowOd value.
            foreach (DSTransferDanych.MDTFormularzeRow r in transferDane.MDTFormularze)
            {
                if (!MDTFormularze.CzyIstnieje(r.Kod, r.ObowOd))
                {
                    MDTFormularze.DataRow2MDTFormularze(r).Dopisz();
                }
                else
                {
                    MDTFormularze.DataRow2MDTFormularze(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTZarzDrog");
            // DataRow2MDTZarzDrog is called once to get the iDPodm key and again to get the object
            // that is written. Each call builds a new object from the same row, which is the
            // pattern in every loop that follows.
            foreach (DSTransferDanych.MDTZarzDrogRow r in transferDane.MDTZarzDrog)
            {
                if (!MDTZarzDrog.CzyIstnieje(MDTZarzDrog.DataRow2MDTZarzDrog(r).iDPodm))
                {
                    MDTZarzDrog.DataRow2MDTZarzDrog(r).Dopisz();
                }
                else
                {
                    MDTZarzDrog.DataRow2MDTZarzDrog(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTDecyzje");
            // Decisions are upserted by nrDec, taken from the converted object rather than read
            // directly from the row.
            foreach (DSTransferDanych.MDTDecyzjeRow r in transferDane.MDTDecyzje)
            {
                if (!MDTDecyzje.CzyIstnieje(MDTDecyzje.DataRow2MDTDecyzje(r).nrDec))
                {
                    MDTDecyzje.DataRow2MDTDecyzje(r).Dopisz();
                }
                else
                {
                    MDTDecyzje.DataRow2MDTDecyzje(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTDecyzjeW");
            // DebtDecisionRecord serves the MDTDecyzjeW rows; the key is nrDec, as for the other
            // decision tables.
            foreach (DSTransferDanych.MDTDecyzjeWRow r in transferDane.MDTDecyzjeW)
            {
                if (!DebtDecisionRecord.CzyIstnieje(DebtDecisionRecord.DataRow2MDTDecyzjeW(r).nrDec))
                {
                    DebtDecisionRecord.DataRow2MDTDecyzjeW(r).Dopisz();
                }
                else
                {
                    DebtDecisionRecord.DataRow2MDTDecyzjeW(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTDecyzjeWITD");
            foreach (DSTransferDanych.MDTDecyzjeWITDRow r in transferDane.MDTDecyzjeWITD)
            {
                if (!MDTDecyzjeWITD.CzyIstnieje(MDTDecyzjeWITD.DataRow2MDTDecyzjeWITD(r).nrDec))
                {
                    MDTDecyzjeWITD.DataRow2MDTDecyzjeWITD(r).Dopisz();
                }
                else
                {
                    MDTDecyzjeWITD.DataRow2MDTDecyzjeWITD(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTKaucje");
            // Deposit tables are keyed on numerProtokolu.
            foreach (DSTransferDanych.MDTKaucjeRow r in transferDane.MDTKaucje)
            {
                if (!MDTKaucje.CzyIstnieje(MDTKaucje.DataRow2MDTKaucje(r).numerProtokolu))
                {
                    MDTKaucje.DataRow2MDTKaucje(r).Dopisz();
                }
                else
                {
                    MDTKaucje.DataRow2MDTKaucje(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTKaucjeW");
            foreach (DSTransferDanych.MDTKaucjeWRow r in transferDane.MDTKaucjeW)
            {
                if (!MDTKaucjeW.CzyIstnieje(MDTKaucjeW.DataRow2MDTKaucjeW(r).numerProtokolu))
                {
                    MDTKaucjeW.DataRow2MDTKaucjeW(r).Dopisz();
                }
                else
                {
                    MDTKaucjeW.DataRow2MDTKaucjeW(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTKaucjeWITD");
            foreach (DSTransferDanych.MDTKaucjeWITDRow r in transferDane.MDTKaucjeWITD)
            {
                if (!MDTKaucjeWITD.CzyIstnieje(MDTKaucjeWITD.DataRow2MDTKaucjeWITD(r).numerProtokolu))
                {
                    MDTKaucjeWITD.DataRow2MDTKaucjeWITD(r).Dopisz();
                }
                else
                {
                    MDTKaucjeWITD.DataRow2MDTKaucjeWITD(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTRaty");
            // Instalments use the composite key nrDec plus nrRaty; for this table the existing-row
            // path calls Update, while the W and WITD variants use Modyfikuj.
            foreach (DSTransferDanych.MDTRatyRow r in transferDane.MDTRaty)
            {
                if (!MDTRaty.CzyIstnieje(MDTRaty.DataRow2MDTRaty(r).nrDec, MDTRaty.DataRow2MDTRaty(r).nrRaty))
                {
                    MDTRaty.DataRow2MDTRaty(r).Dopisz();
                }
                else
                {
                    MDTRaty.DataRow2MDTRaty(r).Update();
                }
            }

            f.ChangeText("Zapisuję MDTRatyW");
            foreach (DSTransferDanych.MDTRatyWRow r in transferDane.MDTRatyW)
            {
                if (!MDTRatyW.CzyIstnieje(MDTRatyW.DataRow2MDTRatyW(r).nrDec, MDTRatyW.DataRow2MDTRatyW(r).nrRaty))
                {
                    MDTRatyW.DataRow2MDTRatyW(r).Dopisz();
                }
                else
                {
                    MDTRatyW.DataRow2MDTRatyW(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTRatyWITD");
            foreach (DSTransferDanych.MDTRatyWITDRow r in transferDane.MDTRatyWITD)
            {
                if (!MDTRatyWITD.CzyIstnieje(MDTRatyWITD.DataRow2MDTRatyWITD(r).nrDec, MDTRatyWITD.DataRow2MDTRatyWITD(r).nrRaty))
                {
                    MDTRatyWITD.DataRow2MDTRatyWITD(r).Dopisz();
                }
                else
                {
                    MDTRatyWITD.DataRow2MDTRatyWITD(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTTytuly");
            // Titles are keyed on nrDec; the W variant below uses Update for existing rows.
            foreach (DSTransferDanych.MDTTytulyRow r in transferDane.MDTTytuly)
            {
                if (!MDTTytuly.CzyIstnieje(MDTTytuly.DataRow2MDTTytuly(r).nrDec))
                {
                    MDTTytuly.DataRow2MDTTytuly(r).Dopisz();
                }
                else
                {
                    MDTTytuly.DataRow2MDTTytuly(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTTytulyW");
            foreach (DSTransferDanych.MDTTytulyWRow r in transferDane.MDTTytulyW)
            {
                if (!MDTTytulyW.CzyIstnieje(MDTTytulyW.DataRow2MDTTytulyW(r).nrDec))
                {
                    MDTTytulyW.DataRow2MDTTytulyW(r).Dopisz();
                }
                else
                {
                    MDTTytulyW.DataRow2MDTTytulyW(r).Update();
                }
            }

            f.ChangeText("Zapisuję MDTTytulyWITD");
            foreach (DSTransferDanych.MDTTytulyWITDRow r in transferDane.MDTTytulyWITD)
            {
                if (!MDTTytulyWITD.CzyIstnieje(MDTTytulyWITD.DataRow2MDTTytulyWITD(r).nrDec))
                {
                    MDTTytulyWITD.DataRow2MDTTytulyWITD(r).Dopisz();
                }
                else
                {
                    MDTTytulyWITD.DataRow2MDTTytulyWITD(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTUpomnienia");
            // Reminders are keyed on nrUpomnienia; the same key is used for the cancelled-reminder
            // tables further down.
            foreach (DSTransferDanych.MDTUpomnieniaRow r in transferDane.MDTUpomnienia)
            {
                if (!MDTUpomnienia.CzyIstnieje(MDTUpomnienia.DataRow2MDTUpomnienia(r).nrUpomnienia))
                {
                    MDTUpomnienia.DataRow2MDTUpomnienia(r).Dopisz();
                }
                else
                {
                    MDTUpomnienia.DataRow2MDTUpomnienia(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTUpomnieniaW");
            foreach (DSTransferDanych.MDTUpomnieniaWRow r in transferDane.MDTUpomnieniaW)
            {
                if (!MDTUpomnieniaW.CzyIstnieje(MDTUpomnieniaW.DataRow2MDTUpomnieniaW(r).nrUpomnienia))
                {
                    MDTUpomnieniaW.DataRow2MDTUpomnieniaW(r).Dopisz();
                }
                else
                {
                    MDTUpomnieniaW.DataRow2MDTUpomnieniaW(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTUpomnieniaWITD");
            foreach (DSTransferDanych.MDTUpomnieniaWITDRow r in transferDane.MDTUpomnieniaWITD)
            {
                if (!MDTUpomnieniaWITD.CzyIstnieje(MDTUpomnieniaWITD.DataRow2MDTUpomnieniaWITD(r).nrUpomnienia))
                {
                    MDTUpomnieniaWITD.DataRow2MDTUpomnieniaWITD(r).Dopisz();
                }
                else
                {
                    MDTUpomnieniaWITD.DataRow2MDTUpomnieniaWITD(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTWplaty");
            // Payments are keyed on nrDec plus nrKol, so one decision can have many payments that
            // differ by nrKol.
            foreach (DSTransferDanych.MDTWplatyRow r in transferDane.MDTWplaty)
            {
                if (!MDTWplaty.CzyIstnieje(MDTWplaty.DataRow2MDTWplaty(r).nrDec, MDTWplaty.DataRow2MDTWplaty(r).nrKol))
                {
                    MDTWplaty.DataRow2MDTWplaty(r).Dopisz();
                }
                else
                {
                    MDTWplaty.DataRow2MDTWplaty(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTWplatyW");
            foreach (DSTransferDanych.MDTWplatyWRow r in transferDane.MDTWplatyW)
            {
                if (!MDTWplatyW.CzyIstnieje(MDTWplatyW.DataRow2MDTWplatyW(r).nrDec, MDTWplatyW.DataRow2MDTWplatyW(r).nrKol))
                {
                    MDTWplatyW.DataRow2MDTWplatyW(r).Dopisz();
                }
                else
                {
                    MDTWplatyW.DataRow2MDTWplatyW(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTWplatyWITD");
            foreach (DSTransferDanych.MDTWplatyWITDRow r in transferDane.MDTWplatyWITD)
            {
                if (!MDTWplatyWITD.CzyIstnieje(MDTWplatyWITD.DataRow2MDTWplatyWITD(r).nrDec, MDTWplatyWITD.DataRow2MDTWplatyWITD(r).nrKol))
                {
                    MDTWplatyWITD.DataRow2MDTWplatyWITD(r).Dopisz();
                }
                else
                {
                    MDTWplatyWITD.DataRow2MDTWplatyWITD(r).Modyfikuj();
                }
            }

            // Cancelled reminders are written after payments, following the same order in which
            // they were loaded.
            f.ChangeText("Zapisuję MDTUpomnieniaAnulowane");
            foreach (DSTransferDanych.MDTUpomnieniaAnulowaneRow r in transferDane.MDTUpomnieniaAnulowane)
            {
                if (!MDTUpomnieniaAnulowane.CzyIstnieje(MDTUpomnieniaAnulowane.DataRow2MDTUpomnieniaAnulowane(r).nrUpomnienia))
                {
                    MDTUpomnieniaAnulowane.DataRow2MDTUpomnieniaAnulowane(r).Dopisz();
                }
                else
                {
                    MDTUpomnieniaAnulowane.DataRow2MDTUpomnieniaAnulowane(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTUpomnieniaAnulowaneW");
            foreach (DSTransferDanych.MDTUpomnieniaAnulowaneWRow r in transferDane.MDTUpomnieniaAnulowaneW)
            {
                if (!MDTUpomnieniaAnulowaneW.CzyIstnieje(MDTUpomnieniaAnulowaneW.DataRow2MDTUpomnieniaAnulowaneW(r).nrUpomnienia))
                {
                    MDTUpomnieniaAnulowaneW.DataRow2MDTUpomnieniaAnulowaneW(r).Dopisz();
                }
                else
                {
                    MDTUpomnieniaAnulowaneW.DataRow2MDTUpomnieniaAnulowaneW(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTUpomnieniaAnulowaneWITD");
            foreach (DSTransferDanych.MDTUpomnieniaAnulowaneWITDRow r in transferDane.MDTUpomnieniaAnulowaneWITD)
            {
                if (!MDTUpomnieniaAnulowaneWITD.CzyIstnieje(MDTUpomnieniaAnulowaneWITD.DataRow2MDTUpomnieniaAnulowaneWITD(r).nrUpomnienia))
                {
                    MDTUpomnieniaAnulowaneWITD.DataRow2MDTUpomnieniaAnulowaneWITD(r).Dopisz();
                }
                else
                {
                    MDTUpomnieniaAnulowaneWITD.DataRow2MDTUpomnieniaAnulowaneWITD(r).Update();
                }
            }

            f.ChangeText("Zapisuję MDTUpomnieniaOdsetki");
            // Interest on reminders uses a triple key: nrDec, nrUpomnienia and nrUpomnieniaKol.
            // All three come from separate conversions of the same row.
            foreach (DSTransferDanych.MDTUpomnieniaOdsetkiRow r in transferDane.MDTUpomnieniaOdsetki)
            {
                if (!MDTUpomnieniaOdsetki.CzyIstnieje(MDTUpomnieniaOdsetki.DataRow2MDTUpomnieniaOdsetki(r).nrDec, MDTUpomnieniaOdsetki.DataRow2MDTUpomnieniaOdsetki(r).nrUpomnienia,
                    MDTUpomnieniaOdsetki.DataRow2MDTUpomnieniaOdsetki(r).nrUpomnieniaKol))
                {
                    MDTUpomnieniaOdsetki.DataRow2MDTUpomnieniaOdsetki(r).Dopisz();
                }
                else
                {
                    MDTUpomnieniaOdsetki.DataRow2MDTUpomnieniaOdsetki(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTUpomnieniaOdsetkiW");
            foreach (DSTransferDanych.MDTUpomnieniaOdsetkiWRow r in transferDane.MDTUpomnieniaOdsetkiW)
            {
                if (!MDTUpomnieniaOdsetkiW.CzyIstnieje(MDTUpomnieniaOdsetkiW.DataRow2MDTUpomnieniaOdsetkiW(r).nrDec, MDTUpomnieniaOdsetkiW.DataRow2MDTUpomnieniaOdsetkiW(r).nrUpomnienia,
                    MDTUpomnieniaOdsetkiW.DataRow2MDTUpomnieniaOdsetkiW(r).nrUpomnieniaKol))
                {
                    MDTUpomnieniaOdsetkiW.DataRow2MDTUpomnieniaOdsetkiW(r).Dopisz();
                }
                else
                {
                    MDTUpomnieniaOdsetkiW.DataRow2MDTUpomnieniaOdsetkiW(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTUpomnieniaOdsetkiWITD");
            foreach (DSTransferDanych.MDTUpomnieniaOdsetkiWITDRow r in transferDane.MDTUpomnieniaOdsetkiWITD)
            {
                if (!MDTUpomnieniaOdsetkiWITD.CzyIstnieje(MDTUpomnieniaOdsetkiWITD.DataRow2MDTUpomnieniaOdsetkiWITD(r).nrDec, MDTUpomnieniaOdsetkiWITD.DataRow2MDTUpomnieniaOdsetkiWITD(r).nrUpomnienia,
                    MDTUpomnieniaOdsetkiWITD.DataRow2MDTUpomnieniaOdsetkiWITD(r).nrUpomnieniaKol))
                {
                    MDTUpomnieniaOdsetkiWITD.DataRow2MDTUpomnieniaOdsetkiWITD(r).Dopisz();
                }
                else
                {
                    MDTUpomnieniaOdsetkiWITD.DataRow2MDTUpomnieniaOdsetkiWITD(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTWplatySzczegoly");
            // Payment details use the triple key nrDec, nrWplaty and nrWplatyKol.
            foreach (DSTransferDanych.MDTWplatySzczegolyRow r in transferDane.MDTWplatySzczegoly)
            {
                if (!MDTWplatySzczegoly.CzyIstnieje(MDTWplatySzczegoly.DataRow2MDTWplatySzczegoly(r).nrDec, MDTWplatySzczegoly.DataRow2MDTWplatySzczegoly(r).nrWplaty,
                    MDTWplatySzczegoly.DataRow2MDTWplatySzczegoly(r).nrWplatyKol))
                {
                    MDTWplatySzczegoly.DataRow2MDTWplatySzczegoly(r).Dopisz();
                }
                else
                {
                    MDTWplatySzczegoly.DataRow2MDTWplatySzczegoly(r).Modyfikuj();
                }
            }

            f.ChangeText("Zapisuję MDTWplatySzczegolyW");
            // PaymentDetail serves these rows, and existing ones are written with Update.
            foreach (DSTransferDanych.MDTWplatySzczegolyWRow r in transferDane.MDTWplatySzczegolyW)
            {
                if (!PaymentDetail.CzyIstnieje(PaymentDetail.DataRow2MDTWplatySzczegolyW(r).nrDec, PaymentDetail.DataRow2MDTWplatySzczegolyW(r).nrWplaty,
                    PaymentDetail.DataRow2MDTWplatySzczegolyW(r).nrWplatyKol))
                {
                    PaymentDetail.DataRow2MDTWplatySzczegolyW(r).Dopisz();
                }
                else
                {
                    PaymentDetail.DataRow2MDTWplatySzczegolyW(r).Update();
                }
            }

            f.ChangeText("Zapisuję MDTWplatySzczegolyWITD");
            // Last table written. An exception in any earlier loop skips every table after it,
            // while rows already written stay in the target.
            foreach (DSTransferDanych.MDTWplatySzczegolyWITDRow r in transferDane.MDTWplatySzczegolyWITD)
            {
                if (!MDTWplatySzczegolyWITD.CzyIstnieje(MDTWplatySzczegolyWITD.DataRow2MDTWplatySzczegolyWITD(r).nrDec, MDTWplatySzczegolyWITD.DataRow2MDTWplatySzczegolyWITD(r).nrWplaty,
                    MDTWplatySzczegolyWITD.DataRow2MDTWplatySzczegolyWITD(r).nrWplatyKol))
                {
                    MDTWplatySzczegolyWITD.DataRow2MDTWplatySzczegolyWITD(r).Dopisz();
                }
                else
                {
                    MDTWplatySzczegolyWITD.DataRow2MDTWplatySzczegolyWITD(r).Modyfikuj();
                }
            }

            }
            finally
            {
                // The splash is closed both on success and when an exception escapes. There is no
                // catch, so the exception still reaches the caller and the class bindings are not
                // restored here.
                f.Close();
            }
        } 
    }
}
