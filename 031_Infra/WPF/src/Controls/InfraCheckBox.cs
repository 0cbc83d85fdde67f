/*
 * Checkbox form field whose Header dependency property has a change callback that copies each new
 * value into Content, so setting the header sets the box's visible label.
 */
using System.Windows;
using System.Windows.Controls;

namespace Infra.Controls
{
    /// <summary>Pole wyboru formularza WPF; nagłówek jest jego opisem.</summary>
    public class InfraCheckBox : CheckBox
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(nameof(Header), typeof(object), typeof(InfraCheckBox),
            new PropertyMetadata(null, (d, e) => ((InfraCheckBox)d).Content = e.NewValue));

        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
    }
}
