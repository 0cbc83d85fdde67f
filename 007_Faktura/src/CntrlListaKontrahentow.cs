/*
 * Drives the invoicing module's contractor list. PokazSlownik and PokazSlownikVIP first check the
 * FAKT/FAKTURY/WIDOK permission, then open their dialogs modally. Most of the forms it opens
 * receive this controller, and its public fields hold the state they share with it. sySlow and
 * syKth, the selected dictionary and contractor, must be set before the invoice and settlement
 * loaders run, because those loaders filter by them. The Get… and Daj… methods clear tables in the
 * caller's typed DataSet, refill them and return that same instance. RozrachunkiKth queries the
 * contractor's open ledger entries for the current company period and shows them, or shows a
 * message when there are none.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Drukowanie;
using Infra.Edytory;
using Infra.Formy;
using Infra.LacznikDll;
using Infra.Standardy;
using Infra.GarmeTor;
using Wydruki;
using Kasa;
using DSInfra;
using System.Xml.Serialization;
using InfraEmail;

namespace Faktura
{
    [InfraExecutable("FAKT", "FAKTURA")]
    [DbVersion(4, 2)]
    class CntrlListaKontrahentow
    {
        /// <summary>
        /// Permission set given at construction. It is used for every permission check and supplies
        /// the database access for the settlement queries.
        /// </summary>
        Uprawnienia upr;
        /// <summary>
        /// Dictionary and contractor symbols used as filters by DajFakturyKontrahenta and
        /// RozrachunkiKth. Both are empty until a caller or form sets them.
        /// </summary>
        public string sySlow="";
        public string syKth="";
        public string emailKth = "";
        public string emailTemat = "";
        public string emailTresc = "";
        public bool wyslijEMail = false;
        /// <summary>
        /// Set by WystawioneFaktury just before the contractor's invoice form is constructed.
        /// </summary>
        public string nazwaSkrKth ="";
        public int idServer=0;
        public bool fakturyTylkoOperatora;
        public bool tylkoPokaz;
        /// <summary>
        /// When true, GetDataXNagObEwXSlKth uses the rent-module loaders and RozrachunkiKth labels
        /// its tab "Należności". When false, it uses the category 'K' and full-locality loaders and
        /// the label "Nierozrachowane".
        /// </summary>
        public bool tylkoLokatorzyModuluCzynsze;
        
        public CntrlListaKontrahentow(Uprawnienia pUpr)
        {
            upr = pUpr;
        }

        /// <summary>
        /// Each call builds a new controller, so field values never carry over from one caller to
        /// the next.
        /// </summary>
        public static CntrlListaKontrahentow DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlListaKontrahentow(pUpr);
        }

        [InfraExecutable("FAKT", "FAKT: Fakturowanie z listy kontrahentów")]
        [InfraPerm("FAKT", "FAKTURY", "WIDOK")]
        public void PokazSlownik()
        {
            // On failure it shows the standard no-permission dialog and returns before any form is
            // created.
            if (!upr.CzyUprawniony("FAKT", "FAKTURY", "WIDOK"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            // The using block disposes the list form once its modal dialog closes.
            using (FrmListaKontrahentow frmCHNazwy = new FrmListaKontrahentow(upr, this))
            {
                frmCHNazwy.ShowDialog();
            }
        }

        [InfraExecutable("FAKT", "FAKT: Status VIP")]
        [InfraPerm("FAKT", "FAKTURY", "WIDOK")]
        public void PokazSlownikVIP()
        {
            // Same permission test as PokazSlownik. The parameter dialog gets this controller and
            // is shown modally.
            if (!upr.CzyUprawniony("FAKT", "FAKTURY", "WIDOK"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            FrmParametryKontrahenta frmParametryKontrahenta = new FrmParametryKontrahenta(upr, this);
            frmParametryKontrahenta.ShowDialog();
        }

        /// <summary>
        /// Both tables are cleared first, so repeated calls replace rows instead of appending them.
        /// The rent-module flag picks which pair of loaders fills the tables.
        /// </summary>
        public DSXSlKth GetDataXNagObEwXSlKth(DSXSlKth ds)
        {
            ds.XNagObEw.Clear();
            ds.XSlKth.Clear();
            if (!tylkoLokatorzyModuluCzynsze)
            {
                XNagObEw.DajWszystkoSingleTableKategoria(ds, 'K');
                XSlKth.DajWszystkoMiejscowosc(ds);
            }
            else
            {
                XNagObEw.DajWszystkoSingleTableWystepujeWCzynszach(ds);
                XSlKth.DajWszystkoMiejscowoscWystepujeWCzynszach(ds);
            }
            return ds;
        }

        /// <summary>
        /// Refills only the contractor table with locality data and leaves XNagObEw untouched.
        /// </summary>
        public DSXSlKth GetDataXSlKth(DSXSlKth ds)
        {
            ds.XSlKth.Clear();
            XSlKth.DajWszystkoMiejscowosc(ds);
            return ds;
        }

        /// <summary>
        /// Refills only XNagObEw, using the category 'K' loader.
        /// </summary>
        public DSXSlKth GetDataXNagObEwKth(DSXSlKth ds)
        {
            ds.XNagObEw.Clear();
            XNagObEw.DajWszystkoSingleTableKategoria(ds,'K');
            return ds;
        }

        /// <summary>
        /// Refills the contractor table with the VIP loader's rows, replacing whatever the previous
        /// load put there.
        /// </summary>
        public DSXSlKth GetDataXSlKthVIP(DSXSlKth ds)
        {
            ds.XSlKth.Clear();
            XSlKth.DajWszystkoVIP(ds);
            return ds;
        }

        /// <summary>
        /// Opens FrmXSlAnalDM in add mode and returns whatever its Dodaj returns.
        /// </summary>
        public string Dopisz(IWin32Window rodzic)
        {
            FrmXSlAnalDM frmDM = new FrmXSlAnalDM(this);
            return frmDM.Dodaj(rodzic);
        }

        /// <summary>
        /// Always returns pAnal unchanged, whatever happens in the edit form, so the caller keeps
        /// the same key.
        /// </summary>
        public string Modyfikuj(IWin32Window rodzic, string pAnal)
        {
            FrmXSlAnalDM frmDM = new FrmXSlAnalDM(this);
            frmDM.Modyfikuj(rodzic, pAnal);            
            return pAnal;
        }


        /// <summary>
        /// The short name is stored before the form is constructed, so the form can read it through
        /// this controller. The form is shown modally over rodzic.
        /// </summary>
        public void WystawioneFaktury(IWin32Window rodzic, string pNzSkrKth)
        {
            nazwaSkrKth = pNzSkrKth;
            FrmFakturyKontrahenta frmFaktKth = new FrmFakturyKontrahenta(this);
            frmFaktKth.ShowDialog(rodzic);
        }

        /// <summary>
        /// Loads invoice headers and positions for the current sySlow and syKth into ds.
        /// </summary>
        public DSFaktNagPoz DajFakturyKontrahenta(DSFaktNagPoz ds)
        {
            // Positions are cleared before headers. A header–position relation in the DataSet
            // would need this order.
            ds.FAFaktPoz.Clear();
            ds.FAFaktNag.Clear();
            FAFaktNag.DajFakturyKontrahenta(sySlow, syKth, ds);
            FAFaktPoz.DajFakturyKontrahenta(sySlow, syKth, ds);
            // Overwrites NazwaPozycji1 with all five name parts joined by single spaces. For
            // example, "Kabel", "3m", "", "", "" becomes "Kabel 3m   ", because empty parts still
            // add their separators.
            foreach (DSFaktNagPoz.FAFaktPozRow row in ds.FAFaktPoz.Rows)
            {
                row.NazwaPozycji1 = row.NazwaPozycji1 + " " + row.NazwaPozycji2 + " " + row.NazwaPozycji3 + " " + row.NazwaPozycji4 + " " + row.NazwaPozycji5;
            }
            return ds;
        }

        public void RozrachunkiKth(IWin32Window oknoRodzica)
        {
            DataTable tabela = new DataTable();
            // The rent-module flag picks the query method and, below, the tab caption.
            if (tylkoLokatorzyModuluCzynsze)
            {
                tabela = DajDataTableRozrachunki(sySlow, syKth);
            }
            else
            {
                tabela = DajDataTableNierozrachowane(sySlow, syKth);
            }

            // The result form only opens when the query returned rows. Otherwise an information
            // box says the contractor has no documents.
            if (tabela.Rows.Count > 0)
            {
                string zakladka = "";
                if (tylkoLokatorzyModuluCzynsze)
                {
                    zakladka = "Należności";
                }
                else
                {
                    zakladka = "Nierozrachowane";
                }
                // Caption example: with syKth "K01" and the flag off, the title is
                // "Nierozrachowane - Kontrahent K01".
                FrmNierozrachowane frm = new FrmNierozrachowane(upr, zakladka + " - Kontrahent " + syKth, tabela);
                frm.ShowDialog(oknoRodzica);
            }
            else
            {
                MessageBox.Show("Kontrahent nie ma dokumentów", "Informacja", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns the open settlement entries for one dictionary/contractor pair in the current
        /// company period, ordered by due date. If the due date is null, the payment date is used
        /// instead.
        /// </summary>
        private DataTable DajDataTableNierozrachowane(string pSySlow, string pSyAnal)
        {
            // The period is read from the shared company-period state at call time, so the result
            // follows whichever period is current.
            int okres = CntrlXOkresy.okresFirmy.okresO;
            DostepBd db = upr.DajDostepBd();

            // Keeps entries whose account is valid from the period start onward, that are
            // unarchived or archived after that start, whose voucher has TrybEdycji 0, and whose
            // PLN balance is non-zero. KwotaDoZaplatyPLN is WN minus MA: WN 500 and MA 200 give
            // 300. NrDokumentu and DekretTresc come from the dwn or dma join, whichever matches
            // ZStrony. RodzajStawki is 'W' when the contractor's default kind is null or 'W' and
            // its contractual rate is positive. Otherwise it is the default kind if XSLOdsetek
            // lists it, or else the period's '100Odsetki' parameter, falling back to 'P'.
            string sql = @"
SELECT 
	RDekrety.okresO, --ukryte PK
	RDekrety.rok, --ukryte PK
	RDekrety.mies, --ukryte PK
	RDekrety.DowodNr, --ukryte PK
	RDekrety.NrPozycjiKs, --ukryte PK
	RDekrety.NrDekretu, --ukryte PK
	RDekrety.ZStrony, --ukryte PK
	RDekrety.NrPozycjiRozr, --ukryte PK

	tpk.KontoParent,
	(SELECT	TOP(1)	tpk2.NzKonta	 
				FROM	XTPKOpis tpk2 
				WHERE	tpk.OkresO = tpk2.OkresO 
				AND tpk.KontoParent = tpk2.Konto) NzKontaParent,
	
	FKTran.SyRozrachTran + ' - '+FKTran.NzRozrachTran SymbolRozrachunku, 
	case RDekrety.ZStrony
		when 'WN' then dwn.DekretDokNr
		else dma.DekretDokNr
	end NrDokumentu,
	RDekrety.NrPary,

	--Kwota do zapłaty 
    (RDekrety.SaldoRozlWN - RDekrety.SaldoRozlMA) AS KwotaDoZaplatyPLN,
    --Kwota do wyplaty=0
    0 AS KwotaDoWyplatyPLN,

	RDekrety.SyWalRozl,
	--Kwota do zapłaty WAL
	(RDekrety.SaldoRozlWalWN - RDekrety.SaldoRozlWalMA) AS KwotaDoZaplatyWal,
	--Kwota do wypłaty WAL=0
    0 AS KwotaDoWyplatyWal,


	DowNag.DowodTresc,
	case RDekrety.ZStrony
		when 'WN' then dwn.DekretTresc
		else dma.DekretTresc
	end DekretTresc,
	RDekrety.DekretTermZapl,
	RDekrety.DekretDtZaplaty,
	CASE 
		WHEN ((kthInfo1.Info1War IS NULL OR kthInfo1.Info1War='W') and kthInfo2.Info1War>0) THEN 'W'
		WHEN (select count(RodzajStawek) from XSLOdsetek where RodzajStawek = kthInfo1.Info1War)>'0' THEN kthInfo1.Info1War
		ELSE ISNULL((SELECT TekstParam FROM FKParGlob WHERE SyParam='100Odsetki' AND OkresO=@0),'P')
	END AS 'RodzajStawki'

,kthInfo1.Info1War RodzajStawkiDomysl
,kthInfo2.Info1War Stawka
,kthInfo2.Info2War ileWRoku
,kthInfo3.Info1War KredytNaleznosci
,kthInfo3.Info2War KredytZobowiazan
,0 Odsetki --pozniej dopisze dla algorytmu N -niezapłacone

FROM FKRdekretyOkres(@0, default, default, default, default, default, default, default, default) RDekretyOkres
LEFT OUTER JOIN  FKRDekrety RDekrety
	ON	RDekrety.OkresO			= RDekretyOkres.OkresO
	AND RDekrety.Rok			= RDekretyOkres.Rok
	AND RDekrety.Mies			= RDekretyOkres.Mies
	AND RDekrety.DowodNr		= RDekretyOkres.DowodNr
	AND RDekrety.NrPozycjiKs	= RDekretyOkres.NrPozycjiKs
	AND RDekrety.NrDekretu		= RDekretyOkres.NrDekretu
	AND RDekrety.ZStrony		= RDekretyOkres.ZStrony
	AND RDekrety.NrPozycjiRozr	= RDekretyOkres.NrPozycjiRozr
LEFT OUTER JOIN FKRozrachTran FKTran
	ON	FKTran.OkresO = RDekrety.OkresO
	AND	FKTran.SyRozrachTran = RDekrety.SyRozrachTran
LEFT OUTER JOIN XTPKOpis tpk
	ON tpk.OkresO = @0 
	AND tpk.Konto = RDekretyOkres.OstatnieKonto
LEFT OUTER JOIN  FKDekrety dwn 
	ON	RDekretyOkres.OkresO			= dwn.OkresO
	AND RDekretyOkres.Rok				= dwn.Rok
	AND RDekretyOkres.Mies				= dwn.Mies
	AND RDekretyOkres.DowodNr			= dwn.DowodNr
	AND RDekretyOkres.NrPozycjiKs		= dwn.NrPozycjiKs
	AND RDekretyOkres.NrDekretu			= dwn.NrDekretu
	AND RDekretyOkres.ZStrony='WN'
LEFT OUTER JOIN  FKDekrety dma 
	ON	RDekretyOkres.OkresO			= dma.OkresO
	AND RDekretyOkres.Rok				= dma.Rok
	AND RDekretyOkres.Mies				= dma.Mies
	AND RDekretyOkres.DowodNr			= dma.DowodNr
	AND RDekretyOkres.NrPozycjiKs		= dma.NrPozycjiKs
	AND RDekretyOkres.NrDekretu			= dma.NrDekretu
	AND RDekretyOkres.ZStrony			= 'MA'
INNER JOIN FKDowNag DowNag
	ON	RDekretyOkres.OkresO	= DowNag.OkresO
	AND	RDekretyOkres.Rok		= DowNag.Rok
	AND RDekretyOkres.Mies		= DowNag.Mies
	AND RDekretyOkres.DowodNr	= DowNag.DowodNr
INNER JOIN XOkresy
	ON	XOkresy.OkresO = @0
LEFT JOIN XSlKthInfo kthInfo1
	ON kthInfo1.SySlow	= tpk.SySlow 
	AND kthInfo1.SyKth	= tpk.Analityka 
	AND kthInfo1.SyInfo='300OdsetkiDomys'
LEFT JOIN XSlKthInfo kthInfo2
	ON kthInfo2.SySlow	= tpk.SySlow 
	AND kthInfo2.SyKth	= tpk.Analityka 
	AND kthInfo2.SyInfo='301OdsetkiUmown'
LEFT JOIN XSlKthInfo kthInfo3
	ON kthInfo3.SySlow	= tpk.SySlow 
	AND kthInfo3.SyKth	= tpk.Analityka 
	AND kthInfo3.SyInfo = '200LimitKredytu'
WHERE 
		RDekrety.KontoDataDo >= XOkresy.DataOd
	AND (RDekrety.Archiwum = 0 
		OR RDekrety.ArchiwumDataOd < XOkresy.DataOd)
	AND DowNag.TrybEdycji = 0
	AND (RDekrety.SaldoRozlWN - RDekrety.SaldoRozlMA) <>0
	AND tpk.SySlow like @1
	AND tpk.Analityka like @2
	AND RDekrety.SyWalRozl like @3
	AND ((FKTran.RozrachTran like @4
		    OR ('N' = @4 AND (RDekrety.SaldoRozlWalWN - RDekrety.SaldoRozlWalMA) >0 )
		    OR ('Z' = @4 AND (RDekrety.SaldoRozlWalMA - RDekrety.SaldoRozlWalWN) >0 ))
        or FKTran.RozrachTran='R' and RDekrety.SaldoRozlWalWN - RDekrety.SaldoRozlWalMA <> 0 )
order by ISNULL(DekretTermZapl, DekretDtZaplaty) ";

            // Positional values bind to @0..@4 in order: period, dictionary, contractor, currency
            // "PLN", type "N". Because @4 is "N", a row passes the type test when
            // FKTran.RozrachTran matches 'N', or when its currency WN-minus-MA balance is
            // positive. It also passes when RozrachTran is 'R' with a non-zero currency balance.
            // The 'Z' branch never applies.
            return db.PolDajDT_DA(sql,
                okres, DbType.Int32, 32,
                pSySlow, DbType.AnsiString, pSySlow.Length,
                pSyAnal, DbType.AnsiString, pSyAnal.Length,
                "PLN",DbType.AnsiString,3,
                "N",DbType.StringFixedLength, 1);
        }

        /// <summary>
        /// Runs the same SQL text and parameters as DajDataTableNierozrachowane, apart from
        /// whitespace. Both RozrachunkiKth branches therefore return the same rows, and only the
        /// caption differs.
        /// </summary>
        private DataTable DajDataTableRozrachunki(string pSySlow, string pSyAnal)
        {
            int okres = CntrlXOkresy.okresFirmy.okresO;
            DostepBd db = upr.DajDostepBd();

            string sql = @"
SELECT 
	RDekrety.okresO, --ukryte PK
	RDekrety.rok, --ukryte PK
	RDekrety.mies, --ukryte PK
	RDekrety.DowodNr, --ukryte PK
	RDekrety.NrPozycjiKs, --ukryte PK
	RDekrety.NrDekretu, --ukryte PK
	RDekrety.ZStrony, --ukryte PK
	RDekrety.NrPozycjiRozr, --ukryte PK

	tpk.KontoParent,
	(SELECT	TOP(1)	tpk2.NzKonta	 
				FROM	XTPKOpis tpk2 
				WHERE	tpk.OkresO = tpk2.OkresO 
				AND tpk.KontoParent = tpk2.Konto) NzKontaParent,
	
	FKTran.SyRozrachTran + ' - '+FKTran.NzRozrachTran SymbolRozrachunku, 
	case RDekrety.ZStrony
		when 'WN' then dwn.DekretDokNr
		else dma.DekretDokNr
	end NrDokumentu,
	RDekrety.NrPary,

	--Kwota do zapłaty 
    (RDekrety.SaldoRozlWN - RDekrety.SaldoRozlMA) AS KwotaDoZaplatyPLN,
    --Kwota do wyplaty=0
    0 AS KwotaDoWyplatyPLN,

	RDekrety.SyWalRozl,
	--Kwota do zapłaty WAL
	(RDekrety.SaldoRozlWalWN - RDekrety.SaldoRozlWalMA) AS KwotaDoZaplatyWal,
	--Kwota do wypłaty WAL=0
    0 AS KwotaDoWyplatyWal,


	DowNag.DowodTresc,
	case RDekrety.ZStrony
		when 'WN' then dwn.DekretTresc
		else dma.DekretTresc
	end DekretTresc,
	RDekrety.DekretTermZapl,
	RDekrety.DekretDtZaplaty,
	CASE 
		WHEN ((kthInfo1.Info1War IS NULL OR kthInfo1.Info1War='W') and kthInfo2.Info1War>0) THEN 'W'
		WHEN (select count(RodzajStawek) from XSLOdsetek where RodzajStawek = kthInfo1.Info1War)>'0' THEN kthInfo1.Info1War
		ELSE ISNULL((SELECT TekstParam FROM FKParGlob WHERE SyParam='100Odsetki' AND OkresO=@0),'P')
	END AS 'RodzajStawki'

,kthInfo1.Info1War RodzajStawkiDomysl
,kthInfo2.Info1War Stawka
,kthInfo2.Info2War ileWRoku
,kthInfo3.Info1War KredytNaleznosci
,kthInfo3.Info2War KredytZobowiazan
,0 Odsetki --pozniej dopisze dla algorytmu N -niezapłacone

FROM FKRdekretyOkres(@0, default, default, default, default, default, default, default, default) RDekretyOkres
LEFT OUTER JOIN  FKRDekrety RDekrety
	ON	RDekrety.OkresO			= RDekretyOkres.OkresO
	AND RDekrety.Rok			= RDekretyOkres.Rok
	AND RDekrety.Mies			= RDekretyOkres.Mies
	AND RDekrety.DowodNr		= RDekretyOkres.DowodNr
	AND RDekrety.NrPozycjiKs	= RDekretyOkres.NrPozycjiKs
	AND RDekrety.NrDekretu		= RDekretyOkres.NrDekretu
	AND RDekrety.ZStrony		= RDekretyOkres.ZStrony
	AND RDekrety.NrPozycjiRozr	= RDekretyOkres.NrPozycjiRozr
LEFT OUTER JOIN FKRozrachTran FKTran
	ON	FKTran.OkresO = RDekrety.OkresO
	AND	FKTran.SyRozrachTran = RDekrety.SyRozrachTran
LEFT OUTER JOIN XTPKOpis tpk
	ON tpk.OkresO = @0 
	AND tpk.Konto = RDekretyOkres.OstatnieKonto
LEFT OUTER JOIN  FKDekrety dwn 
	ON	RDekretyOkres.OkresO			= dwn.OkresO
	AND RDekretyOkres.Rok				= dwn.Rok
	AND RDekretyOkres.Mies				= dwn.Mies
	AND RDekretyOkres.DowodNr			= dwn.DowodNr
	AND RDekretyOkres.NrPozycjiKs		= dwn.NrPozycjiKs
	AND RDekretyOkres.NrDekretu			= dwn.NrDekretu
	AND RDekretyOkres.ZStrony='WN'
LEFT OUTER JOIN  FKDekrety dma 
	ON	RDekretyOkres.OkresO			= dma.OkresO
	AND RDekretyOkres.Rok				= dma.Rok
	AND RDekretyOkres.Mies				= dma.Mies
	AND RDekretyOkres.DowodNr			= dma.DowodNr
	AND RDekretyOkres.NrPozycjiKs		= dma.NrPozycjiKs
	AND RDekretyOkres.NrDekretu			= dma.NrDekretu
	AND RDekretyOkres.ZStrony			= 'MA'
INNER JOIN FKDowNag DowNag
	ON	RDekretyOkres.OkresO	= DowNag.OkresO
	AND	RDekretyOkres.Rok		= DowNag.Rok
	AND RDekretyOkres.Mies		= DowNag.Mies
	AND RDekretyOkres.DowodNr	= DowNag.DowodNr
INNER JOIN XOkresy
	ON	XOkresy.OkresO = @0
LEFT JOIN XSlKthInfo kthInfo1
	ON kthInfo1.SySlow	= tpk.SySlow 
	AND kthInfo1.SyKth	= tpk.Analityka 
	AND kthInfo1.SyInfo='300OdsetkiDomys'
LEFT JOIN XSlKthInfo kthInfo2
	ON kthInfo2.SySlow	= tpk.SySlow 
	AND kthInfo2.SyKth	= tpk.Analityka 
	AND kthInfo2.SyInfo='301OdsetkiUmown'
LEFT JOIN XSlKthInfo kthInfo3
	ON kthInfo3.SySlow	= tpk.SySlow 
	AND kthInfo3.SyKth	= tpk.Analityka 
	AND kthInfo3.SyInfo = '200LimitKredytu'
WHERE 
		RDekrety.KontoDataDo >= XOkresy.DataOd
	AND (RDekrety.Archiwum = 0 
		OR RDekrety.ArchiwumDataOd < XOkresy.DataOd)
	AND DowNag.TrybEdycji = 0
	AND (RDekrety.SaldoRozlWN - RDekrety.SaldoRozlMA) <>0
	AND tpk.SySlow like @1
	AND tpk.Analityka like @2
	AND RDekrety.SyWalRozl like @3
	AND ((FKTran.RozrachTran like @4
		    OR ('N' = @4 AND (RDekrety.SaldoRozlWalWN - RDekrety.SaldoRozlWalMA) >0 )
		    OR ('Z' = @4 AND (RDekrety.SaldoRozlWalMA - RDekrety.SaldoRozlWalWN) >0 ))
        or FKTran.RozrachTran='R' and RDekrety.SaldoRozlWalWN - RDekrety.SaldoRozlWalMA <> 0 )
order by ISNULL(DekretTermZapl, DekretDtZaplaty)";

            // Same binding as in DajDataTableNierozrachowane. Dictionary and contractor are
            // matched with LIKE, so any % or _ in them acts as a wildcard.
            return db.PolDajDT_DA(sql,
                okres, DbType.Int32, 32,
                pSySlow, DbType.AnsiString, pSySlow.Length,
                pSyAnal, DbType.AnsiString, pSyAnal.Length,
                "PLN", DbType.AnsiString, 3,
                "N", DbType.StringFixedLength, 1);
        }
    }
}
