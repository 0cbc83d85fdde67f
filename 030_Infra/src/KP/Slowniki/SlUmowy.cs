/*
 * Shows the contract-type dictionary as a modal grid over the data set held by the owning
 * CtrlKPSlUmowy, limited either to employment contracts (TypUmowy '1') or to every other type.
 * InitSlUmowy builds the form, and the constructor wires the four buttons to their handlers.
 * WywolanieInfraMenu sets the caption, visible columns and filter, then blocks in ShowDialog.
 * Szukaj wraps that call with an OK button and returns returnKPSlUmowy, the field that the OK,
 * add, edit and delete handlers all write. The add and edit handlers reuse one SlUmowyDopisz and
 * then move the grid cursor to the returned row.
 */
using System;
using System.Data;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;

using Infra.GarmeTor.XKP;
using Infra.Standardy;
using Infra.Standardy.ObslugaCombo;
using Infra.Standardy.Szukaj;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;


namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Okno słownika rodzajów umów i słownika rodzajów umów cywilnoprawnych
    /// </summary>
    public partial class SlUmowy : Form, IObslugaWywolaniaInfraMenu, IBazowyWywolaniaInfraMenu
    {
        /// <summary>
        /// Referencja do właściciela - CtrlKPSlUmowy
        /// </summary>
        private CtrlKPSlUmowy refCtrlKPSlUmowy;
        /// <summary> Wybrana umowa </summary>
        private KPSlUmowy returnKPSlUmowy;
        /// <summary> Dodaj lub zmień istniejącą umowę </summary>
        private SlUmowyDopisz oknoSlUmowyDopisz;
        /// <summary>
        /// Uprawnienia operatora do danych finansowych pracowników
        /// </summary>
        public Uprawnienia       UprawnieniaOperatora
        {
            // Reads through the owner on every access, so it only works once the constructor has
            // set refCtrlKPSlUmowy.
            get { return refCtrlKPSlUmowy.UprawnieniaOperatora; }
        }

        /// <summary> Konstruktor </summary>
        private SlUmowy( CtrlKPSlUmowy ref_ctrlkpslumowy )
        {
            InitializeComponent();
            // Must come before InitDataBindings, which dereferences the owner to swap the
            // designer's own empty data set for the owner's SLUMOWYDataSet.
            refCtrlKPSlUmowy = ref_ctrlkpslumowy;
            InitDataBindings();

            infraForm4Buttons.OkClick += new System.EventHandler(this.BtnOk_Click);
            infraForm4Buttons.DopiszClick += new System.EventHandler(this.btnDopisz_Click);
            infraForm4Buttons.ZmienClick += new System.EventHandler(this.btnZmien_Click);
            infraForm4Buttons.UsunClick += new System.EventHandler(this.btnUsun_Click);

            infraFormExtender.ExtendForm();
        }
        /// <summary> Inicjacja wiązań </summary>
        private void InitDataBindings()
        {
            this.bindingSource.DataSource = refCtrlKPSlUmowy.SLUMOWYDataSet;
            // Rows are ordered by contract type first and by code within each type.
            this.bindingSource.Sort = "TypUmowy, Kod";
        }
        /// <summary> Przekształcenie danych do obiektu </summary>
        private bool PrzeksztalcenieDoKPSlUmowa()
        {
            // A value of -1 means no current row; the method then returns false without touching
            // returnKPSlUmowy, so that field keeps whatever it held before.
            if (gridRodzUmow._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP001, "Uwaga!");
                return false;
            }
            DataRow rowZwolnienie = this.gridRodzUmow._BiezacyRekord;
            KPSlUmowyDataSet.KPSlUmowyDataTable kpdataTable = this.refCtrlKPSlUmowy.SLUMOWYDataSet.KPSlUmowy;

            try
            {
                // Only the first character of TypUmowy is passed. An empty value makes [0] throw,
                // and so does any failure in DajObiekt; the catch clears the selection and reports
                // failure.
                returnKPSlUmowy = KPSlUmowy.DajObiekt(rowZwolnienie[kpdataTable.TypUmowyColumn.ColumnName].ToString()[0],
                                                      rowZwolnienie[kpdataTable.KodColumn.ColumnName].ToString());
            }
            catch
            {
                returnKPSlUmowy = null;
                return false;
            }

            return true;
        }
        /// <summary> Tworzy okno słownika umów </summary>
        public static SlUmowy InitSlUmowy(CtrlKPSlUmowy ref_ctrlkpslumowy)
        {
            return new SlUmowy(ref_ctrlkpslumowy);
        }
        /// <summary>
        /// Wywołanie okna, gdy jest wywoływane z poziomu drzewa menu
        /// </summary>
        public void WywolanieInfraMenu(IWin32Window oknoRodzica)
        {
            this.gridRodzUmow.Cols.Count = 7;
                        
            string filter = "";
            // Example: for Zlecenie the filter TypUmowy<>'1' shows every row whose type is not
            // '1'; any other dictionary type shows only type '1' rows.
            if (refCtrlKPSlUmowy.TypSlownika == TypUmowyEnum.Zlecenie)
            {
                this.Text = "Rodzaje umów cywilnoprawnych";
                this.gridRodzUmow.Cols["_StatusZatrudOpis"].Visible = false;
                this.gridRodzUmow.Cols["LimitIlosc"].Visible = false;
                this.gridRodzUmow.Cols["_MaxPrzerwaOpis"].Visible = false;
                this.gridRodzUmow.Cols["_TypUmowyOpis"].Visible = true;
                filter = "TypUmowy<>'1'";
            }
            else
            {
                this.Text = "Rodzaje umów o pracę";
                this.gridRodzUmow.Cols["_StatusZatrudOpis"].Visible = true;
                this.gridRodzUmow.Cols["LimitIlosc"].Visible = true;
                this.gridRodzUmow.Cols["_MaxPrzerwaOpis"].Visible = true;
                this.gridRodzUmow.Cols["_TypUmowyOpis"].Visible = false;
                filter = "TypUmowy='1'";
            }
            // The same filter goes to the grid's OriginalFilter and to the binding source, so both
            // start out restricted alike.
            this.gridRodzUmow.OriginalFilter = filter;
            this.bindingSource.Filter = filter;

            // ShowDialog blocks until the form closes, so Szukaj resumes only after the user is
            // done.
            ShowDialog(oknoRodzica);
        }
        /// <summary>
        /// Szuka umowy wybranej przez użytkownika
        /// </summary>
        internal KPSlUmowy Szukaj(IWin32Window oknoRodzica)
        {
            // The OK button is shown only in search mode, and Enter is bound to it for the
            // dialog's lifetime.
            this.infraForm4Buttons._PokazOK();
            this.AcceptButton = this.infraForm4Buttons.BtnOk; // dla inicjalizacji enter=ok

            this.ShowInTaskbar = false;

            this.WywolanieInfraMenu(oknoRodzica);

            // Cleared once the dialog returns, so the Enter-to-OK binding does not outlast the
            // search.
            this.AcceptButton = null;

            // Returns the last value written by OK, add or edit. It is null after a delete or a
            // failed conversion, and it may be an older value if the form was closed without OK.
            return returnKPSlUmowy;
        }
        /// <summary> Ustawia kursor obok wybranej przez użytkownika umowy </summary>
        private void UstawKursorSiatki()
        {
            // With no object there is nothing to locate, and the cursor stays where it is.
            if (returnKPSlUmowy == null) return;

            KPSlUmowyDataSet.KPSlUmowyDataTable kpdataTable = this.refCtrlKPSlUmowy.SLUMOWYDataSet.KPSlUmowy;

            // The search matches on Kod alone; if two contract types share a code, the first match
            // in the sorted view wins.
            this.bindingSource.Position =
                this.bindingSource.Find(kpdataTable.KodColumn.ColumnName, returnKPSlUmowy.kod);
        }
        /// <summary> Click na Ok </summary>
        private void BtnOk_Click(object sender, System.EventArgs e)
        {
            if (PrzeksztalcenieDoKPSlUmowa())
                this.Close();
        }
        /// <summary> Gdy będzie dopisywana nowa umowa </summary>
        private void btnDopisz_Click(object sender, System.EventArgs e)
        {
            // The new row's type comes from the owner's TypUmowy when it is set, and otherwise
            // from the dictionary type; either way only the first character of the code is used.
            KPSlUmowy obShadow = new KPSlUmowy();
            if (refCtrlKPSlUmowy.TypUmowy != null)
                obShadow.typUmowy = KPEnumRozszerzenia.DajKod((TypUmowyEnum)refCtrlKPSlUmowy.TypUmowy.Value)[0];
            else
                obShadow.typUmowy = KPEnumRozszerzenia.DajKod(refCtrlKPSlUmowy.TypSlownika)[0];

            // The edit dialog is created on first use and reused for every later add or edit.
            if (oknoSlUmowyDopisz == null)
                oknoSlUmowyDopisz = new SlUmowyDopisz(refCtrlKPSlUmowy);
            returnKPSlUmowy = oknoSlUmowyDopisz.OtworzDoEdycji(obShadow, TrybPracyDopiszModyfikujEnum.Dopisz, this);

            UstawKursorSiatki();
        }
        /// <summary> Gdy będzie modyfikowana istniejąca umowa </summary>
        private void btnZmien_Click(object sender, System.EventArgs e)
        {
            if (PrzeksztalcenieDoKPSlUmowa())
            {
                if (oknoSlUmowyDopisz == null)
                    oknoSlUmowyDopisz = new SlUmowyDopisz(refCtrlKPSlUmowy);
                // The edited result replaces the selection, and the cursor is then moved to it.
                returnKPSlUmowy = oknoSlUmowyDopisz.OtworzDoEdycji(returnKPSlUmowy, TrybPracyDopiszModyfikujEnum.Modyfikuj, this);

                UstawKursorSiatki();
            }
        }
        /// <summary> Nastąpiła prośba o usunięcie jakiejś umowy </summary>
        private void btnUsun_Click(object sender, System.EventArgs e)
        {
            // The delete prompt and the call below both read the converted row, so the selected row
            // has to be converted first; the selection itself is then cleared.
            if (!PrzeksztalcenieDoKPSlUmowa()) return;
            KPSlUmowy umowaDoUsuniecia = returnKPSlUmowy;
            returnKPSlUmowy = null;
            if (OknaDialogowe.QuestionSzablon("Czy usunąć rodzaj umowy: \n" + umowaDoUsuniecia.kod + "  " + umowaDoUsuniecia.nazwa + " ?") != DialogResult.Yes) return;

            // A failed delete only triggers a warning; the selection stays cleared either way.
            if (!this.refCtrlKPSlUmowy.WywolanieSLUMOWY_KPSlUmowy_Usun(umowaDoUsuniecia, this))
                OknaDialogowe.WarningSzablon(KomunikatyGARMETOR.XKP.XKP019("definicji rodzaju umowy"));
        }
    }
}
