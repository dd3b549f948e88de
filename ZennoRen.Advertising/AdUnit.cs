/*
 * Value type pairing an ad unit's id, name and format.
 */
using System.Diagnostics;

namespace ZennoRen.Advertising
{
    [DebuggerDisplay("{Name}")]
    public struct AdUnit
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public AdFormat Format { get; set; }
    }
}
