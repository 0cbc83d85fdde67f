/*
 * Tab item that can run a bound command when it is selected, and that holds a Description value
 * for templates to read.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Infra.Controls
{
    /// <summary>
    /// Zakładka z opisem; przy UseMetaCommands jej wybranie wykonuje Command (np. wczytanie metadanych pokazywanych w zakładce).
    /// </summary>
    public class InfraTabItem : TabItem
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(InfraTabItem));
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register(nameof(Description), typeof(object), typeof(InfraTabItem));

        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object Description { get => GetValue(DescriptionProperty); set => SetValue(DescriptionProperty, value); }
        /// <summary>
        /// This is a plain CLR property, not a dependency property, so it cannot be the target of a
        /// binding; while it is false, selecting the tab never runs Command.
        /// </summary>
        public bool UseMetaCommands { get; set; }

        protected override void OnSelected(RoutedEventArgs e)
        {
            base.OnSelected(e);
            // Base selection handling runs first. The command then gets a null parameter and runs
            // only when CanExecute(null) allows it.
            if (UseMetaCommands && Command != null && Command.CanExecute(null))
                Command.Execute(null);
        }
    }
}
