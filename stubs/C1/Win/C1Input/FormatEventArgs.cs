// Stand-in for the ComponentOne C1Input: event data of Formatting, the value to show and the text the handler makes.
using System;

namespace C1.Win.C1Input
{
    public class FormatEventArgs : EventArgs
    {
        public FormatEventArgs(object value, string text)
        {
            Value = value;
            Text = text;
        }

        public object Value { get; private set; }
        /// <summary>The text shown; the handler sets it.</summary>
        public string Text { get; set; }
        public bool Succeeded { get; set; } = true;
    }
}
