// Stand-in for the ComponentOne C1Input: the edit mask of a text box, kept in a MaskedTextProvider: what may be
// typed where, the prompt and literals shown, and what is stored (Content, with or without literals and blanks).
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;

namespace C1.Win.C1Input
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MaskInfo
    {
        private readonly C1TextBox owner;
        private string editMask = "";
        private char promptChar = '_';
        private MaskedTextProvider provider;

        internal MaskInfo(C1TextBox owner)
        {
            this.owner = owner;
        }

        /// <summary>The mask: 0 digit, 9 optional digit, # digit or sign, L letter, ? optional letter, A/a letter or
        /// digit, &amp;/C any character, \ escapes, "..." literal text, &gt; &lt; upper and lower case.</summary>
        public string EditMask
        {
            get { return editMask; }
            set
            {
                // What the control holds (typed with the old mask's literals, or set before any mask) stays in the new one.
                string text = owner?.Text;
                editMask = value ?? "";
                provider = editMask.Length == 0 ? null : NewProvider();
                owner?.MaskChanged(text);
            }
        }

        public char PromptChar
        {
            get { return promptChar; }
            set
            {
                promptChar = value;
                if (provider != null) provider.PromptChar = value;
                owner?.MaskChanged(null);
            }
        }

        public ShowLiteralsEnum ShowLiterals { get; set; } = ShowLiteralsEnum.Always;
        /// <summary>Whether the stored value keeps the literals of the mask.</summary>
        public bool SaveLiterals { get; set; } = true;
        /// <summary>Whether empty positions are stored (as StoredEmptyChar).</summary>
        public bool SaveBlanks { get; set; }
        public char StoredEmptyChar { get; set; } = ' ';
        public bool SkipOptional { get; set; } = true;
        public bool CaseSensitive { get; set; }

        internal bool Active => provider != null;

        internal MaskedTextProvider Provider => provider;

        /// <summary>The stored form of what was typed (literals and blanks as SaveLiterals and SaveBlanks say).</summary>
        public string Content
        {
            get { return provider == null ? owner?.Text ?? "" : Stored(provider); }
            set
            {
                if (provider == null) { if (owner != null) owner.Text = value; return; }
                Fill(provider, value ?? "");
                owner?.MaskTextChanged(true);
            }
        }

        /// <summary>What was typed with the literals and without prompts; empty when nothing was typed.</summary>
        public string EffectiveText
        {
            get
            {
                if (provider == null) return owner?.Text ?? "";
                if (provider.AssignedEditPositionCount == 0) return "";
                return provider.ToString(false, true).TrimEnd();
            }
        }

        /// <summary>The control's text: the literals and what was typed, an empty position read as the prompt character where
        /// that is a letter or digit that may stand there (a '0' prompt reads as 0), else as a blank (a '_' placeholder)
        /// between characters and as nothing after the last of them, the literals there kept ("31.09.12.0_.__" reads
        /// "31.09.12.0."); empty when no position holds a character.</summary>
        internal string TypedText
        {
            get
            {
                var sb = new StringBuilder();
                int typed = 0;
                MaskedTextResultHint hint;
                for (int i = 0; i < provider.Length; i++)
                {
                    char c = !provider.IsAvailablePosition(i) ? provider[i]
                        : char.IsLetterOrDigit(promptChar) && provider.VerifyChar(promptChar, i, out hint) ? promptChar : '\0';
                    sb.Append(c);
                    if (provider.IsEditPosition(i) && c != '\0') typed = sb.Length;
                }
                return typed == 0 ? "" : (sb.ToString(0, typed).Replace('\0', ' ') + sb.ToString(typed, sb.Length - typed).Replace("\0", "")).TrimEnd();
            }
        }

        /// <summary>The text the mask shows for the given content (edit characters without literals).</summary>
        public string GetDisplayText(string content, bool withPrompts)
        {
            if (editMask.Length == 0) return content ?? "";
            MaskedTextProvider p = NewProvider();
            Fill(p, content ?? "");
            return withPrompts ? p.ToDisplayString() : p.ToString(false, true);
        }

        public string GetDisplayText(string content) => GetDisplayText(content, true);

        internal string DisplayText => provider == null ? "" : provider.ToDisplayString();

        internal string Stored(MaskedTextProvider p)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < p.Length; i++)
            {
                if (p.IsEditPosition(i))
                {
                    if (p.IsAvailablePosition(i)) { if (SaveBlanks) sb.Append(StoredEmptyChar); }
                    else sb.Append(p[i]);
                }
                else if (SaveLiterals) sb.Append(p[i]);
            }
            string s = sb.ToString();
            return SaveBlanks ? s : s.TrimEnd();
        }

        /// <summary>Puts a text into the mask: the formatted text (literals in place) if it fits, else character by
        /// character as .NET's MaskedTextBox takes a text: of the literals before the next edit position, those the character
        /// is not are passed over and the one it is takes it (a raw "1210901014..." fills "99 \1\0\9\0 \1\0\1\4 9999..."
        /// as "12 1090 1014 ..." does), a blank (or the stored empty character) leaves its position empty, any other
        /// character goes into the next edit position (a shorter "31.09.10" fills 31.09.10.__.__); a character the
        /// position refuses is dropped. A prompt that is no letter or digit ('_') is an empty position, as the mask shows
        /// one: the designer's Text "__________" of an empty field fills no position.</summary>
        internal void Fill(MaskedTextProvider p, string text)
        {
            p.Clear();
            if (!char.IsLetterOrDigit(promptChar)) text = text.Replace(promptChar, ' ');
            if (text.Length == 0) return;
            if (text.Length == p.Length && p.Set(text)) return;
            p.Clear();
            int pos = 0, test;
            MaskedTextResultHint hint;
            foreach (char ch in text)
            {
                char c = SaveBlanks && ch == StoredEmptyChar ? ' ' : ch;
                while (pos < p.Length && !p.IsEditPosition(pos) && !p.VerifyEscapeChar(c, pos)) pos++;
                if (pos >= p.Length) break;
                if (p.Replace(c, pos, out test, out hint)) pos = test + 1;
            }
        }

        /// <summary>The mask's provider in the control's Culture: a '.' or ',' of the mask stands for that culture's decimal
        /// or thousands separator.</summary>
        internal MaskedTextProvider NewProvider()
        {
            var p = new MaskedTextProvider(Design.MaskConverter.ToNetMask(editMask), owner?.CultureInfo ?? CultureInfo.CurrentCulture, true, promptChar, '\0', false);
            p.SkipLiterals = true;
            // A typed prompt character (a zero where the prompt is 0) is a character, not an emptied position.
            p.ResetOnPrompt = false;
            p.IncludeLiterals = true;
            return p;
        }

        public override string ToString() => "";
    }
}
