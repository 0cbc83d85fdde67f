/*
 * Lays out labelled edit fields for one fixed-asset record, fills them from an AMNKaSTra or
 * AMNKaSTraBA object when one is assigned, and writes them back through Zapisz. IsZENTENOR picks
 * which of the two held records Zapisz works on. Whether Zapisz adds or modifies depends on
 * whether that record is null. Rok and Mies supply the period only for new records. After a
 * successful save the saved object is kept, so a later Zapisz modifies it instead of adding it
 * again.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Infra.Zentenor.KartotekaSrodkowTrwalych
{
    /// <summary>
    /// Dane jednego środka trwałego w kartotece (pod siatką okna kartoteki i w oknie dopisania/zmiany):
    /// klasyfikacja (KRST) i dział, numer inwentarzowy, nazwa, zakład, stanowisko kosztów, materialnie
    /// odpowiedzialny, wartość początkowa brutto, wartość odtworzeniowa, umorzenia narastające, daty
    /// zakupu i przychodu. KASTRA to środek z obsługą ZENTENOR (AMNKaSTra), KASTRABA - bez niej
    /// (AMNKaSTraBA); Zapisz dopisuje albo zmienia ten z nich, który pokazuje kontrolka (IsZENTENOR).
    /// </summary>
    public class CtrSrodekTrwaly : UserControl
    {
        private readonly TableLayoutPanel tlp = new TableLayoutPanel();
        /// <summary>
        /// txtPuste111 is the box labelled as replacement value (field puste111). The amount boxes
        /// are filled with Kwota and read back with LiczbaDec, both in the current culture.
        /// </summary>
        private readonly TextBox txtKRST = new TextBox(), txtDSP = new TextBox(), txtNrInw = new TextBox(), txtNazwa = new TextBox(),
            txtSyZak = new TextBox(), txtSyStan = new TextBox(), txtSyMod = new TextBox(), txtWPBrutto = new TextBox(),
            txtPuste111 = new TextBox(), txtAmBil = new TextBox(), txtAmPod = new TextBox();
        /// <summary>
        /// Both pickers show a check box. Unchecked means the date is empty, and Zapisz saves it as
        /// null.
        /// </summary>
        private readonly DateTimePicker dtpZakup = new DateTimePicker(), dtpPrzych = new DateTimePicker();
        /// <summary>
        /// These are the records currently shown. A null in the one chosen by IsZENTENOR makes
        /// Zapisz add a new record instead of modifying one.
        /// </summary>
        private AMNKaSTra kastra;
        private AMNKaSTraBA kastraBA;
        private bool readOnly;

        public CtrSrodekTrwaly()
        {
            tlp.Dock = DockStyle.Fill;
            // Four columns hold two label-and-field pairs per row, so each Pole call below fills
            // one row and the last call fills only half of one.
            tlp.ColumnCount = 4;
            tlp.AutoScroll = true;
            Pole("KRST", txtKRST, "Dział", txtDSP);
            Pole("Nr inwentarzowy", txtNrInw, "Nazwa", txtNazwa);
            Pole("Zakład", txtSyZak, "Stanowisko kosztów", txtSyStan);
            Pole("Mat. odpowiedzialny", txtSyMod, "Wartość pocz. brutto", txtWPBrutto);
            Pole("Wartość odtworzeniowa", txtPuste111, "Umorzenie bilansowe", txtAmBil);
            Pole("Umorzenie podatkowe", txtAmPod, "Data zakupu", dtpZakup);
            Pole("Data przychodu", dtpPrzych, null, null);
            foreach (DateTimePicker d in new[] { dtpZakup, dtpPrzych })
            {
                d.Format = DateTimePickerFormat.Short;
                d.ShowCheckBox = true;
                d.Checked = false;
            }
            txtNazwa.Width = 250;
            // Sets each control field's Name to the field's own name, for example txtKRST, by
            // reflection over the non-public instance fields of the runtime type. tlp is the
            // container and is left out.
            foreach (System.Reflection.FieldInfo f in GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))
                if (typeof(Control).IsAssignableFrom(f.FieldType) && f.GetValue(this) != tlp)
                    ((Control)f.GetValue(this)).Name = f.Name;
            Controls.Add(tlp);
        }

        /// <summary>
        /// Adds a label and its control, then a second pair only when opis2 is given. The panel
        /// places cells left to right, so call order decides field order.
        /// </summary>
        private void Pole(string opis1, Control c1, string opis2, Control c2)
        {
            tlp.Controls.Add(new Label { Text = opis1, AutoSize = true, Anchor = AnchorStyles.Left });
            tlp.Controls.Add(c1);
            if (opis2 != null)
            {
                tlp.Controls.Add(new Label { Text = opis2, AutoSize = true, Anchor = AnchorStyles.Left });
                tlp.Controls.Add(c2);
            }
        }

        /// <summary>Środek pokazywany jest środkiem z obsługą ZENTENOR (AMNKaSTra).</summary>
        public bool IsZENTENOR { get; set; }

        /// <summary>Rok i miesiąc kartoteki, w które wpisuje się nowy środek.</summary>
        public int Rok { get; set; }
        public int Mies { get; set; }

        public AMNKaSTra KASTRA
        {
            get { return kastra; }
            // Assigning null keeps the fields as they are; only a non-null record is shown.
            // Neither setter changes IsZENTENOR, so the caller has to set it to match the record
            // it assigns.
            set { kastra = value; if (value != null) Pokaz(value); }
        }

        public AMNKaSTraBA KASTRABA
        {
            get { return kastraBA; }
            set { kastraBA = value; if (value != null) Pokaz(value); }
        }

        public bool Readonly
        {
            get { return readOnly; }
            set { SetReadonly(value); }
        }

        /// <summary>
        /// Text boxes become read-only and date pickers are disabled, since a picker has no
        /// read-only mode. Passing false also unlocks the KRST and inventory-number boxes that
        /// Pokaz locks, so calling SetReadonly(false) after a record is shown lets the key be
        /// edited again.
        /// </summary>
        public void SetReadonly(bool tylkoOdczyt)
        {
            readOnly = tylkoOdczyt;
            foreach (Control c in tlp.Controls)
            {
                if (c is TextBox)
                    ((TextBox)c).ReadOnly = tylkoOdczyt;
                else if (c is DateTimePicker)
                    c.Enabled = !tylkoOdczyt;
            }
        }

        /// <summary>
        /// Empties the text boxes and unchecks both dates. The held records, Rok, Mies and the key
        /// lock stay, so Zapisz after Clear still targets the shown record.
        /// </summary>
        public void Clear()
        {
            foreach (Control c in tlp.Controls)
                if (c is TextBox)
                    c.Text = "";
            dtpZakup.Checked = dtpPrzych.Checked = false;
        }

        private void Pokaz(AMNKaSTra o)
        {
            // A null period on the record keeps the control's current Rok and Mies.
            Rok = o.rok ?? Rok;
            Mies = o.miesiac ?? Mies;
            txtKRST.Text = Convert.ToString(o.kRST);
            txtDSP.Text = o.dSP;
            txtNrInw.Text = o.nrInw;
            txtNazwa.Text = o.nazwa;
            txtSyZak.Text = Convert.ToString(o.syZak);
            txtSyStan.Text = Convert.ToString(o.syStan);
            txtSyMod.Text = Convert.ToString(o.syMod);
            txtWPBrutto.Text = Kwota(o.wPBrutto);
            txtPuste111.Text = Kwota(o.puste111);
            txtAmBil.Text = Kwota(o.amBilNarast);
            txtAmPod.Text = Kwota(o.amPodNarast);
            UstawDate(dtpZakup, o.dzZakup);
            UstawDate(dtpPrzych, o.dzPrzych);
            // The key of a shown asset stays as it is.
            txtKRST.ReadOnly = txtNrInw.ReadOnly = true;
        }

        /// <summary>
        /// Formats with two decimals in the current culture so the value round-trips through
        /// LiczbaDec. Under pl-PL, 1234.5m shows as 1234,50 and parses back to 1234.50; null shows
        /// as an empty box.
        /// </summary>
        private static string Kwota(decimal? d)
        {
            return d.HasValue ? d.Value.ToString("0.00", CultureInfo.CurrentCulture) : "";
        }

        /// <summary>
        /// Checked follows whether a value exists. A null date leaves the picker's previous Value
        /// in place but unchecked, and Zapisz reads that as no date.
        /// </summary>
        private static void UstawDate(DateTimePicker d, DateTime? data)
        {
            d.Checked = data.HasValue;
            if (data.HasValue)
                d.Value = data.Value;
        }

        /// <summary>
        /// Zapisuje środek: dopisuje nowy albo zmienia pokazany. Bez KRST, numeru inwentarzowego albo
        /// nazwy, albo z liczbą zapisaną błędnie, mówi o tym i rzuca wyjątek (okno zostaje otwarte).
        /// </summary>
        public void Zapisz()
        {
            // The checks run in order and the first failure supplies the message. KRST must parse
            // as an int, so "12a" or an empty box stops the save.
            string blad = null;
            int krst;
            if (!int.TryParse(txtKRST.Text, out krst))
                blad = "Podaj klasyfikację środka trwałego (KRST)";
            else if (string.IsNullOrWhiteSpace(txtNrInw.Text))
                blad = "Podaj numer inwentarzowy";
            else if (string.IsNullOrWhiteSpace(txtNazwa.Text))
                blad = "Podaj nazwę środka trwałego";
            // The target is the held record of the kind chosen by IsZENTENOR, or a fresh one of
            // that kind. An AMNKaSTraBA is handled through the AMNKaSTra type here and cast back
            // at the end.
            AMNKaSTra o = IsZENTENOR ? kastra ?? new AMNKaSTra() : kastraBA ?? new AMNKaSTraBA();
            bool nowy = IsZENTENOR ? kastra == null : kastraBA == null;
            try
            {
                // Empty boxes become null. These boxes are parsed even when a required field has
                // already failed, and a FormatException from any of them is caught below.
                o.syZak = Liczba(txtSyZak.Text);
                o.syStan = Liczba(txtSyStan.Text);
                o.syMod = Liczba(txtSyMod.Text);
                o.wPBrutto = LiczbaDec(txtWPBrutto.Text);
                o.puste111 = LiczbaDec(txtPuste111.Text);
                o.amBilNarast = LiczbaDec(txtAmBil.Text);
                o.amPodNarast = LiczbaDec(txtAmPod.Text);
            }
            catch (FormatException)
            {
                // A missing required field outranks a number error, because its message is kept.
                blad = blad ?? "Błędnie wpisana liczba";
            }
            if (blad != null)
            {
                Standardy.OknaDialogowe.AsteriskSzablon(blad, "Uwaga!", FindForm());
                // The message is shown first, then the exception stops the save before anything is
                // written and lets the caller see the failure.
                throw new InvalidOperationException(blad);
            }
            // Period, KRST, inventory number and both lock flags are set only for a new record. An
            // existing record keeps its key, which is why Pokaz locks those two boxes.
            if (nowy)
            {
                o.rok = Rok;
                o.miesiac = Mies;
                o.kRST = krst;
                o.nrInw = txtNrInw.Text.Trim();
                o.blokadaBil = o.blokadaPod = false;
            }
            o.dSP = txtDSP.Text;
            o.nazwa = txtNazwa.Text;
            // Only the date part of a checked picker is stored; an unchecked picker stores null.
            o.dzZakup = dtpZakup.Checked ? dtpZakup.Value.Date : (DateTime?)null;
            o.dzPrzych = dtpPrzych.Checked ? dtpPrzych.Value.Date : (DateTime?)null;
            if (nowy)
                o.Dopisz();
            else
                o.Modyfikuj();
            // Keeping the saved object makes the next Zapisz on this control modify it instead of
            // adding it a second time.
            if (IsZENTENOR)
                kastra = o;
            else
                kastraBA = (AMNKaSTraBA)o;
        }

        /// <summary>
        /// Blank or whitespace gives null; otherwise the trimmed text must be a whole number. For
        /// example, " 7 " gives 7, and "7,5" throws FormatException.
        /// </summary>
        private static int? Liczba(string s)
        {
            return string.IsNullOrWhiteSpace(s) ? (int?)null : int.Parse(s.Trim());
        }

        /// <summary>
        /// Parses in the current culture with the default number style, so decimal and group
        /// separators follow that culture; blank gives null.
        /// </summary>
        private static decimal? LiczbaDec(string s)
        {
            return string.IsNullOrWhiteSpace(s) ? (decimal?)null : decimal.Parse(s.Trim(), CultureInfo.CurrentCulture);
        }
    }
}
