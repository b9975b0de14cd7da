/*
 * Validates text entered in Windows Forms fields and returns true or false. Each failed public
 * check shows a modal MessageBox through the shared ErrorMessage method and returns false. Most
 * public checks start with CheckEmptyText. CheckDecimalLength, CheckAmount and CheckShares build
 * on CheckDecimal, so when the inner check fails, its own message is the one shown. The regular
 * expressions are built once in the constructor and reused. FixDecimal does not validate: it pads
 * or trims the text to a fixed number of characters after the decimal point.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
    class ValidateClass
    {
        Regex SSNRegEx;
        Regex EmailRegEx;
        Regex DecimalRegEx;

        public ValidateClass()
        {
            // The SSN pattern must match the whole string. For the other patterns IsMatch looks
            // for the pattern anywhere in the string, so text before or after a matching part
            // still passes.
            SSNRegEx = new Regex(@"^\d{3}-\d{2}-\d{4}\z");
            EmailRegEx = new Regex(@"\S+@\S+\.\S+");
            DecimalRegEx = new Regex(@"[0-9]*\.?[0-9]*");
        }

        /// <summary>
        /// Only the character numDecimals places from the end is skipped. For "12.34" with
        /// numDecimals 3, index 5-3=2 (the '.') is skipped, and every other character must pass
        /// Char.IsNumber. With zero, that index equals s.Length and is never reached. A negative
        /// value forces every index through the check.
        /// </summary>
        public bool CheckNumeric(string s, int numDecimals, string field)
        {
            if (!this.CheckEmptyText(s, field)) { return false; }

            for (int i = 0; i < s.Length; i++)
                if ( (i != (s.Length - numDecimals) || numDecimals<0 ))

                    if (!Char.IsNumber(s[i])) return this.ErrorMessage(2,field);

            return true;
        }

        /// <summary>
        /// Char.IsNumber accepts any Unicode numeric character, not only 0-9.
        /// </summary>
        public bool CheckNumeric(string s, string field)
        {
            if (!this.CheckEmptyText(s, field)) { return false; }

            foreach (char c in s)
                if (!Char.IsNumber(c))
                    return this.ErrorMessage(2, field);

            return true;
        }

        public bool CheckDecimal(string s, string field)
        {
            // A lone minus sign is rejected before the empty check, and no message is shown.
            if (s == "-") { return false; }

            if (!this.CheckEmptyText(s, field)) { return false; }

            bool decimalFound = false;
            // Indexing s[0] is safe here because empty text was rejected above. Only the local
            // copy loses the sign.
            if (s[0] == '-') 
            {
                s = s.Substring(1);
            }

            foreach (char c in s)
                if (!Char.IsNumber(c))
                    if (c == '.')
                    {
                        if (decimalFound) { return this.ErrorMessage(2, field); }
                        decimalFound = true;
                    }
                    else return this.ErrorMessage(2, field);
            // A single dot remains when the input was "." or "-.". It is rejected with no message.
            if (decimalFound && s.Length == 1) { return false; }
            return true;
        }

        public bool CheckDecimalLength(string s, string field, int decimalPlaces)
        {
            if (!this.CheckDecimal(s, field)) { return false; }
            int pontLocation = s.LastIndexOf('.');

            // For "1.234" with 2 places: 1 < 5-2-1=2, so the text is rejected. For "1.23": 1 < 1
            // is false, so it passes.
            if (pontLocation >= 0 && pontLocation < (s.Length - decimalPlaces - 1))
            {
                field =  "The field " + field + " can only contain " + decimalPlaces + " digits after the decimal place." ;
                return this.ErrorMessage(7, field);
            }
            return true;
        }


        /// <summary>
        /// Uses the same skip rule as the public overload, but with no empty check and no message.
        /// </summary>
        private bool CheckNumeric(string s, int numDecimals)
        {
            for (int i = 0; i < s.Length; i++)
                if ((i != (s.Length - numDecimals)) || numDecimals<0)
                    if (!Char.IsNumber(s[i])) return false;

            return true;
        }

        private bool CheckNumeric(string s)
        {
            if ( !DecimalRegEx.IsMatch(s) ) { return false; }
            return true;  
        }

        public bool CheckLetter(string s, string field)
        {
            if (!this.CheckEmptyText(s, field)) { return false; }

            foreach (char c in s)
                if (!Char.IsLetter(c))
                    return this.ErrorMessage(3, field);

            return true;
        }

        
        /// <summary>
        /// numDecimals counts the dot plus the digits after it, so a value of 3 produces two digits
        /// after the point.
        /// </summary>
        public string FixDecimal(string s, string field, int numDecimals)
        {
            //check for decimal
            int pontLocation = s.LastIndexOf('.');

            // With no dot, one dot and numDecimals-1 zeros are appended. "5" with 3 becomes
            // "5.00".
            if (pontLocation < 0)
            {
                s = s.Insert(s.Length, ".");
                //assert add zeros since user failed to enter any decimals
                pontLocation = 0;
                for (; pontLocation < numDecimals - 1; pontLocation++)
                {
                    s = s.Insert(s.Length, "0");
                }
            }
            else
            {
                // When there are too many characters after the dot, the text is cut to numDecimals
                // characters starting at the dot, so "5.1234" becomes "5.12". Otherwise zeros are
                // appended until that count is reached, so "5.1" becomes "5.10".
                if (pontLocation < (s.Length - numDecimals))

                    s = s.Remove(pontLocation + numDecimals, s.Length - (pontLocation + numDecimals));

                else
                {
                    //assert add zeros since user could have entered .x or .xx instead of .xxx
                    while ((s.Length - pontLocation) != numDecimals)
                        s = s.Insert(s.Length, "0");
                }

            }
            
                
            
            return s;
        }

        /// <summary>
        /// The length limit counts the sign and the dot too, so "-12.50" has length 6.
        /// </summary>
        public bool CheckAmount(string s, string field, int length)
        {
            if (!this.CheckEmptyText(s, field)) { return false; }
            if (!this.CheckDecimal(s, field)) { return false; }
            if (s.Length <= length) return true;
            return this.ErrorMessage(1, field);
        }

        /// <summary>
        /// Same check as CheckAmount, with a fixed limit of 18 characters.
        /// </summary>
        public bool CheckShares(string s, string field)
        {
            if (!this.CheckEmptyText(s, field)) { return false; }
            if (!this.CheckDecimal(s, field)) { return false; }
            if (s.Length <= 18) return true;
            return this.ErrorMessage(1, field);
        }

        public bool CheckCombo(int selectedIndex, string field)
        {
            // A ComboBox reports -1 when nothing is selected.
            if (selectedIndex!=-1) return true;
            return this.ErrorMessage(5, field);
        }

        public bool CheckEmptyText(string s, string field)
        {
            // Text made only of spaces has a non-zero length, so it passes.
            if (s.Length != 0) return true;
            return this.ErrorMessage(4, field);
        }

        public bool CheckEmail(string s)
        {
            if (!this.CheckEmptyText(s, "E-Mail Address")) return false;
            if (EmailRegEx.IsMatch(s)) return true;
            return this.ErrorMessage(6, "E-Mail Address (e.g. name@company.com)");
        }

        public bool CheckSSN(string s)
        {
            if ( !this.CheckEmptyText(s, "Social Security Number" )) return false;
            // The \z anchor ends the match at the true end of the string, whereas $ would also
            // accept a trailing newline.
            if (SSNRegEx.IsMatch(s)) return true;
            return this.ErrorMessage(6, "Social Security Number (e.g. 333-22-4444)");
        }

        /// <summary>
        /// Returns false in every case, so callers can return its result directly. Code 6 puts the
        /// field in a "valid ..." sentence. Code 7 shows the field text as the whole message, and
        /// CheckDecimalLength builds that text.
        /// </summary>
        private bool ErrorMessage(int err, string field)
        {
            // 1 = Too Many Characters
            // 2 = Numeric
            // 3 = Alpha
            // 4 = EmptyText
            // 5 = Combo Box

            switch (err)
            {
                case 1:
                    MessageBox.Show("There are too many characters in " + field);
                    break;

                case 2:
                    MessageBox.Show("The field " + field + " can only contain numbers");
                    break;

                case 3:
                    MessageBox.Show("The field " + field + " can only contain letters");
                    break;

                case 4:
                    MessageBox.Show("You must enter a value for " + field);
                    break;

                case 5:
                    MessageBox.Show("You must select a value in the " + field + " list.");
                    break;

                case 6:
                    MessageBox.Show("You must enter a valid " + field);
                    break;

                case 7:
                    MessageBox.Show(field);
                    break;      

                default:
                    MessageBox.Show("Undefined validation error");
                    break;
                
            }
            return false;
        }


    }
}
