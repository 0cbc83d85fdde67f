/*
 * Exports the cost allocation of one payroll list as a pipe-delimited text file. Rows come from
 * XKPRozdKo. Each row yields one journal line and one MPK line, and both carry the same entry
 * number. All journal lines are written first, then a blank line, then all MPK lines. The file is
 * KP2NAVI.TXT, written in code page 852 to the directory named by the DIR_FK_txt parameter.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Text;

using Infra.Bezpieczenstwo;
using Infra.Baza;
using Infra.Baza.Logika;
using Infra.Data;
using Infra.Standardy;
using Infra.Utils;

using Infra.Bezpieczenstwo.Logika;
using Infra.KP.Eksport.Navision.Model;
using Infra.KP.Dziedzinowa;
using Infra.KP.Utils;
using Infra.Slowniki.Dialogi;
using Infra.Slowniki.Logika;
using Infra.Utils.Jezyki;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.Zest.Logika;
using System.Globalization;

namespace Infra.KP.Eksport.Navision.Logika
{
    public class CntrlNavision
    {
        private Uprawnienia upr;

        public CntrlNavision(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Builds both line lists before checking the export directory, so the rows are read even
        /// when nothing gets written.
        /// </summary>
        public void EksportXKPRozdKo(int rok,int mies,int nrListy,Infra.Formy.SplashDialog sd = null)
        {
            KPParGlob dirFK = KPParGlob.DajObiekt(0, "DIR_FK_txt");
            DSEksport dsEksport = (DSEksport)XKPRozdKo.DajdaneDoEksportuNavision(new DSEksport(), rok, mies, nrListy);
            List<string> pozycje = new List<string>();
            List<string> mpk = new List<string>();
            // The running row counter times 10000 is the entry number that ties each journal line
            // to its MPK line, for example 20000 for the second row.
            var idEw = 0;
            foreach (DSEksport.XKPRozdKoRow k in dsEksport.XKPRozdKo.Rows)
            {
                idEw++;
                var listaP = KPWyplatyRejestr.DajObiekt(k.OkresO, k.rejestrLP[0], k.rok, k.miesiac, k.listaPlac);
                // The payment date is written as yyyyMMdd and amounts use pl-PL formatting, so
                // 1234.5 becomes "1234,50". For kontoKosztow "501-02-401234", the account field is
                // the last six characters, "401234", and the MPK code joins "501" and "02",
                // skipping the character at index 3.
                pozycje.Add("OGÓLNE|PK /" 
                    + k.miesiac.ToString().PadLeft(2,'0')
                    + "/" + k.rok.ToString().PadLeft(4, '0') + "|" 
                    + (idEw * 10000).ToString() + "|" 
                    + listaP.dataWyplaty.Value.Year.ToString().PadLeft(4, '0')
                    + listaP.dataWyplaty.Value.Month.ToString().PadLeft(2, '0') 
                    + listaP.dataWyplaty.Value.Day.ToString().PadLeft(2, '0') 
                    + "|Wynagrodzenie za mc "
                    + mies.ToString().PadLeft(2,'0') + "/" + rok.ToString().PadLeft(4,'0')
                    + "|Konto K/G|"
                    + k.kontoKosztow.Substring(k.kontoKosztow.Length - 6, 6)
                    + "|Konto K/G||" + k.Wartosc.ToString("f2", CultureInfo.GetCultureInfo("pl-PL")) 
                    + "|" + k.Wartosc.ToString("f2", CultureInfo.GetCultureInfo("pl-PL")) 
                    + "|" + k.Wartosc.ToString("f2", CultureInfo.GetCultureInfo("pl-PL")) 
                    + "|" + k.Wartosc.ToString("f2", CultureInfo.GetCultureInfo("pl-PL")) 
                    + "|0,00|"
                    + k.kontoKosztow.Substring(0, 3) + "-" + k.kontoKosztow.Substring(4, 2)
                    + "|LP");
                mpk.Add("81|OGÓLNE|LP|" 
                    + (idEw * 10000).ToString() + "|MPK|"
                    + k.kontoKosztow.Substring(0, 3) + "-" + k.kontoKosztow.Substring(4, 2));

            }
            // A missing parameter, blank text or a nonexistent directory ends the export without a
            // file.
            DirectoryInfo katalogEx = (dirFK == null || string.IsNullOrWhiteSpace(dirFK.tekstParam)) ? null : new DirectoryInfo(dirFK.tekstParam);
            if (katalogEx == null || !katalogEx.Exists)
            {
                // The splash is hidden while the error dialog is shown, then restored.
                if (sd != null)
                {
                    sd.Hide();
                }
                OknaDialogowe.ErrorSzablon("Katalog eksportu nie istnieje lub nie jest ustawiony. Proszę ustawić w parametrach systemu KP");
                if (sd != null)
                {
                    sd.UnHide();
                }
                return;
            }
            string fileName = "KP2NAVI.TXT";
            FileInfo fileEx = new FileInfo(katalogEx.FullName + (katalogEx.FullName.EndsWith("\\") ? "" : "\\") + fileName);
            // FileMode.Create replaces any earlier KP2NAVI.TXT.
            StreamWriter strw = new StreamWriter(fileEx.Open(FileMode.Create, FileAccess.Write), System.Text.Encoding.GetEncoding(852));

            for (int i = 0; i < pozycje.Count; i++)
            {
                strw.WriteLine(pozycje[i]);

            }
            // The empty line separates the journal section from the MPK section.
            strw.WriteLine("");
            for (int i = 0; i < mpk.Count; i++)
            {
                strw.WriteLine(mpk[i]);

            }
            strw.Close();
        }
    }
}
