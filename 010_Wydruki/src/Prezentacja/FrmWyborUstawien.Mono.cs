using System;

namespace Wydruki.Prezentacja
{
    public partial class FrmWyborUstawien
    {
        /// <summary>
        /// OK i Anuluj tylko chowają okno (Hide), co kończy ShowDialog. W .NET okno właściciela jest wtedy znów
        /// dostępne; Mono zostawia je zablokowane, więc po schowaniu okna właściciel jest odblokowywany tutaj.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible && Owner != null && !Owner.Enabled)
                Owner.Enabled = true;
        }
    }
}
