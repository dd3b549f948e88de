/*
 * Checks an AdConfiguration. It passes only when AppId is non-null and matches AppFilter, AdUnits
 * has at least one entry, and every unit id matches AdUnitFilter; the keys themselves are not
 * checked. Each failure adds a message, and the result is just whether no message was added.
 */
using System.Collections.Generic;

namespace ZennoRen.Advertising
{
    public struct ProviderFilter
    {
        public AdFilter AppFilter { get; set; }

        public AdFilter AdUnitFilter { get; set; }

        public bool Validate(AdConfiguration config)
        {
            List<string> messages = new List<string>();

            if (config.AppId != null)
            {
                if (AppFilter.Validate(config.AppId))
                {
                    if (config?.AdUnits.Count > 0)
                    {
                        int count = 0, invalid = 0;
                        // For example, units {a: valid, b: malformed} produce one message, so
                        // Validate returns false and the base service sets the mode to Disabled.
                        foreach (KeyValuePair<string, string> ad in config.AdUnits)
                        {
                            if (AdUnitFilter.Validate(ad.Value))
                            {
                                count++;
                            }
                            else
                            {
                                messages.Add($"The AdUnit ID for '{ad.Key}' does not match the pattern for a properly formatted Ad Unit: '{AdUnitFilter.Sample}'");
                                invalid++;
                            }
                        }
                    }
                    else
                    {
                        messages.Add($"No AdUnits were found.");
                    }
                }
                else
                {
                    messages.Add($"The AppId '{config.AppId}' does not match the pattern for a properly formatted App Id:  '{AppFilter.Sample}'");
                }
            }
            else
            {
                messages.Add($"No AppId was found found.");
            }

            return messages.Count == 0;
        }
    }
}
