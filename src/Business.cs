/*
 * Converts strings to canonical text for numbers and dates, returning null instead of throwing
 * when input is null, empty or cannot be parsed.
 */
using System;

namespace BLL
{
    public static class Business
    {
        public static string GetDoublefromStr(string str)
        {
            try
            {
                if (String.IsNullOrEmpty(str))
                    return null;
                // The current culture decides parsing. For example, " 3.50 " becomes 3.5 and is
                // returned as "3.5"; whitespace-only input trims to "" and throws, so null is
                // returned.
                double num = Convert.ToDouble(str.Trim());
                return num.ToString();
            }
            catch
            {
                return null;
            }
        }
        public static string GetIntFromStr(string str)
        {
            try
            {
                if (String.IsNullOrEmpty(str))
                    return null;
                // " 42 " gives "42"; "4.2" throws FormatException and a value past Int32 throws
                // OverflowException, and both return null.
                int num = Convert.ToInt32(str.Trim());
                return num.ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }
        public static string GetDateTimeFromStr(string str)
        {
            try
            {
                if (String.IsNullOrEmpty(str))
                    return null;
                DateTime newTime = Convert.ToDateTime(str.Trim());
                // The result is the default current-culture DateTime text, not the caller's
                // original format.
                return newTime.ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
