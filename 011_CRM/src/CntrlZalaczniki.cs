/*
 * Manages attachments of an order (idZamow) or job (nrZlec): opens the attachment list, supplies
 * its data, opens the add and modify dialogs and shows stored files. The forms receive this
 * controller and call back into it, so they share its fields. idZamow and nrZlec describe the
 * current context. The GetData pair is the filter GetData reads. Files are shown by writing their
 * bytes to a temporary file and starting it.
 */
using System;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace CRM
{
    /// <summary>
    /// Kontroler (CC) - CntrlZalaczniki - załączniki
    /// </summary>
    internal class CntrlZalaczniki
    {
        /// <summary>
        /// Filter for GetData, set by both PokazSlownik overloads; nrZlecGetData takes precedence
        /// when both are set.
        /// </summary>
        public int? idZamowGetData;
        public string nrZlecGetData;
        public int? idZamow;
        public string nrZlec;
        //
        public CRMZalaczniki crmZalacznik;
        /// <summary>
        /// Replaced by a new form on each PokazSlownik call.
        /// </summary>
        private FrmZalaczniki frmMain;
        private Uprawnienia upr;                                        

        /// <summary>
        /// Utworzenie instancji obiektu kontrolera załączników
        /// </summary>
        public CntrlZalaczniki(Uprawnienia pUpr)
        {
            upr = pUpr;
        }

        /// <summary>
        ///  public static CntrlZalaczniki DajUchwyt - Przekazanie uchwytu do obiektu CntrlZalaczniki
        /// </summary>
        public static CntrlZalaczniki DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlZalaczniki(pUpr);                            
        }

        /// <summary>
        ///  public void PokazSlownik - Pokazanie słownika Załączników
        /// </summary>
        public void PokazSlownik(int pIdZamow, string pNrZlec, IWin32Window oknoRodzica)
        {
            if (upr.CzyUprawniony("CRM", "ZALACZNIKI", "WIDOK"))
            {
                idZamowGetData = pIdZamow;
                nrZlecGetData = pNrZlec;

                idZamow = pIdZamow;
                nrZlec = pNrZlec;
                frmMain = new FrmZalaczniki(upr, this);
                frmMain.ShowDialog(oknoRodzica);
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        /// <summary>
        ///  public void PokazSlownik - Pokazanie słownika Załączników
        /// </summary>
        public void PokazSlownik(IWin32Window oknoRodzica)
        {
            // This overload relies on idZamow or nrZlec having been set by the caller beforehand.
            if (upr.CzyUprawniony("CRM", "ZALACZNIKI", "WIDOK"))
            {
                if (nrZlec == null && idZamow == null)
                {
                    MessageBox.Show("Nie wybrano zamówienia i zlecenia", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // When only the job number is known, the order id is taken from the order-job
                // link; if none is found idZamow stays null.
                if (idZamow == null)
                {
                    CRMZamow_Zlec crmZamZlec = CRMZamow_Zlec.DajObiekt(nrZlec);
                    if (crmZamZlec != null)
                        idZamow = crmZamZlec.idZamow.Value;
                }

                idZamowGetData = idZamow;
                nrZlecGetData = nrZlec;
                frmMain = new FrmZalaczniki(upr, this);
                frmMain.ShowDialog(oknoRodzica);
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        /// <summary>
        ///  public DSCRMZalaczniki GetData - pobranie danych do siatki
        /// </summary>
        public DSCRMZalaczniki GetData(DSCRMZalaczniki ds)
        {
            // Both tables are cleared first so repeated refreshes don't add rows twice; with both
            // filters null the tables stay empty.
            ds.CRMZalaczniki.Clear();
            ds.CRMZalacznikiPliki.Clear();

            // A job number wins: with both filters set, attachments are read only by nrZlec.
            if (nrZlecGetData != null)
                CRMZalaczniki.DajWszystkoJestZalacznik(ds, nrZlecGetData);
            else if (idZamowGetData != null)
                CRMZalaczniki.DajWszystkoJestZalacznik(ds, idZamowGetData);

            return ds;
        }

        /// <summary>
        ///  public DSCRMZalaczniki GetDataPliki - pobranie danych do siatki z plikami
        /// </summary>
        public DSCRMZalaczniki GetDataPliki(DSCRMZalaczniki ds)
        {
            // Loads files for every attachment row currently in the CRMZalaczniki table, so
            // GetData must have filled it first; the id is parsed from its text form.
            ds.CRMZalacznikiPliki.Clear();
            foreach (DataRow wiersz in ds.CRMZalaczniki.Rows)
            {
                CRMZalacznikiPliki.DajWszystkoDlaZalacznika(int.Parse(wiersz["IdZalacznika"].ToString()), ds);
            }

            return ds;
        }

        /// <summary>        
        /// public CRMZalaczniki Dodaj - Okno dodawania nowego załącznika
        /// </summary>
        public CRMZalaczniki Dodaj(IWin32Window oknoRodzica)
        {
            FrmZalacznikiDM frmDodaj = new FrmZalacznikiDM(upr, this);
            return frmDodaj.Dodaj(oknoRodzica);
        }
        /// <summary>        
        /// public CRMZalaczniki Modyfikuj - Okno modyfikacji wybranego załącznika
        /// </summary>
        public CRMZalaczniki Modyfikuj(CRMZalaczniki ent, IWin32Window oknoRodzica)
        {
            // Copies the entity's order and job into the controller so the form works in that
            // entity's context.
            idZamow = ent.idZamow;
            nrZlec = ent.nrZlec;
            FrmZalacznikiDM frmModyfikuj = new FrmZalacznikiDM(upr, this);
            return frmModyfikuj.Modyfikuj(ent, oknoRodzica);
        }

        /// <summary>
        /// Wyświetlanie wybranego pliku lub wybór spośród kilku, gdy jest ich więcej niż jeden
        /// </summary>
        public void PokazPlik(CRMZalaczniki ent, IWin32Window oknoRodzica)
        {
            // numer starts as the file count and is then reused as a row index: 0 files returns at
            // once, 1 file uses row 0, more opens a picker whose retLp gives the row, a negative
            // value meaning cancel.
            int numer = CRMZalacznikiPliki.DajIloscPlikow(ent.idZalacznika.Value);
            if (numer == 0)
                return;
            DataSet dsPliki = new DataSet();
            dsPliki = CRMZalacznikiPliki.DajWszystkoDlaZalacznika(ent.idZalacznika.Value, dsPliki);
            if (numer > 1)
            {
                FrmWyborPliku frmWyboru = new FrmWyborPliku(dsPliki);
                frmWyboru.ds = dsPliki;
                frmWyboru.ShowDialog(oknoRodzica);
                if (frmWyboru.retLp < 0)
                    return;
                numer = frmWyboru.retLp;
            }
            else
                numer = 0;
            // Reads the chosen row of the first table; the Plik column is expected to hold the
            // file bytes.
            PokazPlik(dsPliki.Tables[0].Rows[numer]["PlikNazwa"].ToString(), (byte[])dsPliki.Tables[0].Rows[numer]["Plik"]);
        }

        /// <summary>
        /// Wyświetlanie wybranego pliku
        /// </summary>
        public void PokazPlik(string pNazwaPliku, byte[] pPlik)
        {
            // A new GUID precedes the stored name so equal names never overwrite each other, while
            // the name's extension stays at the end.
            string sciezka = Path.GetTempPath() + System.Guid.NewGuid().ToString() + pNazwaPliku;
            FileStream fs = new FileStream(sciezka, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(fs);
            bw.Write(pPlik);
            bw.Close();
            fs.Close();
            // The path is passed to Process.Start, which opens the file with the program
            // associated with its extension.
            Process.Start(sciezka);
        }        

        /// <summary>
        /// Wczytywanie nazwy pliku
        /// </summary>                
        public string WczytajNazwePliku(string plik, IWin32Window oknoRodzica)
        {
            FrmPobierzNazwePliku frmNazwa = new FrmPobierzNazwePliku(plik);
            frmNazwa.ShowDialog(oknoRodzica);
            // Returns the form's nazwaPliku however the dialog was closed.
            return frmNazwa.nazwaPliku;
        }

    }
}
