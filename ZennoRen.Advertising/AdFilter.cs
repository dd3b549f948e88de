/*
 * Matches ids against Pattern ignoring case, building a new Regex on each call. A null id fails,
 * and Sample is example text.
 */
using System.Text.RegularExpressions;

namespace ZennoRen.Advertising
{
    public struct AdFilter
    {
        public string Pattern { get; set; }

        public string Sample { get; set; }

        public bool Validate(string id) => id != null && new Regex(Pattern, RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase).Match(id).Success;
    }
}
