/*
 * Manages a device's security settings through its SUNAPI CGI interface: user accounts, 802.1X
 * settings and certificates, the interface-name attribute, and the HTTPS policy and certificates.
 * Each public method stores the device, the callback and any names or file paths in instance
 * fields. A private method then builds a /stw-cgi URL, plus an escaped XML body for uploads,
 * starts an asynchronous request and registers a 25-second wait whose expiry calls Timeout. When
 * the reply arrives, a Response handler follows a 301 or 302 to the location the device gave,
 * parses the body into the device model or into a result string, and passes that string to the
 * stored callback. The handlers read the shared fields only when they run, so each operation
 * should finish before the next call on the same instance; the FunctionErrorCode a public method
 * returns only says whether the request was started.
 */
using IP_Installer.Common;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// Every public method overwrites the fields below, so one instance serves one pending
    /// operation at a time.
    /// </summary>
    class SunapiSecuritySetting : ISunapiSecuritySetting
    {
        /// <summary>
        /// Characters that EscapeUriDataStringRfc3986 percent-encodes after Uri.EscapeDataString
        /// has run; each entry holds a single character because only its first character is used.
        /// </summary>
        static readonly string[] UriRfc3986CharsToEscape = new[] { "!", "*", "'", "(", ")" };
        /// <summary>
        /// Device the current operation targets; every response handler and Timeout read it when
        /// they run, not when the request was started.
        /// </summary>
        private RemoteDevice device;
        /// <summary>
        /// Receives the result: the device, a text such as "Success", "Fail" or "Timeout
        /// NotConnect", and an object that only ResponseSet's error path fills.
        /// </summary>
        private DelegateCallback3RemoteDeviceAndStringAndObject callback;
        /// <summary>
        /// Name placed in the upload XML: PublicCertName for SSL and CA uploads, and PublicCertType
        /// (plus CertificateName with ".crt" added) for 802.1X uploads.
        /// </summary>
        private string certName;
        /// <summary>
        /// Path of the certificate file that the XML builders read in full when a request body is
        /// made; MakeSend802Dot1xCerificate also takes a CertificateName from it.
        /// </summary>
        private string certFilePath;
        /// <summary>
        /// Private key file path; it is read only by MakeXmlCertificate for an SSL install, never
        /// for a CA install.
        /// </summary>
        private string keyFilePath;
        /// <summary>
        /// Interface the operation targets; the set, delete and install builders append it as
        /// InterfaceName when it is not empty, and ResponseSet hands it to the callback on failure.
        /// Only the public methods that take an interface name update it, so the get and user
        /// methods leave the previous value.
        /// </summary>
        private string interfaceName;
        /// <summary>
        /// Last non-empty policy given to SetSslPolicy; ReadCgiResult applies it to device.Network
        /// on every OK reply that matched no interface name, whichever operation that reply
        /// answers, until another policy replaces it.
        /// </summary>
        private string policy;
        /// <summary>
        /// Reads the interface names; ReadDataAttribute stores them in device.Interfacename, which
        /// should be loaded before Get802Dot1x so that reply can be split per interface.
        /// </summary>
        public FunctionErrorCode GetAttributes802Dot1x(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;

            return GetAttributes802Dot1x(device);
        }

        /// <summary>
        /// Starts reading the 802.1X settings; ResponseGet parses the reply with Read802Dot1x.
        /// </summary>
        public FunctionErrorCode Get802Dot1x(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;

            return Get802Dot1x(device);
        }

        /// <summary>
        /// Picks the request form from the device's IsEAPOLPasswordEncrypted attribute: when it is
        /// true the password is RSA-encrypted and sent in the body, and otherwise it is escaped
        /// into the query string. Either way the result arrives through ResponseSet.
        /// </summary>
        public FunctionErrorCode Set802Dot1x(RemoteDevice device, Data802Dot1x data, string interfaceName, string CaCertName, string ClientCertName, bool OnlySetCertificateInUse, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode usl_errorcode = FunctionErrorCode.Success;
            this.device = device;
            this.callback = callback;
            this.interfaceName = interfaceName;
            if (device.SecurityAttributes.Attribute802Dot1x.IsEAPOLPasswordEncrypted == true)
            {
                usl_errorcode = SetEncrypted802Dot1x(device, data, CaCertName, ClientCertName, OnlySetCertificateInUse);
            }
            else
            {
                usl_errorcode = Set802Dot1x(device, data, CaCertName, ClientCertName, OnlySetCertificateInUse);
            }

            return usl_errorcode;
        }

        /// <summary>
        /// Removes an 802.1X certificate; the certificate string goes unchanged into the
        /// CertificateType parameter.
        /// </summary>
        public FunctionErrorCode Delete802Dot1xCertificate(RemoteDevice device, string certifiacte, string interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.interfaceName = interfaceName;
            return Delete802Dot1xCertificate(device, certifiacte);
        }

        /// <summary>
        /// Uploads an 802.1X certificate file; every argument is stored first because
        /// MakeSend802Dot1xCerificate reads them from the fields, on a redirect as well.
        /// </summary>
        public FunctionErrorCode Install802Dot1xCertificate(RemoteDevice device, string certName, string certFilePath, string interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.certName = certName;
            this.certFilePath = certFilePath;
            this.interfaceName = interfaceName;
            return Install802Dot1xCertificate();
        }

        /// <summary>
        /// Removes a CA certificate by name; interfaceName is stored, but the remove URL does not
        /// carry it.
        /// </summary>
        public FunctionErrorCode DeleteCACertificate(RemoteDevice device, string certName, string interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.certName = certName;
            this.interfaceName = interfaceName;
            return DeleteCACertificate(device, certName);
        }

        /// <summary>
        /// Uploads a CA certificate from certFilePath; no key file is read and the upload URL
        /// carries no interface name.
        /// </summary>
        public FunctionErrorCode InstallCACertificate(RemoteDevice device, string certName, string certFilePath, string interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.certName = certName;
            this.certFilePath = certFilePath;
            this.interfaceName = interfaceName;
            return InstallNewCACertificate();
        }

        /// <summary>
        /// Sets the HTTP/HTTPS policy; SetSslPolicy stores the policy in the field, and
        /// ReadCgiResult reads it when the device answers.
        /// </summary>
        public FunctionErrorCode SetSslPolicy(RemoteDevice device, string policy, string interfaceName, string certificateInUse, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.interfaceName = interfaceName;
            return SetSslPolicy(device, policy, certificateInUse);
        }

        /// <summary>
        /// Removes an SSL certificate named by fileName; the reply goes to
        /// ResponseDeleteCertificateSsl.
        /// </summary>
        public FunctionErrorCode DeleteCertificateSsl(RemoteDevice device, string fileName, string interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.interfaceName = interfaceName;
            return DeleteCertificateSsl(device, fileName);
        }

        /// <summary>
        /// Uploads an SSL certificate together with its private key; both paths must name readable
        /// files, because the body is built before the request starts and a file error is not
        /// caught as a WebException.
        /// </summary>
        public FunctionErrorCode InstallCertificateSsl(RemoteDevice device, string certName, string certFilePath, string keyFilePath, string interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.certName = certName;
            this.certFilePath = certFilePath;
            this.keyFilePath = keyFilePath;
            this.interfaceName = interfaceName;
            return InstallCertificateSsl();
        }

        /// <summary>
        /// Lists the user accounts into device.Security.Users through ResponseGetUsers and
        /// ReadUsers.
        /// </summary>
        public FunctionErrorCode GetUsers(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;

            return GetUsers(device);
        }

        /// <summary>
        /// Adds, updates or removes one user account, using userData.Method as the action; the
        /// outcome arrives through ResponseSetUsers.
        /// </summary>
        public FunctionErrorCode SetUsers(RemoteDevice device, UsersData userData, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;

            return SetUsers(device, userData);
        }

        private FunctionErrorCode SetUsers(RemoteDevice device, UsersData userData)
        {
            
            FunctionErrorCode result = FunctionErrorCode.Success;
            // The action is userData.Method as given, and Index is always sent; a null Method
            // throws at the Equals check below before any request is made.
            string strRequest = "/stw-cgi/security.cgi?msubmenu=users&action=";
            strRequest += userData.Method;
            strRequest += string.Format("&Index={0}", userData.Index);
            SunapiWebRequest req;
            
            // Equals is case-sensitive, so only the exact text "remove" takes the short form with
            // no further parameters.
            if (userData.Method.Equals("remove"))
            {
                req = new SunapiWebRequest(device, strRequest, false);
            }
            else
            {
                // UserID is appended unescaped; each optional flag below is sent only when it has
                // a value, so unset flags are simply left out of the URL.
                strRequest = strRequest + "&UserID=" + userData.UserID;
                if (userData.Enable != null)
                    strRequest = strRequest + "&Enable=" + Converter.BoolToString(userData.Enable);

                // isAdmin is true only when AdminAccess has the value true. When AdminAccess is
                // null or false the per-feature access flags below are sent; for an admin they are
                // all left out.
                bool isAdmin = false;
                if(userData.AdminAccess != null)
                {
                    isAdmin = userData.AdminAccess.Value;
                    strRequest = strRequest + "&AdminAccess=" + Converter.BoolToString(userData.AdminAccess);
                }

                if (isAdmin == false)
                {
                    if (userData.VideoProfileAccess != null)
                        strRequest = strRequest + "&VideoProfileAccess=" + Converter.BoolToString(userData.VideoProfileAccess);
                    if (userData.PTZAccess != null)
                        strRequest = strRequest + "&PTZAccess=" + Converter.BoolToString(userData.PTZAccess);
                    if (userData.AudioInAccess != null)
                        strRequest = strRequest + "&AudioInAccess=" + Converter.BoolToString(userData.AudioInAccess);
                    if (userData.AudioOutAccess != null)
                        strRequest = strRequest + "&AudioOutAccess=" + Converter.BoolToString(userData.AudioOutAccess);
                    if (userData.AlarmOutputAccess != null)
                        strRequest = strRequest + "&AlarmOutputAccess=" + Converter.BoolToString(userData.AlarmOutputAccess);
                    if (userData.PrivacyAreaAccess != null)
                        strRequest = strRequest + "&PrivacyAreaAccess=" + Converter.BoolToString(userData.PrivacyAreaAccess);
                    if (userData.VideoProfileSettingAccess != null)
                        strRequest = strRequest + "&VideoProfileSettingAccess=" + Converter.BoolToString(userData.VideoProfileSettingAccess);
                    if (userData.ImageSettingAccess != null)
                        strRequest = strRequest + "&ImageSettingAccess=" + Converter.BoolToString(userData.ImageSettingAccess);
                    if (userData.VideoSetupAccess != null)
                        strRequest = strRequest + "&VideoSetupAccess=" + Converter.BoolToString(userData.VideoSetupAccess);
                    if (userData.FocusSetupAccess != null)
                        strRequest = strRequest + "&FocusSetupAccess=" + Converter.BoolToString(userData.FocusSetupAccess);
                    if (userData.PlayBackAccess != null)
                        strRequest = strRequest + "&PlayBackAccess=" + Converter.BoolToString(userData.PlayBackAccess);
                }

                // An empty or null password adds neither a password parameter nor a body.
                if (!string.IsNullOrEmpty(userData.Password))
                {
                    // With encryption the password never appears in the URL: EncryptPW produces
                    // text from the device's RSA key, that text is sent as the UTF-8 request body,
                    // and the body's byte length is given to the request before the body is set.
                    if (device.SecurityAttributes.Users.IsPasswordEncrypted == true)
                    {
                        strRequest += "&IsPasswordEncrypted=True";
                        Encription enc = new Encription("");
                        string usl_EncryptData = enc.EncryptPW(userData.Password, device.PasswordRsaKey);
                        byte[] usl_ByteData2 = Encoding.UTF8.GetBytes(usl_EncryptData);
                        req = new SunapiWebRequest(device, strRequest, usl_ByteData2.Length,false);
                        req.SetRequestStream(new byte[][] { usl_ByteData2 });
                    }
                    else
                    {
                        // HttpUtility.UrlEncode makes the password safe for the query string; for
                        // example, a space becomes '+'.
                        strRequest = strRequest + "&Password=" + System.Web.HttpUtility.UrlEncode(userData.Password);
                        req = new SunapiWebRequest(device, strRequest, false);
                    }
                }
                else
                {
                    req = new SunapiWebRequest(device, strRequest, false);
                }
            }
            
            // Only the start of the request is guarded. A WebException while starting maps to
            // LoginFail; after that the result comes through ResponseSetUsers, or through Timeout
            // if no reply arrives within 25000 ms.
            try
            {
                // The wait is registered once on the request's completion handle. If the reply
                // arrives first, the handle is signaled and Timeout runs with false, doing
                // nothing.
                ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(new AsyncCallback(ResponseSetUsers)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }
            
            return result;
        }

        /// <summary>
        /// Finishes a user change: it follows a redirect, turns a body starting with "OK" in any
        /// case into "Success" and any other body into "Fail", and maps HTTP errors to the status
        /// name.
        /// </summary>
        public void ResponseSetUsers(IAsyncResult result)
        {
            HttpWebResponse httpWebResponse = null;
            string strResult = "";
            try
            {
                // With no AsyncState nothing is read, and the callback gets an empty string.
                if (result.AsyncState != null)
                {
                    HttpWebRequest httpWebRequest = result.AsyncState as HttpWebRequest;
                    httpWebResponse = httpWebRequest.EndGetResponse(result) as HttpWebResponse;

                    // A 301 or 302 is answered by a fresh request to the location the device gave,
                    // and this method handles that reply too.
                    if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                    {
                        string strlocation = DataDefine.GetRedirectLocation(httpWebResponse);
                        httpWebResponse.Close();

                        // With no location there is no callback on this path, and Timeout does not
                        // report either, because the first wait handle has already signaled.
                        if (strlocation.Equals(""))
                            return;

                        SunapiWebRequest req = new SunapiWebRequest(device, strlocation, true);
                        ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(new AsyncCallback(ResponseSetUsers)).AsyncWaitHandle, Timeout, null, 25000, true);
                        return;
                    }

                    StreamReader reader = new StreamReader(httpWebResponse.GetResponseStream());
                    string content = reader.ReadToEnd();
                    // ToUpper makes the check case-insensitive; for example, a body beginning "ok"
                    // also counts as success.
                    if (content.ToUpper().StartsWith("OK"))
                    {
                        strResult = "Success";
                    }
                    else
                    {
                        strResult = "Fail";
                    }

                    httpWebResponse.Close();
                }
            }
            catch (WebException e)
            {
                Console.WriteLine("IP : " + device.Network.IPAddress + " Set users error : " + e.Message);
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }

                // For an HTTP error status the callback gets the HttpStatusCode name taken from
                // e.Response, such as "ServiceUnavailable" for 503 or "Unauthorized" for 401; the
                // two branches differ only in what they log.
                if (e.Status == WebExceptionStatus.ProtocolError)
                {
                    using (HttpWebResponse statusCode = (HttpWebResponse)e.Response)
                    if (statusCode.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable)
                    {
                        Console.WriteLine(device.Network.IPAddress + " :: 503Error");

                        strResult = statusCode.StatusCode.ToString();
                        callback(device, strResult, null);
                        return;
                    }
                    else
                    {
                        Console.WriteLine(string.Format("{0} :: Error : {1}", device.Network.IPAddress, statusCode.StatusCode));
                        strResult = statusCode.StatusCode.ToString();
                        callback(device, strResult, null);
                        return;
                    }
                }

                if (e.Status.Equals(WebExceptionStatus.ProtocolError))
                    strResult = "Fail";

                // Failures without an HTTP status, such as a refused connection, reach this point
                // and report an empty string.
                callback(device, strResult, null);
                return;
            }

            callback(device, strResult, null);
            return;
        }

        private FunctionErrorCode GetUsers(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            // The view action lists every account in one text reply.
            SunapiWebRequest req = new SunapiWebRequest(device, "/stw-cgi/security.cgi?msubmenu=users&action=view", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(new AsyncCallback(ResponseGetUsers)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        /// <summary>
        /// Reports "Success" only when ReadUsers parsed the reply; a parse failure leaves the
        /// result empty rather than "Fail".
        /// </summary>
        public void ResponseGetUsers(IAsyncResult result)
        {
            string strResult = "";
            try
            {
                if (result.AsyncState != null)
                {
                    HttpWebRequest httpWebRequest = result.AsyncState as HttpWebRequest;
                    HttpWebResponse httpWebResponse = httpWebRequest.EndGetResponse(result) as HttpWebResponse;
                    if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                    {
                        string strlocation = DataDefine.GetRedirectLocation(httpWebResponse);
                        httpWebResponse.Close();

                        if (strlocation.Equals(""))
                            return;

                        SunapiWebRequest req = new SunapiWebRequest(device, strlocation, true);
                        ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(new AsyncCallback(ResponseGetUsers)).AsyncWaitHandle, Timeout, null, 25000, true);
                        return;
                    }
                    FunctionErrorCode usl_errorcode = ReadUsers(httpWebResponse);
                    if (usl_errorcode.Equals(FunctionErrorCode.Success))
                        strResult = "Success";

                    httpWebResponse.Close();
                }
            }
            catch (WebException e)
            {
                // An HTTP error status gives "Fail"; other web errors, such as a dropped
                // connection, give an empty string.
                if (e.Status.Equals(WebExceptionStatus.ProtocolError))
                    strResult = "Fail";

                callback(device, strResult, null);
                return;
            }

            callback(device, strResult, null);
            return;
        }

        /// <summary>
        /// Parses the text reply line by line into UsersData records. The first line with exactly
        /// one '=' gives the column titles, split on '/'; each later line of the form
        /// key.N=v1/v2/... becomes one user with Index N when it has as many values as there are
        /// titles. For example, the titles UserID/Password/Enable and the line User.1=admin//True
        /// give Index 1, UserID admin, an empty Password and Enable true.
        /// </summary>
        private FunctionErrorCode ReadUsers(HttpWebResponse httpWebResponse)
        {
            try
            {
                StreamReader reader = new StreamReader(httpWebResponse.GetResponseStream());
                string strResult = reader.ReadToEnd();
                string[] lines = Regex.Split(strResult, "\r\n");
                
                List<string> columnTitle = new List<string>();

                // The list is cleared before parsing, so a reply that fails part way leaves only
                // the users read up to that point.
                device.Security.Users.Clear();

                foreach (string str in lines)
                {
                    // The whole body is compared, not the line, so only a reply that is exactly
                    // "NG" is rejected; Regex.Split always returns at least one element, so this
                    // check always runs.
                    if (strResult.Equals("NG"))
                        return FunctionErrorCode.Fail;

                    // Lines before the title line, and title candidates with no '=' or more than
                    // one, are skipped.
                    if (columnTitle.Count == 0)
                    {
                        string[] tmplist = str.Split('=');
                        if (tmplist.Length == 2)
                        {
                            tmplist = tmplist[1].Split('/');
                            foreach(string tmpstr in tmplist)
                            {
                                columnTitle.Add(tmpstr);
                            }
                        }
                    }
                    else
                    {
                        string[] tmplist = str.Split('=');
                        if (tmplist.Length == 2)
                        {
                            int nIndex = 0;
                            // Index stays 0 when the key has no dot or more than one, as in
                            // "a.b.3"; int.Parse throws on a non-number after the dot, which fails
                            // the whole read.
                            string[] tmpIndex = tmplist[0].Split('.');
                            if (tmpIndex.Length == 2)
                            {
                                nIndex = int.Parse(tmpIndex[1]);
                            }
                            tmplist = tmplist[1].Split('/');
                            // A row whose value count differs from the title count is dropped
                            // without an error.
                            if (columnTitle.Count == tmplist.Length)
                            {
                                UsersData data = new UsersData();
                                data.Index = nIndex;
                                for (int i = 0; i < columnTitle.Count; i++)
                                {
                                    // Titles are matched with Contains in this order and the first
                                    // match wins. An empty value leaves the flag unset, and a
                                    // value bool.Parse cannot read, such as "yes", throws and
                                    // fails the whole read.
                                    if (columnTitle[i].Contains("UserID"))
                                        data.UserID = tmplist[i];
                                    else
                                    if (columnTitle[i].Contains("Password"))
                                        data.Password = tmplist[i];
                                    else
                                    if (columnTitle[i].Contains("Enable"))
                                    {
                                        if (!string.IsNullOrEmpty(tmplist[i]))
                                            data.Enable = bool.Parse(tmplist[i]);
                                    }
                                    else
                                    if (columnTitle[i].Contains("VideoProfileAccess"))
                                    {
                                        if (!string.IsNullOrEmpty(tmplist[i]))
                                            data.VideoProfileAccess = bool.Parse(tmplist[i]);
                                    }
                                    else
                                    if (columnTitle[i].Contains("PTZAccess"))
                                    {
                                        if (!string.IsNullOrEmpty(tmplist[i]))
                                            data.PTZAccess = bool.Parse(tmplist[i]);
                                    }
                                    else
                                    if (columnTitle[i].Contains("AudioInAccess"))
                                    {
                                        if (!string.IsNullOrEmpty(tmplist[i]))
                                            data.AudioInAccess = bool.Parse(tmplist[i]);
                                    }
                                    else
                                    if (columnTitle[i].Contains("AudioOutAccess"))
                                    {
                                        if (!string.IsNullOrEmpty(tmplist[i]))
                                            data.AudioOutAccess = bool.Parse(tmplist[i]);
                                    }
                                    else
                                    if (columnTitle[i].Contains("AlarmOutputAccess"))
                                    {
                                        if (!string.IsNullOrEmpty(tmplist[i]))
                                            data.AlarmOutputAccess = bool.Parse(tmplist[i]);
                                    }
                                    else
                                    if (columnTitle[i].Contains("AdminAccess"))
                                    {
                                        if (!string.IsNullOrEmpty(tmplist[i]))
                                            data.AdminAccess = bool.Parse(tmplist[i]);
                                    }
                                    else
                                    if (columnTitle[i].Contains("PrivacyAreaAccess"))
                                    {
                                        if (!string.IsNullOrEmpty(tmplist[i]))
                                            data.PrivacyAreaAccess = bool.Parse(tmplist[i]);
                                    }
                                    else
                                    if (columnTitle[i].Contains("VideoProfileSettingAccess"))
                                    {
                                        if (!string.IsNullOrEmpty(tmplist[i]))
                                            data.VideoProfileSettingAccess = bool.Parse(tmplist[i]);
                                    }
                                    else
                                    if (columnTitle[i].Contains("ImageSettingAccess"))
                                    {
                                        if (!string.IsNullOrEmpty(tmplist[i]))
                                            data.ImageSettingAccess = bool.Parse(tmplist[i]);
                                    }
                                    else
                                    if (columnTitle[i].Contains("VideoSetupAccess"))
                                    {
                                        if (!string.IsNullOrEmpty(tmplist[i]))
                                            data.VideoSetupAccess = bool.Parse(tmplist[i]);
                                    }
                                    else
                                    if (columnTitle[i].Contains("FocusSetupAccess"))
                                    {
                                        if (!string.IsNullOrEmpty(tmplist[i]))
                                            data.FocusSetupAccess = bool.Parse(tmplist[i]);
                                    }
                                    else
                                    if (columnTitle[i].Contains("PlayBackAccess"))
                                    {
                                        if (!string.IsNullOrEmpty(tmplist[i]))
                                            data.PlayBackAccess = bool.Parse(tmplist[i]);
                                    }
                                }

                                // Accepted rows are appended in reply order; rows with the same
                                // index are not merged.
                                device.Security.Users.Add(data);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception returns Fail, and ResponseGetUsers then reports an empty result
                // string.
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }

        private FunctionErrorCode GetAttributes802Dot1x(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            // The attributes path asks for the InterfaceName attribute of the 802.1X section; the
            // reply is XML.
            SunapiWebRequest req = new SunapiWebRequest(device, "/stw-cgi/attributes.cgi/security/802Dot1x/view/interfacename", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(new AsyncCallback(ResponseGet802Dot1x)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        /// <summary>
        /// Handles the attributes reply. It reports "Success" when ReadDataAttribute read the
        /// reply, and "Fail" when it could not.
        /// </summary>
        private void ResponseGet802Dot1x(IAsyncResult result)
        {
            string strResult = "";
            try
            {
                HttpWebRequest httpWebRequest = result.AsyncState as HttpWebRequest;
                HttpWebResponse httpWebResponse = httpWebRequest.EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string strlocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();

                    if (strlocation.Equals(""))
                        return;

                    SunapiWebRequest req = new SunapiWebRequest(device, strlocation, true);
                    ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(new AsyncCallback(ResponseGet802Dot1x)).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }         
                Stream usl_ReadStreamRespons = httpWebResponse.GetResponseStream();
                // ReadDataAttribute updates device.Interfacename and device.InterfacenameMulti
                // before the result is reported.
                strResult = ReadDataAttribute(httpWebResponse) == FunctionErrorCode.Success ? "Success" : "Fail";
                httpWebResponse.Close();
                    
            }
            catch (WebException e)
            {
                // On a web error the reported text comes from device.StateChange with the error
                // status, in place of Success or Fail.
                strResult = device.StateChange(e.Status, "");
                callback(device, strResult, null);
                return;
            }
      
            // timeout 없이 Success로 끝나면
            callback(device, strResult, null);
            return;
        }

        /// <summary>
        /// Turns the InterfaceName attribute of the XML reply into a comma-separated list. For each
        /// parameter named InterfaceName, the first attribute of every entry below its children is
        /// appended with a comma, and the trailing comma is then removed. Entries eth0 and eth1
        /// give "eth0,eth1" with InterfacenameMulti true; a single entry eth0 gives "eth0" with
        /// false; no entries give an empty string.
        /// </summary>
        private FunctionErrorCode ReadDataAttribute(HttpWebResponse httpWebResponse)
        {
            try
            {
                Stream readStream = httpWebResponse.GetResponseStream();

                // The name is reset first, so after a failed load, or a reply without the
                // parameter, later parsing treats the device as having no interface name.
                device.Interfacename = "";

                // The element names carry no XML namespace, so they match only elements that are
                // not in a namespace.
                var videoSystemData = XDocument.Load(readStream)
                    .Descendants("parameter");
                foreach (var item in videoSystemData)
                {
                    // A parameter element without a name attribute throws a NullReferenceException
                    // here, which is reported to the caller as Fail.
                    if (item.Attribute("name").Value.Equals("InterfaceName"))
                    {
                        // FirstAttribute is the first attribute in document order; an entry with
                        // no attributes throws and fails the read.
                        foreach (var subitem in item.Elements().Descendants("entry"))
                        {
                            device.Interfacename = device.Interfacename + subitem.FirstAttribute.Value.ToString() + ",";
                        }
                        device.Interfacename = device.Interfacename.Length > 0 ? device.Interfacename.Substring(0, device.Interfacename.Length - 1) : "";
                        device.InterfacenameMulti = device.Interfacename.Contains(",");
                    }
                }
            }
            catch (System.Exception e)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        private FunctionErrorCode Get802Dot1x(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            // The reply is key=value text, which ResponseGet passes to Read802Dot1x.
            SunapiWebRequest req = new SunapiWebRequest(device, "/stw-cgi/security.cgi?msubmenu=802Dot1x&action=view", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(new AsyncCallback(ResponseGet)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        private FunctionErrorCode Set802Dot1x(RemoteDevice device, Data802Dot1x data, string CaCertName, string ClientCertName, bool OnlySetCertificateInUse)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            // Builds the plain-text set request. With OnlySetCertificateInUse only the given
            // certificate names are sent, with no Enable, credentials or InterfaceName. Otherwise
            // Enable decides: an enabled setting sends the EAPOL version, id and escaped password
            // and prefers the given certificate names over the device defaults, while a disabled
            // one sends Enable=False with the defaults only.
            string strRequest =
                "/stw-cgi/security.cgi?msubmenu=802Dot1x&action=set";
          
            CertificateCommonFunction certificateCommonFunction = new CertificateCommonFunction();
            if (OnlySetCertificateInUse)
            {
                if (!string.IsNullOrEmpty(CaCertName))
                    strRequest = strRequest + "&CACertificateInUse=" + CaCertName;

                if (!string.IsNullOrEmpty(ClientCertName))
                    strRequest = strRequest + "&ClientCertificateInUse=" + ClientCertName;
            }
            else
            {
                // Default names come from CertificateCommonFunction for this device; an empty
                // default adds no parameter.
                string DefaultCaCertName = certificateCommonFunction.GetDefaultCaCertificateName(device);
                string DefaultClientCertName = certificateCommonFunction.GetDefaultClientCertificateName(device);
                if (data.Enable)
                {
                    // Only the password is escaped, so "a&b" becomes "a%26b", while EAPOLId and
                    // the certificate names go into the URL as given. A null EAPOLPassword makes
                    // Uri.EscapeDataString throw ArgumentNullException before any request is sent.
                    strRequest = strRequest + "&Enable=True&EAPOLVersion=" + data.EAPOLVersion.ToString() + "&EAPOLId=" + data.EAPOLId + "&EAPOLPassword=" + Uri.EscapeDataString(data.EAPOLPassword);
                    if (!string.IsNullOrEmpty(CaCertName))
                        strRequest = strRequest + "&CACertificateInUse=" + CaCertName;
                    else if (!string.IsNullOrEmpty(DefaultCaCertName))
                        strRequest = strRequest + "&CACertificateInUse=" + DefaultCaCertName;

                    if (!string.IsNullOrEmpty(ClientCertName))
                        strRequest = strRequest + "&ClientCertificateInUse=" + ClientCertName;
                    else if (!string.IsNullOrEmpty(DefaultClientCertName))
                        strRequest = strRequest + "&ClientCertificateInUse=" + DefaultClientCertName;
                }
                else
                {
                    strRequest = strRequest + "&Enable=False";
                    if (!string.IsNullOrEmpty(DefaultCaCertName))
                        strRequest = strRequest + "&CACertificateInUse=" + DefaultCaCertName;
                    if (!string.IsNullOrEmpty(DefaultClientCertName))
                        strRequest = strRequest + "&ClientCertificateInUse=" + DefaultClientCertName;
                }

                // InterfaceName is added only in the full form; a request made with
                // OnlySetCertificateInUse carries none.
                if (interfaceName != "")
                {
                    strRequest = strRequest + "&InterfaceName=" + interfaceName;
                }
            }

            // ResponseSet reads the reply and reports "Success" or "Fail", with the interface name
            // added when the reply URI contains one of the names in device.Interfacename.
            SunapiWebRequest req = new SunapiWebRequest(device, strRequest, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(
                    req.BeginGetResponse(new AsyncCallback(ResponseSet)).AsyncWaitHandle,
                    Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        /// <summary>
        /// Builds the set request for devices that take the EAPOL password encrypted. Unlike
        /// Set802Dot1x, InterfaceName is added first and in every form, EAPOLType is sent, and each
        /// certificate parameter is sent only when the device's attributes say that certificate can
        /// be set in use.
        /// </summary>
        private FunctionErrorCode SetEncrypted802Dot1x(RemoteDevice device, Data802Dot1x data, string CaCertName, string ClientCertName, bool OnlySetCertificateInUse)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            SunapiWebRequest req;
            CertificateCommonFunction certificateCommonFunction = new CertificateCommonFunction();

            string strRequest =
                "/stw-cgi/security.cgi?msubmenu=802Dot1x&action=set";

            // IsNullOrEmpty here means a null interface name adds nothing.
            if (!string.IsNullOrEmpty(interfaceName))
            {
                strRequest = strRequest + "&InterfaceName=" + interfaceName;
            }

            // This form sends no Enable, no credentials and no body, only the supported
            // certificate names that were given.
            if (OnlySetCertificateInUse)
            {
                if((device.SecurityAttributes.Attribute802Dot1x.IsCACertificateInUse == true) && (!string.IsNullOrEmpty(CaCertName)))
                    strRequest = strRequest + "&CACertificateInUse=" + CaCertName;

                if((device.SecurityAttributes.Attribute802Dot1x.IsClientCertificateInUse == true) && !string.IsNullOrEmpty(ClientCertName))
                    strRequest = strRequest + "&ClientCertificateInUse=" + ClientCertName;

                req = new SunapiWebRequest(device, strRequest, false);
            }
            else
            {
                // The flag is read again from the device; when it is true the request carries
                // IsEAPOLPasswordEncrypted=True and the password travels in the body.
                if (device.SecurityAttributes.Attribute802Dot1x.IsEAPOLPasswordEncrypted == true)
                {
                    string DefaultCaCertName = certificateCommonFunction.GetDefaultCaCertificateName(device);
                    string DefaultClientCertName = certificateCommonFunction.GetDefaultClientCertificateName(device);
                    if (data.Enable)
                    {
                        // data.Enable.ToString() gives "True" or "False"; EAPOLType and EAPOLId
                        // are appended as given.
                        strRequest = strRequest + "&Enable=" + data.Enable.ToString() + "&EAPOLVersion=" + data.EAPOLVersion.ToString() + "&EAPOLType=" + data.EAPOLType + "&EAPOLId=" + data.EAPOLId + "&IsEAPOLPasswordEncrypted=" + "True";
                        if (device.SecurityAttributes.Attribute802Dot1x.IsCACertificateInUse == true)
                        {
                            if (!string.IsNullOrEmpty(CaCertName))
                                strRequest = strRequest + "&CACertificateInUse=" + CaCertName;
                            else if (!string.IsNullOrEmpty(DefaultCaCertName))
                                strRequest = strRequest + "&CACertificateInUse=" + DefaultCaCertName;
                        }
                        if (device.SecurityAttributes.Attribute802Dot1x.IsClientCertificateInUse == true)
                        {
                            if (!string.IsNullOrEmpty(ClientCertName))
                                strRequest = strRequest + "&ClientCertificateInUse=" + ClientCertName;
                            else if (!string.IsNullOrEmpty(DefaultClientCertName))
                                strRequest = strRequest + "&ClientCertificateInUse=" + DefaultClientCertName;
                        }
                    }
                    else
                    {
                        // A disabled setting still sends the version, type and id, and uses only
                        // the default certificate names, ignoring the names passed in.
                        strRequest = strRequest + "&Enable=" + data.Enable.ToString() + "&EAPOLVersion=" + data.EAPOLVersion.ToString() + "&EAPOLType=" + data.EAPOLType + "&EAPOLId=" + data.EAPOLId + "&IsEAPOLPasswordEncrypted=" + "True";
                        if (device.SecurityAttributes.Attribute802Dot1x.IsCACertificateInUse == true)
                        {
                            if (!string.IsNullOrEmpty(DefaultCaCertName))
                                strRequest = strRequest + "&CACertificateInUse=" + DefaultCaCertName;
                        }
                        if (device.SecurityAttributes.Attribute802Dot1x.IsClientCertificateInUse == true)
                        {
                            if (!string.IsNullOrEmpty(DefaultClientCertName))
                                strRequest = strRequest + "&ClientCertificateInUse=" + DefaultClientCertName;
                        }
                    }

                    // password encrypted
                    Encription enc = new Encription("");
                    // The password is encrypted with the device's RSA key whether Enable is true
                    // or false, and the UTF-8 byte count is passed to the request before the body
                    // is attached.
                    string usl_EncryptData = enc.EncryptPW(data.EAPOLPassword, device.PasswordRsaKey);
                    byte[] usl_ByteData2 = Encoding.UTF8.GetBytes(usl_EncryptData);
                    req = new SunapiWebRequest(device, strRequest, usl_ByteData2.Length, false);
                    req.SetRequestStream(new byte[][] { usl_ByteData2 });
                }
                else
                {
                    // Without encryption the password is escaped into the query string, and
                    // certificate names are sent only when given and supported; defaults are not
                    // used in this form.
                    strRequest = strRequest + "&Enable=" + data.Enable.ToString() + "&EAPOLVersion=" + data.EAPOLVersion.ToString() + "&EAPOLType=" + data.EAPOLType + "&EAPOLId=" + data.EAPOLId + "&EAPOLPassword=" + Uri.EscapeDataString(data.EAPOLPassword);
                    if ((device.SecurityAttributes.Attribute802Dot1x.IsCACertificateInUse == true) && !string.IsNullOrEmpty(CaCertName))
                        strRequest = strRequest + "&CACertificateInUse=" + CaCertName;

                    if ((device.SecurityAttributes.Attribute802Dot1x.IsClientCertificateInUse == true) && !string.IsNullOrEmpty(ClientCertName))
                        strRequest = strRequest + "&ClientCertificateInUse=" + ClientCertName;

                    req = new SunapiWebRequest(device, strRequest, false);
                }
            }

            // A WebException while starting returns LoginFail; otherwise the outcome comes through
            // ResponseSet.
            try
            {
                ThreadPool.RegisterWaitForSingleObject(
                    req.BeginGetResponse(new AsyncCallback(ResponseSet)).AsyncWaitHandle,
                    Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        private FunctionErrorCode SetSslPolicy(RemoteDevice device, string policy, string certificateInUse)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            // Parameters are collected without the path so the full URL can also be logged; for
            // example, policy HTTPSPublic, interface eth0 and no certificate give
            // "&Policy=HTTPSPublic&InterfaceName=eth0".
            string strRequest = "";
            if (!string.IsNullOrEmpty(policy))
            {
                strRequest = strRequest + "&Policy=" + policy;
                // Stored so that ReadCgiResult can set device.Network.IsHttp and IsHttps once the
                // device answers OK; an empty policy keeps the previously stored value.
                this.policy = policy;
            }
            
            if (interfaceName != "")
            {
                strRequest = strRequest + "&InterfaceName=" + interfaceName;
            }
            // CertificateInUse is sent only when the device reports a certificate limit above 0
            // and a name was given; with no limit value it is never sent.
            if (device.Attributes.Security.Limit.MaxCertificates != null)
            {
                if (device.Attributes.Security.Limit.MaxCertificates.Value > 0 && !string.IsNullOrEmpty(certificateInUse))
                {
                    strRequest = strRequest + "&CertificateInUse=" + certificateInUse;
                }
            }
            
            SunapiWebRequest req = new SunapiWebRequest(device, "/stw-cgi/security.cgi?msubmenu=ssl&action=set" + strRequest, false);
            Console.WriteLine("[SetSslPolicy] Url : /stw-cgi/security.cgi?msubmenu=ssl&action=set" + strRequest);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(
                    req.BeginGetResponse(new AsyncCallback(ResponseSet)).AsyncWaitHandle,
                    Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }
        
            return result;
        }

        private FunctionErrorCode Delete802Dot1xCertificate(RemoteDevice device, string certificate)
        {
            
            FunctionErrorCode result = FunctionErrorCode.Success;

            string strRequest = "";
            if (interfaceName != "")
            {
                strRequest = strRequest + "&InterfaceName=" + interfaceName;
            }
            // A WebException while starting returns Fail here, not LoginFail as in the set
            // methods; the reply goes to ResponseSet.
            SunapiWebRequest req = new SunapiWebRequest(device, "/stw-cgi/security.cgi?msubmenu=802Dot1x&action=remove&CertificateType=" + certificate + strRequest, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(
                    req.BeginGetResponse(new AsyncCallback(ResponseSet)).AsyncWaitHandle,
                    Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                return FunctionErrorCode.Fail;
            }
            return result;
        }

        private FunctionErrorCode DeleteCACertificate(RemoteDevice device, string certName)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            // The name is appended unescaped, and the interface name stored by the public method
            // is not part of this URL.
            SunapiWebRequest req = new SunapiWebRequest(device, "/stw-cgi/security.cgi?msubmenu=cacertificate&action=remove" + "&CertificateName=" + certName, false);
            Console.WriteLine(device.Network.IPAddress + " :: /stw-cgi/security.cgi?msubmenu=cacertificate&action=remove&CertificateName=" + certName);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(
                    req.BeginGetResponse(new AsyncCallback(ResponseSet)).AsyncWaitHandle,
                    Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                return FunctionErrorCode.Fail;
            }
            return result;
        }

        private FunctionErrorCode Install802Dot1xCertificate()
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            string strResult = "";
           
            try
            {
                // The request and its body are built inside the try, but only a WebException is
                // caught. A protocol error calls back "Not Supported", and any other web error
                // calls back the text from device.StateChange. Success is returned in both cases
                // because the callback already carries the result, while a missing certificate
                // file throws out to the caller.
                ThreadPool.RegisterWaitForSingleObject(
                    MakeSend802Dot1xCerificate(false).BeginGetResponse(new AsyncCallback(ResponseInstall802Dot1xCertificate)).AsyncWaitHandle,
                    Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                if (e.Status.Equals(WebExceptionStatus.ProtocolError))
                {
                    strResult = "Not Supported";
                }
                else
                {
                    strResult = device.StateChange(e.Status, "");
                }

                callback(device, strResult, null);
            }
            return result;
        }

        private FunctionErrorCode InstallNewCACertificate()
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            string strResult = "";

            try
            {
                // Start-up is handled as in Install802Dot1xCertificate, with the certificate-only
                // body built by MakeSendNewCACerificate.
                ThreadPool.RegisterWaitForSingleObject(
                MakeSendNewCACerificate(false).BeginGetResponse(new AsyncCallback(ResponseInstallNewCACertificate)).AsyncWaitHandle,
                Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                if (e.Status.Equals(WebExceptionStatus.ProtocolError))
                {
                    strResult = "Not Supported";
                }
                else
                {
                    strResult = device.StateChange(e.Status, "");
                }

                callback(device, strResult, null);
            }
            return result;
        }

        /// <summary>
        /// Reports the install result through ReadCgiResult, so the text can be "Success,eth0" when
        /// the reply URI names one of device.Interfacename; an HTTP error gives "Fail" and other
        /// web errors an empty string.
        /// </summary>
        public void ResponseInstall802Dot1xCertificate(IAsyncResult result)
        {
            string strResult = "";
            try
            {
                HttpWebRequest httpWebRequest = result.AsyncState as HttpWebRequest;
                HttpWebResponse httpWebResponse = httpWebRequest.EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode ||
                    HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string strlocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();

                    if (strlocation.Equals(""))
                        return;

                    // A redirect rebuilds the whole upload, reading the certificate file again,
                    // instead of reusing the first request.
                    ThreadPool.RegisterWaitForSingleObject(
                        MakeSend802Dot1xCerificate(false, strlocation).BeginGetResponse(
                            new AsyncCallback(ResponseInstall802Dot1xCertificate)).
                            AsyncWaitHandle,
                        Timeout, null, 25000, true);
                    return;
                }

                ReadCgiResult(httpWebResponse, out strResult);
                httpWebResponse.Close();
            }
            catch (WebException e)
            {
                if (e.Status.Equals(WebExceptionStatus.ProtocolError))
                    strResult = "Fail";

                callback(device, strResult, null);
                return;
            }
            // timeout 없이 Success로 끝나면
            callback(device, strResult, null);
            return;
        }

        /// <summary>
        /// Handles CA upload replies the same way as the 802.1X upload handler, with the text
        /// coming from ReadCgiResult.
        /// </summary>
        public void ResponseInstallNewCACertificate(IAsyncResult result)
        {
            string strResult = "";
            try
            {
                HttpWebRequest httpWebRequest = result.AsyncState as HttpWebRequest;
                HttpWebResponse httpWebResponse = httpWebRequest.EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string strlocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();

                    if (strlocation.Equals(""))
                        return;

                    // The redirect re-upload here is built with the CA certificate request
                    // builder and reports back to this same handler.
                    ThreadPool.RegisterWaitForSingleObject(
                        MakeSendNewCACerificate(false, strlocation).BeginGetResponse(
                            new AsyncCallback(ResponseInstallNewCACertificate)).
                            AsyncWaitHandle,
                        Timeout, null, 25000, true);
                    return;
                }

                // ReadCgiResult also applies the stored policy to device.Network on an OK reply
                // that matched no interface, even though this reply answers a CA upload.
                ReadCgiResult(httpWebResponse, out strResult);
                httpWebResponse.Close();
            }
            catch (WebException e)
            {
                if (e.Status.Equals(WebExceptionStatus.ProtocolError))
                    strResult = "Fail";

                callback(device, strResult, null);
                return;
            }
            // timeout 없이 Success로 끝나면
            callback(device, strResult, null);
            return;
        }

        private FunctionErrorCode DeleteCertificateSsl(RemoteDevice device, string fileName)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            // Both parameters are optional; for example, file "server" with an empty interface
            // gives "...&action=remove&PublicCertificateName=server".
            string strRequest = "";
            if (!string.IsNullOrEmpty(fileName))
            {
                strRequest = strRequest + "&PublicCertificateName=" + fileName;
            }
            if (interfaceName != "")
            {
                strRequest = strRequest + "&InterfaceName=" + interfaceName;
            }

            SunapiWebRequest req = new SunapiWebRequest(device, "/stw-cgi/security.cgi?msubmenu=ssl&action=remove" + strRequest, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(
                    req.BeginGetResponse(new AsyncCallback(ResponseDeleteCertificateSsl)).AsyncWaitHandle,
                    Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                return FunctionErrorCode.Fail;
            }
            return result;
        }

        private FunctionErrorCode InstallCertificateSsl()
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            string strResult = "";

            try
            {
                // MakeSendCerificate reads both the certificate file and the key file before the
                // request starts; web errors at start-up are reported through the callback as in
                // the other install methods.
                ThreadPool.RegisterWaitForSingleObject(
                    MakeSendCerificate(false).BeginGetResponse(new AsyncCallback(ResponseInstallCertificateSsl)).AsyncWaitHandle,
                    Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                if (e.Status.Equals(WebExceptionStatus.ProtocolError))
                {
                    strResult = "Not Supported";
                }
                else
                {
                    strResult = device.StateChange(e.Status, "");
                }

                callback(device, strResult, null);
            }

            return result;
        }

        public void ResponseInstallCertificateSsl(IAsyncResult result)
        {
            string strResult = "";
            try
            {
                HttpWebRequest httpWebRequest = result.AsyncState as HttpWebRequest;
                HttpWebResponse httpWebResponse = httpWebRequest.EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode ||
                    HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string strlocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();

                    if (strlocation.Equals(""))
                        return;

                    // Here the retry is built with bRedirect true, so MakeSendCerificate sends the
                    // rebuilt body to the location the device gave instead of the install URL.
                    ThreadPool.RegisterWaitForSingleObject(
                        MakeSendCerificate(true, strlocation).BeginGetResponse(
                            new AsyncCallback(ResponseInstallCertificateSsl)).
                            AsyncWaitHandle,
                        Timeout, null, 25000, true);
                    return;
                }

                ReadCgiResult(httpWebResponse, out strResult);
                httpWebResponse.Close();
            }
            catch (WebException e)
            {
                if (e.Status.Equals(WebExceptionStatus.ProtocolError))
                    strResult = "Fail";

                callback(device, strResult, null);
                return;
            }

            callback(device, strResult, null);
            return;
        }

        public void ResponseDeleteCertificateSsl(IAsyncResult result)
        {
            string strResult = "";
            try
            {
                HttpWebRequest httpWebRequest = result.AsyncState as HttpWebRequest;
                HttpWebResponse httpWebResponse = httpWebRequest.EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string strlocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();

                    if (strlocation.Equals(""))
                        return;

                    // The redirected request carries no body, just as the original remove request
                    // carried none.
                    SunapiWebRequest req = new SunapiWebRequest(device, strlocation, true);
                    ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(new AsyncCallback(ResponseDeleteCertificateSsl)).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }

                ReadCgiResult(httpWebResponse, out strResult);
                httpWebResponse.Close();
            }
            catch (WebException e)
            {
                if (e.Status.Equals(WebExceptionStatus.ProtocolError))
                    strResult = "Fail";

                callback(device, strResult, null);
                return;
            }

            callback(device, strResult, null);
            return;
        }

        /// <summary>
        /// Reports "Success" when Read802Dot1x parsed the reply; a parse failure leaves an empty
        /// string, and only an HTTP error status gives "Fail".
        /// </summary>
        public void ResponseGet(IAsyncResult result)
        {
            string strResult = "";
            try
            {
                HttpWebRequest httpWebRequest = result.AsyncState as HttpWebRequest;
                HttpWebResponse httpWebResponse = httpWebRequest.EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string strlocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();

                    if (strlocation.Equals(""))
                        return;

                    SunapiWebRequest req = new SunapiWebRequest(device, strlocation, true);
                    ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(new AsyncCallback(ResponseGet)).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }
                FunctionErrorCode usl_errorcode = Read802Dot1x(httpWebResponse);
                if (usl_errorcode.Equals(FunctionErrorCode.Success))
                    strResult = "Success";

                httpWebResponse.Close();

            }
            catch (WebException e)
            {
                if (e.Status.Equals(WebExceptionStatus.ProtocolError))
                    strResult = "Fail";

                callback(device, strResult, null);
                return;
            }
            callback(device, strResult, null);
            return;
        }

        /// <summary>
        /// Reply handler for the 802.1X set, the SSL policy set and the 802.1X and CA certificate
        /// removals; the result text comes from ReadCgiResult.
        /// </summary>
        public void ResponseSet(IAsyncResult result)
        {
            HttpWebResponse httpWebResponse = null;
            string strResult = "";
            try
            {
                HttpWebRequest httpWebRequest = result.AsyncState as HttpWebRequest;
                httpWebResponse = httpWebRequest.EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string strlocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();

                    if (strlocation.Equals(""))
                        return;

                    SunapiWebRequest req = new SunapiWebRequest(device, strlocation, true);
                    ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(new AsyncCallback(ResponseSet)).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }

                ReadCgiResult(httpWebResponse, out strResult);
                httpWebResponse.Close();
                
            }
            catch (WebException e)
            {
                Console.WriteLine("IP : " + device.Network.IPAddress + " SSL Set Error : " + e.Message);
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }

                // An HTTP error status reports its HttpStatusCode name, such as
                // "ServiceUnavailable" for 503, with no interface object; the two branches differ
                // only in what they log.
                if (e.Status == WebExceptionStatus.ProtocolError)
                {
                    using (HttpWebResponse statusCode = (HttpWebResponse)e.Response)
                    if (statusCode.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable)
                    {
                        Console.WriteLine(device.Network.IPAddress + " :: 503Error");

                        strResult = statusCode.StatusCode.ToString();
                        callback(device, strResult, null);
                        return;
                    }
                    else
                    {
                        Console.WriteLine(string.Format("{0} :: Error : {1}", device.Network.IPAddress, statusCode.StatusCode));
                        strResult = statusCode.StatusCode.ToString();
                        callback(device, strResult, null);
                        return;
                    }
                }

                if (e.Status.Equals(WebExceptionStatus.ProtocolError))
                    strResult = "Fail";

                // Other web failures report an empty string, and pass the stored interface name as
                // the third callback argument when one is set, so the caller can tell which
                // interface failed.
                if (string.IsNullOrEmpty(interfaceName))
                    callback(device, strResult, null);
                else
                    callback(device, strResult, interfaceName);
                return;
            }

            // On success any interface is already inside the text, as in "Success,eth0", so the
            // third argument is null.
            callback(device, strResult, null);
            return;
        }

        /// <summary>
        /// Parses the key=value reply into device.Security. When device.Interfacename lists several
        /// names, each InterfaceName= line creates or selects an entry in Data802Dot1xList and the
        /// following keys fill that entry; otherwise they fill the single Data802Dot1x. For
        /// example, with "eth0,eth1" the lines InterfaceName=eth0, Enable=True, InterfaceName=eth1,
        /// Enable=False give eth0 enabled and eth1 disabled.
        /// </summary>
        private FunctionErrorCode Read802Dot1x(HttpWebResponse httpWebResponse)
        {
            try
            {
                StreamReader reader = new StreamReader(httpWebResponse.GetResponseStream());
                string strResult = reader.ReadToEnd();
                string[] lines = Regex.Split(strResult, "\r\n");

                // Channel-scoped lines such as "Channel.0.Enable=True" set the top-level Enable. The
                // same line then also reaches the Contains("Enable=") branch below, which reads the
                // value after "Enable=".
                Regex regex = new Regex("Channel[.](?<channel>\\w+)[.](?<name>.+)[=](?<result>.+)");

                // Derived from the list that ReadDataAttribute stored, so the interface attributes
                // should be read first; with one name or none, every value lands in Data802Dot1x.
                bool isMulti = device.Interfacename.Contains(",");
                string strAttName = "";
                // Only the per-interface list is cleared; fields of Data802Dot1x that the reply
                // omits keep their earlier values.
                device.Security.Data802Dot1xList.Clear();
                foreach (string str in lines)
                {
                    // As in ReadUsers, only a body that is exactly "NG" fails here.
                    if (strResult.Equals("NG"))
                        return FunctionErrorCode.Fail;

                    Match match = regex.Match(str);
                    if (match.Success)
                    {
                        // int.Parse throws when the channel part is not a number, and bool.Parse
                        // throws when the value is not true or false; either one fails the whole
                        // read.
                        int channel = int.Parse(match.Groups["channel"].Value);
                        string name = match.Groups["name"].Value;
                        string value = match.Groups["result"].Value;

                        if (name == "Enable")
                            device.Security.Data802Dot1x.Enable = bool.Parse(value);
                    }
                    // Order matters because matching uses Contains: each line fills at most one
                    // field, the first in this chain whose key text it contains.
                    if (str.Contains("InterfaceName="))
                    {
                        // Cutting at the key length assumes the line starts with the key, so
                        // "InterfaceName=eth1" gives "eth1"; strAttName then routes the following
                        // lines until the next InterfaceName line.
                        strAttName = str.Substring("InterfaceName=".Length);
                        if (isMulti)
                        {
                            Data802Dot1x data = new Data802Dot1x();
                            data.Interfacename = strAttName;
                            // A repeated interface name keeps its first entry, and the later keys
                            // update that same entry.
                            if (!device.Security.Data802Dot1xList.ContainsKey(strAttName))
                            {
                                device.Security.Data802Dot1xList.Add(strAttName, data);
                            }
                        }
                        else
                        {
                            device.Security.Data802Dot1x.InterfaceName = strAttName;
                        }
                    }
                    else if (str.Contains("Enable="))
                    {
                        // Only Enable is cut at IndexOf, so prefixed keys such as
                        // Channel.0.Enable=True also parse; Convert.ToBoolean throws on any text
                        // other than true or false in any case.
                        if (device.Security.Data802Dot1xList.ContainsKey(strAttName))
                            device.Security.Data802Dot1xList[strAttName].Enable = Convert.ToBoolean(str.Substring(str.IndexOf("Enable=") + "Enable=".Length));
                        else
                        device.Security.Data802Dot1x.Enable = Convert.ToBoolean(str.Substring(str.IndexOf("Enable=") + "Enable=".Length));
                    }
                    else if (str.Contains("EAPOLType="))
                    {
                        if (device.Security.Data802Dot1xList.ContainsKey(strAttName))
                            device.Security.Data802Dot1xList[strAttName].EAPOLType = str.Substring("EAPOLType=".Length);
                        else
                        device.Security.Data802Dot1x.EAPOLType = str.Substring("EAPOLType=".Length);
                    }
                    else if (str.Contains("Status="))
                    {
                        if (device.Security.Data802Dot1xList.ContainsKey(strAttName))
                            device.Security.Data802Dot1xList[strAttName].Status = str.Substring("Status=".Length);
                        else
                        device.Security.Data802Dot1x.Status = str.Substring("Status=".Length);
                    }
                    else if (str.Contains("CACertificateInstalled="))
                    {
                        // The Installed flags also go through Convert.ToBoolean, so an unexpected
                        // value stops the read with Fail and the rest of the reply is not applied.
                        if (device.Security.Data802Dot1xList.ContainsKey(strAttName))
                            device.Security.Data802Dot1xList[strAttName].CACertificateInstalled = Convert.ToBoolean(str.Substring("CACertificateInstalled=".Length));
                        else
                        device.Security.Data802Dot1x.CACertificateInstalled = Convert.ToBoolean(str.Substring("CACertificateInstalled=".Length));
                    }
                    else if (str.Contains("ClientCertificateInstalled="))
                    {
                        if (device.Security.Data802Dot1xList.ContainsKey(strAttName))
                            device.Security.Data802Dot1xList[strAttName].ClientCertificateInstalled = Convert.ToBoolean(str.Substring("ClientCertificateInstalled=".Length));
                        else
                        device.Security.Data802Dot1x.ClientCertificateInstalled = Convert.ToBoolean(str.Substring("ClientCertificateInstalled=".Length));
                    }
                    else if (str.Contains("ClientPrivateKeyInstalled="))
                    {
                        if (device.Security.Data802Dot1xList.ContainsKey(strAttName))
                            device.Security.Data802Dot1xList[strAttName].ClientPrivateKeyInstalled = Convert.ToBoolean(str.Substring("ClientPrivateKeyInstalled=".Length));
                        else
                        device.Security.Data802Dot1x.ClientPrivateKeyInstalled = Convert.ToBoolean(str.Substring("ClientPrivateKeyInstalled=".Length));
                    }
                    else if (str.Contains("ClientCertificateInUse="))
                    {
                        if (device.Security.Data802Dot1xList.ContainsKey(strAttName))
                            device.Security.Data802Dot1xList[strAttName].ClientCertificateInUse = str.Substring("ClientCertificateInUse=".Length);
                        else
                        device.Security.Data802Dot1x.ClientCertificateInUse = str.Substring("ClientCertificateInUse=".Length);
                    }
                    else if (str.Contains("CACertificateInUse="))
                    {
                        if (device.Security.Data802Dot1xList.ContainsKey(strAttName))
                            device.Security.Data802Dot1xList[strAttName].CACertificateInUse = str.Substring("CACertificateInUse=".Length);
                        else
                        device.Security.Data802Dot1x.CACertificateInUse = str.Substring("CACertificateInUse=".Length);
                    }
                    else if (str.Contains("EAPOLVersion="))
                    {
                        if (device.Security.Data802Dot1xList.ContainsKey(strAttName))
                            device.Security.Data802Dot1xList[strAttName].EAPOLVersion = str.Substring("EAPOLVersion=".Length);
                        else
                        device.Security.Data802Dot1x.EAPOLVersion = str.Substring("EAPOLVersion=".Length);
                    }
                    else if (str.Contains("EAPOLId="))
                    {
                        if (device.Security.Data802Dot1xList.ContainsKey(strAttName))
                            device.Security.Data802Dot1xList[strAttName].EAPOLId = str.Substring("EAPOLId=".Length);
                        else
                        device.Security.Data802Dot1x.EAPOLId = str.Substring("EAPOLId=".Length);
                    }
                    else if (str.Contains("EAPOLPassword="))
                    {
                        if (device.Security.Data802Dot1xList.ContainsKey(strAttName))
                            device.Security.Data802Dot1xList[strAttName].EAPOLPassword = str.Substring("EAPOLPassword=".Length);
                        else
                        device.Security.Data802Dot1x.EAPOLPassword = str.Substring("EAPOLPassword=".Length);
                    }
                    else if (str.Contains("IsPasswordSet="))
                    {
                        if (device.Security.Data802Dot1xList.ContainsKey(strAttName))
                            device.Security.Data802Dot1xList[strAttName].IsPasswordSet = Convert.ToBoolean(str.Substring("IsPasswordSet=".Length));
                        else
                        device.Security.Data802Dot1x.IsPasswordSet = Convert.ToBoolean(str.Substring("IsPasswordSet=".Length));
                    }
                    else if (str.Contains("CACertificateName="))
                    {
                        if (device.Security.Data802Dot1xList.ContainsKey(strAttName))
                            device.Security.Data802Dot1xList[strAttName].CACertificateName = str.Substring("CACertificateName=".Length);
                        else
                        device.Security.Data802Dot1x.CACertificateName = str.Substring("CACertificateName=".Length);
                    }
                    else if (str.Contains("ClientCertificateName="))
                    {
                        if (device.Security.Data802Dot1xList.ContainsKey(strAttName))
                            device.Security.Data802Dot1xList[strAttName].ClientCertificateName = str.Substring("ClientCertificateName=".Length);
                        else
                        device.Security.Data802Dot1x.ClientCertificateName = str.Substring("ClientCertificateName=".Length);
                    }
                    else if (str.Contains("ClientPrivateKeyName="))
                    {
                        if (device.Security.Data802Dot1xList.ContainsKey(strAttName))
                            device.Security.Data802Dot1xList[strAttName].ClientPrivateKeyName = str.Substring("ClientPrivateKeyName=".Length);
                        else
                        device.Security.Data802Dot1x.ClientPrivateKeyName = str.Substring("ClientPrivateKeyName=".Length);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception returns Fail and leaves the fields set so far in place;
                // ResponseGet then reports an empty string.
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Turns a set or install reply into the callback text. The interface is the last name from
        /// device.Interfacename found anywhere in the response URI, and the body counts as success
        /// when its first two characters are "OK". For example, with "eth0,eth1" and a URI
        /// containing InterfaceName=eth1, an OK body gives "Success,eth1" and any other body gives
        /// "Fail,eth1".
        /// </summary>
        private FunctionErrorCode ReadCgiResult(HttpWebResponse httpWebResponse, out string strResult)
        {
            strResult = "";
            string strInterfaceName = "";
            // When no names are known the result never carries an interface, and an OK reply then
            // applies the stored policy.
            if (device.Interfacename != "")
            {
                string[] interfacenames = device.Interfacename.Split(',');
                foreach (string interfacename in interfacenames)
                {
                    // ResponseUri is the address that produced this response, and the match is a
                    // plain substring test, so a name such as eth1 also matches a URI containing
                    // eth10.
                    if (httpWebResponse.ResponseUri.ToString().Contains(interfacename))
                    {
                        strInterfaceName = interfacename;
                    }
                }
            }
            try
            {
                StreamReader reader = new StreamReader(httpWebResponse.GetResponseStream());
                string strResult2 = reader.ReadToEnd();
                // OK 나 NG 로 시작하니까 일단은 대충 2 byte만 읽어서 처리
                string strResult3 = strResult2.Substring(0, 2);

                if (strResult3.Equals("OK"))
                {
                    // The network flags change only when no interface matched; an
                    // interface-specific success leaves device.Network as it was.
                    if (strInterfaceName != "")
                    {
                        strResult = "Success," + strInterfaceName;
                    }
                    else
                    {
                        strResult = "Success";
                        // Policies with both HTTP and HTTPS set both flags, the HTTPS-only
                        // policies clear IsHttp, and "HTTP" clears IsHttps; a null or unknown
                        // policy matches no case and changes nothing.
                        switch (policy)
                        {
                            case "HTTPandHTTPSPublic":
                            case "HTTPandHTTPSProprietary":
                                device.Network.IsHttp = true;
                                device.Network.IsHttps = true;
                                break;
                            case "HTTPSPublic":
                            case "HTTPSProprietary":
                                device.Network.IsHttp = false;
                                device.Network.IsHttps = true;
                                break;
                            case "HTTP":
                                device.Network.IsHttp = true;
                                device.Network.IsHttps = false;
                                break;
                        }
                    }
                }
                else
                {
                    if (strInterfaceName != "")
                    {
                        strResult = "Fail," + strInterfaceName;
                    }
                    else
                    {
                        strResult = "Fail";
                    }
                }
            }
            catch (Exception e)
            {
                if (strInterfaceName != "")
                {
                    strResult = "Fail," + strInterfaceName;
                }
                else
                {
                    strResult = "Fail";
                }
                // A read failure, including a short body, gives "Fail" or "Fail,eth0", the same
                // text as a rejected request.
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Builds the SSL install request: the SetHTTPSData XML with certificate and key is
        /// percent-encoded and sent as the body. Percent-encoding leaves only ASCII characters, so
        /// Encoding.ASCII keeps every byte and the length passed to the request matches the body.
        /// </summary>
        private SunapiWebRequest MakeSendCerificate(bool bRedirect, string strlocation = "")
        {
            // xml request body
            string strRequest = EscapeUriDataStringRfc3986(MakeXmlCertificate());
            byte[] usl_ByteData = Encoding.ASCII.GetBytes(strRequest);
            string uri = "/stw-cgi/security.cgi?msubmenu=ssl&action=install";
            // InterfaceName goes only into the install URL; a redirect retry uses the location
            // exactly as the device gave it.
            if (interfaceName != "")
            {
                uri = uri + "&InterfaceName=" + interfaceName;
            }
            // new webrequest; a redirect retry goes to the location the device gave
            SunapiWebRequest req = new SunapiWebRequest(device, bRedirect ? strlocation : uri, usl_ByteData.Length, bRedirect);
            req.SetRequestStream(new byte[][] { usl_ByteData });

            return req;
        }

        /// <summary>
        /// Builds the 802.1X install request from MakeXml802Dot1xCertificate, percent-encoded into
        /// an ASCII body in the same way as MakeSendCerificate.
        /// </summary>
        private SunapiWebRequest MakeSend802Dot1xCerificate(bool bRedirect, string strlocation = "")
        {
            // xml request body
            string strRequest = EscapeUriDataStringRfc3986(MakeXml802Dot1xCertificate());
            byte[] usl_ByteData = Encoding.ASCII.GetBytes(strRequest);
            string uri = "/stw-cgi/security.cgi?msubmenu=802Dot1x&action=install";
            if (interfaceName != "")
            {
                uri = uri + "&InterfaceName=" + interfaceName;
            }
            // Devices that require a certificate name get the file name without its extension, so
            // a path ending in client.pem adds CertificateName=client; a path with no dot adds
            // nothing.
            if (device.IsRequiredCertificateName)
            {
                if (certFilePath.Contains("."))
                {
                    string fileName = Path.GetFileNameWithoutExtension(certFilePath);
                    uri = uri + "&CertificateName=" + fileName;
                }
            }

            // new webrequest
            SunapiWebRequest req = new SunapiWebRequest(device, uri, usl_ByteData.Length, bRedirect);
            req.SetRequestStream(new byte[][] { usl_ByteData });

            return req;
        }

        /// <summary>
        /// Percent-encodes a value for the request body: Uri.EscapeDataString runs first, then each
        /// of ! * ' ( ) still present is replaced by its Uri.HexEscape form, so '(' becomes %28 and
        /// '!' becomes %21. No escape sequence contains these characters, so running the
        /// replacement after escaping never double-encodes anything.
        /// </summary>
        internal static string EscapeUriDataStringRfc3986(string value)
        {
            var escaped = new StringBuilder(Uri.EscapeDataString(value));

            for (var i = 0; i < UriRfc3986CharsToEscape.Length; i++)
            {
                escaped.Replace(UriRfc3986CharsToEscape[i], Uri.HexEscape(UriRfc3986CharsToEscape[i][0]));
            }
            return escaped.ToString();
        }

        /// <summary>
        /// Builds the CA install request: the certificate-only SetHTTPSData XML, percent-encoded
        /// into an ASCII body and sent to the cacertificate install URL with no interface name.
        /// </summary>
        private SunapiWebRequest MakeSendNewCACerificate(bool bRedirect, string strlocation = "")
        {
            // xml request body
            string strRequest = EscapeUriDataStringRfc3986(MakeXmlCertificate(true));
            byte[] usl_ByteData = Encoding.ASCII.GetBytes(strRequest);
            string uri = "/stw-cgi/security.cgi?msubmenu=cacertificate&action=install";

            // new webrequest
            SunapiWebRequest req = new SunapiWebRequest(device, uri, usl_ByteData.Length, bRedirect);
            req.SetRequestStream(new byte[][] { usl_ByteData });
            return req;
        }

        private string MakeXml802Dot1xCertificate()
        {
            // load binary certificate file
            FileStream fileStream = new FileStream(certFilePath, FileMode.Open, FileAccess.Read);
            // The file is read into a buffer of the file's full length and closed before the XML
            // is built.
            byte[] CertFile = new byte[fileStream.Length];
            fileStream.Read(CertFile, 0, (int)fileStream.Length);
            fileStream.Close();

            // convert certificate data to String
            string strCertData = Encoding.UTF8.GetString(CertFile);
            // data xml
            string elementPublicCertType = MakeXmlTypeHeader("PublicCertType", certName);
            // The certName field fills both PublicCertType and, with ".crt" added,
            // CertificateName; certificate text is inserted unescaped.
            string elementCertNameData = MakeXmlTypeHeader("CertificateName", certName + ".crt");
            // CertLength is the file's byte count, not the character count of the decoded text;
            // for example, a 1234-byte file gives <CertLength>1234</CertLength>.
            string elementCertLengthData = MakeXmlTypeHeader("CertLength", CertFile.Length.ToString());
            string elementCertData = MakeXmlTypeHeader("CertData", strCertData);

            string strXmlData;
            // ModelType is matched by case-sensitive substring, so any model type containing
            // Recorder or NVR also gets the CertificateName element.
            if (device.ModelType.Contains("Recorder") || device.ModelType.Contains("NVR"))
            {
                strXmlData = elementPublicCertType + elementCertNameData + elementCertLengthData + elementCertData;
            }
            else
            {
                strXmlData = elementPublicCertType + elementCertLengthData + elementCertData;

            }

            // total xml
            return MakeXmlTypeHeader("SetData802Dot1x", strXmlData);
        }

        /// <summary>
        /// Builds the SetHTTPSData XML from PublicCertName, CertLength and CertData, adding
        /// KeyLength and KeyData from keyFilePath unless newCACert is true, in which case the key
        /// file is never opened.
        /// </summary>
        private string MakeXmlCertificate(bool newCACert = false)
        {
            // load binary certificate file
            FileStream fileStream = new FileStream(certFilePath, FileMode.Open, FileAccess.Read);
            byte[] CertFile = new byte[fileStream.Length];
            fileStream.Read(CertFile, 0, (int)fileStream.Length);
			fileStream.Close();
			
            // convert certificate data to String
            string strCertData = Encoding.UTF8.GetString(CertFile);
            // data xml
            string elementCertNameData = MakeXmlTypeHeader("PublicCertName", certName);
            string elementCertLengthData = MakeXmlTypeHeader("CertLength", CertFile.Length.ToString());
            string elementCertData = MakeXmlTypeHeader("CertData", strCertData);

            string strXmlData;
            if (newCACert)
            {
                strXmlData = elementCertNameData + elementCertLengthData + elementCertData;
            }
            else
            {
                // load binary certificate file
                FileStream fileStream2 = new FileStream(keyFilePath, FileMode.Open, FileAccess.Read);
                byte[] CertFile2 = new byte[fileStream2.Length];
                fileStream2.Read(CertFile2, 0, (int)fileStream2.Length);
				fileStream2.Close();

                string strKeyData = Encoding.UTF8.GetString(CertFile2);
                // As with the certificate, KeyLength counts the key file's bytes, and the key text
                // goes into KeyData unescaped before the whole XML is percent-encoded.
                string elementKeyLength = MakeXmlTypeHeader("KeyLength", CertFile2.Length.ToString());
                string elementKeyData = MakeXmlTypeHeader("KeyData", strKeyData);


                strXmlData = elementCertNameData + elementCertLengthData + elementCertData +
                                  elementKeyLength + elementKeyData;
            }
            // total xml
            return MakeXmlTypeHeader("SetHTTPSData", strXmlData);
        }

        /// <summary>
        /// Wraps data in an element of the given name, so ("CertLength", "1234") gives
        /// &lt;CertLength&gt;1234&lt;/CertLength&gt;. The data is inserted as is, and a null or
        /// empty name gives an empty string instead of a tag.
        /// </summary>
        private string MakeXmlTypeHeader(string element, string data)
        {
            if (!string.IsNullOrEmpty(element))
            {
                return ("<" + element + ">" + data) + "</" + element + ">";
            }
            return "";
        }

        /// <summary>
        /// Wait callback for every request: bResult is true only when 25000 ms pass before the
        /// request completes, and the callback then gets "Timeout NotConnect". It does not cancel
        /// the request, and when the reply comes first it runs with false and does nothing.
        /// </summary>
        void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                callback(device, "Timeout NotConnect", null);
            }
        }
    }
}
