using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Pokazywanie wyniku walidacji przy kontrolce INFRA: ikona błędu, pola wymaganego lub
    /// informacji (ErrorProvider), opcjonalnie tło kontrolki w kolorze błędu. Pamięta tekst
    /// i ikonę ostatniego komunikatu (do okna z listą błędów formy).
    /// </summary>
    internal sealed class WskaznikBledow : IDisposable
    {
        /// <summary>Rodzaj komunikatu.</summary>
        internal enum Rodzaj { Blad, Wymagane, Informacja }

        /// <summary>Tło kontrolki z błędem przy wyróżnianiu kolorem.</summary>
        internal static readonly Color KolorBledu = Color.MistyRose;

        private readonly Control kontrolka;
        private readonly ErrorProvider erpBlad = new ErrorProvider();
        private readonly ErrorProvider erpWymagane = new ErrorProvider();
        private readonly ErrorProvider erpInfo = new ErrorProvider();
        private Color? tloPrzedBledem;

        internal WskaznikBledow(Control kontrolka)
        {
            this.kontrolka = kontrolka;
            erpBlad.Icon = IkonyBledow.Blad;
            erpWymagane.Icon = IkonyBledow.Wymagane;
            erpInfo.Icon = IkonyBledow.Informacja;
            Pokazuj = true;
        }

        /// <summary>Gdzie przy kontrolce stoi ikona.</summary>
        internal ErrorIconAlignment Wyrownanie
        {
            get { return erpBlad.GetIconAlignment(kontrolka); }
            set
            {
                erpBlad.SetIconAlignment(kontrolka, value);
                erpWymagane.SetIconAlignment(kontrolka, value);
                erpInfo.SetIconAlignment(kontrolka, value);
            }
        }

        /// <summary>Czy komunikaty są pokazywane ikoną.</summary>
        internal bool Pokazuj { get; set; }

        /// <summary>Czy błąd (nie informacja) zmienia tło kontrolki.</summary>
        internal bool WyrozniajKolorem { get; set; }

        /// <summary>Tekst ostatniego komunikatu ("" gdy brak).</summary>
        internal string Tekst { get; private set; } = "";

        /// <summary>Ikona ostatniego komunikatu.</summary>
        internal Icon Ikona { get; private set; }

        internal void Pokaz(string tekst, Rodzaj rodzaj)
        {
            Tekst = tekst ?? "";
            ErrorProvider erp = rodzaj == Rodzaj.Blad ? erpBlad : rodzaj == Rodzaj.Wymagane ? erpWymagane : erpInfo;
            Ikona = erp.Icon;
            if (Pokazuj) erp.SetError(kontrolka, Tekst);
            if (WyrozniajKolorem && rodzaj != Rodzaj.Informacja)
            {
                if (tloPrzedBledem == null) tloPrzedBledem = kontrolka.BackColor;
                kontrolka.BackColor = KolorBledu;
            }
        }

        internal void Wyczysc()
        {
            Tekst = "";
            erpBlad.SetError(kontrolka, "");
            erpWymagane.SetError(kontrolka, "");
            erpInfo.SetError(kontrolka, "");
            if (tloPrzedBledem != null)
            {
                kontrolka.BackColor = tloPrzedBledem.Value;
                tloPrzedBledem = null;
            }
        }

        public void Dispose()
        {
            erpBlad.Dispose();
            erpWymagane.Dispose();
            erpInfo.Dispose();
        }
    }
}
