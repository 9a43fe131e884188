/*
 * Keeps one shared dictionary of DeviceInfo records keyed by string, loaded once from a
 * configuration store and written back to it as JSON under a single key. Instance builds the
 * singleton on first use from RestAPIHelper's configuration manager, unless Init ran first. A
 * later Init only swaps the store and keeps the loaded records. Lookups read the in-memory
 * dictionary, while each accepted Set and each successful Remove serializes the whole dictionary
 * back, using TypeNameHandling.Auto with a TypeNameSerializationBinder.
 */
using SolsaTor.Core.Common.Extensions;
using SolsaTor.Core.Web;
using SelreLix.Core.Configuration;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace SolsaTor.Core.Device
{
    public class DeviceManager
    {
        private static DeviceManager _instance = null;
        private const string DEVICE_DIC_KEY = "DeviceDic";
        private IConfigurationManager _configurationManager;
        public static DeviceManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    Init(RestAPIHelper.ConfigurationManager);
                }
                return _instance;
            }
        }

        /// <summary>
        /// Only the first call reads the store. A missing or empty value, with string.Empty as the
        /// default, gives an empty dictionary; otherwise the stored JSON is deserialized.
        /// </summary>
        public static void Init(IConfigurationManager configurationManager)
        {
            if (_instance == null)
            {
                _instance = new DeviceManager();
                _instance._configurationManager = configurationManager;
                var json = _instance._configurationManager.Get(DEVICE_DIC_KEY, string.Empty);
                if (string.IsNullOrEmpty(json))
                    _instance.DeviceDic = new Dictionary<string, SolsaTor.Core.Device.DeviceInfo>();
                else
                    _instance.DeviceDic = JsonConvert.DeserializeObject<Dictionary<string, DeviceInfo>>(json, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto, SerializationBinder = new TypeNameSerializationBinder() });
            }
            else
            {
                _instance._configurationManager = configurationManager;
            }
        }

        protected Dictionary<string, DeviceInfo> DeviceDic = new Dictionary<string, DeviceInfo>();

        protected DeviceManager()
        {
        }

        public DeviceInfo Get()
        {
            return Get(0);
        }

        /// <summary>
        /// Position follows the dictionary's key enumeration order. An index at or past Count
        /// returns null, while a negative index throws ArgumentOutOfRangeException from the list
        /// indexer.
        /// </summary>
        public DeviceInfo Get(int index)
        {
            if (DeviceDic.Count <= index)
                return null;
            return DeviceDic[DeviceDic.Keys.ToList()[index]];
        }

        /// <summary>
        /// A null key makes ContainsKey throw ArgumentNullException. Any other key that is not
        /// found returns null.
        /// </summary>
        public DeviceInfo Get(string key)
        {
            if (DeviceDic.ContainsKey(key))
                return DeviceDic[key];
            return null;
        }

        /// <summary>
        /// Returns the first record, in enumeration order, that matches both the type and the
        /// enabled flag, or null when none matches.
        /// </summary>
        public DeviceInfo Get(DeviceType deviceType, bool isEnabled)
        {
            return DeviceDic.Values.FirstOrDefault(d => d.DeviceType == deviceType && d.IsEnabled == isEnabled);
        }

        /// <summary>
        /// The list is a new copy, but the DeviceInfo objects in it are the same instances held in
        /// the dictionary.
        /// </summary>
        public List<DeviceInfo> GetAll()
        {
            return DeviceDic.Values.ToList();
        }

        /// <summary>
        /// 设置设备
        /// </summary>
        /// <remarks>
        /// 若存在则替换设备，若不存在则创建设备，若device为null则删除设备
        /// </remarks>
        /// <returns><c>true</c>, if set was successful, false</returns>
        /// <param name="deviceInfo">Device info.</param>
        public bool Set(DeviceInfo deviceInfo)
        {
            // Uses the record's UUID as the key. Passing null throws here, so removing by null
            // only works through Set(key, null).
            return Set(deviceInfo.UUID, deviceInfo);
        }

        /// <summary>
        /// 设置设备
        /// </summary>
        /// <remarks>
        /// 若存在则替换设备，若不存在则创建设备，若设备为null则删除设备
        /// </remarks>
        /// <returns><c>true</c>, if set was successful, false</returns>
        /// <param name="key">Key.</param>
        /// <param name="deviceInfo">Device info.</param>
        public bool Set(string key, DeviceInfo deviceInfo)
        {
            // A null or empty key is rejected without saving.
            if (string.IsNullOrEmpty(key))
                return false;

            // A null record removes the key. The store is saved and true is returned even when the
            // key was absent.
            if (deviceInfo == null)
            {
                if (DeviceDic.ContainsKey(key))
                    DeviceDic.Remove(key);
            }
            else
            {
                if (DeviceDic.ContainsKey(key))
                    DeviceDic[key] = deviceInfo;
                else
                {
                    // ContainsValue uses reference equality here, since DeviceInfo does not
                    // override Equals. The same object stored under another key is moved: with
                    // info under "A", Set("B", info) removes "A" and adds "B".
                    if (DeviceDic.ContainsValue(deviceInfo))
                    {
                        var oldKey = DeviceDic.First(kv => kv.Value == deviceInfo).Key;
                        DeviceDic.Remove(oldKey);
                    }

                    DeviceDic.Add(key, deviceInfo);
                }
            }
            SaveConfiguration();
            return true;
        }

        /// <summary>
        /// 删除设备
        /// </summary>
        /// <remarks>
        /// 若删除成功则返回true，若设备不存在则返回false
        /// </remarks>
        /// <returns><c>true</c>, if remove was successful, false</returns>
        /// <param name="key">Key.</param>
        public bool Remove(string key)
        {
            // A missing key returns false, and nothing is saved.
            if (!DeviceDic.ContainsKey(key))
                return false;
            var removed = DeviceDic.Remove(key);
            SaveConfiguration();
            return removed;
        }

        /// <summary>
        /// 删除设备
        /// </summary>
        /// <remarks>
        /// 若删除成功则返回true，若设备不存在则返回false
        /// </remarks>
        /// <returns><c>true</c>, if remove was successful, false</returns>
        /// <param name="deviceInfo">Device info.</param>
        public bool Remove(DeviceInfo deviceInfo)
        {
            // The record is found by reference, and then the entry under its first matching key is
            // removed.
            if (!DeviceDic.ContainsValue(deviceInfo))
                return false;
            return Remove(DeviceDic.First(kv => kv.Value == deviceInfo).Key);
        }

        //保存配置
        private void SaveConfiguration()
        {
            // Writes the whole dictionary each time rather than only the changed entry.
            _configurationManager.Set(DEVICE_DIC_KEY, JsonConvert.SerializeObject(DeviceDic, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto, SerializationBinder = new TypeNameSerializationBinder() }));
        }
    }
}
