/*
 * Exposes Unity's SystemInfo.deviceUniqueIdentifier as a read-only static property.
 */
using UnityEngine;

namespace Assets.Scripts.Framework.Utils
{
    public static class DeviceUtil
    {
        public static string DeviceId
        {
            get { return SystemInfo.deviceUniqueIdentifier; }
        }
    }
}
