// Stand-in for the terminals' vendor SDK (not the real one): the result codes, terminal types and
// configuration structs that MainForm uses, with only the members it reads or writes. See API.cs.
using System;
using System.Runtime.InteropServices;

namespace MelviLor
{
    public enum BS2ErrorCode
    {
        BS_SDK_SUCCESS = 0,
        BS_SDK_ERROR_CANNOT_CONNECT = -1,
        BS_SDK_ERROR_NOT_CONNECTED = -2,
        BS_SDK_ERROR_INVALID_DEVICE_ID = -3,
        BS_SDK_ERROR_NOT_SUPPORTED = -4,
        BS_SDK_ERROR_INVALID_PARAM = -5,
    }

    public enum BS2DeviceTypeEnum
    {
        XPASS = 1,
        FACESTATION_F2 = 2,
        FACESTATION_F2_FP = 3,
    }

    public struct BS2SimpleDeviceInfo
    {
        public UInt16 type;
        public UInt16 port;
        public UInt32 ipv4Address;
    }

    /// <summary>An entry of the native slave list, read with Marshal.PtrToStructure.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct BS2Rs485SlaveDevice
    {
        public UInt32 deviceID;
        public UInt16 deviceType;
    }

    public struct BS2TNAInfo
    {
        public byte tnaRequired;
    }

    public struct BS2TNAExtInfo
    {
        /// <summary>16 codes of 48 bytes.</summary>
        public byte[] tnaLabel;
    }

    public struct BS2TNAConfig
    {
        public BS2TNAInfo tnaInfo;
        public BS2TNAExtInfo tnaExtInfo;
    }

    public struct BS2Rs485ConfigEX
    {
        /// <summary>The mode of each channel: 1 master, 2 slave, 3 default.</summary>
        public byte[] mode;
    }

    public struct BS2Rs485Config
    {
        public byte mode;
    }

    public struct BS2SystemConfig
    {
        public byte syncTime;
    }

    public struct BS2IpConfig
    {
        public byte useDHCP;
        public byte[] ipAddress;
        public byte[] gateway;
        public byte[] subnetMask;
    }

    public struct BS2FaceConfig
    {
        public byte checkDuplicate;
    }

    public struct BS2FingerprintConfig
    {
        public byte advancedEnrollment;
    }

    public struct BS2AuthConfig
    {
        public UInt32[] authSchedule;
    }

    public struct BS2AuthConfigExt
    {
        public UInt32[] extAuthSchedule;
    }
}
