/*
 * Keeps the working year and month as static state shared by every caller, loaded lazily from
 * AMParZentenor rows. The year defaults to the largest ROK, and the month to the largest MIES
 * within that year. Assigning a different year clears the month, so the next read recomputes it
 * for the new year. PokazSlownik checks the user's permission and shows FrmWyborRoku, which lists
 * the years from GetData. The chosen year is then written back into Rok.
 */
using Infra.Bezpieczenstwo;
using Infra.Formy;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Infra.Zentenor.WyborRoku
{
    [InfraExecutable("NAM", "Wybór roku")]
    public class CntrlWyborRoku
    {
        /// <summary>
        /// 0 means "not loaded". While a field is 0, every read queries the parameter table again.
        /// </summary>
        static int _rok;
        static int _mies;
        public static int Rok
        {
            get
            {
                if (_rok == 0)
                {
                    // Each load reads the whole parameter table into a new DataSet. For ROK values
                    // 5, 7 and 7, the year becomes 7. With no rows, _rok stays 0.
                    var Roki = AMParZentenor.DajWszystko(new DataSet()).Tables[0].AsEnumerable().Select(r => Convert.ToInt32(r["ROK"].ToString())).ToArray();
                    if (Roki != null && Roki.Any())
                    {
                        _rok = Roki.Max(r => r);
                    }
                }
                return _rok;
            }
            // Assigning the current year keeps the month. A different year clears it: with Rok 7
            // and Mies 3, setting Rok to 8 makes the next Mies read take the largest MIES among
            // rows for 8.
            set { if (_rok != value) _mies = 0; _rok = value; }
        }
        public static int Mies
        {
            get
            {
                if (_mies == 0)
                {
                    // The filter reads Rok, which can itself trigger loading the year first.
                    var Miesiace = AMParZentenor.DajWszystko(new DataSet()).Tables[0].AsEnumerable().Where(r => Convert.ToInt32(r["ROK"].ToString()) == Rok).
                        Select(r => Convert.ToInt32(r["MIES"].ToString())).ToArray();
                    if (Miesiace != null && Miesiace.Any())
                    {
                        _mies = Miesiace.Max(r => r);
                    }
                }
                return _mies;
            }
            // No check is made that this month exists for the current year.
            set { _mies = value; }
        }
        Bezpieczenstwo.Uprawnienia upr;

        public CntrlWyborRoku(Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlWyborRoku DajUchwyt(Bezpieczenstwo.Uprawnienia upr)
        {
            return new CntrlWyborRoku(upr);
        }

        /// <summary>
        /// The years keep the table's row order, since nothing sorts them.
        /// </summary>
        public int[] GetData()
        {
            DataSet ds = new DataSet();
            // Distinct: each year appears once, however many rows it has.
            return AMParZentenor.DajWszystko(ds).Tables[0].AsEnumerable().Select(r => Convert.ToInt32( r["ROK"].ToString() )).Distinct().ToArray();
        }

        [InfraPerm("NAM", "ADM", "WYBORROKU")]
        [InfraExecutable("NAM", "Wybór roku")]
        public void PokazSlownik()
        {
            // Opens the dialog modally with no owner window.
            PokazSlownik(true, null);
        }
        public void PokazSlownik(bool modal, IWin32Window oknoRodzica,AMRodzDz obiekt=null)
        {
            // The check runs before any form is created.
            if (!upr.CzyUprawniony("NAM", "ADM", "WYBORROKU"))
            {
                Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            if (modal)
            {
                using (FrmWyborRoku frm = new FrmWyborRoku(this))
                {
                    frm.ShowDialog(oknoRodzica);
                    // The form reports 0 after Cancel or unparsable text, which leaves Rok
                    // unchanged. A positive year goes through the Rok setter, which clears Mies if
                    // the year differs.
                    if (frm.DaneWprowadzoneRok > 0)
                    {
                        Rok = frm.DaneWprowadzoneRok;
                    }
                }
            }
            else
            {
                // The chosen year is read back when the window closes; 0 keeps the current Rok.
                FrmWyborRoku frmUrzadzenia = new FrmWyborRoku(this);
                frmUrzadzenia.FormClosed += (s, e) =>
                {
                    if (frmUrzadzenia.DaneWprowadzoneRok > 0)
                    {
                        Rok = frmUrzadzenia.DaneWprowadzoneRok;
                    }
                };
                // Show returns at once, so this method returns before the user picks a year.
                frmUrzadzenia.Show(oknoRodzica);
            }
        }
    }
}
