/*
 * A template selector for settings rows that picks a cell editor from PKUstawienia.TypDanych and
 * builds the DataTemplate from XAML text at run time.
 */
using System;
using PrzesylkiKurierskie.Obszary.App;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace PrzesylkiKurierskie.Desktop.Selectors
{
    public class SettingsTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Builds a template from XAML text at run time for each setting, picked by TypDanych. Only
        /// "BOOL" and "SLOWNIK" have markup, so any other type gets null. Items that
        /// are not PKUstawienia get null, which leaves the default template in place.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is PKUstawienia entity)
            {
                string template = "";
                switch (entity.TypDanych)
                {
                    case "BOOL":
                    // The check box binds Wartosc through StringToBoolConverter, so that
                    // StaticResource key must be available wherever the template is used.
                    template = @"<DataTemplate>
    <Grid HorizontalAlignment=""Center"" VerticalAlignment=""Center"">
        <CheckBox IsChecked = ""{Binding Wartosc, Converter={StaticResource StringToBoolConverter}}""/>
    </Grid >
 </DataTemplate>";
                    break;
                case "SLOWNIK":
                    // This shows WartoscOpis in a read-only box next to a button bound by
                    // ElementName to SlownikCommand. The hosting XAML must therefore contain an
                    // element named _this that exposes such a command.
                    template = @"<DataTemplate>
    <Grid
        VerticalAlignment=""Center""
        Grid.Column=""1""
        Grid.Row=""4"">
        <Grid.ColumnDefinitions>
            <ColumnDefinition Width=""*""/>
            <ColumnDefinition Width=""35""/>
        </Grid.ColumnDefinitions>
        <c:InfraTextBox
            VerticalAlignment=""Center""
            Grid.Column=""0""
            Grid.Row=""0""
            Text=""{Binding WartoscOpis, Mode=OneWay}""
            Style=""{DynamicResource InfraTextBox}""
            IsReadOnly=""True""/>
        <Button
            Grid.Column=""1""
            Grid.Row=""0""
            Style=""{DynamicResource InfraBtnEditControl}""
            IsEnabled=""True""
            Command=""{Binding Path=SlownikCommand, ElementName=_this}""/>
    </Grid>
</DataTemplate>";
                    break;
                }
                if (template.Length == 0)
                    return default;
                // The template strings declare no namespaces, so the parser context supplies them.
                // The default namespace covers WPF elements, and c maps InfraTextBox from
                // Infralib.WPF.
                ParserContext context = new ParserContext();
                context.XmlnsDictionary.Add("", "http://schemas.microsoft.com/winfx/2006/xaml/presentation");
                context.XmlnsDictionary.Add("c", "clr-namespace:Infra.Controls;assembly=Infralib.WPF");
                context.XmlnsDictionary.Add("x", "http://schemas.microsoft.com/winfx/2006/xaml");
                context.XmlnsDictionary.Add("local", "clr-namespace:PrzesylkiKurierskie.Desktop.Obszary.App");

                // The text is parsed again on every call, so each item gets its own DataTemplate
                // instance.
                return XamlReader.Parse(template, context) as DataTemplate;
            }
            return default;
        }
    }
}
