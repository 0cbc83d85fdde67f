/*
 * Controls the dictionary of product parameters. It opens the list and edit forms, passes itself
 * to them, and supplies the data they show. Before loading parameters, GetData removes product
 * groups that have no products. It also adds or deletes the ZZZ_CENA and ZZZ_WALUTA parameters of
 * each product to match that product's WyliczCene flag. The internal wrappers let the forms save
 * and read parameters through this controller.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infra.Narzedzia;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
namespace CRM
{
    [InfraExecutable("Infra", "CRM"), DbVersion(2, 66)]
    public class CntrlCRMProduktyPar
    {
        Uprawnienia upr;
        public CRMProduktyPar crmProduktyPar;
        /// <summary>
        /// Filter that the second PokazSlownik sets before the form opens; the form receives this
        /// controller and can read it.
        /// </summary>
        public string kodGrupy;
        public string kodProduktu = "";
        public string kod = "";
        private FrmCRMProduktyPar frmMain;

        public CntrlCRMProduktyPar(Uprawnienia pUpr)
        {
            upr = pUpr;
        }

        public static CntrlCRMProduktyPar DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlCRMProduktyPar(pUpr);
        }

        [InfraExecutable("Infra", "CRM: Parametry produktów")]
        [InfraPerm("CRM", "SLOWNIKI", "WIDOK")]
        public void PokazSlownik()
        {
            // Without the CRM / SLOWNIKI / WIDOK permission, no form opens and only the
            // no-permission dialog is shown.
            if (upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK"))
            {
                frmMain = new FrmCRMProduktyPar(upr, this);
                frmMain.ShowDialog();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();

        }
        public void PokazSlownik(string pKodGrupy, string pKodProduktu,IWin32Window oknoRodzica)
        {
            if (upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK"))
            {
                kodGrupy = pKodGrupy;
                kodProduktu = pKodProduktu;
                frmMain = new FrmCRMProduktyPar(upr, this);
                frmMain.ShowDialog(oknoRodzica);
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();

        }
        /// <summary>
        /// Order matters: groups and products are loaded first and then synchronised, and
        /// parameters are loaded only afterwards. As a result, the ZZZ_ parameters just added or
        /// deleted already show up in the loaded table.
        /// </summary>
        public DSCRMProduktyPar GetData(DSCRMProduktyPar ds)
        {
            ds.CRMGrupyProduktow.Clear();
            ds.CRMProdukty.Clear();
            ds.CRMProduktyPar.Clear();
            ds.CRMProduktyParJez.Clear();
            CRMGrupyProduktow.DajWszystko(ds);
            CRMProdukty.DajWszystko(ds);
            UsunGrupyBezProduktowSprawdzParametrCeny(ds);
            CRMProduktyPar.DajWszystko(ds);
            CRMProduktyParJez.DajWszystko(ds);
            ZmienKodyNaTeksty(ds);

            return ds;
        }
        /// <summary>
        /// Fills the display columns TypStr and TypWartosciStr from the one-letter codes. A code
        /// not listed in the switch leaves its display column unchanged.
        /// </summary>
        private void ZmienKodyNaTeksty(DataSet ds)
        {
            for (int i = 0; i < ds.Tables["CRMProduktyPar"].Rows.Count; i++)
            {
                switch(ds.Tables["CRMProduktyPar"].Rows[i]["Typ"].ToString())
                {
                    case "O" : ds.Tables["CRMProduktyPar"].Rows[i]["TypStr"] = "Obliczana";break;
                    case "S" : ds.Tables["CRMProduktyPar"].Rows[i]["TypStr"] = "Słownik";break;
                    case "W" : ds.Tables["CRMProduktyPar"].Rows[i]["TypStr"] = "Wprowadzana";break;
                }
                switch(ds.Tables["CRMProduktyPar"].Rows[i]["TypWartosci"].ToString())
                {
                    case "N": ds.Tables["CRMProduktyPar"].Rows[i]["TypWartosciStr"]="Numeryczna";break;
                    case "A": ds.Tables["CRMProduktyPar"].Rows[i]["TypWartosciStr"]="Alfabetyczna";break;
                }

            }
        }

        private void UsunGrupyBezProduktowSprawdzParametrCeny(DSCRMProduktyPar ds)
        {
            // Goes backwards so that removing a row does not shift rows not yet visited. Each
            // group takes one database query to check whether it has products.
            for (int i = ds.CRMGrupyProduktow.Rows.Count - 1; i >= 0; i--)
            {
                if (!CRMProdukty.CzyIstnieje(ds.CRMGrupyProduktow.Rows[i]["Kod"].ToString()))
                {
                    ds.CRMGrupyProduktow.Rows.Remove(ds.CRMGrupyProduktow.Rows[i]);
                }
            }
            bool wyliczajCene = false;
            for (int i = 0; i < ds.CRMProdukty.Rows.Count; i++)
            {
                DSCRMProduktyPar.CRMProduktyRow r = (DSCRMProduktyPar.CRMProduktyRow)ds.CRMProdukty.Rows[i];
                wyliczajCene = r.WyliczCene;
                    // Only products whose group survived the pruning are synchronised.
                    if (ds.CRMGrupyProduktow.FindByKod(r.KodGrupy) != null)
                    {
                        // With WyliczCene set and ZZZ_CENA missing, a computed numeric price
                        // parameter is added with precision 2 and position 99990. With the flag
                        // cleared and ZZZ_CENA present, that parameter is deleted. For example, a
                        // product newly flagged gets both ZZZ_ parameters on the next load, and
                        // loses both once the flag is cleared.
                        if (!CRMProduktyPar.CzyIstnieje(r.KodGrupy, r.KodProduktu, "ZZZ_CENA") & wyliczajCene)
                            new CRMProduktyPar()
                            {
                                kod = "ZZZ_CENA",
                                kodGrupy = r.KodGrupy,
                                kodProduktu = r.KodProduktu,
                                lpPrezentacji = 99990,
                                nazwa = "Algorytm wyliczenia ceny",
                                precyzja = 2,
                                typ = 'O',
                                typWartosci = 'N',
                                wyrazenie = ""
                            }.Dopisz();
                        else
                            if (CRMProduktyPar.CzyIstnieje(r.KodGrupy, r.KodProduktu, "ZZZ_CENA") && !wyliczajCene)
                                CRMProduktyPar.DajObiekt(r.KodGrupy, r.KodProduktu, "ZZZ_CENA").Usun();

                        // The same rule applies to the currency parameter: it is entered as an
                        // alphanumeric value, defaults to "PLN" and sits at position 99980, just
                        // before the price.
                        if (!CRMProduktyPar.CzyIstnieje(r.KodGrupy, r.KodProduktu, "ZZZ_WALUTA") & wyliczajCene)
                            new CRMProduktyPar()
                            {
                                kod = "ZZZ_WALUTA",
                                kodGrupy = r.KodGrupy,
                                kodProduktu = r.KodProduktu,
                                lpPrezentacji = 99980,
                                nazwa = "Waluta ceny",
                                precyzja = 0,
                                typ = 'W',
                                typWartosci = 'A',
                                wyrazenie = "PLN"
                            }.Dopisz();
                        else
                            if (CRMProduktyPar.CzyIstnieje(r.KodGrupy, r.KodProduktu, "ZZZ_WALUTA") && !wyliczajCene)
                                CRMProduktyPar.DajObiekt(r.KodGrupy, r.KodProduktu, "ZZZ_WALUTA").Usun();
                    }
            }
        }

        #region funkcje wykorzystywane przez frmCRMProduktyPar
        /// <summary>
        /// Thin wrappers that let the forms save, check and read parameters through the controller.
        /// </summary>
        internal void IntModyfikuj(CRMProduktyPar ent)
        {
            ent.Modyfikuj();
        }

        internal void IntDodaj(CRMProduktyPar ent)
        {
            ent.Dopisz();
        }

        internal bool CzyIstnieje(string pKodGrupy, string pKodProduktu, string pKod)
        {
            return CRMProduktyPar.CzyIstnieje(pKodGrupy, pKodProduktu, pKod);
        }

        internal CRMProduktyPar DajObiekt(string pKodGrupy, string pKodProduktu, string pKod)
        {
            return CRMProduktyPar.DajObiekt(pKodGrupy, pKodProduktu, pKod);
        }

        internal void Usun(CRMProduktyPar ent)
        {
            ent.Usun();
        }
        #endregion
        /// <summary>
        /// Opens the add/edit dialog and returns what it produces.
        /// </summary>
        public CRMProduktyPar Dodaj(IWin32Window oknoRodzica)
        {
            FrmCRMProduktyParDM f = new FrmCRMProduktyParDM(upr, this);
            return f.Dodaj(oknoRodzica);
        }

        public CRMProduktyPar Modyfikuj(CRMProduktyPar ent, IWin32Window oknoRodzica)
        {
            FrmCRMProduktyParDM f = new FrmCRMProduktyParDM(upr, this);
            return f.Modyfikuj(ent, oknoRodzica);
        }

        /// <summary>
        /// Opens the list form and returns the result of its Szukaj.
        /// </summary>
        public CRMProduktyPar Szukaj(CRMProduktyPar ent)
        {
             FrmCRMProduktyPar f = new FrmCRMProduktyPar(upr, this);
             return f.Szukaj();

        }
        #region tłumaczenia

        /// <summary>
        /// Translations are edited in their own dialog, which also receives this controller.
        /// </summary>
        public CRMProduktyParJez DodajJezyk(IWin32Window oknoRodzica)
        {
            FrmCRMProduktyParJezDM f = new FrmCRMProduktyParJezDM(upr, this);
            return f.Dodaj(oknoRodzica);
        }

        public CRMProduktyParJez ModyfikujJezyk(CRMProduktyParJez pEnt, IWin32Window oknoRodzica)
        {
            FrmCRMProduktyParJezDM f = new FrmCRMProduktyParJezDM(upr, this);
            return f.Modyfikuj(pEnt, oknoRodzica);
        }

        #endregion
    }
}
