// Stand-in for the ComponentOne C1Input: a format of an editor (display or edit), its settings either its own or
// taken from the control as Inherit says.
using System.ComponentModel;

namespace C1.Win.C1Input
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FormatInfo
    {
        private readonly C1TextBox owner;
        private FormatTypeEnum formatType;
        private string customFormat = "";
        private string nullText = "";
        private bool emptyAsNull;
        private bool trimStart, trimEnd;
        private FormatInfoInheritFlags inherit = FormatInfoInheritFlags.All;

        internal FormatInfo(C1TextBox owner)
        {
            this.owner = owner;
        }

        public FormatInfoInheritFlags Inherit
        {
            get { return inherit; }
            set { inherit = value; owner?.FormatChanged(); }
        }

        private bool From(FormatInfoInheritFlags f) => owner != null && (inherit & f) == f;

        public FormatTypeEnum FormatType
        {
            get { return From(FormatInfoInheritFlags.FormatType) ? owner.FormatType : formatType; }
            set { formatType = value; inherit &= ~FormatInfoInheritFlags.FormatType; owner?.FormatChanged(); }
        }

        public string CustomFormat
        {
            get { return From(FormatInfoInheritFlags.CustomFormat) ? owner.CustomFormat : customFormat; }
            set { customFormat = value ?? ""; inherit &= ~FormatInfoInheritFlags.CustomFormat; owner?.FormatChanged(); }
        }

        public string NullText
        {
            get { return From(FormatInfoInheritFlags.NullText) ? owner.NullText : nullText; }
            set { nullText = value ?? ""; inherit &= ~FormatInfoInheritFlags.NullText; owner?.FormatChanged(); }
        }

        public bool EmptyAsNull
        {
            get { return From(FormatInfoInheritFlags.EmptyAsNull) ? owner.EmptyAsNull : emptyAsNull; }
            set { emptyAsNull = value; inherit &= ~FormatInfoInheritFlags.EmptyAsNull; }
        }

        public bool TrimStart
        {
            get { return From(FormatInfoInheritFlags.TrimStart) ? owner.TrimStart : trimStart; }
            set { trimStart = value; inherit &= ~FormatInfoInheritFlags.TrimStart; }
        }

        public bool TrimEnd
        {
            get { return From(FormatInfoInheritFlags.TrimEnd) ? owner.TrimEnd : trimEnd; }
            set { trimEnd = value; inherit &= ~FormatInfoInheritFlags.TrimEnd; }
        }

        /// <summary>The value as text in this format.</summary>
        public string Format(object value) => owner == null
            ? C1TextBox.FormatValue(value, FormatType, CustomFormat, NullText, System.Globalization.CultureInfo.CurrentCulture)
            : owner.FormatWith(this, value);

        public override string ToString() => "";
    }
}
