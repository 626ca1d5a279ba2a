/*
 * Handles a change of a device's IPv4 settings through the network interface CGI, and defines
 * IPinfomation, a plain holder for address, subnet mask and gateway strings. SetIPv4Change stores
 * the device and callback in fields, and Timeout reads them when it reports "Timeout NotConnect".
 */
using System;
using System.Threading;

using IP_Installer.Common;
using FensafenLogger.Resources;

namespace IP_Installer.Device.IDeviceFunction
{
    class SunapiChangeIPAddress : ISunapiChangeIPAddress
    {
        RemoteDevice _device;
        DelegateCallback3RemoteDeviceAndStringAndObject _callback;

        public string MakeSetIPv4Query(string type, string address, string subnetmask, string gateway)
        {
            return "";
        }

        /// <summary>
        /// Returns Success, and ipinfo_ is accepted as a plain object.
        /// </summary>
        public FunctionErrorCode SetIPv4Change(RemoteDevice device, Object ipinfo_, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            int result = (int)FunctionErrorCode.Success;
            _device = device;
            _callback = callback;
            IPinfomation ipinfo = new IPinfomation();
            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/network.cgi?msubmenu=interface&action=set");

            return (FunctionErrorCode)result;
        }


        /// <summary>
        /// Calls the stored callback only when a wait timed out, that is, when bResult is true.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult == true)
            {
                _callback(_device, "Timeout NotConnect", null);
            }
        }
    }
    /// <summary>
    /// Three string properties over private fields. Values, including null, are stored without
    /// checks.
    /// </summary>
    public class IPinfomation
    {
        private string ipaddress;

        public string Gateway
        {
            get { return gateway; }
            set { gateway = value; }
        }

        public string Subnetmask
        {
            get { return subnetmask; }
            set { subnetmask = value; }
        }

        public string Ipaddress
        {
            get { return ipaddress; }
            set { ipaddress = value; }
        }
        private string subnetmask;
        private string gateway;

    }
}
