/*
 * Wraps the WinMM MIDI-out functions so that callers can open a device handle, send short channel
 * messages or SysEx byte strings through it, and close it again. Short messages are packed into
 * one int for midiOutShortMsg. SysEx text is parsed to bytes and copied into unmanaged memory
 * together with a MIDIHDR that describes it. The header is then prepared, sent and unprepared in
 * that order, and only after that are both blocks freed. The handle returned by OpenMidiOut is the
 * only state, and it is passed into every call.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace SysExWinMM
{
    /// <summary>
    /// Sends SysEx strings and short MIDI messages through the WinMM MIDI-out API.
    /// </summary>
    public static class MidiSender
    {
        /// <summary>
        /// This is the return code of midiOutUnprepareHeader while the driver still holds the
        /// buffer; the send loop polls on it.
        /// </summary>
        private const int MIDIERR_STILLPLAYING = 65;

        [StructLayout(LayoutKind.Sequential)]
        private struct MIDIHDR
        {
            /// <summary>
            /// Field order and types mirror the native MIDIHDR, so StructureToPtr produces the
            /// layout winmm reads; the IntPtr fields keep pointer size right on both 32 and 64 bit.
            /// </summary>
            public IntPtr lpData;
            public int dwBufferLength;
            public int dwBytesRecorded;
            public IntPtr dwUser;
            public int dwFlags;
            public IntPtr lpNext;
            public IntPtr reserved;
            public int dwOffset;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public IntPtr[] dwReserved;
        }

        [DllImport("winmm.dll")]
        private static extern int midiOutOpen(out IntPtr handle, int deviceId, IntPtr callback, IntPtr instance, int flags);

        [DllImport("winmm.dll")]
        private static extern int midiOutClose(IntPtr handle);

        [DllImport("winmm.dll")]
        private static extern int midiOutShortMsg(IntPtr handle, int message);

        [DllImport("winmm.dll")]
        private static extern int midiOutPrepareHeader(IntPtr handle, IntPtr header, int size);

        [DllImport("winmm.dll")]
        private static extern int midiOutLongMsg(IntPtr handle, IntPtr header, int size);

        [DllImport("winmm.dll")]
        private static extern int midiOutUnprepareHeader(IntPtr handle, IntPtr header, int size);

        /// <summary>
        /// Opens the MIDI-out device; IntPtr.Zero when it cannot be opened.
        /// </summary>
        public static IntPtr OpenMidiOut(int deviceId)
        {
            // Flags 0 means no callback. A result of 0 is success; any error code yields
            // IntPtr.Zero instead of the out value.
            return midiOutOpen(out IntPtr handle, deviceId, IntPtr.Zero, IntPtr.Zero, 0) == 0 ? handle : IntPtr.Zero;
        }

        public static void CloseMidiOut(IntPtr handle)
        {
            if (handle != IntPtr.Zero)
                midiOutClose(handle);
        }

        /// <summary>
        /// Sends hex bytes such as "F0 57 30 01 00 00 F7" as one SysEx message; any run of spaces separates them.
        /// </summary>
        public static void SendSysexString(IntPtr handle, string sysex)
        {
            // RemoveEmptyEntries lets repeated spaces pass. Convert.ToByte with base 16 throws on
            // a non-hex token or a value above FF, and this happens before any unmanaged memory is
            // taken.
            string[] parts = sysex.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] bytes = new byte[parts.Length];
            for (int i = 0; i < parts.Length; i++)
                bytes[i] = Convert.ToByte(parts[i], 16);

            int size = Marshal.SizeOf(typeof(MIDIHDR));
            IntPtr data = Marshal.AllocHGlobal(bytes.Length);
            IntPtr header = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(bytes, 0, data, bytes.Length);
                // dwReserved gets an eight-element array to match SizeConst for marshalling.
                var hdr = new MIDIHDR { lpData = data, dwBufferLength = bytes.Length, dwBytesRecorded = bytes.Length, dwReserved = new IntPtr[8] };
                // false, because the block is freshly allocated and holds no earlier structure to
                // release.
                Marshal.StructureToPtr(hdr, header, false);

                midiOutPrepareHeader(handle, header, size);
                midiOutLongMsg(handle, header, size);
                // Unprepare returns STILLPLAYING until the driver has finished with the buffer.
                // Waiting here keeps both blocks alive until then, since the finally frees them
                // right after.
                while (midiOutUnprepareHeader(handle, header, size) == MIDIERR_STILLPLAYING)
                    Thread.Sleep(1);
            }
            finally
            {
                Marshal.FreeHGlobal(header);
                Marshal.FreeHGlobal(data);
            }
        }

        public static void SendMidiMessage(IntPtr handle, byte status, byte data1, byte data2)
        {
            // Status goes in the low byte and the data bytes above it, e.g. status 0xC2 with data1
            // 0x38 gives 0x38C2.
            midiOutShortMsg(handle, status | (data1 << 8) | (data2 << 16));
        }

        public static void SendProgramChange(IntPtr handle, byte channel, byte program)
        {
            // channel is 0-based and is OR'd into the low nibble, so it must stay within 0–15 to
            // leave 0xC as the high nibble.
            SendMidiMessage(handle, (byte)(0xC0 | channel), program, 0);
        }
    }
}
