/*
 * Tests the status dictionary window and the operator status window. The constructor inserts
 * statuses NOW and PRD directly and an English name for NOW, so each test starts with two statuses
 * and one translation. Nested dialogs are answered by GdyOkno handlers registered before the click
 * that opens them. Results are read from the windows' binding sources and from the database.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CRM;
using Xunit;

namespace Infra.Tests.CRM
{
    /// <summary>
    /// Słownik statusów realizacji (CntrlCRMStatusyRealizacji: FrmCRMStatusyRealizacji, FrmCRMStatusyRealizacjiDM) i statusy,
    /// które operator może zmieniać (FrmCrmStatusyOperatora, CRMStatusyOperatora) za logowaniem.
    /// </summary>
    public class StatusyTests : CRMBaza
    {
        public StatusyTests()
        {
            // Each string is a symbol and a name. The size given for the name is the length of the
            // whole pair, so it is never less than the name's own length.
            foreach (string s in new[] { "NOW|Nowe", "PRD|W produkcji" })
                baza.PolBezW("insert into CRMStatusyRealizacji(StatusSymbol, Nazwa, CzyMailPrzyStarcie, Oper, DataCzas) values (@0, @1, @2, 'JAN', GetDate())",
                    s.Split('|')[0], DbType.AnsiString, 3, s.Split('|')[1], DbType.AnsiString, s.Length, false, DbType.Boolean, 1);
            new CRMStatusyRealizacjiJez { statusSymbol = "NOW", jezyk = "EN", nazwa = "New" }.Dopisz();
        }

        [Fact]
        public void StatusyRealizacji_PokazSlownik_DopisanieStatusu()
        {
            int jezykiWOknie = -1;
            Func<Exception> bladDm = null;
            takzeWOknie = f =>
            {
                // Counts translations of the current status, NOW in the first row. Only its EN
                // name exists, so the count is 1.
                jezykiWOknie = Pole<BindingSource>(f, "bdsJezyki").Count;
                bladDm = GdyOkno("FrmCRMStatusyRealizacjiDM", dm =>
                {
                    Pole<TextBox>(dm, "txtSymbol").Text = "GOT";
                    Pole<TextBox>(dm, "txtNazwa").Text = "Gotowe do odbioru";
                    Pole<CheckBox>(dm, "chkMail").Checked = true;
                    Wywolaj(dm, "btnOk_Click");
                });
                // Opens the add dialog answered by the handler above.
                Wywolaj(f, "infraForm4Buttons_DopiszClick");
            };

            string[] statusy = null;
            // Own handler for the main window: it reads the status list, runs takzeWOknie itself,
            // then closes the window.
            Func<Exception> blad = GdyOkno("FrmCRMStatusyRealizacji", f =>
            {
                statusy = Pole<BindingSource>(f, "bds").Cast<DataRowView>().Select(w => w["StatusSymbol"] + "|" + w["Nazwa"]).ToArray();
                takzeWOknie(f);
                f.Close();
            });
            Uruchom("CntrlCRMStatusyRealizacji", "PokazSlownik");

            Assert.Null(blad());
            Assert.Equal(new[] { "NOW|Nowe", "PRD|W produkcji" }, statusy);

            Assert.Null(bladDm());
            Assert.Equal(1, jezykiWOknie);
            // GOT is read back from the database: its name, the mail-at-start flag set in the
            // dialog, and operator JAN.
            CRMStatusyRealizacji got = CRMStatusyRealizacji.DajObiekt("GOT");
            Assert.Equal("Gotowe do odbioru|True|JAN", got.nazwa + "|" + got.czyMailPrzyStarcie + "|" + got.oper);
        }

        [Fact]
        public void StatusyOperatorow_PokazStatusyOperatorow_ZapisZmiany()
        {
            // ADAM is added to the user list so that he appears as the second operator.
            upr.uzytkownicy.Rows.Add("ADAM", "Użytkownik ADAM");
            new CRMStatusyOperatora { operat = "ADAM", statusSymbol = "NOW", statusStartowy = true, dataCzas = DateTime.Now, oper = "" }.Dopisz();

            string[] operatorzy = null, wejscioweAdama = null;
            Func<Exception> blad = GdyOkno("FrmCrmStatusyOperatora", f =>
            {
                operatorzy = Pole<DSCRMStatusyRealizacji>(f, "ds").Operatorzy.Select(o => o.Login).ToArray();
                // Drugi operator w siatce: jego statusy (wejściowy NOW), potem JAN może zmieniać na PRD.
                Infra.Formy.InfraFlexGrid siatka = Pole<Infra.Formy.InfraFlexGrid>(f, "dgMain");
                CheckedListBox wej = Pole<CheckedListBox>(f, "clbStatusyIn"), wyj = Pole<CheckedListBox>(f, "clbStatusyOut");
                // Row Fixed + 1 is the second data row, ADAM. His checked input statuses are read
                // while it is selected.
                siatka.Select(siatka.Rows.Fixed + 1, 1);
                wejscioweAdama = wej.CheckedItems.Cast<object>().Select(o => o.ToString()).ToArray();
                // Back to the first row, JAN, before the output list is changed.
                siatka.Select(siatka.Rows.Fixed, 1);
                wyj.SetItemChecked(0, false);
                wyj.SetItemChecked(1, false);
                f.Close();
            });
            Uruchom("CntrlCRMStatusyRealizacji", "PokazStatusyOperatorow");

            Assert.Null(blad());
            // JAN is listed before ADAM.
            Assert.Equal(new[] { "JAN", "ADAM" }, operatorzy);
            Assert.Equal(new[] { "NOW - Nowe" }, wejscioweAdama);
            DataSet ds = new DataSet();
            // Reads JAN's stored transitions from NOW after the window has closed.
            CRMStatusyOperatora.DajStatusyOperatora("JAN", "NOW", ds);
            Assert.Equal(new[] { "PRD" }, ds.Tables[0].AsEnumerable().Select(r => r["StatusSymbol"].ToString()).ToArray());
        }
    }
}
