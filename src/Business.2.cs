/*
 * String normalisers that parse a trimmed value as a double, int or DateTime and return it
 * re-formatted with ToString. Each returns null when the input is null, empty or fails to convert.
 */
namespace BLL
{
    using System;

    public static class Business
    {

        public static string GetDoublefromStr(string str)
        {
            try
            {
                if (string.IsNullOrEmpty(str))
                    return null;
                double value = Convert.ToDouble(str.Trim());
                return value.ToString();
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
                if (string.IsNullOrEmpty(str))
                    return null;
                // Non-integers throw here, so "4.2" returns null rather than "4".
                int value = Convert.ToInt32(str.Trim());
                return value.ToString();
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
                if (string.IsNullOrEmpty(str))
                    return null;
                DateTime value = Convert.ToDateTime(str.Trim());
                return value.ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
