// Stand-in for the TEMPer sensor on USB (vid 0x0c45, pid 0x7401) and its HID access library.
// Frames are 9 bytes: report id 0, then 01 <command> ... .
//   01 85 DD 01 01 and 01 81 55 01 <offset>: calibration; answered with 0x55 in byte 4, the
//     offset (signed byte, 0.0625 degree steps) is kept.
//   01 80 33 01: reading; answered with 80 in byte 1, temperature (offset added) in bytes 3-4 and
//     humidity in bytes 5-6, both signed big-endian in 1/256 units.
// The reading comes, at each read, from the text file named by TEMPER_SENSOR: "<degC> <%RH>".
using System;
using System.Globalization;
using System.IO;

namespace TEMPerV1._0.ClassModle
{
    public static class EvleNo
    {
        public static sbyte Offset = 0;
        static byte[] lastFrame = new byte[9];

        public static IntPtr OpenUSBDevice(int vid, int pid)
        {
            return (vid == 0x0c45 && pid == 0x7401) ? new IntPtr(1) : IntPtr.Zero;
        }

        public static ushort GetOutputLength(IntPtr handle)
        {
            return 9;
        }

        public static ushort GetInputLength(IntPtr handle)
        {
            return 9;
        }

        public static bool WriteUSB(IntPtr handle, byte[] data, ushort length, ref ulong written)
        {
            Array.Copy(data, lastFrame, 9);
            if (lastFrame[2] == 0x81)
            {
                Offset = (sbyte)lastFrame[5];
            }
            written = length;
            return true;
        }

        public static bool ReadUSB(IntPtr handle, byte[] data, ushort length, ref ulong read)
        {
            Array.Clear(data, 0, data.Length);
            if (lastFrame[2] == 0x85 || lastFrame[2] == 0x81)
            {
                data[4] = 0x55;
            }
            else if (lastFrame[2] == 0x80)
            {
                double[] reading = ReadFile();
                if (reading == null)
                {
                    return false;
                }
                data[1] = 0x80;
                Put(data, 3, reading[0] + Offset * 0.0625);
                Put(data, 5, reading[1]);
            }
            read = length;
            return true;
        }

        /// <summary>Temperature and humidity from the file named by TEMPER_SENSOR, or null.</summary>
        static double[] ReadFile()
        {
            try
            {
                string[] parts = File.ReadAllText(Environment.GetEnvironmentVariable("TEMPER_SENSOR"))
                    .Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                return new[] { double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture) };
            }
            catch (Exception)
            {
                return null;
            }
        }

        static void Put(byte[] data, int at, double value)
        {
            short raw = (short)Math.Round(value * 256);
            data[at] = (byte)(raw >> 8);
            data[at + 1] = (byte)raw;
        }
    }
}
