/*
 * Fixed-size binary layouts of device records, holding MAC, IP, ports and names, for converting
 * between raw bytes and structs through interop marshalling. With Pack = 1 and the default ANSI
 * character set, each char takes one byte and fields sit back to back, so IPinstallerObject is 334
 * bytes and RSAKeyObject is 610. IPinstallerObject_old holds the same fields as IPinstallerObject
 * up to chAlias, which ends where chNewModelName begins at offset 293. Field order and SizeConst
 * values define the byte layout, so any change shifts every later offset.
 */
using IP_Installer.CommonEnum;
using System;
using System.Runtime.InteropServices;

namespace IP_Installer.Device
{
    //IPInstaller 구조체

    /// <summary>
    /// IP Installer 용 구조체
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IPinstallerObject
    {
        /// <summary>
        /// Offset 0; the fields through chPassword occupy bytes 0 to 104.
        /// </summary>
        public byte nMode;                                //Login 전송 

        /// <summary>
        /// ByValTStr reserves 18 bytes including the terminating null, so at most 17 characters of
        /// the string are marshalled out.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
        public string chPacketID;                           //Login 전송 

        /// <summary>
        /// ByValArray fields always occupy their SizeConst bytes, here offsets 19 to 36, regardless
        /// of how much text they hold.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public char[] chMAC;     //All 전송

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] chIP;      //All 전송

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] chSubnetmask; //All 전송

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] chGateway;        //All 전송

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] chPassword;       //Login 전송 

        public byte isOnlySupportSunapi;
        /// <summary>
        /// Lands at offset 106 and, like every ushort here, is marshalled in the machine's byte
        /// order, which is little-endian on x86 and x64.
        /// </summary>
        public ushort nPort;                                   //Login 전송 

        public byte nStatus;
        
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] chDeviceName;

        /// <summary>
        /// One-byte filler at offset 119 that puts nHttpPort at 120; removing it moves every later
        /// field down by one.
        /// </summary>
        public byte EmptyMemory;

        /// <summary>
        /// nHttpPort through nMulticastPort are six consecutive ushorts at offsets 120 to 131,
        /// followed by nNetworkMode at 132.
        /// </summary>
        public ushort nHttpPort;
        public ushort nDevicePort;
        public ushort nTcpPort;
        public ushort nUdpPort;
        public ushort nUploadPort;
        public ushort nMulticastPort;
        public byte nNetworkMode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public char[] chDDNS;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] chAlias;

        /// <summary>
        /// 회사에서 변경 Model Name이 저장된 곳.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] chNewModelName;

        /// <summary>
        /// Fields from chNewModelName onward exist only in this struct: chNewModelName at 293,
        /// nModelType at 325, then nVersion at 326.
        /// </summary>
        public byte nModelType;
        public UInt16 nVersion;

        /// <summary>IP Installer Bounjour http status</summary>
        public byte nHttpMode;

        /// <summary>
        /// Filler byte at offset 329 that keeps nHttpsPort at 330.
        /// </summary>
        public byte EmptyMemory2;
        /// <summary>
        /// At offset 330. The next byte, nSupportedProtocol, is tested with value &amp; (1 &lt;&lt;
        /// n) for bit n, so 0x61 sets BIT0, BIT5 and BIT6; nPasswordStatus at 333 ends the 334-byte
        /// struct.
        /// </summary>
        public UInt16 nHttpsPort;
        /*
            BIT0 TCP
            BIT1 UDP
            BIT2 HTTP(Digest based)
            BIT3 HTTP(ONVIF)
            BIT4 HTTPS(Digest based)
            BIT5 HTTP(SUNAPI)
            BIT6 HTTPS(SUNAPI)
         */
        public byte nSupportedProtocol;

	    /*
	     * 0 : undefined
	     * 1 : enough
	     * 2 : not enough
	     * 3 : too long
	     */
        public byte nPasswordStatus;
    }
    /// <summary>
    /// 이전 버전 IP Installer용 구조체.
    /// </summary>
    public struct IPinstallerObject_old
    {
        /// <summary>
        /// With no StructLayout or Serializable attribute, this struct uses default sequential
        /// layout; its 21 fields repeat IPinstallerObject's first 21 in the same order and sizes.
        /// </summary>
        public byte nMode;                                //Login 전송 
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
        public string chPacketID;                           //Login 전송 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public char[] chMAC;     //All 전송
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] chIP;      //All 전송
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] chSubnetmask; //All 전송
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] chGateway;        //All 전송
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] chPassword;        //Login 전송 
        public byte isOnlySupportSunapi;
        public ushort nPort;                                   //Login 전송 
        public byte nStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] chDeviceName;
        public byte EmptyMemory;
        public ushort nHttpPort;
        public ushort nDevicePort;
        public ushort nTcpPort;
        public ushort nUdpPort;
        public ushort nUploadPort;
        public ushort nMulticastPort;
        public byte nNetworkMode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public char[] chDDNS;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] chAlias;
    }

    /// <summary>
    /// Same 85-byte header as IPinstallerObject (mode, packet ID, MAC, IP, subnet mask, gateway),
    /// but with ByValTStr strings instead of char arrays, so each text field keeps at most
    /// SizeConst minus one characters.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RSAKeyObject
    {
        public byte nMode;                                //Login 전송 

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
        public string chPacketID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
        public string chMAC;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string chIP;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string chSubnetmask;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string chGateway;

        /// <summary>
        /// Offset 85, followed by 10 reserved bytes at 86 and PacketSize at 96.
        /// </summary>
        public byte MaxPasswordLen;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string Reserved;
        public UInt16 PacketSize;
        /// <summary>
        /// 512 bytes at offset 98, ending the 610-byte struct; as a ByValTStr it carries at most
        /// 511 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string RSAKeyPayload;
    }
}
