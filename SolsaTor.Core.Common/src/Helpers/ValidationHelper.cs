/*
 * Two static checks on user input: null or empty text fails at once, and otherwise an anchored
 * regular expression decides the result.
 */
using System;
using System.Text.RegularExpressions;

namespace SolsaTor.Core.Common.Helpers
{
    public static class ValidationHelper
    {
        public static bool CheckMobilePhone(string mobilePhone)
        {
            // Accepts exactly 11 digits: a leading 1, a second digit from 3 to 9, then nine more.
            // For example 13912345678 passes and 12912345678 fails.
            if (string.IsNullOrEmpty(mobilePhone)) return false;
            else return Regex.IsMatch(mobilePhone, "^[1]([3-9])[0-9]{9}$");
        }

        public static bool CheckValidEmail(string email)
        {
            if (string.IsNullOrEmpty(email)) return false;
            else
            {
                // The pattern is anchored, so the whole text must be a valid-looking address
                // to pass.
                var emailregex = new Regex(@"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
                return emailregex.IsMatch(email) && !email.EndsWith(".");
            }
        }
    }
}
