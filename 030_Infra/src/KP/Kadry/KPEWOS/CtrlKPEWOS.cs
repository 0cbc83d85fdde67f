using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.XKOPEWOS;
using Infra.KP.Kontekst.WyborOsobA;
using Infra.Standardy;

namespace Infra.KP.Kadry.KPEWOS
{
    /// <summary>
    /// The HR module's register of people (ewidencja osób): the person editor CtrlXKOPEWOS on the XKP
    /// register with its own selection context, opened from the menu as the selection window
    /// OknoWyborOsobXKOPEWOS, plus moving people to and from the archive. An archived person keeps
    /// the status letter it had, prefixed with 'A' ("P" becomes "AP"), which is what the selection
    /// windows look for ("Status LIKE 'A%'").
    /// </summary>
    [InitDb]
    public class CtrlKPEWOS : CtrlXKOPEWOS
    {
        private static DostepBd baza = null;

        public static new void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        protected CtrlKPEWOS(Uprawnienia par_uprawnienia)
            : base(par_uprawnienia)
        {
        }

        /// <summary>
        /// Creates its own selection context; null when the register or its header cannot be read.
        /// </summary>
        public static CtrlKPEWOS DajUchwyt(Uprawnienia par_uprawnienia)
        {
            CtrlKPEWOS ctrl = new CtrlKPEWOS(par_uprawnienia);
            ctrl.wyborosobKontekst = new WyborOsobAKontekst(ctrl);
            return ctrl.InicjowanieObiektow() ? ctrl : null;
        }

        /// <summary>Reuses the caller's selection context; null when initialisation fails.</summary>
        public static CtrlKPEWOS DajUchwytWKontekscie(IWyborOsobKontekst wyborosobkontekst, Uprawnienia uprawnienia)
        {
            CtrlKPEWOS ctrl = new CtrlKPEWOS(uprawnienia);
            ctrl.wyborosobKontekst = wyborosobkontekst;
            return ctrl.InicjowanieObiektow() ? ctrl : null;
        }

        /// <summary>
        /// An existing CtrlKPEWOS is returned as is; otherwise a new one shares the caller's selection
        /// context and its chosen person.
        /// </summary>
        public static CtrlKPEWOS WywolanieInterfejsem(ICtrlKontekstowaXKOP ctrlkontekstowa)
        {
            if (ctrlkontekstowa is CtrlKPEWOS)
                return (CtrlKPEWOS)ctrlkontekstowa;
            CtrlKPEWOS cntrl = DajUchwytWKontekscie(ctrlkontekstowa.WyborOsobKontekst, ctrlkontekstowa.UprawnieniaOperatora);
            if (cntrl != null && ctrlkontekstowa.WybranaOsoba != null)
                cntrl.wybranaOsoba = ctrlkontekstowa.WybranaOsoba;
            return cntrl;
        }

        [InfraExecutable("FENLANIX", "KPEWOS Ewidencja osób - okno wyboru")]
        [InfraPerm("KP", "EWOSOB", "OKNO")]
        public virtual void OknoWyboruOsobKPEWOS()
        {
            OknoWyboruXKOPEWOS(null);
        }

        /// <summary>
        /// Selection data are reloaded before the given numbers are marked; the chosen people are then
        /// the marked rows.
        /// </summary>
        public void WybierzOsoby(params int[] numeryEwid)
        {
            WczytanieDanychWYBOROSOBDataSet();
            WyborOsobDataSet.WybraneOsoby(numeryEwid);
            wybranaOsoba.InicjowanieKolekcjiWybranychOsob(WyborOsobDataSet.XKOPWybraneOsobyforWYBOROSOB);
        }

        /// <summary>
        /// Moves the person to the archive; an archived person (or one not found) is left as it is.
        /// With pytanie the operator confirms first.
        /// </summary>
        public bool KPEWOS_DO_ARCHIWUM(string sySlow, int nrEwid, bool pytanie)
        {
            XKOP osoba = XKOP.DajObiekt(sySlow, nrEwid);
            if (osoba == null || (osoba.status ?? "").StartsWith("A", StringComparison.CurrentCultureIgnoreCase))
                return false;
            if (pytanie && OknaDialogowe.TakNie("Przenieść osobę " + nrEwid + " " + osoba.nazwisko + " " + osoba.imie1 + " do archiwum?") != DialogResult.Yes)
                return false;
            return XKOP.UstawStatusOsoby(nrEwid, sySlow, "A" + (osoba.status ?? "").Trim());
        }

        /// <summary>Gives an archived person back the status it had before.</summary>
        public bool KPEWOS_Z_ARCHIWUM(string sySlow, int nrEwid)
        {
            XKOP osoba = XKOP.DajObiekt(sySlow, nrEwid);
            if (osoba == null || !(osoba.status ?? "").StartsWith("A", StringComparison.CurrentCultureIgnoreCase))
                return false;
            return XKOP.UstawStatusOsoby(nrEwid, sySlow, osoba.status.Trim().Substring(1));
        }

        /// <summary>
        /// People of the register whose every contract ended before the given day (and who have at
        /// least one contract), not archived yet.
        /// </summary>
        public int[] OsobyDoArchiwum(string symbolXNagObEw, DateTime zakonczonePrzed)
        {
            DataTable osoby = baza.PolDajDT_DA("select x.NrEwid from XKOP x where x.SySlow=@0 and (x.Status is null or x.Status not like 'A%')"
                + " and exists (select 1 from KPKUPiC u where u.NrEwid=x.NrEwid)"
                + " and not exists (select 1 from KPKUPiC u where u.NrEwid=x.NrEwid and (u.DataZakoncz is null or u.DataZakoncz>=@1))"
                + " order by x.NrEwid",
                symbolXNagObEw, DbType.AnsiString, symbolXNagObEw.Length, zakonczonePrzed.Date, DbType.DateTime, 8);
            int[] wynik = new int[osoby.Rows.Count];
            for (int i = 0; i < wynik.Length; i++)
                wynik[i] = Convert.ToInt32(osoby.Rows[i][0]);
            return wynik;
        }

        /// <summary>
        /// Asks for a day and moves to the archive everyone of the register whose contracts all ended
        /// before it; says how many were moved.
        /// </summary>
        public void OknoGrupowegoPrzenoszeniaDoArchiwumOsob(string symbolXNagObEw, IWin32Window oknoRodzica)
        {
            using (Form okno = new Form())
            {
                okno.Text = "Przeniesienie do archiwum osób z zakończonymi umowami";
                okno.FormBorderStyle = FormBorderStyle.FixedDialog;
                okno.StartPosition = FormStartPosition.CenterParent;
                okno.ClientSize = new Size(420, 90);
                okno.Controls.Add(new Label { Text = "Umowy zakończone przed dniem", Location = new Point(12, 15), AutoSize = true });
                DateTimePicker data = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(230, 12), Width = 170 };
                okno.Controls.Add(data);
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(230, 50) };
                Button anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(320, 50) };
                okno.Controls.Add(ok);
                okno.Controls.Add(anuluj);
                okno.AcceptButton = ok;
                okno.CancelButton = anuluj;
                if (okno.ShowDialog(oknoRodzica) != DialogResult.OK)
                    return;
                int przeniesione = 0;
                foreach (int nrEwid in OsobyDoArchiwum(symbolXNagObEw, data.Value))
                    if (KPEWOS_DO_ARCHIWUM(symbolXNagObEw, nrEwid, false))
                        przeniesione++;
                OknaDialogowe.AsteriskSzablon("Przeniesiono do archiwum osób: " + przeniesione);
            }
        }
    }
}
