/*
 * Defines the fixed binary layout of the device settings record and converts between that layout
 * and raw bytes. _tagDeviceInfo fixes each field's size and order with marshaling attributes, so
 * Marshal.SizeOf gives the exact record length that the form reads from and writes to DEVICE.INI.
 * RawDeserializeEx turns a byte buffer into the struct, and RawSerializeEx turns the struct back
 * into a byte array of the same length. Both pin the managed array so the marshaler can copy
 * through its address.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace EM38Air_Parameters
{
    public partial class fmMain : Form
    {
        /// <summary>
        /// Byte width of each fixed string slot in _tagDeviceInfo; changing it changes the record
        /// size and so the file layout.
        /// </summary>
        public const int GLOBAL_STR_LENGTH = (32);

        /// <summary>
        /// Pack = 1 with sequential layout removes padding, so the fields sit back to back in
        /// declaration order: 16 bytes of addresses, eight 32-byte strings (256), 12 bytes of AP
        /// addresses, four 4-byte integers (16) and one 64-byte string, 364 bytes in all with the
        /// default ANSI strings. Reordering or resizing any field moves every later field in the
        /// file.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _tagDeviceInfo
        {
            /// <summary>
            /// Four raw address bytes; FillData prints index 0 first, so {192,168,1,101} shows as
            /// 192.168.1.101.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] IP;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] NetMask;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Gateway;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] DNS;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = GLOBAL_STR_LENGTH)]
            public string Web_UserName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = GLOBAL_STR_LENGTH)]
            public string Web_Password;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = GLOBAL_STR_LENGTH)]
            public string Update_UserName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = GLOBAL_STR_LENGTH)]
            public string Update_Password;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = GLOBAL_STR_LENGTH)]
            public string WiFi_SSID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = GLOBAL_STR_LENGTH)]
            public string WiFi_Password;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = GLOBAL_STR_LENGTH)]
            public string AP_SSID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = GLOBAL_STR_LENGTH)]
            public string AP_Password;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] AP_IP;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] AP_NetMask;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] AP_Gateway;
            /// <summary>
            /// Signed, so a negative value from the text box is kept; the two port fields below are
            /// unsigned.
            /// </summary>
            public Int32 GMT_Offset;
            public Int32 Daylight_Saving;
            public UInt32 TCP_Command_Port;
            public UInt32 TCP_Transfer_Port;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string NTP_Server;
        };

        private static object RawDeserializeEx(byte[] rawdatas, Type anytype)
        {
            // A buffer shorter than the struct gives null without reading anything; a longer
            // buffer is accepted and only its leading bytes are used.
            if (Marshal.SizeOf(anytype) > rawdatas.Length)
                return null;

            // Pinning keeps the array from moving while PtrToStructure copies from its address;
            // the handle is freed only after the copy.
            GCHandle hrawdatas = GCHandle.Alloc(rawdatas, GCHandleType.Pinned);
            IntPtr pbuffer = hrawdatas.AddrOfPinnedObject();

            Object deobj = Marshal.PtrToStructure(pbuffer, anytype);

            hrawdatas.Free();

            return deobj;
        }

        private static byte[] RawSerializeEx(object anything)
        {
            // The output array is sized by Marshal.SizeOf of the boxed value, so it holds exactly
            // one record (364 bytes for _tagDeviceInfo).
            int rawsize = Marshal.SizeOf(anything);
            byte[] rawdata = new byte[rawsize];
            GCHandle handle = GCHandle.Alloc(rawdata, GCHandleType.Pinned);
            IntPtr buffer = handle.AddrOfPinnedObject();
            // fDeleteOld is false because the fresh array holds no earlier marshaled data to
            // release.
            Marshal.StructureToPtr(anything, buffer, false);

            handle.Free();

            return rawdata;
        }

        /// <summary>
        /// Returns true only when the first Length bytes are all zero; a Length of 0 returns true,
        /// and a Length past the array end throws IndexOutOfRangeException.
        /// </summary>
        bool ZeroByteArray(byte[] baToBeTest, int Length)
        {
            for (int i = 0; i < Length; i++)
            {
                if (baToBeTest[i] != 0)
                    return false;
            }

            return true;
        }
    }
}
