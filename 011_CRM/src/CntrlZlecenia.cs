/*
 * Drives the CRM order dialogs and data. It loads order headers, positions and add-on rows into
 * grid datasets, and totals quantities per date and product group. It assigns contractors to
 * subgroups under a group named by a global parameter, and turns one or several ready orders into
 * a single invoice. Several fields carry state between calls: grupaHandlowcy, set in the
 * constructor, feeds the grid query and the group methods, and statusy, dataZamOD and dataZamDO
 * filter DajDaneDoGrida. statusOld must be set before an edit form runs, because
 * ZapiszHistorieZmianaStatusu compares against it afterwards. crmZlecNag must be set before
 * DajStartZlecPozWart or UstawLpPozycji is called, and crmZlecPozDod before add-ons are modified.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.GarmeTor.GrupyKontrahentow;
using System.Data.SqlClient;

namespace CRM
{
    #region SLOWNIK Zlecenia
    /// <summary>
    /// Slownik zlecen
    /// </summary>
    [InfraExecutable("Infra", "CRM")]
    [DbVersion(2, 71)]
    public class CntrlZlecenia
    {
        /// <summary>
        /// uprawnienia
        /// </summary>
        Uprawnienia upr;
        /// <summary>
        /// wyszukiwanie w slowniku:
        /// wg daty zlec od... do ...
        /// wg statusow  statusy 
        /// </summary>
        public string statusy = "";
        /// <summary>
        /// While this stays at DateTime.MinValue, DajDaneDoGrida adds no date condition at all.
        /// Once it is changed, both bounds are compared inclusively against zam.DataZlec as
        /// yyyy-MM-dd text.
        /// </summary>
        public DateTime dataZamOD = DateTime.MinValue;
        /// <summary>
        /// Read only when dataZamOD has been changed. Changing just this upper bound filters
        /// nothing.
        /// </summary>
        public DateTime dataZamDO = DateTime.MaxValue;
        /// <summary>
        /// wskazanie edycja - oczy
        /// </summary>
        public bool edycja;
        /// <summary>
        /// obiekt: zlecen-nag
        /// </summary>
        public CRMZlecNag crmZlecNag;
        /// <summary>
        /// obiekt: zlecen-poz
        /// </summary>
        public CRMZlecPoz crmZlecPoz;
        /// <summary>
        /// obiekt: zlecen-poz dodatki
        /// </summary>
        public CRMZlecPozDodatki crmZlecPozDod;
        /// <summary>
        /// aktualny okres
        /// </summary>
        public int okresO;
        /// <summary>
        /// obiekt: zamowienia
        /// </summary>
        public CRMZamow crmZamow;
        /// <summary>
        /// grupa z CRM.CRMParGlob o nazwie "ZLECGRUPAREALIZUJE"
        /// </summary>
        public string grupaHandlowcy = "";
        /// <summary>
        /// czy jest to platforma MELVONIA (zablokuj sciezke email)
        /// </summary>
        public bool MELVONIA = false;
        /// <summary>
        /// stan zlecenia przed zmiana statusu
        /// </summary>
        public string statusOld = "";
        #region konstruktory
        /// <summary>
        /// Konsturktor
        /// </summary>
        public CntrlZlecenia(Uprawnienia pUpr)
        {
            // The permissions object is kept for the permission checks, for every form opened here
            // and for database access through DajDostepBd.
            this.upr = pUpr;
            //wyliczanie okresu
            Infra.GarmeTor.XOkresy ob = Infra.GarmeTor.XOkresy.DajOkresDlaDaty(DateTime.Today, true);
            // Remembers the period that contains today's date, as returned by
            // XOkresy.DajOkresDlaDaty with its second argument true.
            this.okresO = ob.okresO;

            // When the ZLECGRUPAREALIZUJE parameter is missing, grupaHandlowcy stays empty.
            // DajGrupeKth and ZmienGrupeKth then return null, and the grid query joins XGrSyKth on
            // an empty group code.
            CRMParGlob par = CRMParGlob.DajObiekt("ZLECGRUPAREALIZUJE");
            if (par != null)
            {
                this.grupaHandlowcy = par.wartoscParam;
            }

            // Only "T", in any case, turns MELVONIA on.
            MELVONIA = CRMParGlob.DajWartoscString("CZYEMAT").ToUpper() == "T";
        }
        /// <summary>
        /// Wymagany przy Goldbiksach + ASP.NET standardowy, prosty konstruktor
        /// </summary>
        public static CntrlZlecenia DajUchwyt(Infra.Bezpieczenstwo.Uprawnienia pUpr)
        {
            // Each call builds a new controller with its own filter fields, period and parameter
            // values, so nothing is shared between handles.
            return new CntrlZlecenia(pUpr);
        }
        #endregion konstruktory
        /// <summary>
        /// The permission is checked again at run time. Without CRM/ZLECENIA/WIDOK the standard
        /// no-permission dialog is shown and no form opens.
        /// </summary>
        [InfraExecutable("Infra", "CRM: Zlecenia")]
        [InfraPerm("CRM", "ZLECENIA", "WIDOK")]
        public void PokazSlownik()
        {
            if (!this.upr.CzyUprawniony("CRM", "ZLECENIA", "WIDOK"))
            {
                Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            FrmZlecenia FrmZlecenia = new FrmZlecenia(upr, this);

            // The list form is shown modally and its result is not used. All further work is done
            // by the form calling back into this controller.
            System.Windows.Forms.DialogResult od = FrmZlecenia.ShowDialog();
        }
        #endregion SLOWNIK Zlecenia

        /// <summary>
        /// dane do slownika
        /// </summary>
        public DataSet DajGrupyProduktow(DSCRMGrupyProduktow ds)
        {
            // Clearing first keeps repeated calls on the same dataset from piling up rows.
            ds.CRMGrupyProduktow.Clear();
            // A synthetic row, code " RAZEM" with a leading space and text "Wszystkie grupy", is
            // added before the real groups are loaded from the database.
            ds.CRMGrupyProduktow.AddCRMGrupyProduktowRow(" RAZEM", 0, "Wszystkie grupy", "", DateTime.Today);
            CRMGrupyProduktow.DajWszystko(ds);
            return ds;
        }

        /// <summary>
        /// Builds quantity totals for orders in the date range. StatDaty gets one key per order
        /// date plus " Razem", and StatGrupy gets one cell per (date, group) pair plus " Razem"
        /// totals. Example: on date D, one position of group A with quantity 3 and one of group B
        /// with quantity 2 give (Razem,Razem)=5, (Razem,A)=3, (Razem,B)=2, (D,Razem)=5, (D,A)=3 and
        /// (D,B)=2.
        /// </summary>
        public DataSet DajSumyZaOkres(DateTime pDataOd, DateTime pDatado, DSZlecenia ds)
        {
            // Both statistic tables are emptied first, so each call reflects only the given range.
            ds.StatDaty.Clear();
            ds.StatGrupy.Clear();
            DataTable dt = new DataTable();
            DataTable dt1 = CRMZlecNag.DajZPrzedzialuDat(pDataOd, pDatado);
            // Orders without positions never enter the inner loop, so they create no date row and
            // add nothing.
            foreach (DataRow row in dt1.Rows)
            {
                CRMZlecNag zam = CRMZlecNag.DataRow2CRMZlecNag(row);
                DataSet dsPoz = new DataSet();
                // Positions are read one order at a time into a fresh dataset. The first table of
                // that dataset holds the rows.
                CRMZlecPoz.DajWszystko(dsPoz, zam.nrZlec);
                foreach (DataRow rowPoz in dsPoz.Tables[0].Rows)
                {
                    CRMZlecPoz zamPoz = CRMZlecPoz.DataRow2CRMZlecPoz(rowPoz);
                    // The " Razem" date key is created on first use. Its leading space keeps it
                    // apart from any yyyy-MM-dd key.
                    DSZlecenia.StatDatyRow statDR = ds.StatDaty.FindByKodData(" Razem");
                    if (statDR == null)
                    {
                        statDR = ds.StatDaty.NewStatDatyRow();
                        statDR.KodData = " Razem";
                        ds.StatDaty.AddStatDatyRow(statDR);
                    }
                    // dataZlec must have a value, because .Value on a null nullable throws
                    // InvalidOperationException. The date is formatted as yyyy-MM-dd for every key
                    // in both tables.
                    statDR = ds.StatDaty.FindByKodData(zam.dataZlec.Value.ToString("yyyy-MM-dd"));
                    if (statDR == null)
                    {
                        statDR = ds.StatDaty.NewStatDatyRow();
                        statDR.KodData = zam.dataZlec.Value.ToString("yyyy-MM-dd");
                        ds.StatDaty.AddStatDatyRow(statDR);
                    }
                    // Each of the four StatGrupy cells is found by its (KodData, Grupa) key,
                    // created with Ilosc 0 if absent, and then increased. The order of the four
                    // blocks does not matter.
                    DSZlecenia.StatGrupyRow grDR = ds.StatGrupy.FindByKodDataGrupa(" Razem", " Razem");
                    if (grDR == null)
                    {
                        grDR = ds.StatGrupy.NewStatGrupyRow();
                        grDR.KodData = " Razem";
                        grDR.Grupa = " Razem";
                        grDR.Ilosc = 0;
                        ds.StatGrupy.AddStatGrupyRow(grDR);
                    }
                    // ilosc must have a value on every position, or .Value throws.
                    grDR.Ilosc = grDR.Ilosc + zamPoz.ilosc.Value;
                    // The group key is the position's own kodGrupyProduktow, not the header's
                    // group.
                    DSZlecenia.StatGrupyRow grDR2 = ds.StatGrupy.FindByKodDataGrupa(" Razem", zamPoz.kodGrupyProduktow);
                    if (grDR2 == null)
                    {
                        grDR2 = ds.StatGrupy.NewStatGrupyRow();
                        grDR2.KodData = " Razem";
                        grDR2.Grupa = zamPoz.kodGrupyProduktow;
                        grDR2.Ilosc = 0;
                        ds.StatGrupy.AddStatGrupyRow(grDR2);
                    }
                    grDR2.Ilosc = grDR2.Ilosc + zamPoz.ilosc.Value;
                    DSZlecenia.StatGrupyRow grDR3 = ds.StatGrupy.FindByKodDataGrupa(zam.dataZlec.Value.ToString("yyyy-MM-dd"), " Razem");
                    if (grDR3 == null)
                    {
                        grDR3 = ds.StatGrupy.NewStatGrupyRow();
                        grDR3.KodData = zam.dataZlec.Value.ToString("yyyy-MM-dd");
                        grDR3.Grupa = " Razem";
                        grDR3.Ilosc = 0;
                        ds.StatGrupy.AddStatGrupyRow(grDR3);
                    }
                    grDR3.Ilosc = grDR3.Ilosc + zamPoz.ilosc.Value;
                    DSZlecenia.StatGrupyRow grDR4 = ds.StatGrupy.FindByKodDataGrupa(zam.dataZlec.Value.ToString("yyyy-MM-dd"), zamPoz.kodGrupyProduktow);
                    if (grDR4 == null)
                    {
                        grDR4 = ds.StatGrupy.NewStatGrupyRow();
                        grDR4.KodData = zam.dataZlec.Value.ToString("yyyy-MM-dd");
                        grDR4.Grupa = zamPoz.kodGrupyProduktow;
                        grDR4.Ilosc = 0;
                        ds.StatGrupy.AddStatGrupyRow(grDR4);
                    }
                    grDR4.Ilosc = grDR4.Ilosc + zamPoz.ilosc.Value;
                }
            }
            return ds;
        }
        /// <summary>
        /// Whatever dataset CRMStatusyRealizacji.DajWszystko returns is passed back, so the caller
        /// should use the return value and not rely on its argument.
        /// </summary>
        public DataSet DajStatusy(DataSet ds)
        {
            ds = CRMStatusyRealizacji.DajWszystko(ds);
            return ds;
        }

        /// <summary>
        /// grupy przydzialu handlowca
        /// </summary>
        public DataSet DajGrupyKontrah(DSGrupyKontrahentow ds)
        {
            // Only the XGrSyKth table is cleared here. The groups belonging to grupaHandlowcy are
            // then loaded into it.
            ds.XGrSyKth.Clear();
            //scalanie z glownym slownikiem
            XGrKthNag.DajWszystkoGrupyKontrahentow(this.grupaHandlowcy, ds);
            return ds;
        }
        /// <summary>
        /// Pobierz grupe dla kontrahenta
        /// </summary>
        /// <param name="pSySlow"></param>
        /// <param name="pSyKth"></param>
        /// <returns></returns>
        public string DajGrupeKth(string pSySlow, string pSyKth)
        {
            // With no group configured there is nothing to look up, and null means "no
            // assignment".
            if (string.IsNullOrEmpty(this.grupaHandlowcy)) return null;

            DataSet ds = new DataSet();
            // Only the first returned row decides the contractor's group, read from its SyGrKth2
            // column.
            ds = XGrSyKth.DajWszystkoSySlowSyKth(this.grupaHandlowcy, pSySlow, pSyKth, ds);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0]["SyGrKth2"].ToString();
            }
            return null;
        }
        /// <summary>
        /// Zmien grupe kontrahenta (Realizuje)
        /// </summary>
        /// <param name="pSySlow"></param>
        /// <param name="pSyKth"></param>
        /// <param name="pSyGrup2"></param>
        /// <returns></returns>
        public string ZmienGrupeKth(string pSySlow, string pSyKth, string pSyGrup2)
        {
            // Returns the group in effect after the call: null when no group is configured, the
            // new group when changed or newly added, or the old group when the user declines.
            if (string.IsNullOrEmpty(this.grupaHandlowcy)) return null;

            DataSet ds = new DataSet();
            ds = XGrSyKth.DajWszystkoSySlowSyKth(this.grupaHandlowcy, pSySlow, pSyKth, ds);

            // With no assignment yet, a new one is added without asking; choosing the group itself
            // (no assignment) adds nothing.
            if (ds.Tables[0].Rows.Count <= 0)
            {
                XGrSyKth newXGrSyKth = new XGrSyKth()
                {
                    syGrKth = this.grupaHandlowcy,
                    sySlow = pSySlow,
                    syKth = pSyKth,
                    syGrKth2 = pSyGrup2
                };
                if (pSyGrup2 != this.grupaHandlowcy) { newXGrSyKth.Dopisz(); }
                // pSyGrup2 is returned even when it equals grupaHandlowcy and nothing was stored.
                return pSyGrup2;
            }
            string syGrKth2 = ds.Tables[0].Rows[0]["SyGrKth2"].ToString();

            // Choosing the group already assigned writes nothing and asks nothing.
            if (syGrKth2 == pSyGrup2) { return pSyGrup2; }

            string pytanie = "Wykonać zmianę przydziału kontrahenta?";
            // Selecting the top group itself means "no assignment", so the question asks about
            // removing the assignment instead of changing it.
            if (pSyGrup2 == this.grupaHandlowcy) { pytanie = "Usunąć przydział kontrahenta?"; }
            if (System.Windows.Forms.MessageBox.Show(pytanie, "Zdecyduj", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
                == System.Windows.Forms.DialogResult.Yes)
            {
                // Only the first assignment row is rebuilt into an entity. Any further rows are
                // handled by the loop below.
                XGrSyKth ent = XGrSyKth.DataRow2XGrSyKth(ds.Tables[0].Rows[0]);
                //zmien pierwszy obiekt
                if (pSyGrup2 == this.grupaHandlowcy)
                {
                    ent.Usun();
                }
                else
                {
                    // The row is deleted and then added again with the new SyGrKth2, instead of
                    // being modified in place.
                    ent.Usun();
                    ent.syGrKth2 = pSyGrup2;
                    ent.Dopisz();
                }
                //usun pozostale
                for (int i = 1; i < ds.Tables[0].Rows.Count; i++)
                {
                    ent = XGrSyKth.DataRow2XGrSyKth(ds.Tables[0].Rows[i]);
                    ent.Usun();
                }
                return pSyGrup2;
            }
            else
            {
                // On "No" the stored group is returned unchanged, so the caller can show the old
                // value again.
                return syGrKth2;
            }
        }

        #region Zlecenia
        /// <summary>
        /// dane do grida
        /// </summary>
        public DSZlecenia DajDaneDoGrida(DSZlecenia ds, string pNrZlec)
        {
            // Both header and position tables are emptied, because the fills below only append.
            ds.CRMZlecNag.Clear();
            ds.CRMZlecPoz.Clear();

            // A missing USLUGI parameter leaves this false. bool.TryParse also leaves it false for
            // any text other than true or false, in any letter case.
            bool czyGrupaZawieraUslugi = false;
            if (CRMParGlob.CzyIstnieje("USLUGI"))
            {
                bool.TryParse(CRMParGlob.DajObiekt("USLUGI").wartoscParam, out czyGrupaZawieraUslugi);
            }
            // By default the Realizuje column comes from the contractor's assignment under
            // grupaHandlowcy, as a single space when there is none. With USLUGI true it is the
            // order's own Realizuje column instead.
            string jezszerealizujecoalcieku = "coalesce(XGrSyKth.SyGrKth2, ' ') Realizuje,";
            if (czyGrupaZawieraUslugi) { jezszerealizujecoalcieku = "zam.Realizuje Realizuje,"; }


            #region naglowki
            string waru = "";
            // Header query. Parameter @0 is grupaHandlowcy in the XGrSyKth join. SaZalaczniki is a
            // bit telling whether any attachment row exists. IdZamow is right-aligned in 10
            // characters, or shown as '- - - - -' when the order has no customer-order link.
            string sqlq = @"Select zam.nrZlec, zam.nrZlecNumer, zam.kodGrupyProduktow, zam.dataZlec, zam.dataRealizacji, zam.symbolZaplaty, zam.terminZaplaty, " + jezszerealizujecoalcieku + @"
                                zam.statusRealizacji, zam.okresO, 
                                zam.ZakladRealiz,
                                zam.platnikSySlow, zam.platnikSyKth, zam.platnikIdMedia, 
                                zam.platnikIdMediaTel, zam.zaplacono, zam.uwagi, zam.zrodlo, zam.zrodloNick, zam.syWaluty, zam.wartoscZlec, zam.syJezyka, 
                                zam.oper, zam.dataCzas, 
                                coalesce(plat.NaSkrKth,'') PlatnikNazwaSkr, 
                                coalesce(pmedia.Zawartosc, '') PlatnikKontakt,
                                coalesce(statusy.Nazwa,'') StatusNazwa,
                                coalesce(grupa.Nazwa, ' ') NazwaGrupyProduktow,
                                convert(bit,(case when exists(select * from CRMZalaczniki zal where zal.NrZlec=zam.NrZlec) then 1 else 0 end)) SaZalaczniki,
                                (case when sz.IdZamow is null then '- - - - -' else right('          '+convert(varchar,sz.IdZamow),10) end) IdZamow,
                                zam.KategoriaKolor, 
                                coalesce(zam.RejestrFaktur,'') RejestrFaktur, coalesce(zam.NrFaktury,0) NrFaktury, 
                                coalesce(zam.RokSprzedazy,0) RokSprzedazy, coalesce(zam.MiesiacSprzedazy,0) MiesiacSprzedazy,
                                zamow.NrZamowNumer
                            from CRMZlecNag zam
                                left outer join CRMGrupyProduktow as grupa on zam.KodGrupyProduktow=grupa.Kod
                                left outer join XSlKth as plat on zam.PlatnikSyslow=plat.SySlow and zam.PlatnikSyKth=plat.SyKth
                                left outer join XMedia as pmedia on zam.PlatnikSyslow=pmedia.SySlow and zam.PlatnikSyKth=pmedia.SyKth and zam.PlatnikIdMedia=pmedia.IdMedia
                                left outer join CRMZamow_Zlec as sz on zam.NrZlec=sz.NrZlec
                                left outer join CRMZamow as zamow on zamow.IdZamow=sz.IdZamow
                                left outer join XGrSyKth on XGrSyKth.SyGrKth=@0 and XGrSyKth.SySlow=zam.PlatnikSySlow and XGrSyKth.SyKth=zam.PlatnikSyKth
                                left outer join CRMStatusyRealizacji as statusy on zam.StatusRealizacji=statusy.StatusSymbol";
            if (this.dataZamOD != DateTime.MinValue)
            {
                // Dates are written into the SQL as yyyy-MM-dd literals, and both ends are
                // inclusive.
                waru = "zam.DataZlec>='" + this.dataZamOD.ToString("yyyy-MM-dd") + "' and zam.DataZlec<='" + this.dataZamDO.ToString("yyyy-MM-dd") + "'";
            }
            // The WHERE clause is assembled from up to two parts, joined with " and " only when
            // both are present.
            if (waru.Length > 0 || this.statusy.Length > 0)
            {
                sqlq = sqlq + " where ";
                if (this.statusy.Length > 0)
                {
                    // statusy is inserted right after "in", so it must already hold a
                    // parenthesised SQL list, for example ('A','B').
                    sqlq = sqlq + "zam.StatusRealizacji in " + this.statusy;
                }
                if (waru.Length > 0 && this.statusy.Length > 0)
                {
                    sqlq = sqlq + " and ";
                }
                if (waru.Length > 0)
                {
                    sqlq = sqlq + waru;
                }
            }
            // pNrZlec must not be null, since its Length is read. An empty string means all orders
            // that match the other filters.
            if (pNrZlec.Length > 0)
            {
                if (waru.Length > 0 || this.statusy.Length > 0)
                {
                    sqlq = sqlq + " and ";
                }
                else
                {
                    sqlq = sqlq + " where ";
                }
                sqlq = sqlq + "zam.NrZlec=@1";
            }
            DostepBd bd = upr.DajDostepBd();
            // Both values are always passed by position: grupaHandlowcy as @0 and pNrZlec as @1,
            // even when the query does not mention @1.
            bd.PolDajDS_DA(sqlq, "CRMZlecNag", ds, this.grupaHandlowcy, DbType.AnsiString, this.grupaHandlowcy.Length,
                pNrZlec, DbType.AnsiString, pNrZlec.Length);
            #endregion naglowki
            #region Pozycje
            // Position query. NrKol is fixed at 0 for product positions, which tells them apart
            // from the add-on rows loaded next into the same table.
            sqlq = @"Select poz.*, coalesce(produkty.Nazwa, '') NazwaProduktu, 
                                coalesce(zam.SyWaluty, ' ') SyWaluty,
                                0 NrKol
                            from CRMZlecPoz poz
                                left outer join CRMZlecNag as zam on zam.NrZlec=poz.NrZlec
                                left outer join CRMProdukty as produkty on poz.KodGrupyProduktow=produkty.KodGrupy and poz.KodProduktu=produkty.KodProduktu";
            // The same status and date filters are repeated, applied through the joined header
            // zam, so the positions match the headers just loaded.
            string waru2 = "";
            if (waru.Length > 0 || this.statusy.Length > 0)
            {
                waru2 = " where ";
                if (this.statusy.Length > 0)
                {
                    waru2 = waru2 + "zam.StatusRealizacji in " + this.statusy;
                }
                if (waru.Length > 0 && this.statusy.Length > 0)
                {
                    waru2 = waru2 + " and ";
                }
                if (waru.Length > 0)
                {
                    waru2 = waru2 + waru;
                }
            }
            if (pNrZlec.Length > 0)
            {
                if (waru2 == "")
                {
                    waru2 = " where ";
                }
                else
                {
                    waru2 = waru2 + " and ";
                }
                // Here the order number is @0, because this query receives only that one
                // parameter.
                waru2 = waru2 + " poz.NrZlec=@0";
            }
            bd.PolDajDS_DA(sqlq + waru2, "CRMZlecPoz", ds, pNrZlec, DbType.AnsiString, pNrZlec.Length);

            // Add-ons are shaped like positions and appended to the same CRMZlecPoz table. Group
            // and product codes are empty, the name comes from pozycja, and the price from
            // CenaProcent. Quantity and the gross flag come from the parent position matched on
            // NrZlec and Lp, and NrKol is the add-on's own.
            sqlq = @"Select poz.NrZlec, poz.Lp, '' KodGrupyProduktu, '' KodProduktu,
                                poz.pozycja NazwaProduktu, pozycja.Ilosc, poz.CenaProcent Cena, pozycja.CzyCenaBrutto, poz.OkresOVat,
                                poz.PozVat, poz.Oper, poz.DataCzas, poz.NrKol,
                                coalesce(zam.SyWaluty, ' ') SyWaluty
                            from CRMZlecPozDodatki poz
                                left outer join CRMZlecPoz as pozycja on pozycja.NrZlec=poz.NrZlec and pozycja.Lp=poz.Lp
                                left outer join CRMZlecNag as zam on zam.NrZlec=poz.NrZlec";
            // The add-on query reuses waru2, which refers to zam and poz. Both aliases exist in
            // this query as well.
            bd.PolDajDS_DA(sqlq + waru2, "CRMZlecPoz", ds, pNrZlec, DbType.AnsiString, pNrZlec.Length);
            #endregion Pozycje
            return ds;
        }
        /// <summary>
        /// Dodaj zlecenie
        /// </summary>
        public CRMZlecNag Dodaj(string pSyJezyka, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // Clearing statusOld means any non-empty status of the new order counts as a change,
            // so a "Nowe zlecenie." history entry is written. A null result from the form writes
            // nothing.
            statusOld = "";
            using (var frmZlecenie = new FrmZleceniaDM(this.upr, this))
            {
                var wynik = frmZlecenie.Dodaj(pSyJezyka, oknoRodzica);
                ZapiszHistorieZmianaStatusu(wynik, "Nowe zlecenie.   ");
                return wynik;
            }
        }
        /// <summary>
        /// modyfikuj wyslanie
        /// </summary>
        public CRMZlecNag Modyfikuj(CRMZlecNag ent, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // The status before editing is remembered so that both the history entry and the
            // e-mail prompt react only to an actual status change.
            statusOld = ent.statusRealizacji;

            using (var frmZlecenieEm = new FrmZleceniaDM(this.upr, this))
            {
                // false opens the form in edit mode, while Pokaz passes true for view-only mode.
                var wynik = frmZlecenieEm.Modyfikuj(ent, false, oknoRodzica);
                ZapiszHistorieZmianaStatusu(wynik, "Zmiana zlecenia. ");
                // The e-mail prompt comes after the history entry and only when the form returned
                // an order whose status differs.
                if (wynik != null && statusOld != wynik.statusRealizacji)
                {
                    WyslijMailZmianaStatusu(wynik, oknoRodzica);
                }
                return wynik;
            }
        }
        /// <summary>
        /// pokaz wyslanie
        /// </summary>
        public CRMZlecNag Pokaz(CRMZlecNag ent, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // The view-only call writes no history and sends no e-mail, because the status cannot
            // change.
            var frmZlecenieEm = new FrmZleceniaDM(this.upr, this);
            var wynik = frmZlecenieEm.Modyfikuj(ent, true, oknoRodzica);
            return wynik;
        }
        /// <summary>
        /// pokaz historie wyslanie
        /// </summary>
        public void PokazHistorie(string pNrZlec, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // The history form gets this controller and loads its entries through DajHistorie.
            var frm = new FrmZleceniaHistoria(this.upr, this);
            frm.Pokaz(pNrZlec, oknoRodzica);
        }
        /// <summary>
        /// statystyka ilosci
        /// </summary>
        public void StatIlosci(System.Windows.Forms.IWin32Window oknorodzica)
        {
            // The statistics form gets this controller and can call DajSumyZaOkres and
            // DajGrupyProduktow.
            var frm = new FrmZlecStatIlosci(this.upr, this);
            frm.Pokaz(oknorodzica);
        }
        /// <summary>
        /// modyfikuj/pokaz status
        /// </summary>
        public CRMZlecNag Status(CRMZlecNag ent, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // Same pattern as Modyfikuj, but the dedicated status form does the editing.
            statusOld = ent.statusRealizacji;

            var frmZlecenieStatus = new FrmZleceniaStatus(this.upr, this);
            var wynik = frmZlecenieStatus.Status(ent, oknoRodzica);
            ZapiszHistorieZmianaStatusu(wynik, "Zmiana statusu.  ");
            if (wynik != null && statusOld != wynik.statusRealizacji)
            {
                WyslijMailZmianaStatusu(wynik, oknoRodzica);
            }
            return wynik;
        }
        /// <summary>
        /// modyfikuj/pokaz status grupowo
        /// </summary>
        public void StatusGrupowo(ArrayList entArray, string statusPocz, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // The group status form returns one final status for all orders passed in the list.
            var frmZlecenieStatus = new FrmZleceniaStatusGrupowo(this.upr, this);
            var statusKoniec = frmZlecenieStatus.Status(statusPocz, entArray, oknoRodzica);
            // All orders receive the same final status. statusOld is set to each order's status
            // before the change, and the history is compared against it.
            if (statusKoniec != statusPocz)
            {
                // Each element must be a CRMZlecNag, or the cast throws. Unlike Status, no e-mail
                // is offered here.
                for (int i = 0; i < entArray.Count; i++)
                {
                    var entZleceniaNag = (CRMZlecNag)entArray[i];
                    statusOld = entZleceniaNag.statusRealizacji;
                    entZleceniaNag.statusRealizacji = statusKoniec;
                    // Each order is saved on its own. A failure part-way leaves the earlier orders
                    // already changed.
                    entZleceniaNag.Modyfikuj();
                    ZapiszHistorieZmianaStatusu(entZleceniaNag, "Zmiana statusu.  ");
                }
            }
        }
        /// <summary>
        /// Writes a STATUS history entry when the order exists and its status differs from
        /// statusOld. Example: statusOld "A" and a new status whose name is "Nowy" with pOpis
        /// "Zmiana statusu.  " give the text "Zmiana statusu.  Status: Nowy". The new status must
        /// exist in CRMStatusyRealizacji, because its name is read without a check.
        /// </summary>
        public void ZapiszHistorieZmianaStatusu(CRMZlecNag wynik, string pOpis)
        {
            if (wynik != null)
            {
                if (this.statusOld != wynik.statusRealizacji)
                {
                    CRMZlecHistoria zlecHist = new CRMZlecHistoria()
                    {
                        nrZlec = wynik.nrZlec,
                        opis = pOpis + "Status: " + CRMStatusyRealizacji.DajObiekt(wynik.statusRealizacji).nazwa,
                        typZmiany = "STATUS"
                    };
                    zlecHist.Dopisz();
                }
            }
        }
        /// <summary>
        /// wyslij email zmiana statusu
        /// </summary>
        void WyslijMailZmianaStatusu(CRMZlecNag ent, System.Windows.Forms.IWin32Window oknoRodzica)
        {            
            // The status must exist and czyMailPrzyStarcie must have a value, since .Value is read
            // directly.
            CRMStatusyRealizacji statEnt = CRMStatusyRealizacji.DajObiekt(ent.statusRealizacji);
            // The e-mail is only offered, and only for statuses that require it. The MELVONIA flag is
            // not checked here.
            if (statEnt.czyMailPrzyStarcie.Value)
            {
                if (System.Windows.Forms.MessageBox.Show("Zmiana statusu na '" + statEnt.nazwa + "' wymaga wysłania email-a." +
                    System.Environment.NewLine + System.Environment.NewLine + "Przejść do wysyłania email-a?", "Zdecyduj",
                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
                == System.Windows.Forms.DialogResult.Yes)
                {
                    // The e-mail controller is tied to the payer contractor and to this order
                    // (doZlecenia true) before its window opens.
                    CntrlEMail CntrlEMail = new CntrlEMail(this.upr, ent.platnikSySlow, ent.platnikSyKth);
                    CntrlEMail.syKth = ent.platnikSyKth;
                    CntrlEMail.sySlow = ent.platnikSySlow;
                    CntrlEMail.crmZlecNag = ent;
                    CntrlEMail.doZlecenia = true;
                    CntrlEMail.Pokaz(oknoRodzica);
                }
            }
        }

        #region ZlecenPoz
        /// <summary>
        /// Dodaj pozycje
        /// </summary>
        public CRMZlecPoz DodajPoz(System.Windows.Forms.IWin32Window oknoRodzica, bool pDopisanieDodatkow)
        {
            // In add-on mode the form adds the add-on itself and null is returned. Otherwise the
            // new product position, or whatever the form returns, goes back to the caller.
            if (pDopisanieDodatkow)
            {
                var frmZlecenieEm = new FrmZleceniaPozDodDM(this.upr, this);
                frmZlecenieEm.Dodaj(oknoRodzica);
                return null;
            }
            else
            {
                var frmZlecenieEm = new FrmZleceniaPozDM(this.upr, this);
                return frmZlecenieEm.Dodaj(oknoRodzica);
            }
        }
        /// <summary>
        /// modyfikuj wyslanie
        /// </summary>
        public CRMZlecPoz ModyfikujPoz(CRMZlecPoz ent, System.Windows.Forms.IWin32Window oknoRodzica, bool pModyfikacjaDodatkow)
        {
            if (pModyfikacjaDodatkow)
            {
                var frmZlecenieEm = new FrmZleceniaPozDodDM(this.upr, this);
                // In add-on mode the crmZlecPozDod field is edited, not ent, so that field must be
                // set before this call.
                frmZlecenieEm.Modyfikuj(crmZlecPozDod, oknoRodzica);
                return null;
            }
            else
            {
                var frmZlecenieEm = new FrmZleceniaPozDM(this.upr, this);
                return frmZlecenieEm.Modyfikuj(ent, oknoRodzica);
            }
        }

        public System.Data.DataTable WybierzPozycjeDoFaktury(DataSet ds, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // The selection form gets the dataset of ready orders and is shown modally, centred on
            // its parent.
            FrmWyborDoFaktury FrmWyborDoFaktury = new FrmWyborDoFaktury(this.upr, ds);
            FrmWyborDoFaktury.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            FrmWyborDoFaktury.ShowDialog(oknoRodzica);
            // The table the form leaves in dt is returned as is. WystawFakture reads its
            // Fakturowac and NrZlec columns.
            return FrmWyborDoFaktury.dt;
        }

        /// <summary>
        /// Start zlecPozWart
        /// </summary>
        public void DajStartZlecPozWart(DataSet ds, string pNazwaTabeli, string pKodProduktu, bool pEdycja, CRMZlecPoz pCRMZamPoz)
        {
            // Loads the product's parameter definitions in presentation order into pNazwaTabeli.
            // The group comes from crmZlecNag, which must be set.
            DostepBd bd = upr.DajDostepBd();

            string sql = "";
            // In edit mode the stored values of position (nrZlec, lp) are left-joined, so
            // parameters without a saved value come back with null Wartosc. A new position gets
            // empty strings instead.
            if (pEdycja)
            {
                sql = @"Select par.LpPrezentacji LpPrezentacji, par.Kod KodPar, par.Nazwa NazwaPar, par.Typ TypPar, 
                                par.TypWartosci TypWartosciPar, 
                                par.KodSlownika KodSlownikaPar, par.Precyzja PrecyzjaWart, par.Wyrazenie Wyrazenie,
                                wart.Wartosc Wartosc, wart.KodWgSlow KodWgSlow
                            from CRMProduktyPar par
                                left outer join CRMZlecPozWart as wart on wart.NrZlec=@2 and wart.lp=@3 and wart.KodPar=par.Kod
                                where par.KodGrupy=@0 and par.KodProduktu=@1
                                order by par.LpPrezentacji";
                // Parameters bind by position: @0 group, @1 product, @2 order number, @3 position
                // lp as Int16. lp must have a value.
                bd.PolDajDS_DA(sql, pNazwaTabeli, ds,
                this.crmZlecNag.kodGrupyProduktow, DbType.AnsiString, this.crmZlecNag.kodGrupyProduktow.Length, pKodProduktu, DbType.AnsiString, pKodProduktu.Length,
                    pCRMZamPoz.nrZlec, DbType.AnsiString, pCRMZamPoz.nrZlec.Length, pCRMZamPoz.lp.Value, DbType.Int16, 16);
            }
            else
            {
                sql = @"Select par.LpPrezentacji LpPrezentacji, par.Kod KodPar, par.Nazwa NazwaPar, par.Typ TypPar, 
                                par.TypWartosci TypWartosciPar, 
                                par.KodSlownika KodSlownikaPar, par.Precyzja PrecyzjaWart, par.Wyrazenie Wyrazenie,
                                '' Wartosc, '' KodWgSlow
                            from CRMProduktyPar par
                                where KodGrupy=@0 and KodProduktu=@1
                                order by par.LpPrezentacji";
                bd.PolDajDS_DA(sql, pNazwaTabeli, ds,
                    this.crmZlecNag.kodGrupyProduktow, DbType.AnsiString, this.crmZlecNag.kodGrupyProduktow.Length, pKodProduktu, DbType.AnsiString, pKodProduktu.Length);
            }
        }

        /// <summary>
        /// Renumbers the positions of crmZlecNag to 1..n, in the order CRMZlecPoz.DajWszystko
        /// returns them. Example: Lp 1, 3, 7 become 1, 2, 3.
        /// </summary>
        public void UstawLpPozycji()
        {
            Infra.Bazy.DostepBd db = upr.DajDostepBd();
            System.Data.DataSet dsPoz = new DataSet();
            dsPoz = CRMZlecPoz.DajWszystko(dsPoz, this.crmZlecNag.nrZlec);

            // All updates run in one transaction, so either every Lp changes or none does.
            db.OtworzPolaczenie();
            db.OtworzTransakcje();
            string sqlq = "";
            try
            {
                for (int i = 0; i < dsPoz.Tables[0].Rows.Count; i++)
                {
                    // Each update finds the row by its current Lp from the loaded snapshot and
                    // gives it its 1-based index.
                    sqlq = @"update CRMZlecPoz set Lp=@0 where NrZlec=@1 and lp=@2";
                    db.PolBezW(sqlq, i + 1, DbType.Int16, 16, this.crmZlecNag.nrZlec, DbType.AnsiString, this.crmZlecNag.nrZlec.Length,
                        int.Parse(dsPoz.Tables[0].Rows[i]["Lp"].ToString()), DbType.Int16, 16);
                }
            }
            catch
            {
                // Any failure rolls back, closes the connection and returns with no message, so
                // the caller cannot tell it happened.
                db.ZamknijTransakcje(false);
                db.ZamknijPolaczenie();
                return;
            }
            // Commit happens only after every row was updated.
            db.ZamknijTransakcje(true);
            db.ZamknijPolaczenie();
        }
        #endregion ZlecenPoz
        /// <summary>
        /// wystaw fakture
        /// </summary>
        public bool WystawFakture( CRMZlecNag zlecNag, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // Used as the exchange rate stored on foreign-currency invoice headers.
            int cs = 1;

            // faktura juz wystawiona - przejscie do edycji
            if (!String.IsNullOrWhiteSpace(zlecNag.rejestrFaktur))
            {
                // An order that already has an invoice register opens that invoice for editing and
                // returns true. nrFaktury, rokSprzedazy and miesiacSprzedazy must then have
                // values.
                Faktura.FAFaktNag faktIstniejaca = Faktura.FAFaktNag.DajObiekt(zlecNag.rejestrFaktur, zlecNag.nrFaktury.Value, zlecNag.rokSprzedazy.Value, zlecNag.miesiacSprzedazy.Value);
                new Faktura.CntrlWystawianieFaktur(upr).Modyfikuj(false, faktIstniejaca, oknoRodzica);
                return true;
            }

            #region feczowanie zmiennych
            // czam is null when the order is not linked to a customer order, and this null drives
            // the single-order path below.
            CRMZamow_Zlec czam = CRMZamow_Zlec.DajObiekt(zlecNag.nrZlec);

            CRMZamow crmZam = null;
            if (czam != null && czam.idZamow.HasValue) { crmZam = CRMZamow.DajObiekt(czam.idZamow); }

            // The STATUSZAFAKT parameter must exist. Its value becomes the orders' status after
            // invoicing, and an empty value skips the status update.
            string statRealZafakt = CRMParGlob.DajObiekt("STATUSZAFAKT").wartoscParam;

            // sprawdzenie czy istenieje wiecej nic jedno zlcenie  
            DataSet ds = new DataSet();
            // Stays 0 for unlinked orders, so the sibling search is skipped.
            int ileZlecenZDat = 0;
            // Counts the customer order's orders with the same realization date. dataRealizacji
            // must have a value.
            if (crmZam != null) { ileZlecenZDat = CRMZlecNag.DajIleZlecenZDataRealizacji(crmZam.idZamow.Value, zlecNag.dataRealizacji.Value); }

            //Pozycje zlecenia klienta
            DataSet dsPozZlKlienta;
            // Counts sibling orders that share the date, have an invoiceable status and have at
            // least one position.
            int ileDoFaktury = 0;
            if (ileZlecenZDat > 0)
            {
                CRMZamow_Zlec.DajWszystkoDlaZamowienia(crmZam.idZamow.Value, ds);
                // The loop runs backwards, so removing row i does not shift rows that are still to
                // be visited. Example: three linked orders, two with this date, one of them ready,
                // give ileZlecenZDat 2, ileDoFaktury 1 and one row left in ds.
                for (int i = ds.Tables[0].Rows.Count -1; i >= 0; i--) 
                {
                    DataRow row = ds.Tables[0].Rows[i];
                    CRMZamow_Zlec rowent = CRMZamow_Zlec.DataRow2CRMZamow_Zlec(row);
                    CRMZlecNag zlnag = CRMZlecNag.DajObiekt(rowent.nrZlec);

                    dsPozZlKlienta = new DataSet();
                    CRMZlecPoz.DajWszystko(dsPozZlKlienta, zlnag.nrZlec);

                    if (zlnag.dataRealizacji.Value == zlecNag.dataRealizacji.Value
                        && CRMZlecNag.CzyStatusFaktura(zlnag.statusRealizacji)
                        && dsPozZlKlienta.Tables[0].Rows.Count > 0)
                    {
                        ileDoFaktury++;
                    }
                    else
                    {
                        // Rows that fail any test are dropped, so ds ends up holding only the
                        // orders offered for invoicing.
                        ds.Tables[0].Rows.Remove(row);
                    }
                }
            }

            #endregion feczowanie zmiennych

            //czy sa pozycje w zaznaczonych zleceniach do zafakturowania
            DataSet pozDoZafakturowania = new DataSet();
            // An unlinked order is checked by its own positions, because ds stays empty for it.
            if (czam == null)
            {
                CRMZlecPoz.DajWszystko(pozDoZafakturowania, zlecNag.nrZlec);
            }
            // && binds tighter than ||, so there are two cases. A linked order fails when no ready
            // sibling is left, which includes the case of no sibling with this date, where ds has
            // no table. An unlinked order fails when it has no positions.
            if (czam != null && (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
                || czam == null && (pozDoZafakturowania == null || pozDoZafakturowania.Tables.Count <= 0 || pozDoZafakturowania.Tables[0].Rows.Count <= 0))
            {

                System.Windows.Forms.MessageBox.Show("Wybrane zlecenie/zlecenia nie zawierają pozycji do zafakturowania.",
                    "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            // The question appears only when the counts differ, because && short-circuits.
            // Answering anything but Yes cancels.
            if (ileZlecenZDat != ileDoFaktury &&
                System.Windows.Forms.MessageBox.Show("Zamówienie ma " + ileZlecenZDat.ToString() + " zleceń z tą samą datą wysyłki." +
                System.Environment.NewLine + "Z tych zleceń tylko " + ileDoFaktury.ToString() + " jest gotowych do zafakturowania i ma pozycje." + System.Environment.NewLine +
                "Kontynuować wystawianie faktury?", "Zdecyduj", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
            != System.Windows.Forms.DialogResult.Yes)
            {
                return false;
            }

            //wybor rejestru faktur
            string rejestrFaktur = "";
            // The register is chosen by currency. PLN uses REJSPKRAJ. Another currency looks up
            // the country of its first XWykazWalut row: no row or an unknown country uses REJSPUE,
            // an EU country REJSPUE, and any other country REJSPEX.
            if (zlecNag.syWaluty == "PLN")
            {
                rejestrFaktur = CRMParGlob.DajObiekt("REJSPKRAJ").wartoscParam;
            }
            else
            {
                DataSet dsWaluty = new DataSet();
                dsWaluty = XWykazWalut.DajWszystkoDlaWaluty(zlecNag.syWaluty, dsWaluty);
                XPanstwa pan = null;
                if (dsWaluty.Tables[0].Rows.Count > 0)
                {
                    pan = XPanstwa.DajObiekt(XPanstwa.DataRow2XPanstwa(dsWaluty.Tables[0].Rows[0]).syKraj);
                }
                if (pan == null)
                {
                    rejestrFaktur = CRMParGlob.DajObiekt("REJSPUE").wartoscParam;
                }
                else if (pan.czyUE)
                {
                    rejestrFaktur = CRMParGlob.DajObiekt("REJSPUE").wartoscParam;
                }
                else
                {
                    rejestrFaktur = CRMParGlob.DajObiekt("REJSPEX").wartoscParam;
                }
            }
            // The user can change the proposed register. An empty or blank value on return cancels
            // the invoice.
            using (var frm = new FrmDaneDoFaktury(upr))
            {
                frm.walutowy = zlecNag.syWaluty != "PLN";
                frm.rejestrFaktur = rejestrFaktur;
                frm.ShowDialog();
                if (String.IsNullOrWhiteSpace(frm.rejestrFaktur)) { return false; }
                rejestrFaktur = frm.rejestrFaktur;
            }

            //pozycje wybrane do faktury
            DataTable wybraneDok = new DataTable();
            // More than one ready order lets the user pick which ones to invoice. Otherwise a
            // single row for the one ready order, or for this order when it is not linked, is
            // built with the same three columns the selection form returns.
            if (ileDoFaktury > 1)
            {
                // The user's selection table is used unchanged. Rows left with Fakturowac false
                // are skipped later.
                wybraneDok = WybierzPozycjeDoFaktury(ds, oknoRodzica);
            }
            else
            {
                wybraneDok.Clear();
                wybraneDok.Columns.Add("Fakturowac", typeof(bool));
                wybraneDok.Columns.Add("NrZlec", typeof(string));
                wybraneDok.Columns.Add("Produkt", typeof(string));

                // With exactly one ready sibling that sibling is used, and with none (the unlinked
                // path) this order is used. Its product group must exist, because its name is read
                // directly.
                CRMZlecNag tenZlecNag = CRMZlecNag.DajObiekt(ileDoFaktury == 1 ? CRMZamow_Zlec.DataRow2CRMZamow_Zlec(ds.Tables[0].Rows[0]).nrZlec : zlecNag.nrZlec);
                wybraneDok.Rows.Add(true, tenZlecNag.nrZlec, CRMGrupyProduktow.DajObiekt(tenZlecNag.kodGrupyProduktow).nazwa);
                // Forced to 1 so the rest of the method sees one order to invoice, including the
                // unlinked case where it was 0.
                ileDoFaktury = 1;
            }
            //sprawdzanie czym maja jedna walute w wybranych pozycjach
            bool mozna = true;
            // Every selected order must use this order's currency. One mismatch blocks the whole
            // invoice.
            for (int i = 0; i < wybraneDok.Rows.Count; i++)
            {
                if (bool.Parse(wybraneDok.Rows[i]["Fakturowac"].ToString())
                    && CRMZlecNag.DajObiekt(wybraneDok.Rows[i]["NrZlec"].ToString()).syWaluty != zlecNag.syWaluty)
                {
                    mozna = false;
                }
            }
            if (mozna == false)
            {
                System.Windows.Forms.MessageBox.Show("Wystawienie faktury jest niemożliwe." + System.Environment.NewLine +
                    "Poszczególne pozycje są w różnych walutach",
                    "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            // kH pozKH wartKH
            XSposobyZaplaty wej_sposobZaplaty = XSposobyZaplaty.DajObiekt(zlecNag.symbolZaplaty);
            XSlKth wej_poz_kth = XSlKth.DajObiekt(zlecNag.platnikSySlow, zlecNag.platnikSyKth);
            // City and post-office city can replace each other. If one is missing the other is
            // copied, and if both are missing an empty city object is used for both.
            XSlMiast wej_miasto_kth = XSlMiast.DajObiekt(wej_poz_kth.idMiejscowosc);
            XSlMiast wej_poczta_kth = XSlMiast.DajObiekt(wej_poz_kth.idPocztaMiejsc);
            if (wej_miasto_kth == null && wej_poczta_kth != null)
                wej_miasto_kth = wej_poczta_kth;
            if (wej_miasto_kth != null && wej_poczta_kth == null)
                wej_poczta_kth = wej_miasto_kth;
            if ((wej_miasto_kth == null) && (wej_poczta_kth == null))
            {
                wej_miasto_kth = new XSlMiast();
                wej_miasto_kth.miastoWies = 'M';
                wej_miasto_kth.dataCzas = System.DateTime.Today;
                wej_miasto_kth.komentarzKodPoczt = "";
                wej_miasto_kth.komentarzSyWoj = "";
                wej_miasto_kth.lpGmina = 0;
                wej_miasto_kth.nazwaKlucz = "";
                wej_miasto_kth.nMiasta = "";
                wej_miasto_kth.nrMiasta = 0;
                wej_miasto_kth.oper = "";
                wej_miasto_kth.syKraj = "";
                wej_poczta_kth = wej_miasto_kth;
            }
            //faktura
            CRMZamow_Zlec ziz = CRMZamow_Zlec.DajObiekt(zlecNag.nrZlec);
            string numerify = "";
            if (ziz != null)
            {
                numerify = CRMZamow.DajObiekt(ziz.idZamow.Value).nrZamowKth;
            }
            var db = upr.DajDostepBd();
            var faktNag = new Faktura.FAFaktNag();
            // WpiszPuste fills the header with defaults before the fields are set on the first
            // selected order.
            faktNag.WpiszPuste();

            int enlp = 0;
            decimal faknetto = 0;
            Faktura.FARejFakt rejentn = new Faktura.FARejFakt();
            decimal upustKlient = 0;

            // pobierz standardowy upust
            try
            {
                // Standard discount in percent from the contractor info entry 210ProcentUpust. Any
                // failure in the lookup or decimal.Parse leaves it 0.
                upustKlient = decimal.Parse(XSlKthInfo.DajObiekt(zlecNag.platnikSySlow, zlecNag.platnikSyKth, "210ProcentUpust").info1War);
            }
            catch { upustKlient = 0; }

            // The header is written only once, on the first selected order. Afterwards the flag
            // also tells whether an invoice was created at all.
            bool pierwszy = true;
            try
            {
                /// faktura
                db.OtworzPolaczenie();
                // The invoice rows are written between opening this transaction and the commit
                // below. The order status update runs after the commit.
                db.OtworzTransakcje();
                /// zlecenia
                for (int i = 0; i < wybraneDok.Rows.Count; i++)
                {
                    //czy wybrany do perycji
                    if (bool.Parse(wybraneDok.Rows[i]["Fakturowac"].ToString()))
                    {
                        #region faktNag

                        // Only rows with Fakturowac true create invoice rows. The header is filled
                        // and added on the first of them.
                        if (pierwszy)
                        {
                            faktNag.rejestrFaktur = rejestrFaktur;
                            rejentn = Faktura.FARejFakt.DajObiekt(rejestrFaktur);
                            // The register's numbering mode decides whether the next number
                            // restarts monthly ("M") or not. The current month and year are passed
                            // either way.
                            faktNag.nrFaktury = Faktura.FAFaktNag.DajKolejnyNrFakt(faktNag.rejestrFaktur, rejentn.sposobNumeracji == "M", DateTime.Today.Month, DateTime.Today.Year);
                            faktNag.formatNumeruFaktury = rejentn.formatNumeruFaktury;
                            faktNag.znakRozdzielajacy = rejentn.znakRozdzielenia;
                            faktNag.rokSprzedazy = DateTime.Today.Year;
                            faktNag.miesiacSprzedazy = DateTime.Today.Month;
                            faktNag.dataSprzedazy = DateTime.Today;
                            faktNag.dataWystawienia = DateTime.Today;
                            faktNag.sposobZaplaty = zlecNag.symbolZaplaty;
                            faktNag.nazwaSposobuZaplaty = wej_sposobZaplaty.nazwa;
                            // A payment method with a due term gives type "T", any other "G".
                            faktNag.typZaplaty = (wej_sposobZaplaty.czyTermin.Value) ? "T" : "G";
                            faktNag.terminZaplaty = null;
                            faktNag.wystawilUpowazniony = upr.Login;
                            faktNag.wydrukowano = false;
                            faktNag.przetranDoFK = false;
                            faktNag.platnikSySlow = zlecNag.platnikSySlow;
                            faktNag.platnikSyKth = zlecNag.platnikSyKth;
                            faktNag.platnikTypKth = wej_poz_kth.typKth;
                            faktNag.platnikSyKraj = wej_poz_kth.syKraj;
                            faktNag.platnikNaSkrKth = wej_poz_kth.naSkrKth;
                            faktNag.platnikNaKth1 = wej_poz_kth.naKth1;
                            faktNag.platnikNaKth2 = wej_poz_kth.naKth2;
                            faktNag.platnikNaKth3 = wej_poz_kth.naKth3;
                            faktNag.platnikNaKth4 = wej_poz_kth.naKth4;
                            faktNag.platnikNaKth5 = wej_poz_kth.naKth5;
                            faktNag.platnikNaKth6 = wej_poz_kth.naKth6;
                            faktNag.platnikUlica = wej_poz_kth.ulica;
                            faktNag.platnikMiejscowosc = wej_miasto_kth.nMiasta;
                            faktNag.platnikKodPoczt = wej_poz_kth.kodPoczt;
                            faktNag.platnikPoczta = wej_poczta_kth.nMiasta;
                            faktNag.platnikNrDomu = wej_poz_kth.nrDomu;
                            faktNag.platnikNrLokalu = wej_poz_kth.nrLokalu;
                            faktNag.platnikNIP = wej_poz_kth.nIP;
                            faktNag.odbiorcaKodPoczt = zlecNag.odbiorcaKodPoczt;
                            faktNag.odbiorcaMiejscowosc = zlecNag.odbiorcaMiejscowosc;
                            faktNag.odbiorcaNaKth1 = zlecNag.odbiorcaNaKth1;
                            faktNag.odbiorcaNaKth2 = zlecNag.odbiorcaNaKth2;
                            faktNag.odbiorcaNaKth3 = zlecNag.odbiorcaNaKth3;
                            faktNag.odbiorcaNaKth4 = zlecNag.odbiorcaNaKth4;
                            faktNag.odbiorcaNaKth5 = zlecNag.odbiorcaNaKth5;
                            faktNag.odbiorcaNaKth6 = zlecNag.odbiorcaNaKth6;
                            faktNag.odbiorcaNaSkrKth = zlecNag.odbiorcaNaSkrKth;
                            faktNag.odbiorcaNIP = zlecNag.odbiorcaNIP;
                            faktNag.odbiorcaNrDomu = zlecNag.odbiorcaNrDomu;
                            faktNag.odbiorcaNrLokalu = zlecNag.odbiorcaNrLokalu;
                            faktNag.odbiorcaPoczta = zlecNag.odbiorcaPoczta;
                            faktNag.odbiorcaSyKraj = zlecNag.odbiorcaSyKraj;
                            faktNag.odbiorcaSyKth = zlecNag.odbiorcaSyKth;
                            faktNag.odbiorcaSySlow = zlecNag.odbiorcaSySlow;
                            faktNag.odbiorcaTypKth = zlecNag.odbiorcaTypKth;
                            faktNag.odbiorcaUlica = zlecNag.odbiorcaUlica;
                            faktNag.miejsceWystawienia = Faktura.FAParGlob.DajObiekt("MIEJSCEFAK").wartoscParam;
                            faktNag.zamowienieOferta = numerify;
                            faktNag.srodekTransportu = "";
                            faktNag.walutaSymbol = zlecNag.syWaluty;
                            faktNag.tekstDodatkowy = zlecNag.uwagiFakt;
                            // For foreign currency, the rate is set to cs (1) and the amount to 0.
                            // The amount is replaced by the running total after the rows are
                            // added.
                            if (zlecNag.syWaluty != "PLN")
                            {
                                faktNag.nrTabeliKursow = "";
                                faktNag.walutaKwota = 0;
                                faktNag.walutaPrzelwZl = cs;
                            }
                            
                            pierwszy = false;

                            /// logowanie
                            if (upr.Opis.Length > 30)
                                faktNag.wystawilUpowazniony = upr.Opis.Substring(0,30);
                            else
                                faktNag.wystawilUpowazniony = upr.Opis;

                            // Just before this insert, wystawilUpowazniony is overwritten with
                            // upr.Opis cut to 30 characters, replacing the Login set earlier.
                            faktNag.Dopisz();
                        }

                        #endregion faktNag

                        #region faktUslugNag
                        // The selected order's positions are reloaded from the database, not taken
                        // from the grid.
                        DataSet dsPozZlecenia = new DataSet();
                        CRMZlecPoz.DajWszystko(dsPozZlecenia, wybraneDok.Rows[i]["NrZlec"].ToString());

                        DSZlecenia dsZlecenia = new DSZlecenia();
                        dsZlecenia.CRMZlecNag.Clear();
                        dsZlecenia.CRMZlecPoz.Clear();
                        // A placeholder header row keyed only by NrZlec is added, so that
                        // positions can be added with their parent row. The other values are
                        // fillers that are never read.
                        dsZlecenia.CRMZlecNag.AddCRMZlecNagRow(wybraneDok.Rows[i]["NrZlec"].ToString(), "", "", DateTime.Today, DateTime.Today, "", DateTime.Today, "", "", "", 0, "", "", "", "", "", "", false, "", "", "", "", 0, 0, 0, "", 0, "", "", DateTime.Today, "", false, "", "", false);

                        foreach (DataRow rowPoz in dsPozZlecenia.Tables[0].Rows)
                        {
                            CRMZlecPoz zamPoz = CRMZlecPoz.DataRow2CRMZlecPoz(rowPoz);
                            DataTable tabPozDod = new DataTable();
                            // Add-ons are fetched per position by order number and Lp. lp is
                            // converted through its text form to short.
                            tabPozDod = CRMZlecPozDodatki.DajWszystkoDlaNrZlecLp(zamPoz.nrZlec, short.Parse(zamPoz.lp.ToString()), tabPozDod);

                            DSZlecenia.CRMZlecNagRow znr = dsZlecenia.CRMZlecNag.FindByNrZlec(zamPoz.nrZlec);
                            // Each product position goes in with NrKol 0 and an empty name. Its
                            // add-ons follow straight after with the same Lp, so every add-on row
                            // comes after its parent product row.
                            dsZlecenia.CRMZlecPoz.AddCRMZlecPozRow(znr, short.Parse(zamPoz.lp.ToString()), zamPoz.kodGrupyProduktow, zamPoz.kodProduktu,
                                "", zamPoz.ilosc.Value, zamPoz.cena.Value, zamPoz.czyCenaBrutto.Value, short.Parse(zamPoz.okresOVat.ToString()),
                                zamPoz.pozVat, "", DateTime.Today, "", 0);
                            foreach (DataRow rowPozD in tabPozDod.Rows)
                            {
                                CRMZlecPozDodatki zamPozDod = CRMZlecPozDodatki.DataRow2CRMZlecPozDodatki(rowPozD);
                                // An add-on row takes its codes from kodSlownika and kodWgSlow
                                // (empty when null), its name from pozycja, its price from
                                // cenaProcent and its NrKol from the add-on. Quantity and the
                                // gross flag come from the parent position.
                                dsZlecenia.CRMZlecPoz.AddCRMZlecPozRow(znr, short.Parse(zamPoz.lp.ToString()), string.IsNullOrEmpty(zamPozDod.kodSlownika) ? "" : zamPozDod.kodSlownika,
                                    string.IsNullOrEmpty(zamPozDod.kodWgSlow) ? "" : zamPozDod.kodWgSlow, zamPozDod.pozycja, zamPoz.ilosc.Value, zamPozDod.cenaProcent.Value,
                                    zamPoz.czyCenaBrutto.Value,
                                    short.Parse(zamPoz.okresOVat.ToString()), zamPoz.pozVat, "", DateTime.Today, "", zamPozDod.nrKol.Value);
                            }
                        }
                        #endregion faktUslugNag

                        // Declared outside the row loop so that add-on rows reuse the product and
                        // translation of the product row just before them.
                        CRMProdukty wej_pozCRMProd = null;
                        CRMProduktyJez wej_pozCRMProdJez = null;
                        foreach (DSZlecenia.CRMZlecPozRow rowZamPoz in dsZlecenia.CRMZlecPoz.Rows)
                        {
                            CRMZlecPoz zKlPoz = CRMZlecPoz.DajObiekt(rowZamPoz.NrZlec, rowZamPoz.Lp);
                            // faktura
                            Faktura.FAFaktPoz faktPoz = new Faktura.FAFaktPoz();

                            // The counter is not reset between orders, so invoice rows are
                            // numbered continuously across all selected orders.
                            enlp += 1; //nowy numer lp pozycji faktury
                            faktPoz.rejestrFaktur = faktNag.rejestrFaktur;
                            faktPoz.nrFaktury = faktNag.nrFaktury;
                            faktPoz.rokSprzedazy = faktNag.rokSprzedazy;
                            faktPoz.miesiacSprzedazy = faktNag.miesiacSprzedazy;
                            faktPoz.lp = enlp;
                            faktPoz.kodCennika = rowZamPoz.KodGrupyProduktow;
                            
                            try
                            {
                                // A missing product group leaves the price-list name empty, and
                                // the name is cut to 30 characters.
                                faktPoz.nazwaCennika = CRMGrupyProduktow.DajObiekt(rowZamPoz.KodGrupyProduktow).nazwa;
                            }
                            catch { faktPoz.nazwaCennika = ""; }

                            if (faktPoz.nazwaCennika.Length > 30)
                            {
                                faktPoz.nazwaCennika = faktPoz.nazwaCennika.Substring(0, 30);
                            }
                            faktPoz.kodPozycjiCennikowej = rowZamPoz.KodProduktu;

                            // nazwa produktu/uslugi
                            if (rowZamPoz.NrKol == 0)
                            {
                                // The product and, for a language other than PL, its translation
                                // are loaded only on product rows (NrKol 0). The unit of measure
                                // below comes from the translation when present, otherwise from
                                // the product, and add-on rows inherit both from their parent.
                                wej_pozCRMProd = CRMProdukty.DajObiekt(rowZamPoz.KodGrupyProduktow, rowZamPoz.KodProduktu);
                                wej_pozCRMProdJez = null;
                                if (zlecNag.syJezyka != "PL")
                                { wej_pozCRMProdJez = CRMProduktyJez.DajObiekt(rowZamPoz.KodGrupyProduktow, rowZamPoz.KodProduktu, zlecNag.syJezyka); }
                            }

                            // Product rows use the translated name when it exists. Add-on rows use
                            // their own name, translated through CRMSlownikiJez when they carry a
                            // dictionary code and the language is not PL.
                            string nazwaprod = "";
                            if (rowZamPoz.NrKol == 0)
                            {
                                nazwaprod = wej_pozCRMProd.nazwa;
                                if (wej_pozCRMProdJez != null) { nazwaprod = wej_pozCRMProdJez.nazwa; }
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(rowZamPoz.KodGrupyProduktow)) { nazwaprod = rowZamPoz.NazwaProduktu; }
                                else
                                {
                                    nazwaprod = rowZamPoz.NazwaProduktu;
                                    if (zlecNag.syJezyka != "PL")
                                    {
                                        CRMSlownikiJez wej_pozCRMProdJezD = CRMSlownikiJez.DajObiekt(rowZamPoz.KodGrupyProduktow, rowZamPoz.KodProduktu,zlecNag.syJezyka);
                                        if (wej_pozCRMProdJezD != null) { nazwaprod = wej_pozCRMProdJezD.nazwa; }
                                    }
                                }
                             }

                            // Entered parameter values are appended after " - " to every row name,
                            // even when the value text is empty.
                            var wartosci = CRMZlecPozWart.DajWartosciWprowadzone(rowZamPoz.NrZlec, rowZamPoz.Lp);
                            nazwaprod = nazwaprod + " - " + wartosci;

                            // The name is split into up to five 100-character pieces. The fifth
                            // keeps the remainder without a limit. Example: 250 characters give
                            // pieces of 100, 100 and 50, and the last two stay empty.
                            if (nazwaprod.Length <= 100)
                            {
                                faktPoz.nazwaPozycji1 = nazwaprod;
                                faktPoz.nazwaPozycji2 = "";
                                faktPoz.nazwaPozycji3 = "";
                                faktPoz.nazwaPozycji4 = "";
                                faktPoz.nazwaPozycji5 = "";
                            }
                            else
                            {
                                faktPoz.nazwaPozycji1 = nazwaprod.Substring(0, 100);
                                nazwaprod = nazwaprod.Substring(100);
                                if (nazwaprod.Length <= 100)
                                {
                                    faktPoz.nazwaPozycji2 = nazwaprod;
                                    faktPoz.nazwaPozycji3 = "";
                                    faktPoz.nazwaPozycji4 = "";
                                    faktPoz.nazwaPozycji5 = "";
                                }
                                else
                                {
                                    faktPoz.nazwaPozycji2 = nazwaprod.Substring(0, 100);
                                    nazwaprod = nazwaprod.Substring(100);
                                    if (nazwaprod.Length <= 100)
                                    {
                                        faktPoz.nazwaPozycji3 = nazwaprod;
                                        faktPoz.nazwaPozycji4 = "";
                                        faktPoz.nazwaPozycji5 = "";
                                    }
                                    else
                                    {
                                        faktPoz.nazwaPozycji3 = nazwaprod.Substring(0, 100);
                                        nazwaprod = nazwaprod.Substring(100);
                                        if (nazwaprod.Length <= 100)
                                        {
                                            faktPoz.nazwaPozycji4 = nazwaprod;
                                            faktPoz.nazwaPozycji5 = "";
                                        }
                                        else
                                        {
                                            faktPoz.nazwaPozycji4 = nazwaprod.Substring(0, 100);
                                            faktPoz.nazwaPozycji5 = nazwaprod.Substring(100);
                                        }
                                    }
                                }
                            }

                            // dalej
                            if (wej_pozCRMProdJez == null)
                            { faktPoz.jednostkaMiary = wej_pozCRMProd.jednMiary; }
                            else { faktPoz.jednostkaMiary = wej_pozCRMProdJez.jednMiary; }
                            faktPoz.ilosc = rowZamPoz.Ilosc;

                            decimal tenUpustKlient;

                            // A discount set for this payer and product group replaces the
                            // contractor's standard discount. The group comes from the parent
                            // product, also on add-on rows.
                            CRMGrupyProduktow_XSlKth CRMGrKontr = CRMGrupyProduktow_XSlKth.DajObiekt(zlecNag.platnikSySlow, zlecNag.platnikSyKth, wej_pozCRMProd.kodGrupy);

                            if (CRMGrKontr == null)
                            {
                                tenUpustKlient = upustKlient;
                            }
                            else
                            {
                                tenUpustKlient = CRMGrKontr.upustProcent.Value;
                            }

                            //cena
                            decimal wej_nstdtCenaNetto = rowZamPoz.Cena;
                            // The discounted unit price is rounded to 2 places, with halves away
                            // from zero. Example: 100.00 with 10% gives 90.00.
                            decimal wej_nstdtCenaNetto_up = Math.Round(wej_nstdtCenaNetto - wej_nstdtCenaNetto * tenUpustKlient / 100M, 2, MidpointRounding.AwayFromZero);

                            decimal nettoWartosc = 0,upustWartosc=0, dnstdtVatWart = 0;

                            //wyliczenie vatu
                            var vatf = XTabVat.DajObiekt(wej_pozCRMProd.okresOVat.Value, wej_pozCRMProd.pozVat);
                            // The VAT rate comes from the product's VAT table entry, not from the
                            // order position.
                            decimal wej_nstdtVatProc = System.Convert.ToDecimal(vatf.procVat);

                            // VAT is zeroed when the rate is negative, or when the payer has an EU
                            // VAT number, pays VAT and the register is not fiscal.
                            if (wej_nstdtVatProc < 0 || (wej_poz_kth.nIPUE.Length > 0 && wej_poz_kth.placiVAT && !rejentn.rejFiskal.Value)) wej_nstdtVatProc = 0;

                            // For gross prices the net amount is taken out of the gross total.
                            // Example: quantity 2, price 123, no discount, VAT 23: gross 246, net
                            // 200, VAT 46. If the register does not work from gross, the unit
                            // price becomes the net 100.
                            if (rowZamPoz.CzyCenaBrutto)
                            {
                                //brutto - unit
                                decimal bn_up = Math.Round(rowZamPoz.Ilosc * wej_nstdtCenaNetto_up, 2, MidpointRounding.AwayFromZero);
                                // Gross total before the discount, later converted to net to work
                                // out the discount amount.
                                decimal bn = Math.Round(rowZamPoz.Ilosc * wej_nstdtCenaNetto, 2, MidpointRounding.AwayFromZero);
                                nettoWartosc = Math.Round(bn_up * 100M / (100M + wej_nstdtVatProc), 2, MidpointRounding.AwayFromZero);
                                upustWartosc = Math.Round(bn * 100M / (100M + wej_nstdtVatProc), 2, MidpointRounding.AwayFromZero);
                                dnstdtVatWart = bn_up - nettoWartosc;

                                if (!rejentn.odBrutto.Value)
                                {
                                    wej_nstdtCenaNetto_up = Math.Round(nettoWartosc / rowZamPoz.Ilosc, 2, MidpointRounding.AwayFromZero);
                                }
                            }
                            else
                            {
                                // For net prices, example: quantity 3, price 10, discount 10%:
                                // discounted price 9, net 27, undiscounted 30, VAT at 23% is 6.21.
                                // A register that works from gross then stores the unit price as
                                // (27+6.21)/3 = 11.07.
                                nettoWartosc = Math.Round(rowZamPoz.Ilosc * wej_nstdtCenaNetto_up, 2, MidpointRounding.AwayFromZero);
                                upustWartosc = Math.Round(rowZamPoz.Ilosc * wej_nstdtCenaNetto, 2, MidpointRounding.AwayFromZero);
                                dnstdtVatWart = Math.Round(nettoWartosc * wej_nstdtVatProc / 100M, 2, MidpointRounding.AwayFromZero);
                                if (rejentn.odBrutto.Value)
                                {
                                    wej_nstdtCenaNetto_up = Math.Round((nettoWartosc + dnstdtVatWart) / rowZamPoz.Ilosc, 2, MidpointRounding.AwayFromZero);
                                }
                            }

                            // The unit price before discount is stored unchanged, while
                            // cenaPoUpuscie holds the discounted or recomputed price.
                            faktPoz.cenaJednostkowa = wej_nstdtCenaNetto;
                            faktPoz.upustProcent = tenUpustKlient;
                            faktPoz.cenaPoUpuscie = wej_nstdtCenaNetto_up;
                            faktPoz.nettoWartosc = nettoWartosc;
                            // The difference between the undiscounted and discounted net amounts
                            // is the discount value. In the net example 30 - 27 = 3.
                            faktPoz.upustWartosc = upustWartosc - nettoWartosc;
                            // The percentage stored is the table rate, even when the amounts above
                            // were computed with the rate zeroed.
                            faktPoz.vatProcent = System.Convert.ToDecimal(vatf.procVat);
                            faktPoz.vatWartosc = dnstdtVatWart;
                            faktPoz.sWW = "";
                            faktPoz.syZak = 0;
                            faktPoz.syMag = 0;
                            faktPoz.syMat = "";
                            faktPoz.wyrCen = 0;
                            faktPoz.pozycjaZaliczkowa = false;
                            faktPoz.cenIleMiejscDzies = 2;
                            faktPoz.nrLinii = 0;
                            faktPoz.tekst = "";
                            faktPoz.pozVat = vatf.pozVat;
                            faktPoz.Dopisz();

                            // Despite its name, the running total adds net plus VAT for every row
                            // across all orders.
                            faknetto += nettoWartosc + dnstdtVatWart;
                        }
                    }                    
                    // This runs for every row of wybraneDok, selected or not, so the header keeps
                    // being updated with the total reached so far.
                    faktNag.walutaKwota = faknetto;
                    faktNag.Modyfikuj();

                } // for dok
                /// faktura
                db.ZamknijTransakcje(true);
                // Status changes are made after the commit, each order saved separately.
                db.ZamknijPolaczenie();
                // zmiana statusu
                if (statRealZafakt.Length > 0)
                {
                    // Each invoiced order gets the STATUSZAFAKT status and the invoice key, so a
                    // later call for it takes the open-existing-invoice path. With an empty
                    // STATUSZAFAKT nothing is written back.
                    for (int i = 0; i < wybraneDok.Rows.Count; i++)
                    {
                        if (bool.Parse(wybraneDok.Rows[i]["Fakturowac"].ToString()))
                        {
                            CRMZlecNag zlnag = CRMZlecNag.DajObiekt(wybraneDok.Rows[i]["NrZlec"].ToString());
                            zlnag.statusRealizacji = statRealZafakt;
                            zlnag.rejestrFaktur = faktNag.rejestrFaktur;
                            zlnag.nrFaktury = faktNag.nrFaktury;
                            zlnag.rokSprzedazy = faktNag.rokSprzedazy;
                            zlnag.miesiacSprzedazy = faktNag.miesiacSprzedazy;
                            zlnag.Modyfikuj();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the status updates after the commit, ends
                // here. It rolls back, closes the connection and reports the message.
                db.ZamknijTransakcje(false);
                db.ZamknijPolaczenie();
                System.Windows.Forms.MessageBox.Show("Faktura nie została utworzona." + "\n" + ex.Message, "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            // Editing is offered only when a header was actually written, which is when pierwszy
            // was cleared.
            if (!pierwszy && System.Windows.Forms.MessageBox.Show("Faktura nr " + faktNag.DajNrFaktText() + " została wygenerowana." + System.Environment.NewLine +
                "Przejść do edycji faktury?", "Zdecyduj", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                #region modyfikuj faktura
                var cntrlfak = new Faktura.CntrlWystawianieFaktur(upr);
                cntrlfak.Modyfikuj(false, faktNag, oknoRodzica);
                #endregion modyfikuj faktura
            }
            return true;
        }
        /// <summary>
        /// sprawdz termin realizacji
        /// </summary>
        public void SprTermRealizacji( CRMZlecNag pCRMZlecNag, string pNowyStatus)
        {
            // Stores the order in crmZlecNag as a side effect, so later calls that read that field
            // see this order.
            crmZlecNag = pCRMZlecNag;
            //wystapienie statusow
            string[] statusyTab = new string[10];
            // The STATUSSPRTERMWYS parameter must exist. Its value is a list separated by '|'; for
            // example "A|B" with a new status "B" turns the rule on.
            statusyTab = CRMParGlob.DajObiekt("STATUSSPRTERMWYS").wartoscParam.Split(new char[] { '|' });
            
            bool regula = false;
            // The loop stops at the first status that matches exactly, case included.
            for (int i =0; (i < statusyTab.Length) && regula == false;  i++)
            {
                if (regula == false) { regula = statusyTab[i] == pNowyStatus; }
            }

            if (regula == true)
            {
                // dostan zamowienie
                CRMZamow_Zlec zam = CRMZamow_Zlec.DajObiekt(crmZlecNag.nrZlec);
                // Unlinked orders skip the reload, and crmZamow keeps whatever it held before.
                if (zam != null)
                {
                    // The customer order is kept in crmZamow and reloaded whenever the
                    // checked order is linked to one.
                    try { this.crmZamow = CRMZamow.DajObiekt(zam.idZamow.Value); }
                    catch { this.crmZamow = null; }
                }

                if (this.crmZamow != null)
                {
                    //czy sa inne zlecenia do tego samego zmówienia  z ta sama data realizacji
                    int ilezlecen = CRMZlecNag.DajIleZlecenZDataRealizacji(this.crmZamow.idZamow.Value, this.crmZlecNag.dataRealizacji.Value) - 1;
                    // One is taken off the count to leave out the checked order itself. Example: 3
                    // orders on that date show a warning about 2 others.
                    if (ilezlecen > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("UWAGA!" + System.Environment.NewLine + "W ramach tego samego zlecenia klienta istnieją jeszcze " + ilezlecen.ToString() + " zamówienia z tą samą data wysyłki/realizacji",
                            "Informacja", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        #region naglowki - historia
        /// <summary>
        /// Daj
        /// </summary>
        public void DajHistorie(string pNrZlec, DSZleceniaHistoria ds)
        {
            // Only history entries of type STATUS are loaded for the order.
            CRMZlecHistoria.DajZlecenie(pNrZlec, "STATUS", ds);
        }
        #endregion naglowki - historia
        #region Slowniki
        /// <summary>
        /// Zrodla zlecen
        /// </summary>
        public DSZlecenia DajZrodlaZlecen(DSZlecenia ds)
        {
            // The SLOWZRODLAZLECEN parameter must exist. It names the dictionary whose entries are
            // loaded into the cleared CRMSlowniki table.
            string slow = CRMParGlob.DajObiekt("SLOWZRODLAZLECEN").wartoscParam;
            ds.CRMSlowniki.Clear();
            return (DSZlecenia)CRMSlowniki.DajWszystkoDlaSlownika(ds, slow);
        }
        #endregion Slowniki
    }
    #endregion
}
