using System;
using System.Windows.Forms;
using Infra.Narzedzia;
using Infra.GarmeTor;
using static Infra.GarmeTor.XOkresy;
using Infra.Formy;
using Infra.Typy;
using Infra.KLPOBJ;       // OKP

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /// <summary>
    /// okno tworzenia nowego numeru evidencyjnego
    /// </summary>
    public partial class KPEWOS_N : Form
    {
        #region Pola
        XNagObEw xNagObEw;//referencja do OKP_NAG_OB_EW danego obszaru ewidencyjnego
        ICtrlXKOPEWOS referencjaCtrlKPEWOS;//do kontrolera XKOPEWOS

        XKOP xKOP;//rekord XKOP
        bool wykonanozapisXKOP;// gdy true to znaczy, że zapis XKOP został wykonany

        string symbolXNagObEw = XKOP.DefaultSymbolXNagObEw; //symbol nagłowka obszaru ewidencji
        string komunikatobledzie = "";//używane do propagacji komunikatu o błędzie miedzy podprocedurami
        #endregion


        /// <summary>
        /// Konstruktor okna
        /// </summary>
        /// <param name="ctrlxkopewos">referencja do kontrolera</param>
        /// <param name="nowynrewidXKOP">rekord XKOP dla nowego numeru osoby</param>
        public KPEWOS_N(ICtrlXKOPEWOS ctrlxkopewos, XKOP nowynrewidXKOP)
        {
            referencjaCtrlKPEWOS = ctrlxkopewos;
            InitializeComponent();

            Text = "Nowa osoba";

            xNagObEw = ctrlxkopewos.XKPNagObEw;
            symbolXNagObEw = ctrlxkopewos.SymbolXNagObEw;

            xKOP = nowynrewidXKOP;
            xKOP.sySlow = symbolXNagObEw;

            if (symbolXNagObEw != "XKP")
            {
                peselNumbers.Visible = false;
                peselNumbers.Enabled = false;
                lblPesel.Visible = false; 
            }

            nrewidNumeric.Value = xKOP.nrEwid.ToString();

            // nie będzie blokad, operator może wstawiać dowolne ciągi znaków
            nazwiskoTextBox.Validated += NazwiskoImiona_Validated;
            imie1TextBox.Validated += NazwiskoImiona_Validated;
            imie2TextBox.Validated += NazwiskoImiona_Validated;

            this.infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// uruchomienie okna do tworzenia nowego numeru ewidencyjnego
        /// </summary>
        /// <param name="oknowywolujace">referencja do okna wywołującego modalnie to okno</param>
        /// <returns>rekord XKOP gdy anulacja tworzenia nowego numeru evidencyjnego to null</returns>
        public XKOP OtworzOknoDoEdycji(Form oknowywolujace)
        {
            wykonanozapisXKOP = false;

            if (xNagObEw == null)
            {
                xNagObEw = XNagObEw.DajXNagObEw(symbolXNagObEw);
            }

            if (xNagObEw == null)
            {
                MessageBox.Show(KP.KomunikatyKP.KP.KP007(symbolXNagObEw));
                return null;
            }

            nrewidNumeric.Enabled = !xNagObEw.nrAuto;

            ShowDialog(oknowywolujace);

            if (wykonanozapisXKOP == false)
            {
                return null;
            }

            return xKOP;
        }

        #region implementacja sprawdzenia poprawności danych

        private bool sprawdzC1NumericNrEwid()
        {
            bool bb = false;
            int nrewid = 0;
            try
            {
                nrewid = int.Parse(nrewidNumeric.Text);
            }
            catch (Exception)
            {
                MessageBox.Show(KP.KomunikatyKP.KPEWOS.KP002("KPEWOS_N, pole c1numericNrEwid"));
                return false;
            }

            // sprawdź czy podany numer nie jest juz w kartotece istniejacy
            XKOP xKOP1 = XKOP.DajObiekt(symbolXNagObEw, nrewid);
            if (xKOP1 == null || xKOP1.nrEwid < 1)
            {
                bb = true;// dopuszczony do ewidencji
            }
            else
            {
                bb = false;
                komunikatobledzie = KP.KomunikatyKP.KPEWOS.KP007;
                MessageBox.Show(komunikatobledzie);
            }

            // dodaj sprawdzenie czy poza dopuszczalnym zakresem numerów
            if (bb && !XKOP.WarunekDopuszczalnyZakresNrEwid(nrewid, symbolXNagObEw, xNagObEw))
            {
                bb = false;
                komunikatobledzie = KP.KomunikatyKP.KPEWOS.KP005(
                    xNagObEw.ZakresOd.ToString(), xNagObEw.ZakresDo.ToString());
                MessageBox.Show(komunikatobledzie);
            }

            if (bb && !referencjaCtrlKPEWOS.RefCtrlXSlowOperator.CzyUprawniony("XKOP", symbolXNagObEw,
                referencjaCtrlKPEWOS.UprawnieniaOperatora.Login, "Dopisz", nrewid.ToString("0000000")))
            {
                bb = false;
                komunikatobledzie = KP.KomunikatyKP.KPEWOS.KP006;
                MessageBox.Show(komunikatobledzie);
            }


            return bb;
        }

        /// <summary>
        /// automatyczne sklejanie nazwy pełnej
        /// </summary>
        private void WypelnijNazweSkr()
        {
            String nazwisko = nazwiskoTextBox.Text.Trim();
            String imie1 = imie1TextBox.Text.Trim();
            String imie2 = imie2TextBox.Text.Trim();
            String imie = (nazwisko + " " + imie1 + " " + imie2).Trim();
            nazwaskroconaTextBox.Text = imie.Substring(0, Math.Min(35, imie.Length));
        }

        /// <summary>
        /// 11 cyfr
        /// 9 pierwszych, 6 daty
        /// 10ta cyfra plec
        /// 11ta cyfra kontrolna
        /// </summary>
        /// <param name="parPesel">11 cyfr PESEL osoby</param>
        /// <returns>true data poprawna, false błędne dane</returns>
        private bool ZweryfikujPesel(string parPesel)
        {
            parPesel = parPesel.Trim().Replace("-", "");
            if (parPesel.Length == 0)
                return true;
            if (parPesel.Length != 11)
                return false;
            
            int pos = 0;
            int weight = 1;
            int current = 0;
            int sum = 0;
            foreach (char c in parPesel)
            {
                pos++;
                if (!char.IsDigit(c))
                    return false;
                current = int.Parse(c.ToString());
                switch (pos)
                {
                    case 2: weight = 3; break;
                    case 3: weight = 7; break;
                    case 4: weight = 9; break;
                    case 6: weight = 3; break;
                    case 7: weight = 7; break;
                    case 8: weight = 9; break;
                    case 10: weight = 3; break;
                    default: weight = 1; break;
                }
                sum += weight * current;
                continue;
            }

            return (sum % 10) == 0;
        }
        #endregion

        #region Events
        private void c1numericNrEwid_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void NazwiskoImiona_Validated(object sender, EventArgs e)
        {
            WypelnijNazweSkr();
        } 
        #endregion

        #region Przyciski dialogowe
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
                return;

            bool bbb = false;// gdy true wystapiły błędy
            komunikatobledzie = "";

            errorProvider.Clear();

            if (nazwiskoTextBox.Text.Length < 1)
            {
                komunikatobledzie = "Niewypełnione nazwisko.";
                errorProvider.SetError(nazwiskoTextBox, komunikatobledzie);
                bbb = true;
            }
            if (imie1TextBox.Text.Length < 1)
            {
                komunikatobledzie = "Niewypełnione pierwsze imię.";
                errorProvider.SetError(imie1TextBox, komunikatobledzie);
                bbb = true;
            }

            WypelnijNazweSkr();
            int parNrEwid = -1;
            try
            {
                parNrEwid = int.Parse(nrewidNumeric.Text);
            }
            catch {
                komunikatobledzie = "nieprawidłowa postać numeru ewidencyjnego";
            }
            if (bbb)
            {
                MessageBox.Show(KP.KomunikatyKP.KPEWOS.KP008);
                return;
            }

            if (sprawdzC1NumericNrEwid() == false || parNrEwid < 1)
            {
                errorProvider.SetError(nrewidNumeric, komunikatobledzie);
                bbb = true;
                return;
            }

            //------------------------------------------------ wykonaj zapisy XKOP
            xKOP.nrEwid = parNrEwid;
            xKOP.nazwisko = nazwiskoTextBox.Text;
            xKOP.imie1 = imie1TextBox.Text;
            xKOP.imie2 = imie2TextBox.Text;
            xKOP.status = "O";  //wstępnie osoba tylko 'O'wymieniona
            xKOP.nazwaSkr = nazwaskroconaTextBox.Text;
            xKOP.dataZaloz = DateTime.Now;
            if (peselNumbers.Visible && !string.IsNullOrEmpty(peselNumbers.Text))
            {
                xKOP.pESEL = peselNumbers.Text;
                xKOP.plec = TPesel.DajPlec(peselNumbers.Text).ToString();
                xKOP.dataUrodz = TPesel.DajDateUrodzenia(peselNumbers.Text);
            }

            if ( referencjaCtrlKPEWOS.InicjowanieNrEwid_XKOP_KPKOP(xKOP))
            {
                wykonanozapisXKOP = true;
                OknoWyborOsobXKOP.PowiadomienieModyfikacjaXKOP();

                Close();
            }
            else
            {
                MessageBox.Show(KP.KomunikatyKP.KPEWOS.KP009);
            }
        }

        private void linkOgraniczenia_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            referencjaCtrlKPEWOS.RefCtrlXSlowOperator.PokazOgraniczeniaOperatora("XKOP", symbolXNagObEw, "XKOP",
                referencjaCtrlKPEWOS.UprawnieniaOperatora.Login, "Dopisz", this);
        } 
        #endregion

        private void KPEWOS_N_Load(object sender, EventArgs e)
        {
            
        }

        private void peselNumbers__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (peselNumbers.Visible && !string.IsNullOrEmpty(peselNumbers.Text))
            {
                if (!this.ZweryfikujPesel(peselNumbers.Text))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Niepoprawny PESEL";
                    return;
                }

                if (symbolXNagObEw == "XKP")
                {
                    // check if person with that PESEL already exist
                    XKOPBase xKOP2 = XKOP.DajObiektPoPesel(symbolXNagObEw, peselNumbers.Text);
                    if (xKOP2 != null)
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = string.Format("Istnieje już osoba o podanym numerze PESEL. Nr ewid: {0}, imie i nazwisko: {1} {2}",
                            xKOP2.nrEwid, xKOP2.imie1, xKOP2.nazwisko);
                        return;
                    }
                }
            }
        }
    }
}
