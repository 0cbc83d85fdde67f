using System;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;

namespace Infra.Formy
{
    /// <summary>
    /// Pole "Filtr" pod siatką: zaznaczenie pokazuje wiersz filtra siatki Grid (InfraFlexGrid -
    /// _WidocznyWierszFiltra, siatka C1TrueDBGrid - FilterBar), odznaczenie go chowa i zdejmuje
    /// wpisane w nim warunki.
    /// </summary>
    public class FilterCheckBox : CheckBox
    {
        private Control grid;

        public FilterCheckBox()
        {
            Text = "Filtr";
        }

        /// <summary>Siatka, której wiersz filtra pole włącza.</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public Control Grid
        {
            get { return grid; }
            set
            {
                grid = value;
                UstawFiltr();
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            UstawFiltr();
            base.OnCheckedChanged(e);
        }

        private void UstawFiltr()
        {
            InfraFlexGrid flex = grid as InfraFlexGrid;
            if (flex != null)
            {
                flex._WidocznyWierszFiltra = Checked;
                return;
            }
            C1TrueDBGrid tdb = grid as C1TrueDBGrid;
            if (tdb != null)
                tdb.FilterBar = Checked;
        }
    }
}
