// Stand-in for the Unity engine (UnityEngine): what the device reports, read off this machine.
using System.IO;
using System.Net.NetworkInformation;

namespace UnityEngine
{
    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork,
    }

    public static class Application
    {
        public static NetworkReachability internetReachability
        {
            get { return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }
    }

    public static class SystemInfo
    {
        /// <summary>0..1 from the machine's battery, -1 where it has none.</summary>
        public static float batteryLevel
        {
            get
            {
                const string capacity = "/sys/class/power_supply/BAT0/capacity";
                return File.Exists(capacity) ? float.Parse(File.ReadAllText(capacity).Trim()) / 100f : -1f;
            }
        }
    }
}
