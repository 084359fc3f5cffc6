/*
 * Declares the Win32 calls that open and close a console window, used to show firmware upgrade
 * progress.
 */
using System;
using System.Runtime.InteropServices;

namespace MelviLor
{
	partial class NativeMethods
	{
		#region Console API

        [DllImport("kernel32.dll")]
        internal static extern bool AllocConsole();
        [DllImport("kernel32.dll")]
        internal static extern bool FreeConsole();

		#endregion
	}
}
