using System;
using System.ComponentModel;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.Collections;
using System.Net.Sockets;

namespace Licensing
{
    [DesignTimeVisible( false )]
    internal partial class RuntimeLicenseProvider : LicenseProvider
    {
        private const double Scale2Pow31 = 4.656612873077393E-10;
        private const double Scale2Pow32 = 2.32830643653869629E-10;
        private const uint SeedConstantA = 842502087u;
        private const uint SeedConstantB = 3579807591u;
        private const uint SeedConstantC = 273326509u;
        private const uint FlagBit30 = 1073741824u;
        private const uint SignBitMask = 2147483648u;
        private const uint ModeSingle = 1u;
        private const uint ModeDouble = 2u;
        private const uint ModeFirst = 1u;
        private const uint ModeSecond = 2u;
        private const uint ModeThird = 3u;
        private const uint ModeFourth = 4u;

        internal static object GetLicenseLock = new object();
        internal static object CacheLock = new object();

        internal static SortedList LicenseCache = new SortedList();
        private static SortedList KeyCache;

        private static bool inGetLicense;
        private static bool isInitialized;

        internal static byte[] PublicKeyBlob;

        private uint fileSize;
        private uint bytesRead;
        private uint bytesWritten;
        private uint fileHandle;
        private uint lastBits;
        private uint bitMask = 1;

        internal static byte[] EncryptionKey;
        internal static byte[] InitVector;

        internal static string LicenseFileName;

        private static string cachedLocation;

        internal static string LicenseKey2;
        internal static string LicenseSecret;

        private static string cachedKeyValue;
        private static bool keyValidated;
        private static string cachedAdapterName;
        private static bool adapterChecked;
        private static string cachedHostName;
        private static bool hostChecked;
        private static string cachedProcessPath;
        private static bool processChecked;
        private static string cachedFilePath;
        private static bool fileChecked;
        private static string cachedSignature;
        private static bool signatureChecked;
        private static string cachedToken;
        private static bool tokenChecked;

        [DllImport( "user32.dll" )]
        internal static extern bool EnableWindow( IntPtr p0, bool p1 );

        [DllImport( "kernel32.dll", SetLastError = true )]
        public static extern uint GetModuleFileName( [In] IntPtr p0, [Out] System.Text.StringBuilder p1, [In] [MarshalAs( UnmanagedType.U4 )] int p2 );

        [DllImport( "kernel32.dll", CharSet = CharSet.Auto, SetLastError = true )]
        internal static extern bool TerminateProcess( IntPtr p0, int p1 );

        [DllImport( "kernel32.dll", EntryPoint = "GetCurrentProcess", CharSet = CharSet.Ansi, SetLastError = true )]
        internal static extern IntPtr GetCurrentProcess2();

        [DllImport( "kernel32", SetLastError = true )]
        private static extern uint GetFileSize( uint p0, IntPtr p1 );

        [DllImport( "kernel32", SetLastError = true )]
        private static extern uint ReadFile( uint p0, byte[] p1, uint p2, ref uint p3, IntPtr p4 );

        [DllImport( "kernel32", SetLastError = true )]
        private static extern uint CreateFile( string p0, uint p1, uint p2, IntPtr p3, uint p4, uint p5, IntPtr p6 );

        [DllImport( "kernel32.dll", EntryPoint = "CreateFile" )]
        private static extern IntPtr CreateFileHandle( string p0, uint p1, int p2, IntPtr p3, int p4, int p5, IntPtr p6 );

        [DllImport( "kernel32.dll", SetLastError = true )]
        private static extern bool WriteFile( uint p0, byte[] p1, uint p2, ref uint p3, IntPtr p4 );

        [DllImport( "kernel32.dll", SetLastError = true )]
        private static extern bool CloseHandle( uint p0 );

        [DllImport( "iphlpapi.dll", CharSet = CharSet.Ansi )]
        internal static extern int GetAdaptersInfo( IntPtr p0, ref long p1 );
    }
}
