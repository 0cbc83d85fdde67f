namespace PrzesylkiKurierskie.Integracje
{
    using System;
    using Infra.KlasyBazowe;
    using Infra.KlasyPomocnicze;
    using Infra.Narzedzia;
    using PrzesylkiKurierskie.Obszary.Przesylki;
    /// <summary>
    /// Obiekt przedstawiający DPD PickupCallV2
    /// </summary>
    public class DPDWezwijKurieraProtocol : InfraModelBase
    {
        /// <summary>
        /// Właściwość przechowująca wartość dla <see cref="Przesylki"/>
        /// </summary>
        private PKPrzesylki[] _Przesylki;

        /// <summary>
        /// Właściwość przechowująca wartość dla <see cref="Protokol"/>
        /// </summary>
        private String _Protokol;

        /// <summary>
        /// Właściwość przechowująca wartość dla <see cref="Wybrana"/>
        /// </summary>
        private Boolean _Wybrana;

        /// <summary>
        /// Przesyłki ze sobą powiązane.
        /// </summary>
        public PKPrzesylki[] Przesylki
        {
            get { return _Przesylki; }
            // Raises a change notification through SetProperty so bound views refresh; the array
            // reference itself is tracked, so editing elements in place raises nothing.
            set { SetProperty(ref _Przesylki, value, nameof(Przesylki)); }
        }

        /// <summary>
        /// Plik protokołu.
        /// </summary>
        public String Protokol
        {
            get { return _Protokol; }
            // Holds the protocol file as a string; assigning it goes through SetProperty so the
            // user interface learns of the change.
            set { SetProperty(ref _Protokol, value, nameof(Protokol)); }
        }

        /// <summary>
        /// Czy przesyłka wybrana.
        /// </summary>
        public Boolean Wybrana
        {
            get { return _Wybrana; }
            // Toggled by the user's selection; routed through SetProperty so the view stays in
            // step.
            set { SetProperty(ref _Wybrana, value, nameof(Wybrana)); }
        }
    }
}
