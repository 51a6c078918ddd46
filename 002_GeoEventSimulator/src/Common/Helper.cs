/*
 * Converts message timestamps and splits delimited text messages into fields. SplitMessageToFields
 * chooses between a TextFieldParser-based preview split and a regex or plain data split, and falls
 * back to the whole message as one field. GetMessageTime uses that split to pick one field and
 * parse it either as a date or as Unix milliseconds. The shared static
 * sSimpleParseMessageSizeThreshold decides when the data split drops quote handling. The remaining
 * members turn escaped separator text into control characters, strip or escape strings, and find
 * or add line endings.
 */
using System;
using System.IO;
using Microsoft.VisualBasic.FileIO;
using System.Text.RegularExpressions;

namespace GeoEvent.Simulator.Common
{
    class Helper
    {
        static readonly DateTime UNIX_EPOCH = new DateTime(1970, 1, 1, 0, 0, 0);
        static readonly long UNIX_EPOCH_TICKS = UNIX_EPOCH.Ticks;
        /// <summary>
        /// A DateTime tick is 100 ns, so one millisecond is 10,000 ticks.
        /// </summary>
        static readonly long TICKS_PER_MS = 10000;


        /// <summary>
        /// Messages longer than this are split with plain string.Split and ignore quotes; -1
        /// disables that path, so every message takes the regex split.
        /// </summary>
        public static int sSimpleParseMessageSizeThreshold = 5000;

        /// <summary>
        /// Example: 1000 ms gives UNIX_EPOCH_TICKS + 10,000,000 ticks, one second after the epoch.
        /// A tick count outside DateTime's range throws in the constructor and becomes null.
        /// </summary>
        static internal DateTime? UnixTimeToDateTime(long? unixTicksMS, DateTimeKind kind)
        {
            try
            {
                return unixTicksMS == null ? null : (DateTime?)(new DateTime(UNIX_EPOCH_TICKS + unixTicksMS.GetValueOrDefault() * TICKS_PER_MS, kind));
            }
            catch (Exception)
            {
                return null;
            }
        }
        static internal string DateTimeAsISO8601(DateTime value)
        {
            // "o" is the round-trip pattern, with seven fractional-second digits and a Z or offset
            // suffix depending on value.Kind.
            return value.ToString("o");
        }
        static private bool TestSplitMessageToFields(string message, string separator)
        {
            SplitMessageToFields(message, separator, true);
            string[] tmpField1 = SplitMessageToFieldsForPreview(message, separator);
            string[] tmpField2 = SplitMessageToFieldsForData(message, separator);
            bool isEqual = true;
            // Returns true only when every index of the data split holds the same text as the
            // preview split.
            for (int index = 0; index < tmpField2.Length; index++)
            {
                if (tmpField2[index] != tmpField1[index])
                    isEqual = false;
            }
            return isEqual;
        }

        static internal string[] SplitMessageToFields(string message, string separator, bool forPreview)
        {
            // Never returns null: a null preview result (parse error or no lines) falls through to
            // the data split, then to the single-field array.
            string[] fields = null;
            if (forPreview)
                fields = SplitMessageToFieldsForPreview(message, separator);
            if (fields == null)
                fields = SplitMessageToFieldsForData(message, separator);
            if (fields == null)
                fields = new[] { message };
            return fields;
        }
        static private string[] SplitMessageToFieldsForData(string message, string separator)
        {
            string[] fields = null;
            if (sSimpleParseMessageSizeThreshold > -1 && message.Length > sSimpleParseMessageSizeThreshold)
            {
                fields = message.Split(new[] { separator }, StringSplitOptions.None);
                return fields;
            }
            try
            {
                // The lookahead matches a separator only when an even number of quotes follows it,
                // i.e. outside quoted text; "a,\"b,c\",d" on "," gives a, "b,c", d with the quotes
                // kept. The separator is inserted as regex syntax, so an invalid pattern throws
                // and the whole message comes back as one field.
                fields = Regex.Split(message, separator + "(?=(?:[^\"]*\"[^\"]*\")*(?![^\"]*\"))");
            }
            catch (Exception)
            {
                return new[] { message };
            }
            return fields;
        }
        static private string[] SplitMessageToFieldsForPreview(string message, string separator)
        {
            string[] fields = null;
            try
            {
                // Backslash-escaped quotes become doubled quotes, the form TextFieldParser accepts
                // inside quoted fields.
                using (var textFieldParser = new TextFieldParser(new StringReader(message.Replace("\\\"", "\"\""))))
                {
                    textFieldParser.TextFieldType = FieldType.Delimited;
                    textFieldParser.SetDelimiters(separator);
                    textFieldParser.HasFieldsEnclosedInQuotes = true;
                    textFieldParser.TrimWhiteSpace = false;
                    // For multi-line input, only the last line's fields are kept.
                    while (!textFieldParser.EndOfData)
                    {
                        fields = textFieldParser.ReadFields();

                        for (int index = 0; index < fields.Length; index++)
                        {
                            string tmpField = fields[index];
                            // TextFieldParser strips enclosing quotes and unescapes inner ones, so
                            // quotes are re-escaped and separator-bearing fields re-wrapped; "b,c"
                            // returns as "b,c" with its quotes.
                            tmpField = tmpField.Replace("\"", "\\\"");
                            if (tmpField.Contains(separator))
                                tmpField = string.Format("\"{0}\"", tmpField);
                            fields[index] = tmpField;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A null result makes SplitMessageToFields fall back to the data split.
                fields = null;
            }
            return fields;
        }

        static internal DateTime? GetMessageTime(string messageString, string separator, int timeFieldIndex, bool forPreview)
        {
            if (messageString == null)
                return null;
            string val = GetMessageTimeValue(messageString, separator, timeFieldIndex, forPreview);
            if (val == null)
                return null;
            DateTime testDateTime;
            // The Unix-milliseconds parse is reached only for values DateTime.TryParse rejects.
            if (DateTime.TryParse(val, out testDateTime))
                return testDateTime;

            // Try unixtime parsing
            long unixTicksMS = 0;
            if (long.TryParse(val.Trim(), out unixTicksMS))
                return UnixTimeToDateTime(unixTicksMS, DateTimeKind.Utc);

            return null;
        }
        static internal string GetMessageTimeValue(string messageString, string separator, int timeFieldIndex, bool forPreview)
        {
            string[] fields = SplitMessageToFields(messageString, separator, forPreview);
            // Any negative index or one past the last field yields null.
            if (timeFieldIndex < 0 || timeFieldIndex >= fields.Length)
                return null;
            return fields[timeFieldIndex];
        }
        static internal string UxTextToRegEx(string value, string deafultValue)
        {
            if (value == null)
                return deafultValue;
            // The two-character sequences \t, \r and \n become real tab, CR and LF, so a separator
            // entered as "\t" splits on tabs.
            string token = value;
            token = token.Replace(@"\t", "\t");
            token = token.Replace(@"\r", "\r");
            token = token.Replace(@"\n", "\n");
            if (token.Length == 0 || token.Equals(@"\"))
                return deafultValue;
            return token;
        }
        static internal string MinifyString(string value, string deafultValue)
        {
            if (value == null)
                return deafultValue;
            // Whitespace is removed everywhere, not just at the ends: " a b\n" becomes "ab".
            return value.Trim().Replace("\t", "").Replace("\r", "").Replace("\n", "").Replace(" ", "");
        }
        static internal string EscapeString(string value, string deafultValue)
        {
            if (value == null)
                return deafultValue;
            // Only quotes are escaped; existing backslashes are left as they are.
            return value.Replace("\"", "\\\"");
        }
        static internal string GetTrailingWhitespace(string value)
        {
            string trailing = "";
            if (value == null)
                return trailing;
            // TrimEnd(null) trims all Unicode whitespace; "ab \t" gives count 2 and returns " \t".
            string trimmed = value.TrimEnd(null);
            int count = value.Length - trimmed.Length;
            if (count <= 0)
                return trailing;
            trailing = value.Substring(trimmed.Length);
            return trailing;
        }
        static internal string NormalizeWithEOL(string line)
        {
            // "\r\n" already ends with "\n", so it is returned unchanged.
            if (line.EndsWith("\n"))
                return line;
            return line + "\n";
        }
    }
}
