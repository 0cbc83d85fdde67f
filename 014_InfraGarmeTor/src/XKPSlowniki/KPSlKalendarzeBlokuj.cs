using System;
using System.Windows.Forms;
using Infra.Standardy;

namespace Infra.GarmeTor.XKPSlowniki
{
    /// <summary>
    /// Okno blokowania kalendarzy - wprowadzenie daty do której kalendarz będzie zablokowany
    /// </summary>
    public partial class KPSlKalendarzeBlokuj : System.Windows.Forms.Form
    {
        private KPSlKalen retKPSlKalen;
        private CtrlKPKalendarze refCtrlKPKalendarze;

        /// <summary>
        /// Callers outside the class must use the public constructor, which is the only place the
        /// OK handler is attached.
        /// </summary>
        private KPSlKalendarzeBlokuj()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Konstruktor A
        /// </summary>
        /// <param name="refctrl">Kontroler (CtrlKPKalendarze)</param>
        public KPSlKalendarzeBlokuj(CtrlKPKalendarze refctrl)
        {
            InitializeComponent();

            this.refCtrlKPKalendarze = refctrl;

            // The designer subscribes nothing to buttonOK.Click, so this is its only handler.
            this.buttonOK.Click += new EventHandler(buttonOK_Click);
        }

        /// <summary>
        /// Metoda otwierająca okno blokowania kalendarza
        /// </summary>
        /// <param name="okno">okno macierzyste</param>
        /// <param name="kpsl">obiekt reprentujący kalendarze</param>
        public void OtworzOkno(IWin32Window okno, KPSlKalen kpsl)
        {

            // With no calendar a message is shown and the dialog never opens, so retKPSlKalen is
            // never null in buttonOK_Click.
            if (kpsl == null)
            {
                OknaDialogowe.AsteriskSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP003("okna blokowania wybranego kalendarza."));
                return;
            }

            this.retKPSlKalen = kpsl;
            this.ShowDialog(okno);
        }


        /// <summary>
        /// Zdarzenie wciśnięcia przyciku OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            int r = this.dateTimePicker1.Value.Year;
            int m = this.dateTimePicker1.Value.Month;
            // Only the month and year of the picker count; the lock runs to the last day of that
            // month at midnight. For example, February gives 29 in a leap year and 28 otherwise,
            // and April gives 30.
            retKPSlKalen.doDnia = new DateTime(r, m, System.DateTime.DaysInMonth(r, m));

            // doDnia is already changed on the caller's object even if blocking returns 0. The
            // dialog closes either way without setting DialogResult.
            if (this.refCtrlKPKalendarze.BlokowanieKalendarza(retKPSlKalen) > 0)
            {
                OknaDialogowe.AsteriskSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKPSlowniki.XKPSL001(retKPSlKalen.nrKal, retKPSlKalen.doDnia.AddDays(0)));
            }

            this.Close();
        }
    }
}
