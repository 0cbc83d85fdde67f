/*
 * Shows statistics from DSStatystykiPrezentacja in FrmPrezentacjaWykres. Pokaz first applies the
 * TylkoKody description shortening to the dataset rows, then opens the form modally with the
 * dataset and this object. DanePrezentacji must be set, by the constructor or the property, before
 * Pokaz is called.
 */
using Infra.KP.Statystyki.DataSety;
using Infra.KP.Statystyki.KlasyUlotne;
using System.Windows.Forms;

namespace Infra.KP.Statystyki.Prezentacja
{
    internal class PrezentacjaWykres : IStatystykiPrezentacja
    {
        private DanePrezentacji danePrezentacji;

        public DanePrezentacji DanePrezentacji
        {
            get => danePrezentacji;
            set => danePrezentacji = value;
        }

        /// <summary>
        /// Leaves DanePrezentacji null; it must be set before Pokaz, which reads TylkoKody.
        /// </summary>
        public PrezentacjaWykres()
        {
        }

        public PrezentacjaWykres(DanePrezentacji danePrezentacji)
        {
            DanePrezentacji = danePrezentacji;
        }

        /// <summary>
        /// Changes rows in place only with TylkoKody. In the structure model the description is cut
        /// at its first space; otherwise it becomes the KluczPodst code. StatystykiSuma rows take
        /// KluczDod as their description.
        /// </summary>
        private void PoprawOpisyWierszy(DSStatystykiPrezentacja statystyki)
        {
            if (danePrezentacji.TylkoKody)
            {
                foreach (DSStatystykiPrezentacja.KluczePodstRow wiersz in statystyki.KluczePodst.Rows)
                {
                    string opisKluczaPodst;

                    if (danePrezentacji.UzywanyModelStruktury)
                    {
                        opisKluczaPodst = wiersz.OpisKluczPodst;
                        int i = opisKluczaPodst.IndexOf(' ');
                        if (i >= 0)
                        {
                            opisKluczaPodst = opisKluczaPodst.Substring(0, i);
                        }
                    }
                    else
                    {
                        opisKluczaPodst = wiersz.KluczPodst;
                    }

                    wiersz.OpisKluczPodst = opisKluczaPodst;
                }

                foreach (DSStatystykiPrezentacja.StatystykiSumaRow wiersz in statystyki.StatystykiSuma.Rows)
                {
                    wiersz.OpisKluczDod = wiersz.KluczDod;
                }
            }
        }

        /// <summary>
        /// The dataset is changed before the dialog opens, so the form sees the shortened
        /// descriptions; the using block disposes the form once ShowDialog returns.
        /// </summary>
        public void Pokaz(DSStatystykiPrezentacja statystyki, IWin32Window oknoRodzica)
        {
            PoprawOpisyWierszy(statystyki);
            using (FrmPrezentacjaWykres frmPrezentacjaWykres = new FrmPrezentacjaWykres(statystyki, this))
            {
                frmPrezentacjaWykres.ShowDialog(oknoRodzica);
            }
        }
    }
}
