/*
 * Holds the ad app id, the test device ids and a map from ad unit names to ids, copying incoming
 * collections into its own and dropping blank entries. Each property setter creates its backing
 * collection on first use, then clears and refills it, so the same instance is reused across sets.
 * HasTestDevices is derived from DeviceIds, and AdServiceBase uses it to choose Test mode.
 */
using System.Collections.Generic;

namespace ZennoRen.Advertising
{
    public class AdConfiguration
    {
        private List<string> mDeviceIds;
        private Dictionary<string, string> mAdUnits;
        public string AppId { get; set; }
        public List<string> DeviceIds
        {
            get => mDeviceIds;
            set
            {
                if (mDeviceIds == null)
                {
                    mDeviceIds = new List<string>();
                }

                // Clearing first means a set replaces the contents rather than merging. A null or
                // empty value leaves the list empty, and after construction it is never null.
                mDeviceIds.Clear();
                if (value?.Count > 0)
                {
                    foreach (string ad in value)
                    {
                        if (!string.IsNullOrEmpty(ad))
                        {
                            mDeviceIds.Add(ad);
                        }
                    }
                }
            }
        }
        public Dictionary<string, string> AdUnits
        {
            get => mAdUnits;
            set
            {
                if (mAdUnits == null)
                {
                    mAdUnits = new Dictionary<string, string>();
                }

                mAdUnits.Clear();

                if (value?.Count > 0)
                {
                    foreach (KeyValuePair<string, string> ad in value)
                    {
                        if (!string.IsNullOrEmpty(ad.Key) && !string.IsNullOrEmpty(ad.Value))
                        {
                            // Keys are already unique in the source dictionary, so Add cannot hit
                            // a duplicate. The copy uses the default comparer, so later lookups
                            // are case-sensitive.
                            mAdUnits.Add(ad.Key, ad.Value);
                        }
                    }
                }
            }
        }
        public bool HasTestDevices
        {
            get
            {
                // The getter hands out the internal list, so entries added through it skip the
                // setter's filter, and each id is checked again here.
                if (DeviceIds?.Count > 0)
                {
                    foreach (string ad in DeviceIds)
                    {
                        if (!string.IsNullOrEmpty(ad))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        public AdConfiguration(string appId, Dictionary<string, string> adUnits, List<string> deviceIds = null)
        {
            AppId = appId;

            // The setters keep filtered copies, so empty ids and later outside edits do not reach
            // DeviceIds.
            DeviceIds = deviceIds ?? new List<string>();

            // Same as for device ids: empty keys or values are left out of AdUnits.
            AdUnits = adUnits ?? new Dictionary<string, string>();
        }
    }
}
