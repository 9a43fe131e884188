/*
 * Keeps an app-wide static list of offered device types, which Init replaces wholesale, and a test
 * for real-time device types; the Prism module hooks are empty virtuals.
 */
using SolsaTor.Core.Device;
using Prism.Ioc;
using Prism.Modularity;
using System.Collections.Generic;

namespace SolsaTor.Module.Device.Logic
{
    public class DeviceModuleBase : IModule
    {
        public static List<DeviceType> DeviceTypeCollection { get; internal set; } = new List<DeviceType>();
        public static void Init(params DeviceType[] deviceTypes)
        {
            // Clearing first makes repeated Init calls replace the list rather than append to it.
            DeviceTypeCollection.Clear();
            DeviceTypeCollection.AddRange(deviceTypes);
        }

        public static bool IsRealTimeDeviceType(DeviceType deviceType) => (deviceType == DeviceType.Mattress || deviceType == DeviceType.Watch || deviceType == DeviceType.Bracelet);

        public virtual void OnInitialized(IContainerProvider containerProvider)
        {
        }

        public virtual void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }
    }
}
