using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Pojemnik edytora kolumny siatki (Column.Editor): siatka kładzie go nad komórką, a on
    /// przekazuje tekst komórki do właściwego edytora (Edytor) i z powrotem, oddaje mu fokus
    /// i przekazuje klawisze (Enter, Tab, Escape) siatce. Przy DostosujSzerokoscDoKolumny = false
    /// zachowuje własną szerokość zamiast szerokości kolumny.
    /// </summary>
    public class FlexGridEditorHelper : UserControl
    {
        private Control edytor;
        private bool dostosujSzerokosc = true;

        /// <summary>Właściwy edytor w pojemniku.</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public Control Edytor
        {
            get { return edytor; }
            set
            {
                if (edytor != null) edytor.KeyDown -= Edytor_KeyDown;
                edytor = value;
                if (edytor != null) edytor.KeyDown += Edytor_KeyDown;
            }
        }

        /// <summary>True - szerokość jak kolumna siatki.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool DostosujSzerokoscDoKolumny
        {
            get { return dostosujSzerokosc; }
            set { dostosujSzerokosc = value; }
        }

        /// <summary>Tekst edytora.</summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return edytor != null ? edytor.Text : base.Text; }
            set
            {
                if (edytor != null) edytor.Text = value;
                else base.Text = value;
            }
        }

        private void Edytor_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (edytor != null && edytor.CanFocus) edytor.Focus();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (edytor != null && edytor.CanFocus && !edytor.ContainsFocus) edytor.Focus();
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (!dostosujSzerokosc && Width > 0) width = Width;
            if (edytor != null) height = Math.Max(height, Padding.Vertical + edytor.Height);
            base.SetBoundsCore(x, y, width, height, specified);
        }
    }
}
