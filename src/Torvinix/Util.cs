using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Torvinix
{
    public static class Util
    {
        /// <summary>
        /// Every step of the program reports through this logger; the main form sets it first.
        /// </summary>
        public static Logger Logger;

        /// <summary>
        /// Reads the whole file into unmanaged memory. The caller frees data with
        /// Marshal.FreeHGlobal.
        /// </summary>
        public static bool LoadBinary(string path, out IntPtr data, out uint size)
        {
            data = IntPtr.Zero;
            size = 0;
            try
            {
                byte[] bytes = File.ReadAllBytes(path);
                data = Marshal.AllocHGlobal(bytes.Length);
                Marshal.Copy(bytes, 0, data, bytes.Length);
                size = (uint)bytes.Length;
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteLine("-Can't load " + path + ": " + e.Message);
                return false;
            }
        }
    }
}
