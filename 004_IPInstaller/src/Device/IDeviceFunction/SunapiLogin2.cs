/*
 * Fetches a device's identity (model, serial number, firmware and related versions) from the
 * SUNAPI deviceinfo endpoint, copies it onto the RemoteDevice, and reports the outcome through a
 * callback. The public methods validate arguments, start the work on the thread pool and return
 * Success at once. The async worker sends the request, and ProcessDeviceInfoResponse follows
 * redirects recursively, parses the key=value body, and applies it through either the standard or
 * the NVR rules. The callback receives "Success", "LoginFail", an empty string, or for some
 * rejected logins the server's reason phrase or "Account Blocked".
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using IP_Installer.Common;
using IP_Installer.Device.DeviceFunction;
using System.Runtime.InteropServices;

namespace IP_Installer.Device.IDeviceFunction
{
    internal class SunapiLogin2 : ISunapiLogin
    {
        private const int TimeoutMs = 30000;

        /// <summary>
        /// Null arguments throw here, synchronously. Every later outcome, including failures,
        /// reaches the caller only through the callback, because the return value is always
        /// Success.
        /// </summary>
        public FunctionErrorCode GetDeviceInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // 입력 검증
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));

            // 오프로드 실행: 스레드 풀에서 비동기 메서드 실행
            _ = Task.Run(async () =>
            {
                // The task is discarded, so nothing observes its exceptions; GetDeviceInfoAsync
                // catches everything and reports it through the callback instead.
                await GetDeviceInfoAsync(safeDevice, safeCallback);
            });

            // 즉시 리턴 (실제 작업은 백그라운드에서 진행)
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// The standard (non-NVR) path. Exceptions from response processing other than
        /// HttpRequestException also end here and become LoginFail, such as a FormatException from
        /// parsing CgiVersion.
        /// </summary>
        private async Task GetDeviceInfoAsync(
      RemoteDevice device,
      DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                // The client is disposed only after processing, which includes any redirect
                // requests made inside ProcessDeviceInfoResponse.
                using (var client = new SunapiHttpClient(
                    device,
                    "/stw-cgi/system.cgi?msubmenu=deviceinfo&action=view", false))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessDeviceInfoResponse(response, false, device, callback);
                }
            }
            catch (HttpRequestException)
            {
                // Device Login Fail
                callback(device, "LoginFail", null);
                return;
            }
            catch (Exception)
            {
                // Device Fail
                callback(device, "LoginFail", null);
                return;
            }
        }
        public FunctionErrorCode GetNVRDeviceInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // 입력 검증
            var safeDevice = device ?? throw new ArgumentNullException(nameof(device));
            var safeCallback = callback ?? throw new ArgumentNullException(nameof(callback));

            // 오프로드 실행: 스레드 풀에서 비동기 메서드 실행
            _ = Task.Run(async () =>
            {
                await GetNVRDeviceInfoAsync(safeDevice, safeCallback);
            });

            // 즉시 리턴 (실제 작업은 백그라운드에서 진행)
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Same as GetDeviceInfoAsync except that the parsed data is applied with the NVR rules.
        /// </summary>
        private async Task GetNVRDeviceInfoAsync(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            try
            {
                using (var client = new SunapiHttpClient(device, "/stw-cgi/system.cgi?msubmenu=deviceinfo&action=view", false))
                {
                    var response = await client.GetResponseAsync();
                    await ProcessDeviceInfoResponse(response, true, device, callback);
                }
            }
            catch (HttpRequestException)
            {
                // Device Login Fail
                callback(device, "LoginFail", null);
                return;
            }
            catch (Exception)
            {
                // Device Login Fail
                callback(device, "LoginFail", null);
                return;
            }
        }

        // 디바이스 정보 응답 처리
        private async Task ProcessDeviceInfoResponse(HttpResponseMessage response, bool isNVR, RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            string strResult = "";
            try
            {
                // 리디렉션 처리
                if (response.StatusCode == HttpStatusCode.MovedPermanently ||
                    response.StatusCode == HttpStatusCode.Found)
                {
                    // A missing or empty Location header ends processing without calling the
                    // callback.
                    var redirectUrl = response.Headers.Location?.ToString();
                    if (string.IsNullOrEmpty(redirectUrl)) { return; }
                    // An https redirect switches the device to HTTPS before the follow-up client
                    // is built. The port comes from the target: an https URL naming port 8443
                    // stores 8443, and one without a port stores 443, the default Uri.Port gives
                    // that scheme.
                    if (redirectUrl.Contains("https://"))
                    {
                        Uri myUri = new Uri(redirectUrl);
                        int _Port = myUri.Port;
                        device.Network.Https = _Port;
                        device.Network.IsHttps = true;
                    }

                    // The redirected response is handled by a recursive call with the same NVR
                    // flag, so each further redirect is followed the same way.
                    using (var redirectClient = new SunapiHttpClient(device, redirectUrl, true))
                    {
                        var redirectResponse = await redirectClient.GetResponseAsync();
                        await ProcessDeviceInfoResponse(redirectResponse, isNVR, device, callback);
                    }
                    return;
                }

                // A non-2xx status throws HttpRequestException. The catch below still has this
                // response, so it can choose the message from its status.
                response.EnsureSuccessStatusCode();
                var responseMessage = await response.Content.ReadAsStringAsync();
                // An empty body, or one exactly equal to "NG", is reported with an empty status
                // string and leaves the device unchanged.
                if (string.IsNullOrEmpty(responseMessage) || responseMessage.Equals("NG"))
                {
                    callback(device, "", null);
                    return;
                }

                var deviceInfo = ParseDeviceInfoResponse(responseMessage);

                // 디바이스 타입별 처리
                if (isNVR)
                {
                    ProcessNVRDeviceInfo(deviceInfo, device);
                }
                else
                {
                    ProcessStandardDeviceInfo(deviceInfo, device);
                }

                // On the NVR path ProcessNVRDeviceInfo has already set the state with an empty
                // suffix; this call runs after it with " Login".
                device.StateChange(WebExceptionStatus.Success, " Login");
                callback(device, "Success", null);
            }
            catch (HttpRequestException)
            {
                device.Description = "Unknown";
                // Status 401 and status 490 pass the server's reason phrase to the caller, or
                // "Account Blocked" when there is none. Every other failing status becomes
                // "LoginFail", and Description is set to "Unknown" in all these cases.
                if (response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == (HttpStatusCode)490)
                {
                    strResult = response.ReasonPhrase ?? "Account Blocked";
                }
                else
                {
                    strResult = "LoginFail";
                }
                callback(device, strResult, null);
                return;
            }
        }

        // 디바이스 정보 응답 파싱
        private DeviceInfo ParseDeviceInfoResponse(string responseMessage)
        {
            var deviceInfo = new DeviceInfo();
            // Lines must be CRLF-separated. Each line is tested against the keys in order and the
            // first key it contains wins. Keys missing from the body keep their empty-string
            // defaults, and a repeated key keeps its last value.
            var lines = Regex.Split(responseMessage, "\r\n");

            foreach (var line in lines)
            {
                if (line.Contains("Model="))
                {
                    // Substring assumes the key starts the line: "Model=ABC" yields "ABC".
                    deviceInfo.Model = line.Substring("Model=".Length);
                }
                else if (line.Contains("SerialNumber="))
                {
                    deviceInfo.SerialNumber = line.Substring("SerialNumber=".Length);
                }
                else if (line.Contains("FirmwareVersion="))
                {
                    deviceInfo.FirmwareVersion = line.Substring("FirmwareVersion=".Length);
                }
                else if (line.Contains("ISPVersion="))
                {
                    deviceInfo.IspVersion = line.Substring("ISPVersion=".Length);
                }
                else if (line.Contains("CGIVersion="))
                {
                    deviceInfo.CgiVersion = line.Substring("CGIVersion=".Length);
                }
                else if (line.Contains("DeviceName="))
                {
                    deviceInfo.Name = line.Substring("DeviceName=".Length);
                }
                else if (line.Contains("PTZBoardVersion="))
                {
                    deviceInfo.MotionBoardVersion = line.Substring("PTZBoardVersion=".Length);
                }
                else if (line.Contains("ConnectedMACAddress="))
                {
                    deviceInfo.MacAddress = line.Substring("ConnectedMACAddress=".Length);
                }
                else if (line.Contains("OpenSDKVersion="))
                {
                    deviceInfo.OpenSdkVersion = line.Substring("OpenSDKVersion=".Length);
                }
                else if (line.Contains("Language="))
                {
                    deviceInfo.Language = line.Substring("Language=".Length);
                }
            }

            return deviceInfo;
        }

        // 표준 디바이스 정보 처리
        private void ProcessStandardDeviceInfo(DeviceInfo deviceInfo, RemoteDevice device)
        {
            // There are three cases, based on the device's current MAC. A placeholder containing
            // "_unknown" takes all fields plus the reported MAC. A case-insensitive match takes
            // all fields and, when present, the model as DeviceName. An empty MAC takes only the
            // reported MAC. A different non-empty MAC leaves the device unchanged.
            string macAddress = device.Network.MacAddress;

            if (macAddress.Contains("_unknown"))
            {
                // MAC 주소가 불완전한 경우
                UpdateDeviceWithInfo(deviceInfo, device);
                device.Network.MacAddress = deviceInfo.MacAddress;
                return;
            }

            if (string.Equals(deviceInfo.MacAddress, macAddress, StringComparison.OrdinalIgnoreCase))
            {
                // MAC 주소가 일치하는 경우
                if (!string.IsNullOrEmpty(deviceInfo.Model))
                {
                    device.DeviceName = deviceInfo.Model;
                }

                UpdateDeviceWithInfo(deviceInfo, device);
                return;
            }

            if (string.IsNullOrEmpty(macAddress))
            {
                // MAC 주소가 비어있는 경우
                device.Network.MacAddress = deviceInfo.MacAddress;
            }
        }

        // NVR 디바이스 정보 처리
        private void ProcessNVRDeviceInfo(DeviceInfo deviceInfo, RemoteDevice device)
        {
            // UpdateDeviceWithInfo assigns no MAC, so this before/after comparison holds unless a
            // device setter alters the MAC. When it holds, the serial number and the model as
            // DeviceName are copied too.
            var originalMac = device.Network.MacAddress;
            UpdateDeviceWithInfo(deviceInfo, device);

            if (originalMac == device.Network.MacAddress)
            {
                device.SerialNumber = deviceInfo.SerialNumber;
                device.DeviceName = deviceInfo.Model;
            }

            device.StateChange(WebExceptionStatus.Success, "");
        }

        // 공통 디바이스 정보 업데이트
        private void UpdateDeviceWithInfo(DeviceInfo deviceInfo, RemoteDevice device)
        {
            // Every field is overwritten, so a key absent from the response replaces the device's
            // value with an empty string.
            device.SerialNumber = deviceInfo.SerialNumber;
            device.FirmwareVersion = deviceInfo.FirmwareVersion;
            device.IspVersion = deviceInfo.IspVersion;
            device.CgiVersion = deviceInfo.CgiVersion;

            // SunapiVersion 계산
            if (!string.IsNullOrEmpty(deviceInfo.CgiVersion))
            {
                // Each dot-separated part is parsed as an int: "2.5.3" becomes {2, 5, 3}. A
                // non-numeric part throws FormatException, which reaches the worker's catch-all
                // and is reported as LoginFail.
                device.SunapiVersion = deviceInfo.CgiVersion.Split('.').Select(int.Parse).ToArray();
            }

            device.Name = deviceInfo.Name;
            device.MotionBoardVersion = deviceInfo.MotionBoardVersion;
            device.OpenSDK.Version = deviceInfo.OpenSdkVersion;
            device.DeviceLanguage = deviceInfo.Language;
        }

        

        // 디바이스 정보 담는 내부 클래스
        private class DeviceInfo
        {
            /// <summary>
            /// The "" defaults mean absent keys never yield null, so the Equals, IsNullOrEmpty and
            /// Split steps above get strings.
            /// </summary>
            public string Model { get; set; } = "";
            public string SerialNumber { get; set; } = "";
            public string FirmwareVersion { get; set; } = "";
            public string IspVersion { get; set; } = "";
            public string CgiVersion { get; set; } = "";
            public string Name { get; set; } = "";
            public string MotionBoardVersion { get; set; } = "";
            public string MacAddress { get; set; } = "";
            public string OpenSdkVersion { get; set; } = "";
            public string Language { get; set; } = "";
        }

    }
}
