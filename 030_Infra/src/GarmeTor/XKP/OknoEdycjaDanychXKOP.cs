/*
 * Base edit dialog with a top strip of read-only number and name fields, an empty "Dane do edycji"
 * group and OK/Cancel buttons. Derived windows override the virtual hooks, whose base versions do
 * nothing or return null/false. Validation blocks leaving a control whenever SprawdzKontrolke
 * fails.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Formy.Interfaces;
using Infra.Standardy;

namespace Infra.GarmeTor.XKP
{
    public partial class OknoEdycjaDanychXKOP : Form
    {
      
        public OknoEdycjaDanychXKOP()
        {
            InitializeComponent();
            ShowInTaskbar = false;
            // Keeps the width and resets the height to 20, matching the designer's minimum height
            // for this box.
            imionanazwiskoText.Size = new System.Drawing.Size(imionanazwiskoText.Width, 20);
            Text = "Edycja danych";
        }

        // Pozwala uzyskać referencje do wywołującej kontrolki, użyta jeżeli kontrolka prześle wiersz do edycji na odpowiedni parametr
        public virtual void OtworzOknoDoEdycji(Form oknowywolujace, ICtrlOknoWybranaOsobaXKOP referencjactrl)
        {
            // The base version shows only the XKP005 message template and opens no window, so
            // derived classes override it.
            OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP005);
        }

        //w edycji umozliwia integrację z OknoWyborOsob przez dostęp do  referencji do kontrolki wywołującej 
        protected virtual ICtrlOknoWybranaOsobaXKOP ReferencjaCtrl
        {
            get { return null; }
        }

        protected virtual void WczytanieDanychWybranejOsoby()
        {

        }

        protected virtual Boolean SprawdzKontrolke(object sender)
        {
            return false;
        }

        protected virtual void buttonOK_Click(object sender, EventArgs e)
        {

        }

        protected virtual void buttonAnuluj_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Because the base SprawdzKontrolke returns false, a control wired to this handler cannot
        /// lose focus unless a derived class overrides the check.
        /// </summary>
        protected virtual void Control_Validating(object sender, CancelEventArgs e)
        {
            if (!SprawdzKontrolke(sender))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The components container holds the form extender, which was created with it, so
        /// disposing it releases that extender.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
