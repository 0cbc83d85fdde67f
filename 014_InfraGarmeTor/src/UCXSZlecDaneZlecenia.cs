/*
 * A user control that shows one order (XSZlec), picked in the pskSyZlec lookup, as read-only
 * detail fields, fetching the names of the plant, order group, ordering party and cost state
 * through controller handles. SetUprawnienia must be called first, because it stores the
 * permissions that every lookup uses and sets the assembly and class that the lookup searches. On
 * each text change of the lookup the fields are refilled, and _ZlecenieChanged is raised only when
 * the selected object differs from the previous one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    public partial class UCXSZlecDaneZlecenia : UserControl
    {
        private Uprawnienia upr;
        /// <summary>
        /// The last order seen by the text-change handler, used to tell a real change of selection
        /// from a repeated text change.
        /// </summary>
        private XSZlec poprzednieZlecenie;
        /// <summary>
        /// While true, every read of _Zlecenie clears dzZam on the returned order, so the closing
        /// date is blank both on screen and for callers, until a different order is selected.
        /// </summary>
        private bool zgasicDateZamkniecia;

        public UCXSZlecDaneZlecenia()
        {
            InitializeComponent();
        }

        public void SetUprawnienia(Uprawnienia upr)
        {
            this.upr = upr;
            pskSyZlec.PlikDLL = "GarmeTor.dll";
            pskSyZlec.KlasaDziedzinowa = "Infra.GarmeTor.XSZlec";
        }

        public void ZgasDateBiezacegoZelcenia()
        {
            // The flag is set before refilling because WypelnijKontrolki reads the order through
            // _Zlecenie, which applies the flag.
            zgasicDateZamkniecia = true;
            WypelnijKontrolki();
        }

        public XSZlec _Zlecenie
        {
            get 
            {
                XSZlec Zlecenie = pskSyZlec.Wartosc as XSZlec; 
                if (Zlecenie != null && zgasicDateZamkniecia)
                {
                    Zlecenie.dzZam = null;
                }
                return Zlecenie;
            }
            set { pskSyZlec.Wartosc = value; }
        }

        public bool _EdycjaDozwolona
        {
            get { return !pskSyZlec.ReadOnly; }
            set { pskSyZlec.ReadOnly = !value; }
        }

        public bool _WymaganeZlecenie
        {
            get { return pskSyZlec.Wymagane; }
            set { pskSyZlec.Wymagane = value; }
        }

        public event EventHandler _ZlecenieChanged;

        private void WypelnijKontrolki()
        {
            XSZlec Zlecenie = _Zlecenie;
            if (Zlecenie != null)
            {
                // The names are resolved for the company's current period, except the cost state,
                // which uses the order's own okresO.
                int okres = CntrlXOkresy.okresFirmy.okresO;
                
                txtSyZak.Text = Zlecenie.syZak;
                txtNaZak.Text = CntrlXZaklady.DajUchwyt(upr).DajObiekt(okres, Zlecenie.syZak).naZak;
                
                txtSyGrZlec.Text = Zlecenie.syGrZlec;
                txtNaGrZlec.Text = CntrlXSZlecGrupy.DajUchwyt(upr).DajObiekt(okres, Zlecenie.syGrZlec).naGrZlec;

                txtDzOtw.Text = Zlecenie.dzOtw.Value.ToShortDateString();
                txtDzZam.Text = Zlecenie.dzZam.HasValue ? Zlecenie.dzZam.Value.ToShortDateString() : "";
                txtDzTerminWyk.Text = Zlecenie.dzTerminWyk.HasValue ? Zlecenie.dzTerminWyk.Value.ToShortDateString(): "";
                
                // A true dawca marks an external ordering party, whose dictionary header and
                // counterparty come from sySlowKth and syKth; otherwise the header is fixed to
                // "XST" and the party shown is the cost state syStan.
                if (Zlecenie.dawca.Value)
                {
                    DictionaryHeader nagOb = CntrlXNagObEw.DajUchwyt(upr).DajXNagObEw(Zlecenie.sySlowKth);
                    Counterparty slKth = Counterparty.GetObject(Zlecenie.sySlowKth, Zlecenie.syKth);
                    
                    chkDawcaZewn.Checked = true;
                    txtDawcaSlow.Text = nagOb.sySlow;
                    txtNzSlow.Text = nagOb.nzSlow;
                    txtDawcaSymb.Text = slKth.Symbol;
                    txtNaZleceniodawcy.Text = slKth.ShortName;
                }
                else
                {
                    DictionaryHeader nagOb = CntrlXNagObEw.DajUchwyt(upr).DajXNagObEw("XST");
                    XStanKosz stanKosz = CntrlXStanKosz.DajUchwyt(upr).DajObiekt(Zlecenie.okresO.Value, Zlecenie.syStan);
                    
                    chkDawcaZewn.Checked = false;
                    txtDawcaSlow.Text = nagOb.sySlow;
                    txtNzSlow.Text = nagOb.nzSlow;
                    txtDawcaSymb.Text = stanKosz.syStan;
                    txtNaZleceniodawcy.Text = stanKosz.naStan;
                }

                txtStatus.Text = Zlecenie.status;
                txtOpis.Text = Zlecenie.opis;
                txtOperOtw.Text = upr.DajOpisUzytkownika(Zlecenie.operOtw);
            }
        }

        protected void OnZlecenieChanged(object sender, EventArgs args)
        {
            // The flag is cleared before subscribers run, so a handler that reads _Zlecenie gets
            // the order's real closing date.
            zgasicDateZamkniecia = false;
            if (_ZlecenieChanged != null)
            {
                _ZlecenieChanged(sender, args);
            }
        }

        private void pskSyZlec_OnTextChange(object sender, EventArgs args)
        {
            XSZlec Zlecenie = pskSyZlec.Wartosc as XSZlec;
            // If the selection is unchanged, the fields are still refilled but a blanked closing
            // date stays blank.
            if (Zlecenie != poprzednieZlecenie)
            {
                zgasicDateZamkniecia = false;
            }
            // When the value becomes null, the fields are not refilled and keep the previous
            // order's text.
            if (Zlecenie != null)
            {
                WypelnijKontrolki();
            }

            if (Zlecenie != poprzednieZlecenie)
            {
                OnZlecenieChanged(pskSyZlec, EventArgs.Empty);
            }

            // This is stored after the event is raised, so the next text change is compared
            // against this selection.
            poprzednieZlecenie = Zlecenie;
        }

        private void pskSyZlec_OnSzukajClick(object sender, EventArgs args)
        {
            CntrlXSZlec cntrlZlecenie = new CntrlXSZlec(upr);
            XSZlec Zlecenie = cntrlZlecenie.Szukaj(this.FindForm());
            // A null search result leaves the current selection untouched.
            if (Zlecenie != null)
            {
                pskSyZlec.Wartosc = Zlecenie;
            }
        }

        private void pskSyZlec_ReadOnlyChanged(object sender, EventArgs e)
        {
            // A read-only lookup is left out of the Tab order.
            pskSyZlec.TabStop = !pskSyZlec.ReadOnly;
        }
    }
}
