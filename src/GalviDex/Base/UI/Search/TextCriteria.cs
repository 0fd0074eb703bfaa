/*
 * Turns text the user typed into a SQL condition whose values go through addParameter, and whose
 * returned placeholder is written into the condition. TextCriterion stores the trimmed text and
 * calls OnFilterChanged only when the text really changes. Subclasses build the condition in
 * GetCondition and return null when the text sets no restriction. NumberTextCriterion splits an
 * optional comparison operator from the number and leaves the parsing to its int and double
 * subclasses. StringTextCriterion turns the user's own wildcard tokens into a LIKE pattern.
 */
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace GalviDex.Base.UI.Search
{
    /// <summary>
    /// A criterion typed as text (CriterionTextBox); empty text lets every row through.
    /// </summary>
    public abstract class TextCriterion : Criterion
    {
        private string _text = "";

        protected TextCriterion(string fieldName) : base(fieldName)
        {
        }

        public string Text
        {
            get { return _text; }
            set
            {
                // Null becomes empty and surrounding spaces are dropped, so "  12 " after "12"
                // counts as no change and raises no second filter event.
                value = (value ?? "").Trim();
                if (value == _text)
                    return;
                _text = value;
                OnFilterChanged();
            }
        }
    }

    /// <summary>
    /// A number compared with the field: "145", "=145", ">12", ">=12", "&lt;1000", "&lt;=1000",
    /// "&lt;&gt;3". Text that is no such number lets every row through.
    /// </summary>
    public abstract class NumberTextCriterion : TextCriterion
    {
        /// <summary>
        /// The two-character operators come before "&gt;" and "&lt;" in the alternation. Otherwise
        /// "&gt;=12" would match "&gt;" and leave "=12", which then fails to parse.
        /// </summary>
        private static readonly Regex Comparison = new Regex(@"^(>=|<=|<>|>|<|=)?\s*(.+)$");

        protected NumberTextCriterion(string fieldName) : base(fieldName)
        {
        }

        protected abstract bool TryParse(string text, out object value);

        public override string GetCondition(Func<object, string> addParameter)
        {
            var match = Comparison.Match(Text);
            if (Text.Length == 0 || !match.Success || !TryParse(match.Groups[2].Value.Trim(), out var value))
                return null;
            // Without an operator the comparison is equality, so "145" gives the field name, " =
            // ", and the placeholder for 145.
            var op = match.Groups[1].Success && match.Groups[1].Value.Length > 0 ? match.Groups[1].Value : "=";
            return $"{FieldName} {op} {addParameter(value)}";
        }
    }

    public class IntTextCriterion : NumberTextCriterion
    {
        public IntTextCriterion(string fieldName) : base(fieldName)
        {
        }

        protected override bool TryParse(string text, out object value)
        {
            var ok = int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number);
            value = number;
            return ok;
        }
    }

    /// <summary>
    /// A decimal number, with a point or a comma.
    /// </summary>
    public class FloatTextCriterion : NumberTextCriterion
    {
        public FloatTextCriterion(string fieldName) : base(fieldName)
        {
        }

        protected override bool TryParse(string text, out object value)
        {
            // A comma becomes a point before parsing with the invariant culture, so "2,5" reads as
            // 2.5.
            var ok = double.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var number);
            value = number;
            return ok;
        }
    }

    /// <summary>
    /// Text the field is like: anyChars stands for any run of characters and oneChar for one
    /// character; text without them is looked for anywhere in the field. Case is ignored.
    /// </summary>
    public class StringTextCriterion : TextCriterion
    {
        private readonly string _anyChars;
        private readonly string _oneChar;

        public StringTextCriterion(string fieldName, string anyChars, string oneChar) : base(fieldName)
        {
            _anyChars = anyChars;
            _oneChar = oneChar;
        }

        public override string GetCondition(Func<object, string> addParameter)
        {
            if (Text.Length == 0)
                return null;
            var pattern = new StringBuilder();
            var hasWildcard = false;
            for (int i = 0; i < Text.Length; i++)
            {
                // Each position is first checked against the any-run token and then the
                // one-character token. A match of several characters moves i past the rest of the
                // token.
                if (string.CompareOrdinal(Text, i, _anyChars, 0, _anyChars.Length) == 0)
                {
                    pattern.Append('%');
                    i += _anyChars.Length - 1;
                    hasWildcard = true;
                }
                else if (string.CompareOrdinal(Text, i, _oneChar, 0, _oneChar.Length) == 0)
                {
                    pattern.Append('_');
                    i += _oneChar.Length - 1;
                    hasWildcard = true;
                }
                else
                {
                    var c = Text[i];
                    // SQL's own wildcards and the backslash are escaped with a backslash, as
                    // ESCAPE '\\' expects, so they match literally. For example, "50%" gives
                    // "%50\%%".
                    if (c == '%' || c == '_' || c == '\\')
                        pattern.Append('\\');
                    pattern.Append(c);
                }
            }
            // Text without wildcard tokens is wrapped in % on both sides, so the field only has to
            // contain it.
            var like = hasWildcard ? pattern.ToString() : "%" + pattern + "%";
            return $"{FieldName} LIKE {addParameter(like)} ESCAPE '\\'";
        }
    }
}
