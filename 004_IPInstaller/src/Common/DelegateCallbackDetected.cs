/*
 * Detection callback taking one untyped argument the handler must cast.
 */
using System;
using System.Net.Sockets;

namespace IP_Installer.Common
{
    public delegate void DelegateCallbackDetected(Object args);
}
