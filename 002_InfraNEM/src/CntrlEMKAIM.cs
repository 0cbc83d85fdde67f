/*
 * Opens the material index catalogue and serves its forms with data, lookups and symbol building,
 * checking the "EM"/"SLOW"/"KAIM" permission before showing the catalogue or its search. Each
 * instance keeps the permissions object it was created with and passes it to every form and helper
 * controller it creates. Most data methods clear the passed data set's table and then fill it
 * through static EMKAIM or XTabVat calls for the given or current company period. Add and modify
 * calls open FrmEMKAIMDM and return the entity it produces.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.NEM
{
    [InfraExecutable("Infra", "Kartoteka indeksów materiałowych")]
	[DbVersion(1, 43)]
	public class CntrlEMKAIM
	{
        /// <summary>
        /// Permissions given at construction, used for the access checks and handed on to every
        /// form and controller built here.
        /// </summary>
        private Uprawnienia upr;
        public const string FiltrOpisane = "Opisane";
        public const string FiltrNieopisane = "Nieopisane";
        public const string FiltrWszystkie = "Wszystkie";
        /// <summary>
        /// Filter choices in display order: described, undescribed, all.
        /// </summary>
        public static readonly string[] Filtry = new string[] { FiltrOpisane, FiltrNieopisane, FiltrWszystkie };
        public const string KolumnaPKWiU = "PKWiU";

        #region konstruktory

		public CntrlEMKAIM(Uprawnienia upr)
		{
            this.upr = upr;
		}

		#endregion konstruktory

        #region metody statyczne

        public static CntrlEMKAIM DajUchwyt(Uprawnienia upr)
        {
            return new CntrlEMKAIM(upr);
        }

        #endregion metody statyczne

        #region metody dostępowe

		[InfraPerm("EM", "SLOW", "KAIM")]
		[InfraExecutable("Infra", "Kartoteka indeksów materiałowych")]
		public void PokazSlownik()
		{
            if (upr.CzyUprawniony("EM", "SLOW", "KAIM"))
            {
                // The using block disposes the form once the modal dialog closes.
                using (FrmEMKAIM frm = new FrmEMKAIM(upr, this,
                    CntrlXOkresy.okresFirmy))
                {
                    frm.ShowDialog();
                }
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
		}

        public Boolean CzySymbolJednostkiWystepuje(int okresO, string syJedn)
        {
            return EMKAIM.CzySymbolJednostkiWystepuje(okresO, syJedn);
        }

        public int DajIloscWierszy(int okresO)
        {
            return EMKAIM.IloscWierszy(okresO);
        }

        internal Boolean CzySymbolRodzajuAsortymentuWystepuje(int okresO, string syRoAs)
        {
            return EMKAIM.CzySymbolRodzajuAsortymentuWystepuje(okresO, syRoAs);
        }

        /// <summary>
        /// Returns whatever the general-features search form returns, or null after the
        /// no-permission message when access is denied.
        /// </summary>
        public EMKAIM Szukaj(IWin32Window oknoRodzica)
        {
            if (upr.CzyUprawniony("EM", "SLOW", "KAIM"))
            {
                FrmEMKAIMCechyOgolne frm = new FrmEMKAIMCechyOgolne(upr, this, CntrlXOkresy.okresFirmy);

                return frm.Szukaj(oknoRodzica);
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return null;
            }
        }

        #endregion metody dostępowe

        #region metody wewnętrzne programu
        /// <summary>
        /// Clearing first means a reused data set is not left with rows from an earlier load when
        /// it is refilled for the given period.
        /// </summary>
        internal DSEMKAIMMod DajWszystko(DSEMKAIMMod ds, int okresO)
        {
            ds.EMKAIM.Clear();
            EMKAIM.DajWszystkoMod(ds, okresO);
            return ds;
        }

        internal DSXTabVat DajPozycjeVAT(DSXTabVat ds)
        {
            ds.XTabVat.Clear();
            XTabVat.DajWszystkoFrmXTabVatOkresO(ds);

            return ds;
        }

        /// <summary>
        /// The data set is filled for the current company period, not a period passed in.
        /// </summary>
        internal DSEMKAIMMetryczka DajDaneMetryczka(DSEMKAIMMetryczka ds, string syMat)
        {
            ds.EMKAIM.Clear();
            EMKAIM.DajDaneMetryczka(ds, CntrlXOkresy.okresFirmy.okresO, syMat);

            return ds;
        }

        internal Boolean CzyWystepujeWEMDokOper(EMKAIM kaim)
        {
            return false;
        }

        internal Boolean CzyWystepujeWEMKAMA(EMKAIM kaim)
        {
            return 
                CntrlEMKaMa.DajUchwyt(upr).CzyAsortymentWystepuje(kaim.okresO.Value, kaim.syMat);
        }

        internal Boolean CzyWystepujeWWYKAWYP(EMKAIM kaim)
        {
            return false;
        }

        /// <summary>
        /// Puts a dot after every second character except at the end, so "123456" gives "12.34.56"
        /// and "12345" gives "12.34.5"; an empty string gives an empty string.
        /// </summary>
        internal string DajSformatowanePKWiU(string pkwiu)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < pkwiu.Length; i++)
            {
                sb.Append(pkwiu[i]);

                if (((i+1) % 2) == 0)
                {
                    if((i+1) < pkwiu.Length)
                    {
                        sb.Append('.');
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Fetches the "EMKAIM" symbol structure for the current period and the structure year from
        /// global parameters, then builds the symbol for syMat through CntrlXProcSymb.ZbudujSymbol.
        /// </summary>
        internal string PobierzSymbol(string syMat, IWin32Window oknoRodzica)
        {
            CntrlXProcSymb cntrlSymbole = new CntrlXProcSymb(upr);
            // Pobranie struktury
            CntrlXStruSymb cnSS = new CntrlXStruSymb(upr);
            XStruSymb structure = cnSS.DajStruktureSymbolu(
                "EMKAIM", CntrlXOkresy.okresFirmy.okresO);

            // wynik, występuje możliwość zwrotu wartości null
            CntrlEMParGlob cntG = new CntrlEMParGlob(upr);
            int? wynik = cntG.DajParametrRokStruSym(CntrlXOkresy.okresFirmy.okresO);

            // With no year set in the global parameters, the current calendar year is used and the
            // user is told which year was taken.
            if (!wynik.HasValue)
            {
                wynik = DateTime.Now.Year;
                OknaDialogowe.AsteriskSzablon("W parametrach globalnych aplikacji " +
                    "nie jest zdefiniowany rok dla struktury symbolu. Zostanie użyty " +
                    "rok = " + wynik);
            }

            // zbudowanie symbolu
            string symbol = cntrlSymbole.ZbudujSymbol(syMat, structure, wynik.Value, oknoRodzica);

            return symbol;
        }

        /// <summary>
        /// True when a symbol structure is defined for "EMKAIM" in the current period.
        /// </summary>
        internal Boolean CzyIstniejeStrukturaSymbolu()
        {
            return (new CntrlXStruSymb(upr).
                DajStruktureSymbolu("EMKAIM", CntrlXOkresy.okresFirmy.okresO) != null);
        }

        internal EMKAIM Dodaj(IWin32Window oknoRodzica)
        {
            FrmEMKAIMDM dm1 = new FrmEMKAIMDM(upr, this);

            return dm1.Dodaj(oknoRodzica);
        }

        internal EMKAIM Modyfikuj(EMKAIM ent, IWin32Window oknoRodzica)
        {
            FrmEMKAIMDM dm1 = new FrmEMKAIMDM(upr, this);

            return dm1.Modyfikuj(ent, oknoRodzica);
        }

        internal void DodajInt(EMKAIM ent)
        {
            ent.DopiszDataOtw();
        }

        internal void ModyfikujInt(EMKAIM ent)
        {
            ent.Modyfikuj();
        }

        internal void Usun(EMKAIM ent)
        {
            ent.Usun();
        }

        internal void Metryczka(EMKAIM ent, IWin32Window oknoRodzica)
        {
            FrmEMKAIMMetryczka frm = new FrmEMKAIMMetryczka(this, upr, ent,
                CntrlXOkresy.okresFirmy);

            frm.ShowDialog(oknoRodzica);
        }
        #endregion metody wewnętrzne programu
    }
}
