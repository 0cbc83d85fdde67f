/*
 * Builds and shows the print list dialog, and supplies it with data filtered by the user's
 * permissions. The form receives this controller and the permission object. It calls back into the
 * three data methods, each of which empties its table before refilling it from the data layer.
 * PokazSlownik opens the dialog modally and disposes it once it is closed.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using Wydruki.Funkcje;
using Wydruki.Podstawy;
using Wydruki;

namespace Wydruki.Wykaz
{
    [InfraExecutable("Infra","FK Obiekty Ewidencyjne")]
    internal class CntrlWykazWydrukow
    {
        private FrmWykazWydrukow frmMain;
        private Uprawnienia upr;

        public CntrlWykazWydrukow(Uprawnienia upr)
        {
            this.upr = upr;
        }


        /// <summary>
        /// Fills the list from the data layer, then drops every row whose permission key the user
        /// fails. The same dataset that was passed in is returned.
        /// </summary>
        public DSWykazWydrukow GetData(DSWykazWydrukow ds, string modul)
        {
            ds.XWydrukiWykJez.Clear();
           
                // An empty module string loads the prints of all modules, and any other value
                // restricts the list to that module.
                if (modul == "")
                {
                    Podstawy.XWydrukiWykJez.DajWszystkoPL(ds);
                }
                else
                {
                    Podstawy.XWydrukiWykJez.DajWszystkoPLModul(ds, modul);
                }


               // The loop walks from the last row to the first, so RemoveAt never shifts a row
               // that has not been checked yet.
               for (int i = ds.XWydrukiWykJez.Rows.Count - 1; i >= 0; i--)
                {
                    string[] temp = ds.XWydrukiWykJez[i].KluczUprawnienie.Split('-');

                    // The key is split on '-'. For example, "XX-SLOW-WYDRUKI" gives three parts
                    // and uses the three-argument check, and any other count goes to the
                    // four-argument check.
                    if (temp.Length == 3)
                    {
                        if (!upr.CzyUprawniony(temp[0], temp[1], temp[2]))
                        {
                            ds.XWydrukiWykJez.Rows.RemoveAt(i);
                        }
                    }
                    else
                    {
                        if (!upr.CzyUprawniony(temp[0], temp[1], temp[2], temp[3]))
                        {
                            ds.XWydrukiWykJez.Rows.RemoveAt(i);
                        }
                    }
                }



            
            return ds;
        }

        public DSTlumaczenia GetDataTlumaczenia(DSTlumaczenia ds, string symbolModulu, string symbolWydruku)
        {
            ds.XWydrukiWykJez.Clear();
            Podstawy.XWydrukiWykJez.DajJezykiWydruku(ds, symbolModulu, symbolWydruku);
            return ds;
        }

        public DSWersje GetDataWersje(DSWersje ds, string symbolModulu, string symbolWydruku)
        {
            ds.XWydrukiWersje.Clear();
            Podstawy.XWydrukiWersje.DajWersjeWydruku(ds, symbolModulu, symbolWydruku);
            return ds;
        }


 
        public static CntrlWykazWydrukow DajUchwyt(Uprawnienia upr)
        {
            return new CntrlWykazWydrukow(upr);
        }

        [InfraPerm("XX", "SLOW", "WYDRUKI")]
        [InfraExecutable("Infra", "Wykaz wydruków")]
        public void PokazSlownik()
        {
            // ShowDialog blocks until the form closes, and the form is disposed straight after.
            // The field only holds the most recent form.
            frmMain = new FrmWykazWydrukow(this, upr, "Wykaz wydruków systemu INFRA NET", "");

            frmMain.ShowDialog();
            frmMain.Dispose();
        }
        /// <summary>
        /// Passing the module name makes GetData return only that module's prints.
        /// </summary>
        public void PokazSlownik(string modul)
        {
            frmMain = new FrmWykazWydrukow(this, upr, "Wykaz wydruków modułu " + modul, modul);

            frmMain.ShowDialog();
            frmMain.Dispose();
        }
    }
}
