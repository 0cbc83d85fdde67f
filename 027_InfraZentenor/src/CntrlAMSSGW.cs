using Infra.Zentenor.WyborRoku;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using System;
using System.Data;
using System.Windows.Forms;

namespace Infra.Zentenor
{   
    /// <summary>
    /// Registers the dictionary under module "NAM"; the same attribute appears on the parameterless
    /// PokazSlownik entry point.
    /// </summary>
    [InfraExecutable("NAM", "Słownik sposobów gospodarczego wykorzystania")]
    public class CntrlAMSSGW
    {
        Uprawnienia upr;

        public CntrlAMSSGW(Uprawnienia upr) { this.upr = upr; }

        public static CntrlAMSSGW DajUchwyt(Uprawnienia upr) {
            return new CntrlAMSSGW(upr);}

        /// <summary> Pokazuje okno danych obiektu AMSSGW, argument obiekt
        /// przekazuje obiekt do okna pokazu danych, aby go od razu pokazać    
        /// modal==false => modeless show window; modal==true => modal dialog window</summary>
        [InfraExecutable("NAM", "Słownik sposobów gospodarczego wykorzystania")] 
        [InfraPerm("NAM", "SLOW", "SSGW")]
        public void PokazSlownik() { PokazSlownik(true, null); }

        public void PokazSlownik(bool modal, IWin32Window oknoRodzica, AMSSGW obiekt=null)
        {
            // Permission is checked on every open, so callers cannot bypass it through the
            // overload with arguments.
            if (!upr.CzyUprawniony("NAM", "SLOW", "SSGW"))
            { OknaDialogowe.BrakUprawnieniaDoFunkcji(); return; }
            // A modal form is disposed here after closing; a modeless form stays alive until the
            // user closes it.
            if (modal) { using (FrmAMSSGW frm = new FrmAMSSGW(this, upr, obiekt)) frm.ShowDialog(oknoRodzica); }
            else { FrmAMSSGW frm = new FrmAMSSGW(this, upr, obiekt); frm.Show(oknoRodzica); }
        }

        /// <summary>Pokazuje okno danych obiektu AMSSGW jako modal window, 
        /// wybrany przez operatora obiekt (null gdy nie wybrano) zwraca</summary>
        public AMSSGW Szukaj(Form owner, AMSSGW obiekt=null)
		{
			using (FrmAMSSGW frm = new FrmAMSSGW(this, upr, obiekt))
			{
				// Puts the form into selection mode before showing it, so OK returns the chosen
				// entry.
				frm.Szukaj();
				if (frm.ShowDialog(owner) == DialogResult.OK) return frm.DaneWprowadzoneWybranyObiekt;
				else return null;
			}
		}

        /// <summary>
        /// Loads only the year currently chosen in CntrlWyborRoku.
        /// </summary>
        public void GetData(DataSet ds) { AMSSGW.DajWszystko(CntrlWyborRoku.Rok, ds); }

        public bool Usun(AMSSGW obiekt) {
            // The stamps set here are overwritten by AMSSGW.Usun with the same user and the
            // current time.
            obiekt.oper = upr.Login;
            obiekt.dataCzas = DateTime.Now;
            return obiekt.Usun(); }

        /// <summary>Dodaje (REJESTRUJE) obiekt, 
        /// zwraca zarejestrowany obiekt lub null gdy brak (rezygnacja)</summary>
        public AMSSGW Dopisz(Form owner)
        {
            // A null object opens the add/edit form in add mode, while Modyfikuj passes the edited
            // record.
            using (FrmAMSSGWDM frm = new FrmAMSSGWDM(upr, this, null))
                if (frm.ShowDialog(owner) == DialogResult.OK)
                    return frm.DaneWprowadzoneObiekt;
                else
                    return null;
        }

        /// <summary>Wypełnia (modyfikuje) obiekt, 
        /// zwraca wypełniony obiekt lub null gdy brak (rezygnacja)</summary>
        public AMSSGW Modyfikuj(Form owner, AMSSGW modyfikowany)
        {
            using (FrmAMSSGWDM frm = new FrmAMSSGWDM(upr, this, modyfikowany))
                if (frm.ShowDialog(owner) == DialogResult.OK)
                    return frm.DaneWprowadzoneObiekt;
                else
                    return null;
        }
    }
}
