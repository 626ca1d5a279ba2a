/*
 * Callback taking a window handle and an integer and returning a flag.
 */
using System;

namespace IP_Installer.Common
{
    public delegate bool DelegateCallback2IntPtrAndInt32(IntPtr hWnd, int lParam);
}
