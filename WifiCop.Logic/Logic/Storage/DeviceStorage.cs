/*
 * Keeps an in-memory list of device models that is loaded once from whitelist.xml in the per-user
 * application data folder, and rewrites that whole file after every change. Lookups by MAC string,
 * MAC bytes or IP address search the list under a lock on it. Changes take the same lock, edit the
 * list and then call SaveDevices, which serializes the full list again. File reads and writes also
 * lock on the type, so loading and saving cannot overlap.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System;
using System.Net;
using WifiCop.Models;
using System.Xml.Serialization;

namespace WifiCop.Logic.Storage
{
    public class DeviceStorage
    {
        /// <summary>
        /// Set by the static constructor, so the first use of the class reads the file.
        /// </summary>
        public static DeviceStorage Singleton { get; set; }

        static DeviceStorage()
        {
            Singleton = new DeviceStorage();
        }

        /// <summary>
        /// Also serves as the lock object for every lookup and change.
        /// </summary>
        List<WifiDeviceModel> _cache = new List<WifiDeviceModel>();

        private DeviceStorage()
        {
            // A missing file yields an empty list, so construction never fails on a first run; a
            // damaged or locked one throws rather than be overwritten by the next save.
            _cache = LoadDevicesListModel("whitelist.xml");
        }

        public void LoadDevice(string macAddress)
        {
            
        }

        public void RemoveDevice(string macAddress)
        {
            lock (_cache)
            {
                WifiDeviceModel device = this[macAddress];
                if (device != null)
                    _cache.Remove(device);
                SaveDevices();
            }
        }

        public void RemoveDeviceFromWhitelist(string macAddress)
        {
            lock (_cache)
            {
                var device = this[macAddress];
                // The MAC must already be in the cache; the entry stays in the list and only its
                // flag is cleared before saving.
                device.WhiteListed = false;
                SaveDevices();
            }
        }

        public void SaveDevice(WifiDeviceModel model)
        {
            lock (_cache)
            {
                // Matching is by MAC string, so an entry with the same MAC is replaced rather than
                // duplicated. Monitor locks are reentrant, so the nested lock in RemoveDevice does
                // not block here.
                if (this[model.MacAddressBytes] != null)
                    RemoveDevice(model.MacAddress);
                _cache.Add(model);
                SaveDevices();
            }
        }

        public List<WifiDeviceModel> AllDevices
        {
            get
            {
                // Returns a new list, so callers can add or remove items without changing the
                // cache.
                return _cache.ToArray().ToList();
            }
            set
            {
                _cache = value;
            }
        }

        public WifiDeviceModel this[byte[] mac]
        {
            get
            {
                return GetDeviceByMacAddress(mac);
            }
        }

        public WifiDeviceModel this[IPAddress ip]
        {
            get
            {
                lock (_cache)
                    return _cache.FirstOrDefault(d => ip.Equals(d.Address));
            }       
        }

        public WifiDeviceModel this[string mac]
        {
            get
            {
                return GetDeviceByMacAddress(mac);
            }
        }

        WifiDeviceModel GetDeviceByMacAddress(byte[] mac)
        {
            // The bytes become the same string form that is stored in MacAddress, so both MAC
            // indexers match the same entries.
            string macStr = WifiDeviceModel.ConvertBytesToMac(mac);
            return GetDeviceByMacAddress(macStr);
        }

        WifiDeviceModel GetDeviceByMacAddress(string mac)
        {
            lock (_cache)
                return _cache.FirstOrDefault(d => d.MacAddress == mac);
        }

        public static string GetFileName(string filename)
        {
            // For example, whitelist.xml resolves to the WifiGuard.NET folder under roaming
            // application data, and that folder is created on first use.
            string appDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WifiGuard.NET");
            if (!Directory.Exists(appDataFolder))
                Directory.CreateDirectory(appDataFolder);
            return Path.Combine(appDataFolder, filename);
        }

        public static List<WifiDeviceModel> LoadDevicesListModel(string filename)
        {
            // This is the same type lock that SaveDevices takes, so a load never reads a
            // half-written file.
            lock (typeof(DeviceStorage))
            {
                string filePath = GetFileName(filename);

                try
                {
                    using (FileStream file = File.OpenRead(filePath))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(List<WifiDeviceModel>));
                        return serializer.Deserialize(file) as List<WifiDeviceModel>;
                    }
                }
                catch (FileNotFoundException)
                {
                    return new List<WifiDeviceModel>();
                }

            }
        }

        public void SaveDevices()
        {
            lock (typeof(DeviceStorage))
            {
                string filePath = GetFileName("whitelist.xml");
                // OpenWrite does not truncate an existing file, so deleting it first keeps the
                // tail of a longer old file from trailing after the new XML.
                File.Delete(filePath);

                using (FileStream file = File.OpenWrite(filePath))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<WifiDeviceModel>));
                    serializer.Serialize(file, this.AllDevices);
                }
            }
        }

        public void Whitelist(WifiDeviceModel device)
        {
            // The flag is set before saving so that the written file includes it.
            device.WhiteListed = true;
            SaveDevice(device);
        }
    }
}
