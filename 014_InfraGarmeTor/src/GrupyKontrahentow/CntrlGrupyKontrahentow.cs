/*
 * Opens and controls the customer-group dictionary form and carries out the data work behind it.
 * Each entry point checks the same "XX"/"SLOW"/"GRKTH" permission before it builds a
 * FrmGrupyKontrahentow. The form then calls back into the internal methods to load data, insert,
 * update and delete groups, attach counterparties to a group and edit per-language group names.
 * The field f holds the most recently created main form.
 */
using System;
using C1.Win.C1List;
using System.Windows.Forms;
using Infra.Narzedzia;
using Infra.Utils;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using C1.Win.C1Report;
using C1.Win.C1Preview;
using Wydruki;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;

namespace Infra.GarmeTor.GrupyKontrahentow
{
    [InfraExecutable("Infra", "Grupy kontrahentów")]
    [DbVersion(1, 26)]
    public class CntrlGrupyKontrahentow
    {
        FrmGrupyKontrahentow f;
        Infra.Bezpieczenstwo.Uprawnienia upr;

        public CntrlGrupyKontrahentow(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlGrupyKontrahentow DajUchwyt(Uprawnienia upr)
        {
            return new CntrlGrupyKontrahentow(upr);
        }

        [InfraExecutable("Infra", "Grupy kontrahentów")]
        [InfraPerm("XX", "SLOW", "GRKTH")]
        public void PokazSlownik()
        {
            PokazSlownik(true, null);
        }

        /// <summary>
        /// Without the permission, a message is shown and no form is created. A modal call blocks
        /// until the form closes, while Show returns at once and leaves the form open.
        /// </summary>
        public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("XX", "SLOW", "GRKTH"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            f = new FrmGrupyKontrahentow(this, upr);

            if (modal)
            {
                f.ShowDialog(oknoRodzica);
            }
            else
            {
                f.Show(oknoRodzica);
            }
        }

        /// <summary>
        /// This is the same permission gate as PokazSlownik, but the form's Szukaj supplies the
        /// result. It returns null when the user lacks the permission.
        /// </summary>
        public CustomerGroupHeader Szukaj()
        {
           
                if (!upr.CzyUprawniony("XX", "SLOW", "GRKTH"))
                {
                    OknaDialogowe.BrakUprawnieniaDoFunkcji();
                    return null;
                }
            
            f = new FrmGrupyKontrahentow(this, upr);
            return f.Szukaj();
        }
       

        /// <summary>
        /// Both tables are cleared before the static loaders refill the dataset, so calling this
        /// again replaces the rows instead of adding to them.
        /// </summary>
        internal void GetData(DSGrupyKontrahentow ds)
        {
            ds.XGrKthNag.Clear();
            ds.XGrSyKth.Clear();
            CustomerGroupHeader.DajWszystkoGrupyKontrahentow((System.Data.DataSet)ds);
            XGrSyKth.DajWszystkoGrupyKontrahentow((System.Data.DataSet)ds);
        }

        internal void ModyfikujGrInt(CustomerGroupHeader ent)
        {
            ent.Update();
        }

        internal void DopiszGrInt(CustomerGroupHeader ent)
        {
            ent.Dopisz();
        }

        /// <summary>
        /// The subgroup prompt applies only when the row's group and subgroup codes are equal, the
        /// group uses two levels and CzySaPodgrupy finds subgroups. For example, codes "A"/"A" with
        /// subgroups ask for confirmation, with No as the default, and delete everything only on
        /// Yes. Answering No deletes nothing. Codes "A"/"B", or a group without subgroups, go
        /// straight to Usun.
        /// </summary>
        internal void UsunGrInt(CustomerGroupHeader ent)
        {
            if (ent.GroupCode == ent.SubgroupCode && ent.czy2PoziomyGr.Value && CustomerGroupHeader.CzySaPodgrupy(ent.GroupCode))
            {
                if (MessageBox.Show("Grupa posiada podgrupy. Czy usunąć mimo to?", "Usunąć?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)
                    == DialogResult.Yes)
                {
                    ent.UsunZPodgrupami();
                }
            }
            else
            {
                ent.Usun();
            }
        }

        internal void UsunKthInt(XGrSyKth ent)
        {
            ent.Usun();
        }

        /// <summary>
        /// The dictionary headers are loaded with category 'K' together with all counterparties,
        /// after both tables are cleared to avoid duplicates.
        /// </summary>
        internal void GetDataDopisanieKontrahentaDoGrupy(DSGrupyKontrahentowDopisanieKontrahenta ds)
        {
            ds.XNagObEw.Clear();
            ds.XSlKth.Clear();
            DictionaryHeader.DajWszystkoSingleTableKategoria((System.Data.DataSet)ds, 'K');
            Counterparty.DajWszystko(ds);
        }

        /// <summary>
        /// This shows a separate picker form for the given group and returns whatever its Dopisz
        /// returns.
        /// </summary>
        internal XGrSyKth DopiszKontrahentaDoGrupy(CustomerGroupHeader grupa, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            FrmGrupyKontrahentowDopisanieKontrahenta f = new FrmGrupyKontrahentowDopisanieKontrahenta(this, upr, grupa);

            return f.Dopisz(oknoRodzica);
        }

        internal void DopiszKontrahentaDoGrupyInt(XGrSyKth ent)
        {
            ent.Dopisz();
        }

        /// <summary>
        /// The result is exactly XGrSyKth.CzySaWiersze for the two group codes.
        /// </summary>
        internal bool CzyMozliwaPelnaEdycjaGrupy(string syGrKth1, string syGrKth2)
        {
            return XGrSyKth.CzySaWiersze(syGrKth1, syGrKth2);
        }


        /// <summary>
        /// A failed load of existing translations is reported to the user, leaving the table empty
        /// with no placeholder rows.
        /// </summary>
        internal void GetDataTlumacz(DSGrupyKontrahentow ds, string syJezyka)
        {
            ds.XGrKthNagJez.Clear();
            try
            {
                XGrKthNagJez.DajWszystko(ds, syJezyka);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorWLoad(ex);
                return;
            }
            // The loop walks ds.XGrKthNag as it already stands, so GetData must have filled it
            // first. If that table is empty, no placeholders are added. Each group without a
            // translation row in this language gets one keyed by its two codes, seeded with the
            // group's base name NzGrKth and stamped with the current time.
            foreach(DSGrupyKontrahentow.XGrKthNagRow row in ds.XGrKthNag.Rows)
            {
                if (ds.XGrKthNagJez.FindBySyJezykaSyGrKthSyGrKth2(syJezyka, row.SyGrKth, row.SyGrKth2) == null)
                {
                    ds.XGrKthNagJez.AddXGrKthNagJezRow(syJezyka,
                       row.SyGrKth, row.SyGrKth2,
                       row.NzGrKth, "",
                        "Brak", DateTime.Now);
                }
            }
        }


        internal void GetDataJezyki(DSGrupyKontrahentow ds)
        {
            ds.XJezyki.Clear();
            Language.DajWszystkoBezPL(ds);
        }

        /// <summary>
        /// This works as an insert-or-update keyed by language and both group codes. A missing
        /// record is created with the row's translated name, the current login and the current
        /// time. An existing one has its operator, timestamp and name overwritten and is then saved
        /// with Modyfikuj.
        /// </summary>
        internal void AktualizacjaJezyk(DSGrupyKontrahentow.XGrKthNagJezRow row)
        {


            XGrKthNagJez enti = XGrKthNagJez.DajObiekt(row.SyJezyka, row.SyGrKth, row.SyGrKth2);
                    if (enti == null)
                    {
                        enti = new XGrKthNagJez(row.SyJezyka, row.SyGrKth, row.SyGrKth2, row.NzGrKthJez,
                            upr.Login, DateTime.Now);
                        enti.Dopisz();
                    }
                    else
                    {
            enti.oper = upr.Login;
            enti.dataCzas = DateTime.Now;
            enti.nzGrKthJez = row.NzGrKthJez;
                        enti.Modyfikuj();
                    }
        }
    }
}
