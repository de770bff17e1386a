// Stand-in for NiceVibrations' MMVibrationManager: there is no phone to buzz, so each haptic is
// logged and the last one kept.
using UnityEngine;

namespace MoreMountains.NiceVibrations
{
    public static class MMVibrationManager
    {
        internal static HapticTypes? last;

        public static HapticTypes? Last
        {
            get { return last; }
        }

        public static void Haptic(HapticTypes type, bool defaultToRegular = false)
        {
            last = type;
            Engine.Log("[haptic] " + type);
        }
    }
}
