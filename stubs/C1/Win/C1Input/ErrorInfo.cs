// Stand-in for the ComponentOne C1Input: what an editor does when its text does not parse (message, error
// provider, whether the focus may leave).
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ErrorInfo
    {
        public string ErrorMessage { get; set; } = "";
        public string ErrorMessageCaption { get; set; } = "";
        /// <summary>Whether a message box tells of the error.</summary>
        public bool ShowErrorMessage { get; set; } = true;
        /// <summary>An error provider that shows the error beside the control.</summary>
        public ErrorProvider ErrorProvider { get; set; }
        public bool BeepOnError { get; set; }
        /// <summary>Whether the focus may leave the control after an error (the text then goes back to the value).</summary>
        public bool CanLoseFocus { get; set; } = true;

        public override string ToString() => "";
    }
}
