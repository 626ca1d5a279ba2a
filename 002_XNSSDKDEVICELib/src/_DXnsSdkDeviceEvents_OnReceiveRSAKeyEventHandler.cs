/*
 * Handler signature with no device ID: MAC, IP, subnet and gateway strings, an integer payload
 * size, a payload string and a reserved string. Every string is marshalled as a COM BSTR.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnReceiveRSAKeyEventHandler([MarshalAs(UnmanagedType.BStr)] String strMac, [MarshalAs(UnmanagedType.BStr)] String strIP, [MarshalAs(UnmanagedType.BStr)] String strSubnet, [MarshalAs(UnmanagedType.BStr)] String strGateway, int nPayloadSize, [MarshalAs(UnmanagedType.BStr)] String strPayload, [MarshalAs(UnmanagedType.BStr)] String strReserved);
}
