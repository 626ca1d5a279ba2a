/*
 * Callback taking an IAsyncResult, the shape of asynchronous completion handlers.
 */
using System;

namespace IP_Installer.Common
{
    public delegate void DelegateCallbackIAsyncResult(IAsyncResult result);
}
