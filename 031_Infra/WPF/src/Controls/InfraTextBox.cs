/*
 * Text box form field with two dependency properties, a header object and a primary-field flag,
 * for templates and styles to read; nothing in this class reads either value.
 */
using System.Windows;
using System.Windows.Controls;

namespace Infra.Controls
{
    /// <summary>Pole tekstowe formularza WPF z nagłówkiem (opisem pola); IsPrimaryField: pole główne (wymagane).</summary>
    public class InfraTextBox : TextBox
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(nameof(Header), typeof(object), typeof(InfraTextBox));
        /// <summary>
        /// Registered without metadata, so the flag is false until it is set.
        /// </summary>
        public static readonly DependencyProperty IsPrimaryFieldProperty = DependencyProperty.Register(nameof(IsPrimaryField), typeof(bool), typeof(InfraTextBox));

        public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
        public bool IsPrimaryField { get => (bool)GetValue(IsPrimaryFieldProperty); set => SetValue(IsPrimaryFieldProperty, value); }
    }
}
