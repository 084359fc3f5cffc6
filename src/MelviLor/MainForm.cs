/*
 * Finds access-control devices through the Torvinix SDK, reads their settings into the form and
 * writes the form back. Found devices live in parallel static arrays that share one slot index
 * (ID, type, packed IPv4 address, port, connection flag). m_NumOfDevice counts the filled slots,
 * and Device_GetIndex maps an ID to its slot. Each device action connects, runs get or set calls
 * on the shared sdkContext, then disconnects. Reading a device caches its T&A config in
 * m_TNAConfig, which Save and Paste require. Progress goes to the list box logger, and failing
 * methods return text from ErrorMessage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Torvinix;
using System.Drawing;
using System.Text;
using System.Reflection;

namespace MelviLor
{
    public partial class MainForm : Form
	{		
        
        /// <summary>
        /// Capacity of each per-device array, so slot indexes run from 0 to 511.
        /// </summary>
        public const int MAX_DEVICE = 512;
        /// <summary>
        /// Marks a slot as not connected. Device_GetIndex also returns -1 for an unknown ID, and
        /// Device_Connect compares its result against this constant.
        /// </summary>
        public const int HANDLE_INVALID = (-1);
        public const int HANDLE_CONNECTED = 1;
        /// <summary>
        /// Width of the console progress bar in characters; FirmwareProgressChanged scales 0 to 100
        /// percent onto it.
        /// </summary>
        const uint MAX_PERCENT = 40;

        /// <summary>
        /// One SDK context serves every form instance and every call; the constructor allocates it
        /// only while it is still zero.
        /// </summary>
        static IntPtr sdkContext = IntPtr.Zero;
        /// <summary>
        /// Number of filled slots in the parallel arrays. SearchDevice_InLAN replaces it with the
        /// SDK's count, and SearchDevice_ByIP2 adds one for each new device.
        /// </summary>
        static uint m_NumOfDevice = 0;
        /// <summary>
        /// Slot i of this array and of the arrays below all describe the same device.
        /// </summary>
        static uint[] m_DeviceID;
        static Int32[] m_DeviceType;
        static uint[] m_DeviceAddr;
        static Int32[] m_DevicePort;
        /// <summary>
        /// Maps slave ID to master ID. searchSlave fills it, initSlaveList resets it, and its keys
        /// make up the slave list view.
        /// </summary>
        private static Hashtable m_slave_master = new Hashtable();
        /// <summary>
        /// Maps slave ID to its device type number, read back by addSlaveDevicesToListView.
        /// </summary>
        private static Hashtable m_slave_DeviceType = new Hashtable();
        /// <summary>
        /// HANDLE_CONNECTED or HANDLE_INVALID per slot; Device_Disconnect only calls the SDK for
        /// slots marked connected.
        /// </summary>
        static Int32[] m_DeviceHandle;

        /// <summary>
        /// Device info cached by ID, so SearchDevice_ByIP2 asks the SDK only for IDs it has not
        /// seen. getAuthConfig and setAuthConfig read the device type from here.
        /// </summary>
        static private Dictionary<UInt32, BS2SimpleDeviceInfo> devicesInfo = new Dictionary<UInt32, BS2SimpleDeviceInfo>();

        /// <summary>
        /// Auth mode labels for most devices. Each key is also the index of the authSchedule slot
        /// that holds whether that mode is on.
        /// </summary>
        private static Dictionary<int, String> authModeItems = new Dictionary<int, string>
        {
            { 0, "Biometric only" },
            { 1, "Biometric + PIN" },
            { 2, "Card only" },
            { 3, "Card + Biometric" },
            { 4, "Card + PIN" },
            { 5, "Card + Biometric or PIN" },
            { 6, "Card + Biometric + PIN" },
            { 7, "ID + Biometric" },
            { 8, "ID + PIN" },
            { 9, "ID + Biometric or PIN" },
            { 10, "ID + Biometric + PIN" }
        };
        /// <summary>
        /// Labels used for FACESTATION_F2 and FACESTATION_F2_FP devices. Keys 11 to 49 index the
        /// schedule array the same way, so every key fits in the 50-slot arrays the auth methods
        /// build.
        /// </summary>
        private static Dictionary<int, String> authModeExItems = new Dictionary<int, string>
        {
            { 11, "Face" },
            { 12, "Face + Fingerprint" },
            { 13, "Face + PIN" },
            { 14, "Face + Fingerprint/PIN" },
            { 15, "Face + Fingerprint + PIN" },
            { 16, "Fingerprint" },
            { 17, "Fingerprint + Face" },
            { 18, "Fingerprint + PIN" },
            { 19, "Fingerprint + Face/PIN" },
            { 20, "Fingerprint + Face + PIN" },
            { 21, "Card" },
            { 22, "Card + Face" },
            { 23, "Card + Fingerprint" },
            { 24, "Card + PIN" },
            { 25, "Card + Face/Fingerprint" },
            { 26, "Card + Face/PIN" },
            { 27, "Card + Fingerprint/PIN" },
            { 28, "Card + Face/Fingerprint/PIN" },
            { 29, "Card + Face + Fingerprint" },
            { 30, "Card + Face + PIN" },
            { 31, "Card + Fingerprint + Face" },
            { 32, "Card + Fingerprint + PIN" },
            { 33, "Card + Face/Fingerprint + PIN" },
            { 34, "Card + Face + Fingerprint/PIN" },
            { 35, "Card + Fingerprint + Face/PIN" },
            { 36, "ID + Face" },
            { 37, "ID + Fingerprint" },
            { 38, "ID + PIN" },
            { 39, "ID + Face/Fingerprint" },
            { 40, "ID + Face/PIN" },
            { 41, "ID + Fingerprint/PIN" },
            { 42, "ID + Face/Fingerprint/PIN" },
            { 43, "ID + Face + Fingerprint" },
            { 44, "ID + Face + PIN" },
            { 45, "ID + Fingerprint + Face" },
            { 46, "ID + Fingerprint + PIN" },
            { 47, "ID + Face/Fingerprint + PIN" },
            { 48, "ID + Face + Fingerprint/PIN" },
            { 49, "ID + Fingerprint + Face/PIN" }
        };
		
		/// <summary>
		/// Used with ReleaseCapture by MainForm_MouseDown so the borderless form can be dragged.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat a press as if it were on
        /// the title bar.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

		/// <summary>
		/// Creates the controls, routes Util.Logger to the form's list box and sizes every
		/// per-device array to MAX_DEVICE before setting up the SDK.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
			
			Util.Logger = new ListBoxLogger(lbLogger);

            m_DeviceID = new UInt32[MAX_DEVICE];
            m_DeviceType = new Int32[MAX_DEVICE];
            m_DeviceAddr = new UInt32[MAX_DEVICE];
            m_DevicePort = new Int32[MAX_DEVICE];
            m_DeviceHandle = new Int32[MAX_DEVICE];

            m_TNAConfig = new BS2TNAConfig[MAX_DEVICE];

            // The context is static, so it is allocated once and any later form reuses it.
            if (sdkContext == IntPtr.Zero)
            {
                sdkContext = API.BS2_AllocateContext();
            }

            // initialize SDK
            if (API.BS2_Initialize(sdkContext) != (int)BS2ErrorCode.BS_SDK_SUCCESS)
            {
                // On a failed initialise the context is released and cleared, so a later form
                // allocates a new one.
                API.BS2_ReleaseContext(sdkContext);
                sdkContext = IntPtr.Zero;
            }
		}
		
		//Search device by IP
        public string SearchDevice_ByIP2(string ip, int port, UInt32 p_deviceID, bool keepConnected)
        {

            // Connects to ip:port, learns the device ID and adds the device to the arrays unless
            // it is already there. Returns an empty string on success or ErrorMessage text. With
            // keepConnected the connection stays open and the list view is not refreshed, so the
            // caller must disconnect; otherwise the connection is closed and the device list
            // redrawn.
            Util.Logger.WriteLine("Searching device by IP. Please wait!");
            try
            {
                int result;
                UInt32 deviceOut = 0;
                int type = 0;
                BS2ErrorCode e = BS2ErrorCode.BS_SDK_SUCCESS;

                // A non-zero p_deviceID names the device the caller expects; any open connection
                // to it is closed first so the connect below starts fresh.
                if (p_deviceID != 0)
                {
                    int k = Device_GetIndex(p_deviceID);
                    if (k >= 0)
                    {
                        if (m_DeviceHandle[k] != HANDLE_INVALID)
                        {
                            Device_Disconnect(p_deviceID);
                        }
                    }
                }

                deviceOut = 0;
                type = 0;
                e = 0;
                // The SDK takes a native ANSI string, which is freed right after the call.
                IntPtr ip_native = Marshal.StringToHGlobalAnsi(ip);
                /* connect to device */
                Util.Logger.WriteLine("--Connect Device Via IP.");
                result = API.BS2_ConnectDeviceViaIP(sdkContext, ip_native, (ushort)port, out deviceOut);
                Marshal.FreeHGlobal(ip_native);
                Util.Logger.WriteLine("--Success - Connect Device Via IP.");
                e = (BS2ErrorCode)result;
                if (e != BS2ErrorCode.BS_SDK_SUCCESS)
                {
                    Util.Logger.WriteLine("--Can't get DEVICE ID for IP=" + ip + ": " + e.ToString());
                    return ErrorMessage((int)e, "Can't get DEVICE ID for IP=" + ip);
                }

                // An expected ID of zero accepts any device. A non-zero one must match the device
                // that answered at the IP, otherwise the new connection is dropped. Example:
                // expecting 100 while 200 answers returns "Different device ID: 100<>200" with no
                // ERROR prefix, because the code passed is the success value 0.
                if (p_deviceID != 0 && deviceOut != 0 && p_deviceID != deviceOut)
                {
                    Util.Logger.WriteLine("--Different device ID - a different device was already added with the same IP.");
                    API.BS2_DisconnectDevice(sdkContext, deviceOut);
                    return ErrorMessage((int)e, "Different device ID: " + p_deviceID.ToString() + "<>" + deviceOut.ToString());
                }

                uint index = 0;
                bool existingDevice = false;

                if (m_NumOfDevice > 0)
                {
                    // A known ID keeps its slot: the stored port is filled in only if it was zero,
                    // and the slot is marked connected. The loop visits every filled slot, so a
                    // repeated ID ends on its last slot.
                    for (uint i = 0; i < m_NumOfDevice; i++)
                    {
                        if (m_DeviceID[i] == deviceOut)
                        {
                            index = i;
                            existingDevice = true;

                            if (m_DevicePort[i] == 0)
                            {
                                m_DevicePort[i] = port;
                            }
                            m_DeviceHandle[i] = HANDLE_CONNECTED; // Still connected
                        }
                    }
                }

                if (!existingDevice)
                {
                    BS2SimpleDeviceInfo deviceInfo;
                    
                    // The info cache is checked first, so a device seen before costs no extra SDK
                    // call.
                    if (devicesInfo.ContainsKey(deviceOut)) {
                        deviceInfo = devicesInfo[deviceOut];
                    } else {
                        /* get device information */
                        e = (BS2ErrorCode)API.BS2_GetDeviceInfo(sdkContext, deviceOut, out deviceInfo);
                        if (e != BS2ErrorCode.BS_SDK_SUCCESS)
                        {
                            Util.Logger.WriteLine("--Can't get device information.");
                            API.BS2_DisconnectDevice(sdkContext, deviceOut);
                            return ErrorMessage((int)e, "Can't get device information.");
                        }
                        devicesInfo.Add(deviceOut, deviceInfo);
                    }
                    type = deviceInfo.type;


                    /* add a new device */
                    index = m_NumOfDevice;
                    // The new device takes the next free slot, at m_NumOfDevice; the count is
                    // raised only after all five arrays are written.
                    m_DeviceType[m_NumOfDevice] = type;
                    m_DeviceAddr[m_NumOfDevice] = GetUINTFromIP(ip);
                    m_DevicePort[m_NumOfDevice] = port;
                    m_DeviceID[m_NumOfDevice] = deviceOut;
                    m_DeviceHandle[m_NumOfDevice] = HANDLE_CONNECTED;
                    m_NumOfDevice++;
                }

                // Leaves the device connected and marked so, for a caller such as
                // SearchDevice_ByIP2_Slave that goes on to query it.
                if (keepConnected)
                {
                    return "";
                }

                try
                {

                    // Search-only path: the connection is closed and the slot marked not
                    // connected. Any exception from the disconnect is ignored so the list still
                    // refreshes.
                    API.BS2_DisconnectDevice(sdkContext, deviceOut); // only for search

                }
                catch { }
                m_DeviceHandle[index] = HANDLE_INVALID;

                addDevicesToListView();

                Util.Logger.WriteLine("Done - Search device by IP.");
                return "";
            }
            catch (Exception e)
            {
                Util.Logger.WriteLine("ERROR on Searching device by IP.");
                // This path passes the device ID as the error code, so an ID of 0 yields the
                // message without the ERROR prefix.
                return ErrorMessage((int)p_deviceID, "Exception in SearchDevice_ByIP2: " + e.Message);
            }
        }
        		
		//Search slave devices by IP
        public string SearchDevice_ByIP2_Slave(string ip, int port, UInt32 p_deviceID, UInt32 master_deviceID)
        {
            // Connects to the master with keepConnected, empties both slave tables, then lists the
            // master's slaves. The returned text is the connect result followed by searchSlave's
            // result, which is empty on success because no device list is asked for. The master is
            // disconnected only when the connect succeeded.
            Util.Logger.WriteLine("Searching slave devices. Please wait!");
            string result = SearchDevice_ByIP2(ip, port, master_deviceID, keepConnected: true);
            initSlaveList();
            string searchResult = result + searchSlave(master_deviceID, false);
            // The master was left connected only for the slave search.
            if (result == "")
            {
                Device_Disconnect(master_deviceID);
            }
            Util.Logger.WriteLine("Done - Search slave devices.");
            return searchResult;
        }
        
        public string searchSlave(UInt32 deviceID, bool returnDevicesList)
        {
             // Asks the master for its RS485 slaves, records each in the slave tables and redraws
             // the slave list. With returnDevicesList it returns entries joined by "|", each
             // "ID^^TypeName", so slaves 101 and 102 give "101^^A|102^^B" with their type names;
             // otherwise it returns an empty string on success.
             Util.Logger.WriteLine("--Search Slave");
            string returnResult = "";
            
            UInt32 slaveCount;
            IntPtr array = IntPtr.Zero;
            // array is a native buffer of structs that stays valid until BS2_ReleaseObject below.
            BS2ErrorCode result = (BS2ErrorCode)API.BS2_GetSlaveDevice(sdkContext, deviceID, out array, out slaveCount);
            if (result != BS2ErrorCode.BS_SDK_SUCCESS)
            {
                Util.Logger.WriteLine("----BS2_GetSlaveDevice ERROR: " + result.ToString());
                return ErrorMessage((int)result, "Got error on BS2_GetSlaveDevice.");
            }

            if (slaveCount > 0)
            {
                IntPtr nextOne = array;
                // Entries are packed back to back, so the pointer advances by the marshalled
                // struct size after each read.
                int dataSize = Marshal.SizeOf(typeof(BS2Rs485SlaveDevice));
                for (uint i=0;i<slaveCount;i++)
                {
                    BS2Rs485SlaveDevice device = (BS2Rs485SlaveDevice)Marshal.PtrToStructure(nextOne, typeof(BS2Rs485SlaveDevice));
                    returnResult += (returnResult != ""? "|" : "") + device.deviceID.ToString() + "^^" + ((BS2DeviceTypeEnum)device.deviceType).ToString();
                    
                    nextOne += dataSize;
                    
                    // Slave master
                    if (!m_slave_master.ContainsKey(device.deviceID))
                    {
                        // The first entry wins: a slave already recorded keeps its first master,
                        // and its type is kept the same way.
                        m_slave_master.Add(device.deviceID, deviceID);
                    }
                    // Slave device type
                    if (!m_slave_DeviceType.ContainsKey(device.deviceID)) {
                        m_slave_DeviceType.Add(device.deviceID,  device.deviceType);
                    }
                }
            }
            // The native array is released only after every entry has been copied out. With zero
            // slaves the list view is refreshed too, so it shows none.
            API.BS2_ReleaseObject(array);
            addSlaveDevicesToListView();

            Util.Logger.WriteLine("--Done - Search Slave");

            if (returnDevicesList)
                return returnResult;

            return "";
        }
        
        /// <summary>
        /// Replaces both slave tables, so a new slave search lists only the slaves of the master
        /// just queried.
        /// </summary>
        public void initSlaveList() {
            m_slave_master = new Hashtable();
            m_slave_DeviceType = new Hashtable();
        }

        //Search device in LAN
        public string SearchDevice_InLAN()
        {
            // Broadcast search: the SDK discovers devices, then BS2_GetDevices writes the count
            // straight into m_NumOfDevice and returns an array of 32-bit device IDs. Slots 0 to
            // count-1 are overwritten with each device's ID, type, port and address taken from its
            // info. Devices added earlier by IP in slots past that count are therefore no longer
            // counted.
            try
            {
                Util.Logger.WriteLine("Searching devices in LAN. Please wait!");
                BS2ErrorCode result;
                result = (BS2ErrorCode)API.BS2_SearchDevices(sdkContext);
    
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                {
                    Util.Logger.WriteLine("ERROR on BS2_SearchDevices: " + result.ToString());
                    return ErrorMessage((int)result, "Got error on BS2_SearchDevices.");
                }

                IntPtr foundDevicesInfo = IntPtr.Zero;
    
                result = (BS2ErrorCode)API.BS2_GetDevices(sdkContext, out foundDevicesInfo, out m_NumOfDevice);
    
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                {
                    Util.Logger.WriteLine("ERROR on BS2_GetDevices: " + result.ToString());
                    return ErrorMessage((int)result, "Got error on BS2_GetDevices.");
                }
    
                if (m_NumOfDevice > 0)
                {
                    Util.Logger.WriteLine("Found " + m_NumOfDevice.ToString() + " devices.");
                    // Entry i of the ID array is at byte offset i * 4, so with three devices the
                    // IDs are read at offsets 0, 4 and 8.
                    for (UInt32 i = 0; i < m_NumOfDevice; i++)
                    {
                        // get deviceID
                        UInt32 deviceID = Convert.ToUInt32(Marshal.ReadInt32(foundDevicesInfo, ((int)i * 4)));
                        BS2SimpleDeviceInfo info;
                        result = (BS2ErrorCode)API.BS2_GetDeviceInfo(sdkContext, deviceID, out info);
                        if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                        {
                            // The count is cut to the slots filled so far, and the list shows
                            // only those.
                            API.BS2_ReleaseObject(foundDevicesInfo);
                            m_NumOfDevice = i;
                            addDevicesToListView();
                            return ErrorMessage((int)result, "Can't get device information.");
                        }
                        m_DeviceID[i] = deviceID;
                        m_DeviceType[i] = info.type;
                        m_DevicePort[i] = info.port;
                        /* To get IP address */
                        m_DeviceAddr[i] = info.ipv4Address;
                        // Marked connected, as SearchDevice_ByIP2 does for a known device.
                        m_DeviceHandle[i] = HANDLE_CONNECTED; // Still connected
                        
                        if (!devicesInfo.ContainsKey(deviceID))
                        {
                            devicesInfo.Add(deviceID, info);
                        }
                    }
                }
                else
                {
                    Util.Logger.WriteLine("No device found.");
                }

                // Released only after every ID has been read out of the buffer.
                API.BS2_ReleaseObject(foundDevicesInfo);
                addDevicesToListView();
            }
            catch (Exception e)
            {
                Util.Logger.WriteLine(e.Message);
                return ErrorMessage(-1, "Exception in SearchDevice_InLAN: " + e.Message);
            }
            return "";
        }
        
        /// <summary>
        /// Linear search over the filled slots; returns the first slot holding the ID, or -1 when
        /// none does.
        /// </summary>
        public Int32 Device_GetIndex(UInt32 deviceID)
        {
            for (int i = 0; i < m_NumOfDevice; i++)
            {
                if (m_DeviceID[i] == deviceID)
                {
                    return i;
                }
            }

            return (-1);
        }

        public UInt32 GetUINTFromIP(string p_ip)
        {
            return BitConverter.ToUInt32(System.Net.IPAddress.Parse(p_ip).GetAddressBytes(), 0);
        }

        /// <summary>
        /// Disconnects only a tracked device marked connected, then marks it not connected.
        /// Otherwise it returns a message whose code is the slot index: -1 for an unknown ID, while
        /// a known but unconnected device in slot 0 gets no ERROR prefix.
        /// </summary>
        public string Device_Disconnect(UInt32 deviceID)
        {
            Int32 deviceIndex;
            int result = 0;
            deviceIndex = Device_GetIndex(deviceID);

            if (deviceIndex >= 0 && m_DeviceHandle[deviceIndex] != HANDLE_INVALID)
            {
                /* disconnect from the target device */
                result = API.BS2_DisconnectDevice(sdkContext, deviceID);
                if (result != (int)BS2ErrorCode.BS_SDK_SUCCESS)
                {
                    Util.Logger.WriteLine("Can't disconnect from [" + deviceID.ToString() + " :: " + m_DeviceID[deviceIndex].ToString() + "]");
                    return ErrorMessage((int)result, "Can't disconnect from [" + deviceID.ToString() + " :: " + m_DeviceID[deviceIndex].ToString() + "]");
                }
                m_DeviceHandle[deviceIndex] = HANDLE_INVALID;
                return "";
            }
            Util.Logger.WriteLine("Device_Disconnect: Can't find connected device [" + deviceID.ToString() + "]!");
            return ErrorMessage(deviceIndex, "Device_Disconnect: Can't find connected device [" + deviceID.ToString() + "]!");
        }


        /// <summary>
        /// Reconnects to a device already in the arrays, using its stored address and port. An
        /// unknown ID returns an error without any SDK call; on success the slot is marked
        /// connected.
        /// </summary>
        public string Device_Connect(UInt32 deviceID)
        {
            Util.Logger.WriteLine("Connect to device " + deviceID.ToString());

            BS2ErrorCode e;
            Int32 deviceIndex;
            UInt32 deviceOut;

            deviceIndex = Device_GetIndex(deviceID);
            if (deviceIndex == HANDLE_INVALID)
            {
                Util.Logger.WriteLine("Device_GetIndex: Can't connect to [" + deviceID.ToString() + "]");
                return ErrorMessage(deviceIndex, "Device_GetIndex: Can't connect to [" + deviceID.ToString() + "]");
            }

            // Unpacks the stored address low byte first, so 0x0A01A8C0 becomes 192.168.1.10.
            string ip = (m_DeviceAddr[deviceIndex] & 0xFF).ToString() + "." + ((m_DeviceAddr[deviceIndex] >> 8) & 0xFF).ToString() + "." + ((m_DeviceAddr[deviceIndex] >> 16) & 0xFF).ToString() + "." + ((m_DeviceAddr[deviceIndex] >> 24) & 0xFF).ToString();
            IntPtr ip_native = Marshal.StringToHGlobalAnsi(ip);
            // The stored port is narrowed to 16 bits for the SDK call.
            e = (BS2ErrorCode)API.BS2_ConnectDeviceViaIP(sdkContext, ip_native, (UInt16)m_DevicePort[deviceIndex], out deviceOut);
            Marshal.FreeHGlobal(ip_native);

            if (e != BS2ErrorCode.BS_SDK_SUCCESS)
            {
                Util.Logger.WriteLine("Can't connect to device!");
                return ErrorMessage((int)e, "Can't connect to device!");
            }
            m_DeviceHandle[deviceIndex] = HANDLE_CONNECTED;
            Util.Logger.WriteLine("Done - Connect to device ");

            return "";

        }

        /// <summary>
        /// Redraws the device list from slots 0 to m_NumOfDevice-1 as ID, product name and dotted
        /// IP. The list is cleared first, so with no devices it stays empty and the method returns
        /// an error text.
        /// </summary>
        private string addDevicesToListView()
        {

            listViewDevices.Items.Clear();

            if (m_NumOfDevice == 0)
            {
                return ErrorMessage(-1, "Can't find any device!");
            }
            for (int i = 0; i < m_NumOfDevice; i++)
            {

                // The product name comes from the SDK's table keyed by device type.
                string type = API.productNameDictionary[(BS2DeviceTypeEnum)m_DeviceType[i]];
                string ip = (m_DeviceAddr[i] & 0xFF).ToString() + ".";
                ip += ((m_DeviceAddr[i] >> 8) & 0xFF).ToString() + ".";
                ip += ((m_DeviceAddr[i] >> 16) & 0xFF).ToString() + ".";
                ip += ((m_DeviceAddr[i] >> 24) & 0xFF).ToString();

                ListViewItem item = new ListViewItem(m_DeviceID[i].ToString());
                item.SubItems.Add(type);
                item.SubItems.Add(ip);
                listViewDevices.Items.Add(item);
            }
            return "";
        }
        
        /// <summary>
        /// Rebuilds the slave list from the keys of m_slave_master, with type names found through
        /// m_slave_DeviceType. Hashtable order need not be the order in which the slaves were
        /// found.
        /// </summary>
        private string addSlaveDevicesToListView()
        {

            listViewSlaveDevices.Items.Clear();

            foreach (DictionaryEntry slave in m_slave_master)
            {
                // The type is stored as a boxed number and goes through its text to UInt16 before
                // the enum cast.
                string type = API.productNameDictionary[(BS2DeviceTypeEnum)Convert.ToUInt16(m_slave_DeviceType[slave.Key].ToString())];

                ListViewItem item = new ListViewItem(slave.Key.ToString());
                item.SubItems.Add(type);
                item.SubItems.Add("");
                item.SubItems.Add("");
                listViewSlaveDevices.Items.Add(item);
            }
            return "";
        }

        /// <summary>
        /// Tries the extended RS485 config first and falls back to the older one; the combo is
        /// enabled only when one of them answers. Device modes 1, 2 and 3 map to combo indexes 0, 1
        /// and 2 (Master, Slave, Default).
        /// </summary>
        private void getRS485ConfigEx(UInt32 deviceID)
        {
            Util.Logger.WriteLine("--Get RS485 Config Ex");

            BS2Rs485ConfigEX rs485Config;

            BS2ErrorCode result = (BS2ErrorCode)API.BS2_GetRS485ConfigEx(sdkContext, deviceID, out rs485Config);
            if (result != BS2ErrorCode.BS_SDK_SUCCESS)
            {
                Util.Logger.WriteLine("----BS2_GetRS485ConfigEx ERROR: " + result.ToString());
                Util.Logger.WriteLine("--Get RS485 Config");

                BS2Rs485Config rs485ConfigOld;
                // Fallback for devices that refuse the extended config.
                result = (BS2ErrorCode)API.BS2_GetRS485Config(sdkContext, deviceID, out rs485ConfigOld);
                if (result == BS2ErrorCode.BS_SDK_SUCCESS)
                {
                    comboBoxRS485.Enabled = true;
                    comboBoxRS485.SelectedIndex = (rs485ConfigOld.mode) - 1;
                }
                else
                {
                    comboBoxRS485.Enabled = false;
                    Util.Logger.WriteLine("----BS2_GetRS485Config ERROR: " + result.ToString());
                }
            }
            else
            {
                comboBoxRS485.Enabled = true;
                // Only the first entry of the extended mode array is shown.
                comboBoxRS485.SelectedIndex = rs485Config.mode[0] - 1;
            }

            Util.Logger.WriteLine("--Done - Get RS485 Config");
        }
        
        /// <summary>
        /// Mirrors the read path: extended config first, older config on failure. The current
        /// config is read first so fields other than mode are written back unchanged. It returns
        /// true only when the device took the write.
        /// </summary>
        private bool setRS485ConfigEx(UInt32 deviceID)
        {
        	Util.Logger.WriteLine("--Set RS485 Config Ex");

        	BS2Rs485ConfigEX rs485Config;
            
            BS2ErrorCode result = (BS2ErrorCode)API.BS2_GetRS485ConfigEx(sdkContext, deviceID, out rs485Config);
            if (result != BS2ErrorCode.BS_SDK_SUCCESS)
            {
                Util.Logger.WriteLine("----BS2_GetRS485ConfigEx ERROR: " + result.ToString());
                Util.Logger.WriteLine("--Get RS485 Config");

                BS2Rs485Config rs485ConfigOld;
                result = (BS2ErrorCode)API.BS2_GetRS485Config(sdkContext, deviceID, out rs485ConfigOld);
                if (result == BS2ErrorCode.BS_SDK_SUCCESS)
                {
	                Util.Logger.WriteLine("---Success - SET RS485 Config");
	                // Turns the combo index back into a device mode, so Slave at index 1 is
	                // written as 2.
	                rs485ConfigOld.mode = (byte)(comboBoxRS485.SelectedIndex + 1);
	                
                    result = (BS2ErrorCode)API.BS2_SetRS485Config(sdkContext, deviceID, ref rs485ConfigOld);
		            if (result == BS2ErrorCode.BS_SDK_SUCCESS)
		            {
		                Util.Logger.WriteLine("---Success - SET RS485 Config");
		            }
		            else
		            {
		                Util.Logger.WriteLine("---BS2_SetRS485Config ERROR: " + result.ToString());
		            }
                }
                else
                {
                    Util.Logger.WriteLine("---BS2_GetRS485Config ERROR: " + result.ToString());
                }
            }
            else
            {
                // Only the first entry of the mode array changes; the other entries go back as
                // they were read.
                rs485Config.mode[0] = (byte)(comboBoxRS485.SelectedIndex + 1);
                result = (BS2ErrorCode)API.BS2_SetRS485ConfigEx(sdkContext, deviceID, ref rs485Config);
	            if (result == BS2ErrorCode.BS_SDK_SUCCESS)
	            {
	                Util.Logger.WriteLine("----Success - SET RS485 Ex Config");
	            }
	            else
	            {
	                Util.Logger.WriteLine("----BS2_SetRS485ConfigEx ERROR: " + result.ToString());
	            }
            }

            Util.Logger.WriteLine("--Done - Set RS485 Config");

            return result == BS2ErrorCode.BS_SDK_SUCCESS;
        }
        
        /// <summary>
        /// Shows syncTime, with 1 meaning checked. On failure the check box keeps its previous
        /// state.
        /// </summary>
        private void getSystemConfig(UInt32 deviceID)
        {
            Util.Logger.WriteLine("--Get System Config");

            BS2SystemConfig systemConfig;
            BS2ErrorCode result = (BS2ErrorCode)API.BS2_GetSystemConfig(sdkContext, deviceID, out systemConfig);
            if (result == BS2ErrorCode.BS_SDK_SUCCESS)
            {
                checkBoxTimeSynchronization.Checked = (systemConfig.syncTime == 1) ? true : false;
            }
            else
            {
            	Util.Logger.WriteLine("----BS2_GetSystemConfig ERROR: " + result.ToString());
            }

            Util.Logger.WriteLine("--Done - Get System Config");
        }

        /// <summary>
        /// Read-modify-write, so that only syncTime changes. It returns true only on success.
        /// </summary>
        private bool setSystemConfig(UInt32 deviceID)
        {
        	Util.Logger.WriteLine("--Set System Config");

            Util.Logger.WriteLine("---Get System Config");
            BS2SystemConfig systemConfig;

            BS2ErrorCode result = (BS2ErrorCode)API.BS2_GetSystemConfig(sdkContext, deviceID, out systemConfig);
            if (result == BS2ErrorCode.BS_SDK_SUCCESS)
            {
            	// Only syncTime is taken from the form; every other system field goes back as
            	// read.
            	systemConfig.syncTime = (checkBoxTimeSynchronization.Checked) ? (byte)1 : (byte)0;
                result = (BS2ErrorCode)API.BS2_SetSystemConfig(sdkContext, deviceID, ref systemConfig);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                {
                    Util.Logger.WriteLine("----BS2_SetSystemConfig ERROR: " + result.ToString());
                }
                else
                {
                    Util.Logger.WriteLine("----Success - SET System Config");
                }
            }
            else
            {
                Util.Logger.WriteLine("----BS2_GetSystemConfig ERROR: " + result.ToString());
            }

            Util.Logger.WriteLine("--Done - Set System Config");
            return result == BS2ErrorCode.BS_SDK_SUCCESS;
        }

        /// <summary>
        /// Fills the DHCP box and the address, gateway and mask text from the device. The three
        /// address fields are fixed-size byte buffers holding text, decoded as UTF-8 with zero
        /// padding trimmed from the end. On failure the form keeps what it showed before.
        /// </summary>
        private void getIPConfig(UInt32 deviceID)
        {
            Util.Logger.WriteLine("--Get IP Config");

            BS2IpConfig ipConfig;
            BS2ErrorCode result = (BS2ErrorCode)API.BS2_GetIPConfig(sdkContext, deviceID, out ipConfig);
            if (result == BS2ErrorCode.BS_SDK_SUCCESS)
            {
                checkBoxDHCP.Checked = (ipConfig.useDHCP == 1) ? true : false;
            	textBoxDHCPIP.Text = Encoding.UTF8.GetString(ipConfig.ipAddress).TrimEnd('\0');
            	textBoxGateway.Text = Encoding.UTF8.GetString(ipConfig.gateway).TrimEnd('\0');
            	textBoxSubnetMask.Text = Encoding.UTF8.GetString(ipConfig.subnetMask).TrimEnd('\0');

            }
            else
            {
                Util.Logger.WriteLine("----BS2_GetIPConfig ERROR: " + result.ToString());
            }
            
            Util.Logger.WriteLine("--Done - Get IP Config");
        }

        /// <summary>
        /// Read-modify-write. With DHCP on, the stored address fields are sent back as read. It
        /// returns false when the gateway or mask text fails to parse, and nothing is sent in that
        /// case, or when the device refuses the read or the write.
        /// </summary>
        private bool setIPConfig(UInt32 deviceID)
        {
        	Util.Logger.WriteLine("--Set IP Config");

            Util.Logger.WriteLine("---Get IP Config");
            BS2IpConfig ipConfig;

            BS2ErrorCode result = (BS2ErrorCode)API.BS2_GetIPConfig(sdkContext, deviceID, out ipConfig);
            if (result == BS2ErrorCode.BS_SDK_SUCCESS)
            {
            	// The DHCP flag is always written; the address buffers are rebuilt only when DHCP
            	// is off.
            	ipConfig.useDHCP = (checkBoxDHCP.Checked) ? (byte)1 : (byte)0;
                
                if (!checkBoxDHCP.Checked) {
                	// clear the array before copying the new IP
                    Array.Clear(ipConfig.ipAddress, 0, ipConfig.ipAddress.Length);
    				// Text longer than the buffer is cut at the buffer length; the clear above
    				// leaves zero padding after shorter text, which the read path trims.
    				byte[] ip = System.Text.Encoding.UTF8.GetBytes(textBoxDHCPIP.Text);
    				Array.Copy(ip, 0, ipConfig.ipAddress, 0, Math.Min(ip.Length, ipConfig.ipAddress.Length));
    				ip = null;
    				
    				// gateway
                    if (textBoxGateway.Text.Length == 0) {
    					Array.Clear(ipConfig.gateway, 0, ipConfig.gateway.Length);
                    } else {
    					Array.Clear(ipConfig.gateway, 0, ipConfig.gateway.Length);
    					byte[] gateway = System.Text.Encoding.UTF8.GetBytes(textBoxGateway.Text);
    					Array.Copy(gateway, 0, ipConfig.gateway, 0, Math.Min(gateway.Length, ipConfig.gateway.Length));
                    }
                    System.Net.IPAddress ipCheck;
    				// The check runs on the buffer rather than the text box, so it tests the bytes
    				// that would be sent after any cut.
    				if (System.Text.Encoding.UTF8.GetString(ipConfig.gateway).Length > 0 && 
    				    !System.Net.IPAddress.TryParse(Encoding.UTF8.GetString(ipConfig.gateway).TrimEnd('\0'), out ipCheck)) {
    					Util.Logger.WriteLine("----Invalid Gateway - SET IP Config");
                        MessageBox.Show("Please enter a valid Gateway! IP Configurations will not be saved!");
                        return false;
    				}

    				ip = null;
					// subnet
                    if (textBoxSubnetMask.Text.Length == 0) {
    					Array.Clear(ipConfig.subnetMask, 0, ipConfig.subnetMask.Length);
                    } else {
    					Array.Clear(ipConfig.subnetMask, 0, ipConfig.subnetMask.Length);
    					byte[] subnetmask = System.Text.Encoding.UTF8.GetBytes(textBoxSubnetMask.Text);
    					Array.Copy(subnetmask, 0, ipConfig.subnetMask, 0, Math.Min(subnetmask.Length, 
    						ipConfig.subnetMask.Length));
                    }
    				// The same check for the mask; reaching it means the gateway passed.
    				if (System.Text.Encoding.UTF8.GetString(ipConfig.subnetMask).Length > 0 && 
    				    !System.Net.IPAddress.TryParse(Encoding.UTF8.GetString(ipConfig.subnetMask).TrimEnd('\0'), out ipCheck)) {
    					Util.Logger.WriteLine("----Invalid Subnet Mask - SET IP Config");
    					MessageBox.Show("Please enter a valid Subnet Mask! IP Configurations will not be saved!");
                        return false;
    				}
                }

                result = (BS2ErrorCode)API.BS2_SetIPConfig(sdkContext, deviceID, ref ipConfig);
                if (result == BS2ErrorCode.BS_SDK_SUCCESS)
                {
                    Util.Logger.WriteLine("----Success - SET IP Config");
                }
                else
                {
                    Util.Logger.WriteLine("----BS2_SetIPConfig ERROR: " + result.ToString());
                }
            }
            else
            {
                Util.Logger.WriteLine("----BS2_SetIPConfig ERROR: " + result.ToString());
            }

            Util.Logger.WriteLine("--Done - Set IP Config");
            return result == BS2ErrorCode.BS_SDK_SUCCESS;
        }

        /// <summary>
        /// On a refused read the duplicate-face box is disabled and unchecked; a later successful
        /// read enables it again.
        /// </summary>
        private void getFaceConfig(UInt32 deviceID)
        {
            Util.Logger.WriteLine("--Get Face Config");

            BS2FaceConfig faceConfig;
            BS2ErrorCode result = (BS2ErrorCode)API.BS2_GetFaceConfig(sdkContext, deviceID, out faceConfig);
            if (result == BS2ErrorCode.BS_SDK_SUCCESS)
            {
                checkBoxDuplicateFace.Enabled = true;
            	checkBoxDuplicateFace.Checked = (faceConfig.checkDuplicate == 1) ? true : false;
            }
            else
            {
            	checkBoxDuplicateFace.Enabled = false;
            	checkBoxDuplicateFace.Checked = false;
                Util.Logger.WriteLine("----BS2_GetFaceConfig ERROR: " + result.ToString());
            }

            Util.Logger.WriteLine("--Done - Get Face Config");
        }

        /// <summary>
        /// Read-modify-write of checkDuplicate only. It returns true only on success.
        /// </summary>
        private bool setFaceConfig(UInt32 deviceID)
        {
        	Util.Logger.WriteLine("--Set Face Config");

            Util.Logger.WriteLine("---Get Face Config");
            BS2FaceConfig faceConfig;

            BS2ErrorCode result = (BS2ErrorCode)API.BS2_GetFaceConfig(sdkContext, deviceID, out faceConfig);
            if (result == BS2ErrorCode.BS_SDK_SUCCESS)
            {
                // Only checkDuplicate comes from the form; the rest of the face config goes back
                // as read.
                faceConfig.checkDuplicate = (checkBoxDuplicateFace.Checked) ? (byte)1 : (byte)0;

                result = (BS2ErrorCode)API.BS2_SetFaceConfig(sdkContext, deviceID, ref faceConfig);
                if (result == BS2ErrorCode.BS_SDK_SUCCESS)
                {
                    Util.Logger.WriteLine("----Success - SET Face Config");
                }
                else
                {
                    Util.Logger.WriteLine("----BS2_SetFaceConfig ERROR: " + result.ToString());
                }
            }
            else
            {
                Util.Logger.WriteLine("----BS2_SetFaceConfig ERROR: " + result.ToString());
            }

            Util.Logger.WriteLine("--Done - Set Face Config");
            return result == BS2ErrorCode.BS_SDK_SUCCESS;
        }

        /// <summary>
        /// An advancedEnrollment of 1 checks the box; on failure the box is left as it was.
        /// </summary>
        private void getFingerprintConfig(UInt32 deviceID)
        {
            Util.Logger.WriteLine("--Get Fingerprint Config");

            BS2FingerprintConfig fingerprintConfig;
            BS2ErrorCode result = (BS2ErrorCode)API.BS2_GetFingerprintConfig(sdkContext, deviceID, out fingerprintConfig);
            if (result == BS2ErrorCode.BS_SDK_SUCCESS)
            {
            	checkBoxAdvancedEnrollment.Checked = (fingerprintConfig.advancedEnrollment == 1) ? true : false;
            }
            else
            {
                Util.Logger.WriteLine("----BS2_GetFingerprintConfig ERROR: " + result.ToString());
            }

            Util.Logger.WriteLine("--Done - Get Fingerprint Config");
        }

        /// <summary>
        /// Read-modify-write of advancedEnrollment only. It returns true only on success.
        /// </summary>
        private bool setFingerprintConfig(UInt32 deviceID)
        {
        	Util.Logger.WriteLine("--Set Fingerprint Config");

            Util.Logger.WriteLine("---Get Fingerprint Config");
            BS2FingerprintConfig fingerprintConfig;

            BS2ErrorCode result = (BS2ErrorCode)API.BS2_GetFingerprintConfig(sdkContext, deviceID, out fingerprintConfig);
            if (result == BS2ErrorCode.BS_SDK_SUCCESS)
            {
            	fingerprintConfig.advancedEnrollment = (checkBoxAdvancedEnrollment.Checked) ? (byte)1 : (byte)0;

                result = (BS2ErrorCode)API.BS2_SetFingerprintConfig(sdkContext, deviceID, ref fingerprintConfig);
                if (result == BS2ErrorCode.BS_SDK_SUCCESS)
                {
                    Util.Logger.WriteLine("----Success - SET Fingerprint Config");
                }
                else
                {
                    Util.Logger.WriteLine("----BS2_SetFingerprintConfig ERROR: " + result.ToString());
                }
            }
            else
            {
                Util.Logger.WriteLine("----BS2_SetFingerprintConfig ERROR: " + result.ToString());
            }

            Util.Logger.WriteLine("--Done - Set Fingerprint Config");

            return result == BS2ErrorCode.BS_SDK_SUCCESS;
        }

        /// <summary>
        /// Clears the auth list, then refills it from the device. FACESTATION_F2 devices go through
        /// the extended config. For the rest, the first 50 schedule slots are copied and each table
        /// entry is checked when its slot holds 1. The ID must be in devicesInfo and in the device
        /// arrays.
        /// </summary>
        private void getAuthConfig(UInt32 deviceID)
        {
            checkedListBoxAuthMode.Items.Clear();
            
        	// The type here comes from devicesInfo, filled when the device was found.
        	if (devicesInfo[deviceID].type == (ushort)BS2DeviceTypeEnum.FACESTATION_F2) {
	            getAuthConfigExt(deviceID);
	            return;
            }

            Util.Logger.WriteLine("--Get Auth Config");

            BS2AuthConfig authConfig;

            BS2ErrorCode result = (BS2ErrorCode)API.BS2_GetAuthConfig(sdkContext, deviceID, out authConfig);
            if (result == BS2ErrorCode.BS_SDK_SUCCESS)
            {

                // Fifty slots cover every key of both tables, the largest being 49. A longer
                // schedule is cut at 50, and a shorter one leaves the remaining slots zero.
                uint[] checkedItems = new uint[50];
                for (uint i = 0; i < authConfig.authSchedule.Length; i++)
	            {
	                if (i > 49) {
		                break;
	                }
	                checkedItems[i] = authConfig.authSchedule[i];
	            }
	            
	            updateCheckedListBoxAuthMode(deviceID, checkedItems);
            }
            else
            {
                Util.Logger.WriteLine("----BS2_GetAuthConfig ERROR: " + result.ToString());
            }

            Util.Logger.WriteLine("--Done - Get Auth Config");
        }
        
        /// <summary>
        /// Adds the labels of the device's table in table order, each checked when checkedItems
        /// holds 1 at its key; for example "Card only", key 2, is checked when checkedItems[2] is
        /// 1.
        /// </summary>
        private void updateCheckedListBoxAuthMode(UInt32 deviceID, uint[] checkedItems) {
			foreach (KeyValuePair<int, String> item in getAuthModeList(deviceID)) {
        		checkedListBoxAuthMode.Items.Add(item.Value, (checkedItems[item.Key] == 1 ? CheckState.Checked : CheckState.Unchecked));
        	}
        }

        /// <summary>
        /// The table the auth mode list shows for this device.
        /// </summary>
        private Dictionary<int, String> getAuthModeList(UInt32 deviceID) {
        	Int32 deviceIndex;
            deviceIndex = Device_GetIndex(deviceID);
            // The type used here comes from the device arrays rather than devicesInfo.
            return (m_DeviceType[deviceIndex] == (ushort)BS2DeviceTypeEnum.FACESTATION_F2 || 
                    m_DeviceType[deviceIndex] == (ushort)BS2DeviceTypeEnum.FACESTATION_F2_FP) ? 
                authModeExItems : authModeItems;
        }

        /// <summary>
        /// The non-F2 path writes the checked list the way it was read: each entry's slot becomes 1
        /// when checked and 0 when not.
        /// </summary>
        private bool setAuthConfig(UInt32 deviceID) {
        	// Only FACESTATION_F2 takes the extended setter, matching the read side.
        	if (devicesInfo[deviceID].type == (ushort)BS2DeviceTypeEnum.FACESTATION_F2) {
        		return setAuthConfigExt(deviceID);
        	}
        	
        	Util.Logger.WriteLine("--Set Auth Config");

            Util.Logger.WriteLine("---Get Auth Config");
            BS2AuthConfig authConfig;

            BS2ErrorCode result = (BS2ErrorCode)API.BS2_GetAuthConfig(sdkContext, deviceID, out authConfig);
            if (result == BS2ErrorCode.BS_SDK_SUCCESS)
            {
                foreach (KeyValuePair<int, String> item in getAuthModeList(deviceID)) {
                    // Matches by label text, which is unique within each table; for example, a
                    // checked "Card + PIN" sets authSchedule[4] to 1.
                    authConfig.authSchedule[item.Key] = checkedListBoxAuthMode.CheckedItems.Contains(item.Value) ? 1u : 0u;
                }

                result = (BS2ErrorCode)API.BS2_SetAuthConfig(sdkContext, deviceID, ref authConfig);
                if (result == BS2ErrorCode.BS_SDK_SUCCESS)
                {
                    Util.Logger.WriteLine("----Success - SET Auth Config");
                }
                else
                {
                    Util.Logger.WriteLine("----BS2_SetAuthConfig ERROR: " + result.ToString());
                }
            }
            else
            {
                Util.Logger.WriteLine("----BS2_SetAuthConfig ERROR: " + result.ToString());
            }

            Util.Logger.WriteLine("--Done - Set Auth Config");

            return result == BS2ErrorCode.BS_SDK_SUCCESS;
        }

        /// <summary>
        /// Same read as the ordinary path, but from extAuthSchedule.
        /// </summary>
        private void getAuthConfigExt(UInt32 deviceID)
        {
            Util.Logger.WriteLine("--Get Auth Config Ext");

            BS2AuthConfigExt authConfigExt;

            BS2ErrorCode result = (BS2ErrorCode)API.BS2_GetAuthConfigExt(sdkContext, deviceID, out authConfigExt);
            if (result == BS2ErrorCode.BS_SDK_SUCCESS)
            {

                uint[] checkedItems = new uint[50];
                for (uint i = 0; i < authConfigExt.extAuthSchedule.Length; i++)
	            {
	                if (i > 49) {
		                break;
	                }
	                checkedItems[i] = authConfigExt.extAuthSchedule[i];
	            }
	            
	            updateCheckedListBoxAuthMode(deviceID, checkedItems);
            }
            else
            {
                Util.Logger.WriteLine("----BS2_GetAuthConfigExt ERROR: " + result.ToString());
            }

            Util.Logger.WriteLine("--Done - Get Auth Config Ext");
        }

        private bool setAuthConfigExt(UInt32 deviceID)
        {
            Util.Logger.WriteLine("--Set Auth ConfigExt");

            Util.Logger.WriteLine("---Get Auth ConfigExt");
            BS2AuthConfigExt authConfigExt;

            BS2ErrorCode result = (BS2ErrorCode)API.BS2_GetAuthConfigExt(sdkContext, deviceID, out authConfigExt);
            if (result == BS2ErrorCode.BS_SDK_SUCCESS)
            {
                // Each checked label is mapped back to its key in the extended table; a label that
                // is not found gives key 0.
                ArrayList checkedItems = new ArrayList(checkedListBoxAuthMode.CheckedItems);
                List<uint> checkedItemsKeys = new List<uint>();

                foreach (var item in checkedItems) {
                    uint key = (uint)(authModeExItems.FirstOrDefault(x => x.Value == (string)item).Key);
                    checkedItemsKeys.Add(key);
                }

                for (uint i = 0; i < authConfigExt.extAuthSchedule.Length; i++)
	            {
	                if (i > 49) {
		                break;
	                }
	                // For slots 1 to 49, slot i gets 1 when key i is checked and 0 otherwise; slot
	                // 0 is written as 11. Example: with "Face + PIN" checked, slot 13 becomes 1.
	                authConfigExt.extAuthSchedule[i] = ((uint)(i == 0 ? 11 : checkedItemsKeys.Contains(i) == true ? 1 : 0));
	            }

                result = (BS2ErrorCode)API.BS2_SetAuthConfigExt(sdkContext, deviceID, ref authConfigExt);
                if (result == BS2ErrorCode.BS_SDK_SUCCESS)
                {
                    Util.Logger.WriteLine("----Success - SET Auth ConfigExt");
                }
                else
                {
                    Util.Logger.WriteLine("----BS2_SetAuthConfigExt ERROR: " + result.ToString());
                }
            }
            else
            {
                Util.Logger.WriteLine("----BS2_SetAuthConfigExt ERROR: " + result.ToString());
            }

            Util.Logger.WriteLine("--Done - Set Auth ConfigExt");

            return result == BS2ErrorCode.BS_SDK_SUCCESS;
        }
        
        /// <summary>
        /// Loads every settings section of the device named in the ID box into the form within one
        /// connect, read and disconnect session. An empty box counts as ID 0, and any other text
        /// must parse as a UInt32 or Parse throws.
        /// </summary>
        private void readConfigurations() {
        	UInt32 deviceID = textBoxDeviceID.Text == "" ? 0 : UInt32.Parse(textBoxDeviceID.Text);
        	
        	if (deviceID == 0) { 
				MessageBox.Show("Please enter the Serial Number!");
        	}
        	
        	int index = Device_GetIndex(deviceID);
        	
        	Util.Logger.WriteLine("Read configuration for device: " + deviceID.ToString());
			Device_Connect(deviceID);
			
			// Cached by slot so that setTNAConfig, Save and Paste can start from it.
			m_TNAConfig[index] = getTNAConfig(deviceID);
			getRS485ConfigEx(deviceID);
			getSystemConfig(deviceID);
			getIPConfig(deviceID);
			getFaceConfig(deviceID);
			getFingerprintConfig(deviceID);
			getAuthConfig(deviceID);
			
			Device_Disconnect(deviceID);
			Util.Logger.WriteLine("Done - Read configuration");
        }

        /// <summary>
        /// Sends a reboot over a connection the caller opened; the result is only logged.
        /// </summary>
        private void rebootDevice(UInt32 deviceID)
        {
            Util.Logger.WriteLine("--Reboot Device");

            BS2ErrorCode result = (BS2ErrorCode)API.BS2_RebootDevice(sdkContext, deviceID);
            if (result == BS2ErrorCode.BS_SDK_SUCCESS)
            {
                Util.Logger.WriteLine("----Done with success");
            }
            else
            {
                Util.Logger.WriteLine("----BS2_RebootDevice ERROR: " + result.ToString());
            }

            Util.Logger.WriteLine("--Done - Reboot Device");
        }
        
        /// <summary>
        /// Code 0 returns the details alone, and any other code adds a prefix; for example, -1 with
        /// "Can't find any device!" gives "ERROR [-1]: Can't find any device!".
        /// </summary>
        private string ErrorMessage(int result, string details)
        {
            return (result == 0 ? "" : "ERROR [" + Convert.ToString(result) + "]: ") + details;
        }

        /// <summary>
        /// Copies the selected row's ID, type and IP into the detail boxes, takes the port from the
        /// device arrays and reads the whole configuration. The event also fires on deselection,
        /// but then nothing is selected and nothing happens.
        /// </summary>
        void ListViewDevicesSelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewDevices.SelectedItems.Count > 0)
            {
                ListViewItem selectedItem = listViewDevices.SelectedItems[0];
                textBoxDeviceID.Text = selectedItem.SubItems[0].Text;
                textBoxDeviceType.Text = selectedItem.SubItems[1].Text;
                textBoxDeviceIP.Text = selectedItem.SubItems[2].Text;

                UInt32 deviceID = UInt32.Parse(textBoxDeviceID.Text);
                int index = Device_GetIndex(deviceID);
                textBoxDevicePort.Text = (m_DevicePort[index].ToString() ?? "");
                
                readConfigurations();
            }
        }

        /// <summary>
        /// Requires an IP and a port. An ID in the box makes the search check the answering device
        /// against it, while an empty box accepts any device.
        /// </summary>
        void ButtonSearchDeviceByIPClick(object sender, EventArgs e)
        {
            if (textBoxDeviceIP.Text == "")
            {
                MessageBox.Show("Please enter the IP!");
                textBoxDeviceIP.Focus();
                return;
            } else if (textBoxDevicePort.Text == "") {
				MessageBox.Show("Please enter the Port!");
                textBoxDevicePort.Focus();
                return;
            }
            // The checks above ensure the port text is not empty here; it must parse as an
            // integer.
            int port = (textBoxDevicePort.Text == "") ? 0 : Int32.Parse(textBoxDevicePort.Text);
            UInt32 deviceID = (textBoxDeviceID.Text == "") ? 0 : UInt32.Parse(textBoxDeviceID.Text);

            SearchDevice_ByIP2(textBoxDeviceIP.Text, port, deviceID, false);
        }

        /// <summary>
        /// Refuses to save until the device has been read, since reading fills its m_TNAConfig
        /// entry. With DHCP off, the address, mask and gateway must all be filled in.
        /// </summary>
        void ButtonSaveClick(object sender, EventArgs e)
        {
            UInt32 deviceID = (textBoxDeviceID.Text == "") ? 0 : UInt32.Parse(textBoxDeviceID.Text);
            int index = Device_GetIndex(deviceID);

            // A null label array marks a slot whose config has never been read.
            if (index < 0 || m_TNAConfig[index].tnaExtInfo.tnaLabel == null)
            {
                MessageBox.Show("Please select a device first!");
                return;
            }

            if (!checkBoxDHCP.Checked)
            {
                if (textBoxDHCPIP.Text == "")
                {
                    MessageBox.Show("Please enter the IP!");
                    textBoxDHCPIP.Focus();
                    return;
                }
                if (textBoxSubnetMask.Text == "")
                {
                    MessageBox.Show("Please enter the Subnet Mask!");
                    textBoxSubnetMask.Focus();
                    return;
                }
                if (textBoxGateway.Text == "")
                {
                    MessageBox.Show("Please enter the Gateway!");
                    textBoxGateway.Focus();
                    return;
                }
               

            }
            
            // All writes share one session. Each setter logs its own result, and the returned
            // flags are not combined, so a failed section does not stop the ones after it.
            Device_Connect(deviceID);

            setTNAConfig(deviceID);
            setRS485ConfigEx(deviceID);
            setSystemConfig(deviceID);
            setIPConfig(deviceID);
            setFaceConfig(deviceID);
            setFingerprintConfig(deviceID);
            setAuthConfig(deviceID);

            Device_Disconnect(deviceID);
        }
        
        /// <summary>
        /// The ID in the box is passed as both the expected ID and the master, so the search checks
        /// that the device at the IP is that master.
        /// </summary>
        void ButtonSearchSlaveDeviceClick(object sender, EventArgs e)
        {
            if (textBoxDeviceIP.Text == "")
            {
                MessageBox.Show("Please enter the IP!");
                textBoxDeviceIP.Focus();
                return;
            }
            else if (textBoxDevicePort.Text == "")
            {
            	MessageBox.Show("Please enter the Port!");
                textBoxDevicePort.Focus();
                return;
            } else if (textBoxDeviceID.Text == "")
            {
            	MessageBox.Show("Please enter the Serial Number!");
                textBoxDeviceID.Focus();
                return;
            }
            int port = (textBoxDevicePort.Text == "") ? 0 : Int32.Parse(textBoxDevicePort.Text);
            UInt32 deviceID = (textBoxDeviceID.Text == "") ? 0 : UInt32.Parse(textBoxDeviceID.Text);

            SearchDevice_ByIP2_Slave(textBoxDeviceIP.Text, port, deviceID, deviceID);
        }
        
        /// <summary>
        /// Selecting a slave copies its ID to the clipboard.
        /// </summary>
        void ListViewSlaveDevicesSelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewSlaveDevices.SelectedItems.Count > 0)
            {
                ListViewItem selectedItem = listViewSlaveDevices.SelectedItems[0];
                Clipboard.SetText(selectedItem.SubItems[0].Text);
            }
        }

        /// <summary>
        /// Reboots the device named in the ID box within its own connect and disconnect.
        /// </summary>
        void buttonRebootDevice_Click(object sender, EventArgs e)
        {
            UInt32 deviceID = (textBoxDeviceID.Text == "") ? 0 : UInt32.Parse(textBoxDeviceID.Text);

            if (deviceID == 0)
            {
                MessageBox.Show("Please enter the Serial Number!");
                return;
            }

            Device_Connect(deviceID);
            rebootDevice(deviceID);
            Device_Disconnect(deviceID);
        }
        
        /// <summary>
        /// T&amp;A config per device slot, filled by readConfigurations; an entry whose label array
        /// is null has not been read.
        /// </summary>
        private static BS2TNAConfig[] m_TNAConfig;
        /// <summary>
        /// The slot chosen by Copy. As a static int it starts at 0, and it becomes -1 after copying
        /// an ID that is not in the arrays.
        /// </summary>
        private static int m_CopyTNAConfigIndex;
        
        /// <summary>
        /// Copy only records the slot. Paste later reads that slot's cached labels, not the text
        /// boxes shown when Copy was pressed.
        /// </summary>
        void buttonCopyTNA_Click(object sender, EventArgs e)
        {
            UInt32 deviceID = (textBoxDeviceID.Text == "") ? 0 : UInt32.Parse(textBoxDeviceID.Text);

            if (deviceID == 0)
            {
                MessageBox.Show("Please enter the Serial Number!");
                return;
            }

            // Paste treats the -1 stored for an unknown ID as nothing copied.
            m_CopyTNAConfigIndex = Device_GetIndex(deviceID);
        }
        
        void buttonPasteTNA_Click(object sender, EventArgs e)
        {
        	// The label block holds 16 codes of 48 bytes each, 768 bytes in all. Code i starts at
        	// i * 48, so code 3 is bytes 96 to 143.
        	// Nothing is pasted unless the copy came from a device that has been read.
        	if (m_CopyTNAConfigIndex < 0 || m_TNAConfig[m_CopyTNAConfigIndex].tnaExtInfo.tnaLabel == null)
        	{
        		return;
        	}
        	byte[] tnaLabel = m_TNAConfig[m_CopyTNAConfigIndex].tnaExtInfo.tnaLabel;

			// Uses the same slot decoding as getTNAConfig. Only the text boxes change; the codes
			// reach a device on the next Save.
			for (int i = 0; i < 16; i++)
			{
				var targetBytes = new byte[768];
				for (int j = 0; j < 48; j++)
				{
					targetBytes[j] = tnaLabel[i * 48 + j];
				}

				string code = System.Text.Encoding.UTF8.GetString(targetBytes).Trim('\0');
                TextBox textBox = groupBoxTNA.Controls["textBoxCode" + (i+1)] as TextBox;
                
                textBox.Text = code;
			}
        }
        
        /// <summary>
        /// Puts the chosen file path in the text box; cancelling leaves the box unchanged.
        /// </summary>
        void buttonFirmwareFilePath_Click(object sender, EventArgs e)
        {
        	openFileDialogFirmware.InitialDirectory = "c:\\";
            openFileDialogFirmware.Filter = "BIN|*.bin";
            openFileDialogFirmware.FilterIndex = 2;
            openFileDialogFirmware.RestoreDirectory = true;
            if (openFileDialogFirmware.ShowDialog() == DialogResult.OK)
            {
                textBoxFirmwareFilePath.Text = openFileDialogFirmware.FileName;
            }
        }
        
        /// <summary>
        /// Loads the chosen file into unmanaged memory and sends it with BS2_UpgradeFirmware.
        /// Progress appears in a console window opened just before the call and closed after it,
        /// with FirmwareProgressChanged as the callback.
        /// </summary>
        void buttonUpdateFirmware_Click(object sender, EventArgs e)
        {
        	UInt32 deviceID = (textBoxDeviceID.Text == "") ? 0 : UInt32.Parse(textBoxDeviceID.Text);

            if (deviceID == 0)
            {
                MessageBox.Show("Please enter the Serial Number!");
                return;
            }

            Util.Logger.WriteLine("Update firmware");

            // A missing file stops here, before any connection is opened.
            if (!File.Exists(textBoxFirmwareFilePath.Text))
            {
                Console.WriteLine("");
                Util.Logger.WriteLine("-Invalid firmware path");
                return;
            }

            IntPtr imageBytesPtr = IntPtr.Zero;
            uint sizeOfBytes = 0;
            Device_Connect(deviceID);

            // LoadBinary returns a native buffer and its size; the buffer is freed right after the
            // upgrade call returns.
            if (Util.LoadBinary(textBoxFirmwareFilePath.Text, out imageBytesPtr, out sizeOfBytes))
            {
                Util.Logger.WriteLine("-Trying to upgrade firmware. PLEASE DO NOT CLOSE the console window!");
                API.OnProgressChanged OnProgressChangedEvt = null;
                OnProgressChangedEvt = new API.OnProgressChanged(FirmwareProgressChanged);

                try {
	                NativeMethods.AllocConsole();
	                Console.WriteLine("\r>>>> PLEASE DO NOT CLOSE THIS WINDOW!");
	                // Blocks until the upgrade ends, while progress arrives through
	                // FirmwareProgressChanged.
	                BS2ErrorCode result = (BS2ErrorCode)API.BS2_UpgradeFirmware(sdkContext, deviceID, imageBytesPtr, sizeOfBytes, 0, OnProgressChangedEvt);
	                NativeMethods.FreeConsole();
	
	                Marshal.FreeHGlobal(imageBytesPtr);
	                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
	                {
	                    Util.Logger.WriteLine("--BS2_UpgradeFirmware ERROR: " + result.ToString());
	                    Device_Disconnect(deviceID);
	                }
	                Util.Logger.WriteLine("--Done - Upgrade Firmware" + result.ToString());
                } catch (Exception e2) {
                	Util.Logger.WriteLine("ERROR: " + e2.Message);
                }
                OnProgressChangedEvt = null;
            }
            Device_Disconnect(deviceID);
        }
        
        /// <summary>
        /// Redraws one console line in place, using "\r": MAX_PERCENT characters of "#" and spaces,
        /// then the percentage. 50% gives 20 "#" and 20 spaces; 99% gives 39 "#" and the flashing
        /// text; 100% prints the done lines.
        /// </summary>
        void FirmwareProgressChanged(UInt32 deviceId, UInt32 progressPercentage)
        {
            UInt32 progress = progressPercentage * MAX_PERCENT / 100;
            
            Console.Write("\r>>>> [");
            for(UInt32 i = 0; i < progress; ++i)
            {
                Console.Write("#");
            }
            for(UInt32 i = progress; i < MAX_PERCENT; ++i)
            {
                Console.Write(" ");
            }
            Console.Write("] {0, 3}%", progressPercentage);
            // Below 99 is the download phase, exactly 99 the flashing phase, and anything higher
            // the finish.
            if(progressPercentage < 99)
            {
                Console.Write(" Firmware downloading");
            }
            else if(progressPercentage == 99)
            {
                Console.Write(" Firmware flashing    ");
            }
            else
            {
                Console.WriteLine(" Done                                       ");
                Console.WriteLine(">>>> Your device[{0}] has been upgraded.", deviceId);
                Console.WriteLine(">>>> The device[{0}] will restart.", deviceId);
            }
        }
        
        void btnClose_Click(object sender, EventArgs e)
        {
        	this.Close();
        }
        /// <summary>
        /// Wired to both the form and panelMain. Releasing the mouse capture and sending a caption
        /// press lets Windows run its own window drag, which the borderless form has no title bar
        /// for.
        /// </summary>
        void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
        	ReleaseCapture();
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
        }
		/// <summary>
		/// "#0c5dac" parses as red 12, green 93 and blue 172, and this colour fills the form edge
		/// and the line under the title. The title also gets the assembly version appended.
		/// </summary>
		void MainForm_Load(object sender, EventArgs e)
        {
            string clr = "#0c5dac";
            clr = clr.TrimStart('#');
     
            // Convert each of the three hex pairs into their int representation and build the color object:
            Color customColor = Color.FromArgb(255
                                                    , int.Parse(clr.Substring(0, 2), NumberStyles.HexNumber)
                                                    , int.Parse(clr.Substring(2, 2), NumberStyles.HexNumber)
                                                    , int.Parse(clr.Substring(4, 2), NumberStyles.HexNumber));
        	
					
            btnClose.FlatAppearance.MouseOverBackColor = Color.White;
        	
			this.BackColor = customColor;
			labelLine.BackColor = customColor;
			
			labelTitle.Text = labelTitle.Text + " " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}
		/// <summary>
		/// The returned text is discarded, so failures show only in the log.
		/// </summary>
		void buttonSearchInLAN_Click(object sender, EventArgs e)
		{
			SearchDevice_InLAN();
		}
    }
}
