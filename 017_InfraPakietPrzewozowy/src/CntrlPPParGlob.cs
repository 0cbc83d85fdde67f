/*
 * Manages the global parameters of the Pakiet Przewozowy module on top of the shared CntrlXParGlob
 * base. GetData clears the XParGlob table of a DSXParGlob dataset and fills it with every
 * PPParGlob parameter for the current company period (okresO). Zapis works through the same table
 * row by row, converting each row to a PPParGlob and updating it in the database. Saving stops at
 * the first row that fails, after an error dialog names that parameter.
 */
using System;
using System.Windows.Forms;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;
using System.Data;
using Infra.Standardy;
using Infra.Formy;
using Infra.TechnDek;

namespace Infra.PakietPrzewozowy
{
    [InfraExecutable("PP", "Pakiet Przewozowy")]
    [DbVersion(3, 57)]
    public class CntrlPPParGlob : CntrlXParGlob
    {

        /// <summary>
        /// Both the base class and this class keep the permissions and group code.
        /// </summary>
        public CntrlPPParGlob(Uprawnienia upr, string sygrupy)
            : base(upr, sygrupy)
        {
            this.permissions = upr;
			syGrupy = sygrupy;
        }

        public static CntrlPPParGlob DajUchwyt(Uprawnienia upr)
        {
            return new CntrlPPParGlob(upr, "");
        }

        public override void GetData(DSXParGlob ds)
        {
            ((DataTable)ds.Tables["XParGlob"]).Clear();
            if (syGrupy == "")
                PPParGlob.DajWszystkoJakoXParGlob(CntrlXOkresy.okresFirmy.okresO, ds);
            else
                PPParGlob.DajWszystkoJakoXParGlob(CntrlXOkresy.okresFirmy.okresO, ds);

        }

        public override void Zapis(DSXParGlob ds)
        {
            // Rows saved before a failing row stay saved, and rows after it are not attempted,
            // because the catch returns.
            foreach (DataRow dr in ((DataTable)ds.Tables["XParGlob"]).Rows)
            {
                PPParGlob pardRow = PPParGlob.DataRow2PPParGlob((DSXParGlob.XParGlobRow)dr);
                try
                {
                    pardRow.Modyfikuj();
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ErrorSzablon(
                        "Wystąpił błąd podczas zapisu do bazy danych obiektu parametr " + pardRow.syParam + ".", "Błąd", ex);
                    return;
                }
            }
        }

        [InfraExecutable("PP", "Parametry modułu INFRA Pakiet Przewozowy")]
        [InfraPerm("PP", "PAR", "WYKAZ")]
        
        public override void PokazSlownik()
        {
            PokazSlownik(true, null, false);
        }
        
    }
}    
