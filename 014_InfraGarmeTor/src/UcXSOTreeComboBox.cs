using System;
using System.ComponentModel;
using C1.Win.C1Input;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Pole wyboru gałęzi modelu struktury organizacyjnej: rozwija drzewo modelu (FrmDropDownXSOTree) dla
    /// uprawnień, okresu i definicji modelu; WybraneLpPoz to pozycja wybranego węzła (null, gdy wybrano firmę),
    /// w polu jego opis.
    /// </summary>
    public class UcXSOTreeComboBox : C1DropDownControl
    {
        private short? wybraneLpPoz;

        public UcXSOTreeComboBox()
        {
            TextDetached = true;
            DropDownOpened += UcXSOTreeComboBox_DropDownOpened;
            DropDownClosed += UcXSOTreeComboBox_DropDownClosed;
        }

        /// <summary>Nazwa pola w komunikatach walidacji.</summary>
        [Category("INFRA")]
        public string _NazwaPola { get; set; }

        /// <summary>Czy pole jest wymagane.</summary>
        [Category("INFRA")]
        public bool _Wymagane { get; set; }

        /// <summary>Uprawnienia użytkownika.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Uprawnienia Uprawnienia { get; set; }

        /// <summary>Okres O modelu.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int OkresO { get; set; }

        /// <summary>Numer definicji modelu; zmiana modelu czyści wybór.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int NrDef
        {
            get { return nrDef; }
            set
            {
                if (nrDef == value) return;
                nrDef = value;
                wybraneLpPoz = null;
                Value = DBNull.Value;
                Text = "";
            }
        }
        private int nrDef;

        /// <summary>Pozycja wybranego węzła; null - firma (cały model).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public short? WybraneLpPoz
        {
            get { return wybraneLpPoz; }
        }

        private void UcXSOTreeComboBox_DropDownOpened(object sender, EventArgs e)
        {
            var forma = DropDownForm as FrmDropDownXSOTree;
            if (forma == null) return;
            forma.Uprawnienia = Uprawnienia;
            forma.OkresO = OkresO;
            forma.NrDef = NrDef;
            forma.WybraneLpPoz = wybraneLpPoz;
        }

        private void UcXSOTreeComboBox_DropDownClosed(object sender, DropDownClosedEventArgs e)
        {
            var forma = DropDownForm as FrmDropDownXSOTree;
            if (forma == null || !e.SelectedValue) return;
            wybraneLpPoz = forma.WybraneLpPoz;
            Value = wybraneLpPoz.HasValue ? (object)wybraneLpPoz.Value : DBNull.Value;
            Text = forma.WybranyWezelOpis ?? "";
        }
    }
}
