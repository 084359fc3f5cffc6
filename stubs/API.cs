// Stand-in for the terminals' vendor SDK (not the real one, which no registry serves): the API.BS2_*
// calls that MainForm makes, run against simulated terminals read from terminals.txt beside the
// exe. Each terminal keeps its settings in memory for the run; a Get hands back a copy, a Set stores
// a copy. Written from MainForm's calls only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace MelviLor
{
    public static class API
    {
        public delegate void OnProgressChanged(UInt32 deviceId, UInt32 progressPercentage);

        public static Dictionary<BS2DeviceTypeEnum, string> productNameDictionary = new Dictionary<BS2DeviceTypeEnum, string>
        {
            { BS2DeviceTypeEnum.XPASS, "Xpass" },
            { BS2DeviceTypeEnum.FACESTATION_F2, "FaceStation F2" },
            { BS2DeviceTypeEnum.FACESTATION_F2_FP, "FaceStation F2 FP" },
        };

        const int SUCCESS = (int)BS2ErrorCode.BS_SDK_SUCCESS;
        const int RS485_CHANNELS = 4;
        const int IP_FIELD_SIZE = 16;
        const int AUTH_SLOTS = 50;
        const int FIRMWARE_CHUNK = 4096;

        /// <summary>The settings of a new terminal, and what a failed Get hands back.</summary>
        static readonly Dictionary<Type, Func<object>> emptyConfigs = new Dictionary<Type, Func<object>>
        {
            { typeof(BS2TNAConfig), () => new BS2TNAConfig { tnaExtInfo = new BS2TNAExtInfo { tnaLabel = new byte[16 * 48] } } },
            { typeof(BS2Rs485ConfigEX), () => new BS2Rs485ConfigEX { mode = new byte[RS485_CHANNELS] } },
            { typeof(BS2Rs485Config), () => new BS2Rs485Config() },
            { typeof(BS2SystemConfig), () => new BS2SystemConfig() },
            { typeof(BS2IpConfig), () => new BS2IpConfig { ipAddress = new byte[IP_FIELD_SIZE], gateway = new byte[IP_FIELD_SIZE], subnetMask = new byte[IP_FIELD_SIZE] } },
            { typeof(BS2FaceConfig), () => new BS2FaceConfig() },
            { typeof(BS2FingerprintConfig), () => new BS2FingerprintConfig() },
            { typeof(BS2AuthConfig), () => new BS2AuthConfig { authSchedule = new UInt32[AUTH_SLOTS] } },
            { typeof(BS2AuthConfigExt), () => new BS2AuthConfigExt { extAuthSchedule = new UInt32[AUTH_SLOTS] } },
        };

        class Terminal
        {
            public UInt32 id;
            public BS2DeviceTypeEnum type;
            public UInt32 address;
            public UInt16 port;
            /// <summary>The master's ID for an RS485 slave, 0 for a networked terminal.</summary>
            public UInt32 masterID;
            public bool connected;
            public Dictionary<Type, object> configs = new Dictionary<Type, object>();
            public byte[] firmware;
        }

        static Dictionary<UInt32, Terminal> terminals = new Dictionary<UInt32, Terminal>();
        static List<UInt32> foundDevices = new List<UInt32>();

        public static IntPtr BS2_AllocateContext()
        {
            return Marshal.AllocHGlobal(IntPtr.Size);
        }

        /// <summary>Reads the simulated terminals: "ID TYPE ADDRESS PORT", or "ID TYPE MASTER-ID" for a slave.</summary>
        public static int BS2_Initialize(IntPtr context)
        {
            terminals = new Dictionary<UInt32, Terminal>();
            foundDevices = new List<UInt32>();
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "terminals.txt")))
            {
                string[] fields = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length == 0 || fields[0].StartsWith("#"))
                    continue;

                Terminal terminal = new Terminal();
                terminal.id = UInt32.Parse(fields[0]);
                terminal.type = (BS2DeviceTypeEnum)Enum.Parse(typeof(BS2DeviceTypeEnum), fields[1]);
                foreach (KeyValuePair<Type, Func<object>> config in emptyConfigs)
                    terminal.configs[config.Key] = config.Value();
                if (fields.Length == 3)
                {
                    terminal.masterID = UInt32.Parse(fields[2]);
                }
                else
                {
                    terminal.address = BitConverter.ToUInt32(IPAddress.Parse(fields[2]).GetAddressBytes(), 0);
                    terminal.port = UInt16.Parse(fields[3]);
                    // The IP settings start from the terminal's own address, with DHCP off, in a
                    // /24 network whose gateway is its first host.
                    BS2IpConfig ipConfig = (BS2IpConfig)terminal.configs[typeof(BS2IpConfig)];
                    string gateway = fields[2].Substring(0, fields[2].LastIndexOf('.')) + ".1";
                    Encoding.ASCII.GetBytes(fields[2], 0, fields[2].Length, ipConfig.ipAddress, 0);
                    Encoding.ASCII.GetBytes("255.255.255.0", 0, 13, ipConfig.subnetMask, 0);
                    Encoding.ASCII.GetBytes(gateway, 0, gateway.Length, ipConfig.gateway, 0);
                }
                terminals[terminal.id] = terminal;
            }
            return SUCCESS;
        }

        public static void BS2_ReleaseContext(IntPtr context)
        {
            Marshal.FreeHGlobal(context);
        }

        public static void BS2_ReleaseObject(IntPtr obj)
        {
            Marshal.FreeHGlobal(obj);
        }

        /// <summary>Finds every networked terminal; RS485 slaves answer only through their master.</summary>
        public static int BS2_SearchDevices(IntPtr context)
        {
            // No network is searched here: the list is every terminal in the table that has no
            // master, while the SDK finds terminals by what answers on the LAN.
            foundDevices = terminals.Values.Where(t => t.masterID == 0).Select(t => t.id).ToList();
            return SUCCESS;
        }

        public static int BS2_GetDevices(IntPtr context, out IntPtr deviceListObj, out UInt32 numDevice)
        {
            deviceListObj = Marshal.AllocHGlobal(foundDevices.Count * 4);
            for (int i = 0; i < foundDevices.Count; i++)
                Marshal.WriteInt32(deviceListObj, i * 4, (int)foundDevices[i]);
            numDevice = (UInt32)foundDevices.Count;
            return SUCCESS;
        }

        public static int BS2_GetDeviceInfo(IntPtr context, UInt32 deviceId, out BS2SimpleDeviceInfo deviceInfo)
        {
            deviceInfo = new BS2SimpleDeviceInfo();
            Terminal terminal;
            if (!terminals.TryGetValue(deviceId, out terminal))
                return (int)BS2ErrorCode.BS_SDK_ERROR_INVALID_DEVICE_ID;

            deviceInfo.type = (UInt16)terminal.type;
            deviceInfo.port = terminal.port;
            deviceInfo.ipv4Address = terminal.address;
            return SUCCESS;
        }

        public static int BS2_ConnectDeviceViaIP(IntPtr context, IntPtr deviceAddress, UInt16 devicePort, out UInt32 deviceId)
        {
            deviceId = 0;
            IPAddress ip;
            // No connection is opened: the stub only looks up a networked terminal in its table
            // with the same IPv4 address and port and marks it connected, while the SDK connects
            // to the terminal over the network.
            if (!IPAddress.TryParse(Marshal.PtrToStringAnsi(deviceAddress), out ip) || ip.AddressFamily != AddressFamily.InterNetwork)
                return (int)BS2ErrorCode.BS_SDK_ERROR_CANNOT_CONNECT;

            UInt32 address = BitConverter.ToUInt32(ip.GetAddressBytes(), 0);
            foreach (Terminal terminal in terminals.Values)
            {
                if (terminal.masterID == 0 && terminal.address == address && terminal.port == devicePort)
                {
                    terminal.connected = true;
                    deviceId = terminal.id;
                    return SUCCESS;
                }
            }
            return (int)BS2ErrorCode.BS_SDK_ERROR_CANNOT_CONNECT;
        }

        public static int BS2_DisconnectDevice(IntPtr context, UInt32 deviceId)
        {
            Terminal terminal;
            int result = Reach(deviceId, null, out terminal);
            if (result == SUCCESS)
                terminal.connected = false;
            return result;
        }

        /// <summary>Hands back the connected master's slaves as a native array the caller releases.</summary>
        public static int BS2_GetSlaveDevice(IntPtr context, UInt32 deviceId, out IntPtr slaveDeviceObj, out UInt32 slaveDeviceCount)
        {
            slaveDeviceObj = IntPtr.Zero;
            slaveDeviceCount = 0;
            Terminal master;
            int result = Reach(deviceId, null, out master);
            if (result != SUCCESS)
                return result;

            List<Terminal> slaves = terminals.Values.Where(t => t.masterID == deviceId).ToList();
            int size = Marshal.SizeOf(typeof(BS2Rs485SlaveDevice));
            slaveDeviceObj = Marshal.AllocHGlobal(size * slaves.Count);
            for (int i = 0; i < slaves.Count; i++)
            {
                BS2Rs485SlaveDevice slave = new BS2Rs485SlaveDevice { deviceID = slaves[i].id, deviceType = (UInt16)slaves[i].type };
                Marshal.StructureToPtr(slave, slaveDeviceObj + i * size, false);
            }
            slaveDeviceCount = (UInt32)slaves.Count;
            return SUCCESS;
        }

        /// <summary>The terminal restarts, which drops its connection.</summary>
        public static int BS2_RebootDevice(IntPtr context, UInt32 deviceId)
        {
            return BS2_DisconnectDevice(context, deviceId);
        }

        /// <summary>
        /// Takes the image in chunks, reporting the share taken (below 99), then 99 while flashing and
        /// 100 when done; the terminal then restarts.
        /// </summary>
        public static int BS2_UpgradeFirmware(IntPtr context, UInt32 deviceId, IntPtr firmwareData, UInt32 firmwareDataLen, byte keepVerifyingSlaveDevice, OnProgressChanged progressChanged)
        {
            Terminal terminal;
            int result = Reach(deviceId, null, out terminal);
            if (result != SUCCESS)
                return result;
            if (firmwareData == IntPtr.Zero || firmwareDataLen == 0)
                return (int)BS2ErrorCode.BS_SDK_ERROR_INVALID_PARAM;

            byte[] image = new byte[firmwareDataLen];
            for (int taken = 0; taken < image.Length; )
            {
                int chunk = Math.Min(FIRMWARE_CHUNK, image.Length - taken);
                Marshal.Copy(firmwareData + taken, image, taken, chunk);
                taken += chunk;
                progressChanged(deviceId, (UInt32)((long)taken * 98 / image.Length));
            }
            progressChanged(deviceId, 99);
            terminal.firmware = image;
            progressChanged(deviceId, 100);
            terminal.connected = false;
            return SUCCESS;
        }

        public static int BS2_GetTNAConfig(IntPtr context, UInt32 deviceId, out BS2TNAConfig config) { return Get(deviceId, out config); }
        public static int BS2_SetTNAConfig(IntPtr context, UInt32 deviceId, ref BS2TNAConfig config) { return Set(deviceId, config); }
        public static int BS2_GetRS485ConfigEx(IntPtr context, UInt32 deviceId, out BS2Rs485ConfigEX config) { return Get(deviceId, out config); }
        public static int BS2_SetRS485ConfigEx(IntPtr context, UInt32 deviceId, ref BS2Rs485ConfigEX config) { return Set(deviceId, config); }
        public static int BS2_GetRS485Config(IntPtr context, UInt32 deviceId, out BS2Rs485Config config) { return Get(deviceId, out config); }
        public static int BS2_SetRS485Config(IntPtr context, UInt32 deviceId, ref BS2Rs485Config config) { return Set(deviceId, config); }
        public static int BS2_GetSystemConfig(IntPtr context, UInt32 deviceId, out BS2SystemConfig config) { return Get(deviceId, out config); }
        public static int BS2_SetSystemConfig(IntPtr context, UInt32 deviceId, ref BS2SystemConfig config) { return Set(deviceId, config); }
        public static int BS2_GetIPConfig(IntPtr context, UInt32 deviceId, out BS2IpConfig config) { return Get(deviceId, out config); }
        public static int BS2_SetIPConfig(IntPtr context, UInt32 deviceId, ref BS2IpConfig config) { return Set(deviceId, config); }
        public static int BS2_GetFaceConfig(IntPtr context, UInt32 deviceId, out BS2FaceConfig config) { return Get(deviceId, out config); }
        public static int BS2_SetFaceConfig(IntPtr context, UInt32 deviceId, ref BS2FaceConfig config) { return Set(deviceId, config); }
        public static int BS2_GetFingerprintConfig(IntPtr context, UInt32 deviceId, out BS2FingerprintConfig config) { return Get(deviceId, out config); }
        public static int BS2_SetFingerprintConfig(IntPtr context, UInt32 deviceId, ref BS2FingerprintConfig config) { return Set(deviceId, config); }
        public static int BS2_GetAuthConfig(IntPtr context, UInt32 deviceId, out BS2AuthConfig config) { return Get(deviceId, out config); }
        public static int BS2_SetAuthConfig(IntPtr context, UInt32 deviceId, ref BS2AuthConfig config) { return Set(deviceId, config); }
        public static int BS2_GetAuthConfigExt(IntPtr context, UInt32 deviceId, out BS2AuthConfigExt config) { return Get(deviceId, out config); }
        public static int BS2_SetAuthConfigExt(IntPtr context, UInt32 deviceId, ref BS2AuthConfigExt config) { return Set(deviceId, config); }

        static int Get<T>(UInt32 deviceId, out T config)
        {
            Terminal terminal;
            int result = Reach(deviceId, typeof(T), out terminal);
            config = (T)Copy(result == SUCCESS ? terminal.configs[typeof(T)] : emptyConfigs[typeof(T)]());
            return result;
        }

        static int Set<T>(UInt32 deviceId, T config)
        {
            Terminal terminal;
            int result = Reach(deviceId, typeof(T), out terminal);
            if (result == SUCCESS)
                terminal.configs[typeof(T)] = Copy(config);
            return result;
        }

        /// <summary>A known, connected terminal that has the given settings (null for none).</summary>
        static int Reach(UInt32 deviceId, Type config, out Terminal terminal)
        {
            if (!terminals.TryGetValue(deviceId, out terminal))
                return (int)BS2ErrorCode.BS_SDK_ERROR_INVALID_DEVICE_ID;
            if (!terminal.connected)
                return (int)BS2ErrorCode.BS_SDK_ERROR_NOT_CONNECTED;

            // An Xpass has no face sensor and no extended RS485 settings; only a FaceStation F2
            // has the extended auth settings.
            bool supported = config == typeof(BS2AuthConfigExt) ? terminal.type == BS2DeviceTypeEnum.FACESTATION_F2
                : config == typeof(BS2FaceConfig) || config == typeof(BS2Rs485ConfigEX) ? terminal.type != BS2DeviceTypeEnum.XPASS
                : true;
            return supported ? SUCCESS : (int)BS2ErrorCode.BS_SDK_ERROR_NOT_SUPPORTED;
        }

        static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>A deep copy of a settings struct: fresh arrays, as marshalling gives.</summary>
        static object Copy(object config)
        {
            object copy = memberwiseClone.Invoke(config, null);
            foreach (FieldInfo field in copy.GetType().GetFields())
            {
                object member = field.GetValue(copy);
                if (member is Array)
                    field.SetValue(copy, ((Array)member).Clone());
                else if (!field.FieldType.IsPrimitive)
                    field.SetValue(copy, Copy(member));
            }
            return copy;
        }
    }
}
