// Stand-in for the ComponentOne C1Input: event data of Parsing and Parsed, the text being turned into a value.
using System;

namespace C1.Win.C1Input
{
    public class ParseEventArgs : EventArgs
    {
        public ParseEventArgs(string text, Type dataType)
        {
            Text = text;
            DataType = dataType;
        }

        /// <summary>The text to parse.</summary>
        public string Text { get; private set; }
        /// <summary>The type the value must have.</summary>
        public Type DataType { get; private set; }
        /// <summary>The parsed value; a Parsing handler that sets it takes over the parsing.</summary>
        public object Value { get; set; }
        /// <summary>Whether the text was parsed (a Parsing handler may set it).</summary>
        public bool Succeeded { get; set; }
        public string ErrorMessage { get; set; } = "";
    }
}
