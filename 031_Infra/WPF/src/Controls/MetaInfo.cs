/*
 * Content control that turns the object set as MetaObject into a list of text lines, one line per
 * public property. The list is rebuilt each time the value changes, and setting the value to null
 * clears the content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Infra.Controls
{
    /// <summary>
    /// Informacje o obiekcie (MetaObject), pokazane jako lista jego właściwości; HyperlinkCommand: polecenie odnośników.
    /// </summary>
    public class MetaInfo : ContentControl
    {
        public static readonly DependencyProperty MetaObjectProperty = DependencyProperty.Register(nameof(MetaObject), typeof(object), typeof(MetaInfo),
            new PropertyMetadata(null, (d, e) => ((MetaInfo)d).Content = e.NewValue == null ? null : new PropertyGridLista(e.NewValue)));
        public static readonly DependencyProperty HyperlinkCommandProperty = DependencyProperty.Register(nameof(HyperlinkCommand), typeof(ICommand), typeof(MetaInfo));

        public object MetaObject { get => GetValue(MetaObjectProperty); set => SetValue(MetaObjectProperty, value); }
        public ICommand HyperlinkCommand { get => (ICommand)GetValue(HyperlinkCommandProperty); set => SetValue(HyperlinkCommandProperty, value); }

        class PropertyGridLista : ItemsControl
        {
            public PropertyGridLista(object obiekt)
            {
                // Indexers are skipped because GetValue with no index arguments cannot read them.
                // Every other public property becomes one line such as "Nazwa: ABC", and a null
                // value leaves nothing after the colon.
                foreach (var p in obiekt.GetType().GetProperties())
                    if (p.GetIndexParameters().Length == 0)
                        Items.Add(new TextBlock { Text = p.Name + ": " + p.GetValue(obiekt) });
            }
        }
    }
}
