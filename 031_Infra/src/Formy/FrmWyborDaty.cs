using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Okno wyboru daty: opis i pole daty (InfraDateEdit, wymagane). OK przechodzi walidację
    /// formy (także _CustomValidation, wywoływaną z polem daty jako sender). PokazOkno zwraca
    /// wybraną datę albo null po rezygnacji.
    /// </summary>
    public class FrmWyborDaty : Form
    {
        private readonly Label lblOpis;
        private readonly InfraDateEdit dataEdit;
        private readonly Button btnOk;
        private readonly Button btnAnuluj;
        private DateTime? zakresOd;
        private DateTime? zakresDo;

        /// <summary>Walidacja użytkownika daty (sender - pole daty).</summary>
        [Category("INFRA")]
        public event ValidateControl _CustomValidation
        {
            add { dataEdit._CustomValidation += value; }
            remove { dataEdit._CustomValidation -= value; }
        }

        public FrmWyborDaty()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 110);

            lblOpis = new Label();
            lblOpis.SetBounds(12, 10, 316, 32);
            dataEdit = new InfraDateEdit();
            dataEdit._NazwaPola = "Data";
            dataEdit._Wymagane = true;
            dataEdit.SetBounds(12, 46, 140, 20);
            btnOk = new Button();
            btnOk.Text = "&OK";
            btnOk.SetBounds(172, 78, 75, 23);
            btnOk.Click += BtnOk_Click;
            btnAnuluj = new Button();
            btnAnuluj.Text = "&Anuluj";
            btnAnuluj.DialogResult = DialogResult.Cancel;
            btnAnuluj.SetBounds(253, 78, 75, 23);

            Controls.AddRange(new Control[] { lblOpis, dataEdit, btnOk, btnAnuluj });
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
        }

        public FrmWyborDaty(string tytul, string opis) : this()
        {
            Text = tytul ?? "";
            lblOpis.Text = opis ?? "";
        }

        /// <summary>Format pokazywania daty (np. YearAndMonth - sam rok i miesiąc).</summary>
        public C1.Win.C1Input.FormatTypeEnum FormatDaty
        {
            get { return dataEdit.FormatType; }
            set
            {
                dataEdit.FormatType = value;
                dataEdit.DisplayFormat.FormatType = value;
                dataEdit.EditFormat.FormatType = value;
            }
        }

        /// <summary>Własny format daty (np. "MM/yyyy").</summary>
        public string WlasnyFormat
        {
            get { return dataEdit.CustomFormat; }
            set
            {
                dataEdit.CustomFormat = value ?? "";
                dataEdit.DisplayFormat.CustomFormat = value ?? "";
                dataEdit.EditFormat.CustomFormat = value ?? "";
                FormatDaty = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            }
        }

        /// <summary>Pole daty okna.</summary>
        public InfraDateEdit PoleDaty
        {
            get { return dataEdit; }
        }

        /// <summary>Pokazuje okno; zwraca wybraną datę albo null po rezygnacji.</summary>
        public DateTime? PokazOkno(string tytul, string opis)
        {
            return PokazOkno(tytul, opis, null);
        }

        /// <summary>Pokazuje okno z podpowiedzianą datą; zwraca wybraną datę albo null po rezygnacji.</summary>
        public DateTime? PokazOkno(string tytul, string opis, DateTime? domyslna)
        {
            return PokazOkno(tytul, opis, domyslna, null, null, null);
        }

        /// <summary>
        /// Pokazuje okno z podpowiedzianą datą; OK przyjmuje tylko datę z przedziału [od, do]
        /// (null - bez ograniczenia). Zwraca wybraną datę albo null po rezygnacji.
        /// </summary>
        public DateTime? PokazOkno(string tytul, string opis, DateTime? domyslna, DateTime? od, DateTime? @do)
        {
            return PokazOkno(tytul, opis, domyslna, od, @do, null);
        }

        /// <summary>Jak PokazOkno z przedziałem, nad podanym oknem właściciela.</summary>
        public DateTime? PokazOkno(string tytul, string opis, DateTime? domyslna, DateTime? od, DateTime? @do, IWin32Window wlasciciel)
        {
            Text = tytul ?? "";
            lblOpis.Text = opis ?? "";
            UstawZakres(od, @do);
            if (domyslna != null) dataEdit.Value = domyslna.Value;
            else dataEdit.ValueIsDbNull = true;
            DialogResult wynik = wlasciciel == null ? ShowDialog() : ShowDialog(wlasciciel);
            if (wynik != DialogResult.OK) return null;
            return dataEdit.ValueIsDbNull ? (DateTime?)null : dataEdit.Value;
        }

        /// <summary>Dopuszczalny przedział daty (null - bez ograniczenia z danej strony).</summary>
        internal void UstawZakres(DateTime? od, DateTime? @do)
        {
            zakresOd = od == null || od.Value == DateTime.MinValue ? (DateTime?)null : od.Value.Date;
            zakresDo = @do == null || @do.Value == DateTime.MaxValue ? (DateTime?)null : @do.Value.Date;
        }

        /// <summary>Opis błędu daty spoza dopuszczalnego przedziału; null - data dopuszczalna.</summary>
        internal string BladZakresu(DateTime data)
        {
            if ((zakresOd != null && data.Date < zakresOd.Value) || (zakresDo != null && data.Date > zakresDo.Value))
            {
                if (zakresOd != null && zakresDo != null)
                    return "Data musi być z przedziału " + zakresOd.Value.ToString("yyyy-MM-dd") + " - " + zakresDo.Value.ToString("yyyy-MM-dd") + ".";
                if (zakresOd != null) return "Data nie może być wcześniejsza niż " + zakresOd.Value.ToString("yyyy-MM-dd") + ".";
                return "Data nie może być późniejsza niż " + zakresDo.Value.ToString("yyyy-MM-dd") + ".";
            }
            return null;
        }

        /// <summary>Wynik po OK: data z poprawnego pola i z dopuszczalnego przedziału.</summary>
        internal bool Zatwierdz()
        {
            if (!dataEdit._IsOk())
            {
                Infra.Standardy.OknaDialogowe.WarningSzablon(dataEdit._GetDialogBoxErrorMessage(), "Błędna data", this);
                return false;
            }
            string blad = dataEdit.ValueIsDbNull ? null : BladZakresu(dataEdit.Value);
            if (blad != null)
            {
                Infra.Standardy.OknaDialogowe.WarningSzablon(blad, "Błędna data", this);
                return false;
            }
            return true;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (!Zatwierdz()) return;
            DialogResult = DialogResult.OK;
        }
    }
}
