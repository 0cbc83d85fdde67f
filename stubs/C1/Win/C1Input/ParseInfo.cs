// Stand-in for the ComponentOne C1Input: how an editor turns its text into a value, its settings either its own
// or taken from the control as Inherit says.
using System.ComponentModel;

namespace C1.Win.C1Input
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ParseInfo
    {
        private readonly C1TextBox owner;
        private FormatTypeEnum formatType;
        private string customFormat = "";
        private string nullText = "";
        private bool emptyAsNull;
        private bool trimStart, trimEnd;
        private ParseInfoInheritFlags inherit = ParseInfoInheritFlags.All;

        internal ParseInfo(C1TextBox owner)
        {
            this.owner = owner;
        }

        public ParseInfoInheritFlags Inherit
        {
            get { return inherit; }
            set { inherit = value; }
        }

        private bool From(ParseInfoInheritFlags f) => (inherit & f) == f;

        public FormatTypeEnum FormatType
        {
            get { return From(ParseInfoInheritFlags.FormatType) ? owner.FormatType : formatType; }
            set { formatType = value; inherit &= ~ParseInfoInheritFlags.FormatType; }
        }

        public string CustomFormat
        {
            get { return From(ParseInfoInheritFlags.CustomFormat) ? owner.CustomFormat : customFormat; }
            set { customFormat = value ?? ""; inherit &= ~ParseInfoInheritFlags.CustomFormat; }
        }

        public string NullText
        {
            get { return From(ParseInfoInheritFlags.NullText) ? owner.NullText : nullText; }
            set { nullText = value ?? ""; inherit &= ~ParseInfoInheritFlags.NullText; }
        }

        public bool EmptyAsNull
        {
            get { return From(ParseInfoInheritFlags.EmptyAsNull) ? owner.EmptyAsNull : emptyAsNull; }
            set { emptyAsNull = value; inherit &= ~ParseInfoInheritFlags.EmptyAsNull; }
        }

        public bool TrimStart
        {
            get { return From(ParseInfoInheritFlags.TrimStart) ? owner.TrimStart : trimStart; }
            set { trimStart = value; inherit &= ~ParseInfoInheritFlags.TrimStart; }
        }

        public bool TrimEnd
        {
            get { return From(ParseInfoInheritFlags.TrimEnd) ? owner.TrimEnd : trimEnd; }
            set { trimEnd = value; inherit &= ~ParseInfoInheritFlags.TrimEnd; }
        }

        public string ErrorMessage { get; set; } = "";

        public override string ToString() => "";
    }
}
