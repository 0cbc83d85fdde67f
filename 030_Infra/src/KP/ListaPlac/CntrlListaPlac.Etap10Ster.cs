/*
 * Runs stage 10 of a payroll list for one register, month and list number. It stops with a message
 * when the list is closed or a later stage has already run. Otherwise it narrows the contracts
 * valid in the month to the people who belong on the list: by register type, by current pay system
 * and payment place, by operator rights and by bank account status. It then keeps one contract per
 * person and adds those people to the list unless pNieDopisujOsob is set. The list rows are
 * filtered by basic or additional kind and passed to KPLPEtap10Petla inside one open database
 * connection, with optional progress reporting.
 */
namespace Infra.KP.ListaPlac
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;

    using Infra;
    using Infra.Bazy;
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.KP.Dziedzinowa;
    using Infra.KP.Slowniki;
    using Infra.Standardy;
    using Infra.Typy;
    using Infra.GarmeTor;
    using Infra.GarmeTor.XKP;


    public partial class CntrlListaPlac
    {
        public void KPLPEtap10_Ster(
            char pRejestr, int pOkres, int pRok, int pMiesiac, int pNrListy,
            char pPodstDodat, string pSystPlacy, string pMiesceWyplaty,
            bool pNieDopisujOsob, bool pROR, bool pBrakROR,
            int pRokNalezny, int pMiesNalezny, string pWzorzecLP, IRaportPostepu raporter)
        {
            CntrlXSlowOperator c_op = new CntrlXSlowOperator(upr); List<string> Komorki; List<string> SyWyn;
            KPSlKOrg[] dSlK = Infra.Bazy.Narzedzia.DataTable2Obiekt(KPSlKOrg.DajWszystko(new DataSet()), KPSlKOrg.DataRow2KPSlKOrg);
            KPSlSysPl[] dSlSys = Infra.Bazy.Narzedzia.DataTable2Obiekt(KPSlSysPl.DajWszystko(new DataSet()), KPSlSysPl.DataRow2KPSlSysPl);
            // With no pay system chosen, the operator may only process the cells and pay systems
            // they hold rights to. With one chosen, every dictionary code is allowed, so the later
            // rights test only requires the codes to exist in the dictionaries.
            if (string.IsNullOrEmpty(pSystPlacy))
            {
                Komorki = new List<string>(c_op.DajUprawnioneSymboleOperatora("XSK", upr.Login, "Wybor", dSlK.Select(k => k.kod).ToArray()));
                SyWyn = new List<string>(c_op.DajUprawnioneSymboleOperatora("XSW", upr.Login, "PlaceEdycja", dSlSys.Select(k => k.kod).ToArray()));
            }
            else
            {
                Komorki = new List<string>(dSlK.Select(k => k.kod));
                SyWyn = new List<string>(dSlSys.Select(k => k.kod));
            }

            KPWyplatyRejestr rej = KPWyplatyRejestr.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy);
            if (rej.dataZamkniecia.HasValue)
            {
                OknaDialogowe.ErrorSzablon("Lista zamknieta");
                return;
            }
            string maxEtap = KPWyplatyOsoby.DajMaksymalnyEtapDlaRejestru(pOkres, pRejestr, new RokMiesiac(pRok, pMiesiac), pNrListy);
            // A maxEtap that Convert cannot turn into a number is swallowed by the empty catch,
            // and processing continues.
            try
            {
                if (Convert.ToInt32(maxEtap) > 10)
                {
                    OknaDialogowe.ErrorSzablon("Wykonano już dalsze etapy przetwarzania dla listy płac");
                    return;
                }
            }
            catch { }
            // Existing transfers for the list also count as a later stage, even when the stages
            // recorded on people do not show it.
            if (KPWyplatyPrzelewy.CzyIstnieje( pOkres, pRejestr, pRok, pMiesiac, pNrListy))
            {
                OknaDialogowe.ErrorSzablon("Wykonano już dalsze etapy przetwarzania dla listy płac");
                return;
            }



           
            // dateb and datee span the whole calendar month. For month 2 of a non-leap year, dpom
            // is day 1 of month 3 and datee is day 28 of month 2.
            DateTime dateb = new DateTime(pRok, pMiesiac, 1);
            DateTime dpom = dateb.AddMonths(1);
            DateTime datee = dpom.AddDays(-1);
            DataTable umowy = KPKUPiC.DajWazneUmowyWOkresie(dateb, datee, pPodstDodat);
            // With pNieDopisujOsob, only contracts already on this list survive, so nobody new is
            // added.
            if (pNieDopisujOsob)
            {
                // The filter loops run backwards so that removing a row does not shift rows that
                // have not yet been visited.
                for (int i = umowy.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow row = umowy.Rows[i];//Row umow
                    if (!KPWyplatyOsoby.CzyIstnieje( pOkres, pRejestr, pRok, pMiesiac, pNrListy, int.Parse(row["NrEwid"].ToString()), row["NrUmowy"].ToString(), row["TypUmowy"].ToString()[0]))
                    {
                        umowy.Rows.Remove(row);
                    }
                }
            }

            for (int i = umowy.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = umowy.Rows[i];
                // Register 'P' keeps only contracts of type "1"; every other register keeps all
                // types except "1".
                if ((pRejestr == 'P' && row["TypUmowy"].ToString() != "1") ||
                    (pRejestr != 'P' && row["TypUmowy"].ToString() == "1"))
                {
                    umowy.Rows.Remove(row);
                }
                
            }
            for (int i = umowy.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = umowy.Rows[i];
                // Pay system, payment place and cell come from the last KPKHP entry before the end
                // of the month, so changes after datee are ignored.
                KPKHP khp = KPKHP.DajObiektOstatniPrzedDataTylkoUA(int.Parse(row["nrEwid"].ToString()), row["TypUmowy"].ToString()[0], row["NrUmowy"].ToString(), datee);
                if (pSystPlacy.Length > 0 && khp.sysWynagr != pSystPlacy)
                {
                    umowy.Rows.Remove(row);
                    continue;
                }
                if (pMiesceWyplaty.Length > 0 && khp.miejsceWypl != pMiesceWyplaty)
                {
                    umowy.Rows.Remove(row);
                    continue;
                }
                if (!SyWyn.Contains(khp.sysWynagr, StringComparer.CurrentCultureIgnoreCase) || !Komorki.Contains(khp.komorka, StringComparer.CurrentCultureIgnoreCase))
                {
                    umowy.Rows.Remove(row);
                    continue;
                }
                // When pROR and pBrakROR are both set, the bank check is skipped and every
                // contract stays. When neither is set, the check runs but removes nothing.
                if (!(pROR && pBrakROR))
                {
                    DataTable tr = GarmeTor.XKP.XKOPBank.DajObiekty(int.Parse(row["NrEwid"].ToString()),"XKP");
                    bool jestROR = false;
                    for (int j = 0; j < tr.Rows.Count; j++)
                    {
                        // A person has an account when any bank row is in the register's currency,
                        // has a positive fixed amount or percentage, and has an OdDnia–DoDnia
                        // range that covers the register's payment date.
                        if (tr.Rows[j]["SyWaluty"].ToString() == rej.syWaluty)
                        {
                            if (decimal.Parse(tr.Rows[j]["ZlStKwota"].ToString()) > 0 || decimal.Parse(tr.Rows[j]["ZlStProc"].ToString()) > 0)
                            {
                                if ((DateTime)(tr.Rows[j]["OdDnia"]) <= rej.dataWyplaty && (DateTime)(tr.Rows[j]["DoDnia"]) >= rej.dataWyplaty)
                                {
                                    jestROR = true;
                                }
                            }
                        }
                    }
                    if ((pROR && !jestROR) || (pBrakROR && jestROR) )
                    {
                        umowy.Rows.Remove(row);
                    }
                }
            }
            // Sorting by NrEwid and then by newest DataUmowyOd puts each person's latest contract
            // first. The loop keeps that row and deletes the rest, advancing kk only after a kept
            // row because a deletion shrinks the view. For example, person 5 with contracts
            // starting in months 1 and 3 keeps only the month-3 contract.
            umowy.DefaultView.Sort = "NrEwid, DataUmowyOd desc"; int nrp = -1; int kk = 0;
	while(kk < umowy.DefaultView.Count)
            {
                int nr = int.Parse(umowy.DefaultView[kk]["NrEwid"].ToString());
                if (nr == nrp)
                {
                    umowy.DefaultView.Delete(kk);
                }
                else { nrp = nr; kk++; }
            }


            //;;Wartości usunięte muszą być naprawdę usunięte
            foreach (DataRow row in umowy.Select("", "", DataViewRowState.Deleted))
            {
                umowy.Rows.Remove(row);
            }
            for (int i = umowy.Rows.Count - 1; i >= 0; i--)
            {
            //;Dopisz do listy tych wszystkich których jeszcze nie ma 
            DataRow row = umowy.Rows[i];
            // Each remaining contract, at most one per person, is added to the list; with
            // pNieDopisujOsob all of them are already on it.
            if (!pNieDopisujOsob)
                {
                    KPWyplaty_Osoby_Dopisz(pRejestr, pOkres, pRok, pMiesiac, pNrListy, int.Parse(row["NrEwid"].ToString()), row["TypUmowy"].ToString()[0], row["NrUmowy"].ToString(), pPodstDodat, "");
                }
            }
            // dane is read back from the list itself, so it holds everyone on the list, including
            // people added before this run, not just the filtered contracts.
            DataTable dane = KPWyplatyOsoby.DajWiersze( pOkres, pRejestr, pRok, pMiesiac, pNrListy);
            for (int i = dane.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = dane.Rows[i];
                // 'W' keeps both kinds; any other pPodstDodat keeps only rows whose PodsDodat
                // starts with that same letter.
                if (pPodstDodat != 'W' && row["PodsDodat"].ToString()[0] != pPodstDodat)
                {
                    dane.Rows.Remove(row);
                }
            }
            if (dane.Rows.Count == 0)
            {
                string komunikat = "";
                // Only 'P' gets the basic-contracts text; 'W' and every other value get the
                // additional-contracts text.
                switch (pPodstDodat)
                {
                    case 'P':
                        komunikat = "Po wykonaniu wstępnej weryfikacji okazało się, że nie ma nikogo komu można by wygenerować dane do listy (umowy podstawowe)";
                        break;
                    default:
                        komunikat = "Po wykonaniu wstępnej weryfikacji okazało się, że nie ma nikogo komu można by wygenerować dane do listy (umowy dodatkowe)";
                        break;
                }
                System.Windows.Forms.MessageBox.Show(komunikat, "Lista płac", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (raporter != null)
            {
                // The count given to raporter is the number of list rows the loop will process.
                raporter.RaportPoczatekPracy(dane.Rows.Count);
            }
            // One connection is opened around the whole calculation loop. It is closed even if the
            // loop throws.
            upr.DajDostepBd().OtworzPolaczenie();
            try
            {
                KPLPEtap10Petla(dane, dateb, datee, pWzorzecLP, pRejestr, pRok, pMiesiac, pNrListy, pOkres, pRokNalezny, pMiesNalezny, pPodstDodat, raporter);
            }
            finally
            {
                upr.DajDostepBd().ZamknijPolaczenie();
            }
            // RaportKoniecPracy is reached only when the loop finishes without throwing; the
            // connection is closed either way.
            if (raporter != null)
            {
                raporter.RaportKoniecPracy();
            }
        }
    }

}
