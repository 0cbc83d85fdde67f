/*
 * Turns a list of template lexems into a tree of elements, then writes output from it. Parse reads
 * the lexems in order. REPEAT and IF start a child element, which parses its own inner blocks and
 * then consumes its closing tag. Generate walks the tree and passes a data row down. Repeat bodies
 * get each row in turn, while other elements keep the row they were given. Print dumps the tree to
 * the console, indenting two spaces per level.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeVo.Report.Template
{
    /// <summary>
    /// Ciąg elementów szablonu. Znaczniki: &lt;!$MG_nazwa&gt; wstawia wartość parametru,
    /// &lt;!$MGREPEAT&gt; ... &lt;!$MGENDREPEAT&gt; powtarza treść dla każdego wiersza danych,
    /// &lt;!$MGIF_nazwa&gt; ... [&lt;!$MGELSE&gt; ...] &lt;!$MGENDIF&gt; wybiera treść wg wartości
    /// parametru, &lt;!$MGNEWLINE&gt; to koniec wiersza. Inne "&lt;!...&gt;" (np. komentarze HTML)
    /// przechodzą bez zmian. Poza powtarzaniem wartości pochodzą z pierwszego wiersza danych.
    /// Blok kończy się na końcu leksemów albo na znaczniku zamykającym, który obsługuje rodzic.
    /// </summary>
    public class TemplateBlock : TemplateElement
    {
        private const string NewLine = "<!$MGNEWLINE>";
        private const string Repeat = "<!$MGREPEAT>";
        private const string EndRepeat = "<!$MGENDREPEAT>";
        private const string If = "<!$MGIF_";
        private const string Else = "<!$MGELSE>";
        private const string EndIf = "<!$MGENDIF>";
        private const string Value = "<!$MG_";

        /// <summary>
        /// Null only for the top block. Inner blocks stop at closing tags and leave them for the
        /// repeat or condition that owns them.
        /// </summary>
        private readonly TemplateElement parent;
        private readonly List<TemplateElement> elements = new List<TemplateElement>();

        public TemplateBlock(TemplateElement parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Returns the index of the first lexem not consumed. This is the list's count at the end,
        /// or the index of a closing tag in a nested block.
        /// </summary>
        public int Parse(List<String> lexems, int current)
        {
            while (current < lexems.Count)
            {
                string lex = lexems[current];
                string tag = lex.ToUpperInvariant();
                // The compare is on an upper-cased copy, so "<!$mgendif>" counts as well.
                if (tag == EndRepeat || tag == Else || tag == EndIf)
                {
                    // Closing tags belong to the enclosing repeat or condition.
                    if (parent != null)
                        return current;
                    // At top level a stray closing tag has no owner, so it is reported and skipped
                    // and parsing goes on.
                    Console.WriteLine("Template: unexpected " + lex);
                    current++;
                }
                else if (tag == NewLine)
                {
                    elements.Add(new TextElement(Environment.NewLine));
                    current++;
                }
                else if (tag == Repeat)
                {
                    RepeatElement repeat = new RepeatElement(this);
                    current = repeat.Parse(lexems, current + 1);
                    elements.Add(repeat);
                }
                else if (tag.StartsWith(If) && tag.EndsWith(">"))
                {
                    // The name is cut from the lexem as written, not from its upper-cased copy, so
                    // its case is kept. For example "<!$MGIF_Paid>" is 13 characters, and dropping
                    // the 8-character prefix and the final ">" leaves "Paid".
                    ConditionElement condition = new ConditionElement(this, lex.Substring(If.Length, lex.Length - If.Length - 1));
                    current = condition.Parse(lexems, current + 1);
                    elements.Add(condition);
                }
                else if (tag.StartsWith(Value) && tag.EndsWith(">"))
                {
                    // With the 6-character prefix, "<!$MG_Name>" (11 characters) gives the name
                    // "Name".
                    elements.Add(new ValueElement(lex.Substring(Value.Length, lex.Length - Value.Length - 1)));
                    current++;
                }
                else
                {
                    elements.Add(new TextElement(lex));
                    current++;
                }
            }
            return current;
        }

        public Boolean Generate(TemplateOutputConsumer output, TemplateData data, int currentDataRow)
        {
            bool ok = true;
            // The &= operator does not short-circuit, so every element still writes its output
            // after one has returned false.
            foreach (TemplateElement element in elements)
                ok &= element.Generate(output, data, currentDataRow);
            return ok;
        }

        public void Print(String prefix)
        {
            Console.WriteLine(prefix + "BLOCK");
            foreach (TemplateElement element in elements)
                element.Print(prefix + "  ");
        }

        /// <summary>Wartość parametru w wierszu (poza powtarzaniem w pierwszym wierszu).</summary>
        private static object ValueOf(TemplateData data, int row, string name)
        {
            // A negative row reads row 0. Null data gives null, which a value prints as empty text
            // and a condition treats as false.
            return data == null ? null : data[row < 0 ? 0 : row, name];
        }

        /// <summary>Zakończenie bloku wewnętrznego: leksem musi być oczekiwanym znacznikiem.</summary>
        private static int Expect(List<String> lexems, int current, string tag)
        {
            // On success the closing tag is consumed. Otherwise nothing is consumed and the
            // missing tag is only reported, so parsing goes on from the same lexem.
            if (current < lexems.Count && lexems[current].ToUpperInvariant() == tag)
                return current + 1;
            Console.WriteLine("Template: missing " + tag);
            return current;
        }

        private class TextElement : TemplateElement
        {
            private readonly string text;

            public TextElement(string text) { this.text = text; }

            public int Parse(List<String> lexems, int current) { return current + 1; }

            public Boolean Generate(TemplateOutputConsumer output, TemplateData data, int currentDataRow)
            {
                output.Append(text);
                return true;
            }

            /// <summary>
            /// Newlines are shown as "\n" so each element stays on one console line.
            /// </summary>
            public void Print(String prefix) { Console.WriteLine(prefix + "TEXT " + text.Replace(Environment.NewLine, "\\n")); }
        }

        private class ValueElement : TemplateElement
        {
            private readonly string name;

            public ValueElement(string name) { this.name = name; }

            public int Parse(List<String> lexems, int current) { return current + 1; }

            public Boolean Generate(TemplateOutputConsumer output, TemplateData data, int currentDataRow)
            {
                object value = ValueOf(data, currentDataRow, name);
                output.Append(value == null ? "" : value.ToString());
                return true;
            }

            public void Print(String prefix) { Console.WriteLine(prefix + "VALUE " + name); }
        }

        private class RepeatElement : TemplateElement
        {
            private readonly TemplateBlock body;

            /// <summary>
            /// The body's parent is this element and not null, so the body stops at ENDREPEAT and
            /// leaves it for Expect.
            /// </summary>
            public RepeatElement(TemplateElement parent) { body = new TemplateBlock(this); }

            public int Parse(List<String> lexems, int current)
            {
                // The body parse returns at the first closing tag or at the end of the lexems.
                // Expect then checks that this tag is ENDREPEAT.
                return Expect(lexems, body.Parse(lexems, current), EndRepeat);
            }

            public Boolean Generate(TemplateOutputConsumer output, TemplateData data, int currentDataRow)
            {
                bool ok = true;
                // With no data the body is written zero times. The row passed in is not used,
                // because each pass gets its own row from 0 up to Count - 1.
                int count = data == null ? 0 : data.Count;
                for (int row = 0; row < count; row++)
                    ok &= body.Generate(output, data, row);
                return ok;
            }

            public void Print(String prefix)
            {
                Console.WriteLine(prefix + "REPEAT");
                body.Print(prefix + "  ");
            }
        }

        private class ConditionElement : TemplateElement
        {
            private readonly string name;
            private readonly TemplateBlock whenTrue;
            private readonly TemplateBlock whenFalse;

            public ConditionElement(TemplateElement parent, string name)
            {
                this.name = name;
                whenTrue = new TemplateBlock(this);
                whenFalse = new TemplateBlock(this);
            }

            public int Parse(List<String> lexems, int current)
            {
                // The true branch stops at ELSE, ENDIF or ENDREPEAT. Only ELSE leads into the
                // false branch, and then ENDIF must follow.
                current = whenTrue.Parse(lexems, current);
                if (current < lexems.Count && lexems[current].ToUpperInvariant() == Else)
                    current = whenFalse.Parse(lexems, current + 1);
                return Expect(lexems, current, EndIf);
            }

            /// <summary>
            /// Prawdą jest true, liczba różna od zera i tekst niepusty, inny niż "0", "N" i "false".
            /// </summary>
            private static bool IsTrue(object value)
            {
                if (value == null || value is DBNull)
                    return false;
                if (value is bool)
                    return (bool)value;
                if (value is string)
                {
                    // Trimming makes " 0 " false. "n" and "FALSE" are false too, because those
                    // compares ignore case.
                    string s = ((string)value).Trim();
                    return s.Length > 0 && s != "0" && !s.Equals("N", StringComparison.OrdinalIgnoreCase)
                        && !s.Equals("false", StringComparison.OrdinalIgnoreCase);
                }
                // Other values go through a decimal compare, so 0 and 0.0 are false. A value that
                // cannot be converted counts as true.
                try
                {
                    return Convert.ToDecimal(value) != 0;
                }
                catch (Exception)
                {
                    return true;
                }
            }

            public Boolean Generate(TemplateOutputConsumer output, TemplateData data, int currentDataRow)
            {
                // Both branches exist even without ELSE. An empty false branch then writes
                // nothing.
                TemplateBlock branch = IsTrue(ValueOf(data, currentDataRow, name)) ? whenTrue : whenFalse;
                return branch.Generate(output, data, currentDataRow);
            }

            public void Print(String prefix)
            {
                Console.WriteLine(prefix + "IF " + name);
                whenTrue.Print(prefix + "  ");
                Console.WriteLine(prefix + "ELSE");
                whenFalse.Print(prefix + "  ");
            }
        }
    }
}
