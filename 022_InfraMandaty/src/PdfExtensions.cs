/*
 * Fills a single field of a loaded PDF form by name. Text boxes get the value as text, and check
 * boxes are ticked from a string. The result tells whether the field was set.
 */
using Infra.Automaty;
using Infra.Formy;
using SyvaTia;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf.Parsing;

namespace Infra.Mandaty
{
    public static class PdfExtensions
    {
        public static bool SetField(this PdfLoadedFormFieldCollection col, string field, string value)
        {
            PdfField f = col[field];

            PdfLoadedTextBoxField tb = f as PdfLoadedTextBoxField;
            PdfLoadedCheckBoxField cb = f as PdfLoadedCheckBoxField;
            if (tb != null || f != null)
            {
                if (tb != null)
                {
                    tb.Text = value;
                    return true;
                }
                else if (cb != null)
                {
                    // Only the exact strings "On" and "Yes" tick the first item; any other value,
                    // including lowercase or null, clears it.
                    cb.Items[0].Checked = (value == "On") || (value == "Yes");
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
    }
}
