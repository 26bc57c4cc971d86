/*
 * Two input validators each take one typed character and either accept it (appending to text,
 * moving pos, returning it) or return (char)0 with text and pos left as they were. The digit
 * validator accepts 0 to 9 anywhere. The phone validator also accepts only digits, but it picks
 * its output from the current text length, so typed digits build up the 14-character pattern
 * "(123) 456-7890".
 */
using System;


namespace TMPro
{
    [Serializable]
    public class TMP_DigitValidator : TMP_InputValidator
    {
        /// <summary>
        /// Appends only 0 to 9 and advances pos by one, so pos counts the characters accepted.
        /// </summary>
        public override char Validate(ref string text, ref int pos, char ch)
        {
            if (ch >= '0' && ch <= '9')
            {
                text += ch;
                pos += 1;
                return ch;
            }

            return (char)0;
        }
    }

    [Serializable]
    public class TMP_PhoneNumberValidator : TMP_InputValidator
    {

        public override char Validate(ref string text, ref int pos, char ch)
        {
            UnityEngine.Debug.Log("Trying to validate...");

            // Any non-digit is rejected before text is touched.
            if (ch < '0' || ch > '9')
                return (char)0;

            int length = text.Length;
            // Each case checks i == length, so only the iteration at the current length appends.
            // pos is overwritten on every iteration, so the last case reached sets it. From length
            // 14 on, no case appends and pos ends at 14, yet ch is still returned.
            for (int i = 0; i < length + 1; i++)
            {
                switch (i)
                {
                    // Empty text starts the pattern: "" becomes "(5" and pos is 2.
                    case 0:
                        if (i == length)
                            text = "(" + ch;
                        pos = 2;
                        break;
                    case 1:
                        if (i == length)
                            text = text + ch;
                        pos = 2;
                        break;
                    case 2:
                        if (i == length)
                            text = text + ch;
                        pos = 3;
                        break;
                    // The third area-code digit also closes the bracket: "(12" becomes "(123) "
                    // and pos is 6.
                    case 3:
                        if (i == length)
                            text = text + ch + ") ";
                        pos = 6;
                        break;
                    // At length 4 the text lacks the ") " separator, so it is inserted before the
                    // digit.
                    case 4:
                        if (i == length)
                            text = text + ") " + ch;
                        pos = 7;
                        break;
                    case 5:
                        if (i == length)
                            text = text + " " + ch;
                        pos = 7;
                        break;
                    case 6:
                        if (i == length)
                            text = text + ch;
                        pos = 7;
                        break;
                    case 7:
                        if (i == length)
                            text = text + ch;
                        pos = 8;
                        break;
                    // "(123) 45" becomes "(123) 456-" with the dash added, and pos is 10.
                    case 8:
                        if (i == length)
                            text = text + ch + "-";
                        pos = 10;
                        break;
                    case 9:
                        if (i == length)
                            text = text + "-" + ch;
                        pos = 11;
                        break;
                    case 10:
                        if (i == length)
                            text = text + ch;
                        pos = 11;
                        break;
                    case 11:
                        if (i == length)
                            text = text + ch;
                        pos = 12;
                        break;
                    case 12:
                        if (i == length)
                            text = text + ch;
                        pos = 13;
                        break;
                    case 13:
                        if (i == length)
                            text = text + ch;
                        pos = 14;
                        break;
                }
            }

            return ch;
        }
    }
}
