/*
 * Remembers and restores the text boxes of the group that holds this toolbar, in a tab-separated
 * file named after the toolbar. Start must be called with the window before it closes: with nowy
 * true it fills empty boxes, and it hooks a save on close.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infra.Controls
{
    /// <summary>
    /// Automatyczne wypełnianie pól (AFF) grupy, w której leży pasek: po zatwierdzeniu okna (DialogResult true)
    /// pola tekstowe grupy są zapamiętywane pod nazwą paska, a przy dopisywaniu (Start z nowy = true) puste pola
    /// grupy dostają zapamiętane wartości.
    /// </summary>
    public class InfraAFFToolBar : ToolBar
    {
        string Plik => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Infra", "AFF", Name + ".txt");

        public void Start(Window okno, bool nowy)
        {
            if (nowy && File.Exists(Plik))
            {
                var wartosci = new Dictionary<string, string>();
                foreach (string linia in File.ReadAllLines(Plik))
                {
                    int i = linia.IndexOf('\t');
                    // Splits at the first tab only, so "Miasto\tKraków" gives key Miasto and value
                    // Kraków. A line starting with a tab or without one is skipped, and a repeated
                    // name keeps its last value.
                    if (i > 0) wartosci[linia.Substring(0, i)] = linia.Substring(i + 1).Replace("\\n", "\n");
                }
                foreach (TextBox pole in Pola())
                    if (string.IsNullOrEmpty(pole.Text) && wartosci.TryGetValue(pole.Name, out string w))
                        pole.Text = w;
            }
            okno.Closed += (s, e) =>
            {
                // Only a confirmed dialog saves, so cancelling keeps the earlier file.
                if (okno.DialogResult != true) return;
                Directory.CreateDirectory(Path.GetDirectoryName(Plik));
                var linie = new List<string>();
                // Unnamed boxes are skipped, and newlines are escaped as \n so each box stays on
                // one line for the load.
                foreach (TextBox pole in Pola())
                    if (!string.IsNullOrEmpty(pole.Name)) linie.Add(pole.Name + "\t" + pole.Text.Replace("\n", "\\n"));
                File.WriteAllLines(Plik, linie);
            };
        }

        IEnumerable<TextBox> Pola()
        {
            var grupa = VisualTreeHelper.GetParent(this) ?? LogicalTreeHelper.GetParent(this);
            var stos = new Stack<DependencyObject>();
            stos.Push(grupa);
            while (stos.Count > 0)
            {
                var el = stos.Pop();
                // A TextBox is returned without visiting its children, while other elements push
                // their logical children, giving a depth-first walk.
                if (el is TextBox t) { yield return t; continue; }
                foreach (object dz in LogicalTreeHelper.GetChildren(el))
                    if (dz is DependencyObject d) stos.Push(d);
            }
        }
    }
}
