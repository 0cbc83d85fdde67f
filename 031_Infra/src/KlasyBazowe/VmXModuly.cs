using Infra.Interfejsy;

namespace Infra.KlasyBazowe
{
    /// <summary>
    /// Model widoku modułu (XModuly) po stronie klienta: klucz, po którym serwer pobiera moduł.
    /// </summary>
    public class VmXModuly : ObservableObject, IModel
    {
        private string _SymbolModulu = string.Empty;
        public string SymbolModulu
        {
            get { return _SymbolModulu; }
            set { SetProperty(ref _SymbolModulu, value); }
        }
    }
}
