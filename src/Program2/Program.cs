/*
 * Passes the first two command-line arguments as the source and output paths, and a frame number
 * from the third, to a native export call, then returns that call's code as the exit code or -1 if
 * it throws.
 */
using System;
using System.Runtime.InteropServices;

namespace ConsoleApplication2
{
    internal class Program
    {
        [DllImport("Dcm2Jpg.dll", EntryPoint = "Dcm2JpgFile", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern int Dcm2JpgFile(string dcmFile, string jpegFile, int imageSize, int frame);

        /// <summary>
        /// Strings are marshalled as UTF-16 and the native side is called with the cdecl
        /// convention.
        /// </summary>
        [DllImport("Dcm2Jpg.dll", EntryPoint = "Dcm2JpgFileEx", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern int Dcm2JpgFileEx(string dcmFile, string jpegFile, int imageSize, int frame);

        private static int Main(string[] args)
        {
            Console.WriteLine("DCM File:: " + args[0]);
            Console.WriteLine("JPG File:: " + args[1]);
            try
            {
                // A missing or non-integer third argument throws here and ends with -1; "5" gives
                // frame 5. The image size is always 0.
                var retCode = Dcm2JpgFileEx(args[0], args[1], 0, int.Parse(args[2]));
                Console.WriteLine("retCode: " + retCode);
                return retCode;
            }
            catch (Exception exception)
            {
                // Exceptions are swallowed, and the source is printed only when set.
                if (exception.Source != null)
                {
                    Console.WriteLine("IOException source: {0}", exception.Source);
                }
            }
            return -1;
        }
    }
}
