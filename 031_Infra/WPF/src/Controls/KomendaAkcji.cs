using System;
using System.Windows.Input;

namespace Infra.Controls
{
    /// <summary>
    /// Polecenie przycisku lub pozycji menu, które wykonuje akcję okna podaną jako CommandParameter
    /// (akcje *_Execute / *_Navigate okien, dla których model widoku nie ma własnego polecenia).
    /// </summary>
    public class KomendaAkcji : ICommand
    {
        public static readonly KomendaAkcji Instancja = new KomendaAkcji();

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => parameter is Action;

        public void Execute(object parameter) => ((Action)parameter).Invoke();
    }
}
