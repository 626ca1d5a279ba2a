using System;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Text;

namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// Wraps System.Net.NetworkInformation.Ping, sending a 32-byte payload with TTL 64 and the
    /// don't-fragment flag on every request.
    /// </summary>
    internal class PingHelper
    {
        /// <summary>
        /// 비동기 Ping 테스트
        /// </summary>
        /// <param name="hostOrIP">테스트할 호스트명 또는 IP 주소</param>
        /// <returns>성공 시 true, 실패 시 false</returns>
        public async Task<bool> IsPingAsync(string hostOrIP)
        {
            try
            {
                // Ping.Send blocks, so it runs on a pool thread. An unresolvable host or any other
                // exception yields false instead of throwing.
                var pingReply = await Task.Run(() =>
                {
                    using (Ping ping = new Ping())
                    {
                        byte[] buffer = Encoding.ASCII.GetBytes("abcdefghijklmnopqrstuvwabcdefghi");
                        PingOptions options = new PingOptions(64, true);

                        return ping.Send(hostOrIP, 5000, buffer, options);
                    }
                }).ConfigureAwait(false);

                return pingReply.Status == IPStatus.Success;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Ping 예외 발생: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Ping 응답이 있으면 IP를 1씩 증가시키며 재시도 (최대 100회)
        /// </summary>
        /// <param name="hostOrIP">원본 IP 주소</param>
        /// <returns>응답이 없는 IP 주소, IP 파싱 실패 시 원본 IP 주소 반환</returns>
        public async Task<string> IsPingTimeoutIpAsync(string hostOrIP)
        {
            string currentIP = hostOrIP;
            int attempts = 0;

            try
            {
                while (attempts < 100)
                {
                    var pingReply = await Task.Run(() =>
                    {
                        using (Ping ping = new Ping())
                        {
                            byte[] buffer = Encoding.ASCII.GetBytes("abcdefghijklmnopqrstuvwabcdefghi");
                            PingOptions options = new PingOptions(64, true);
                            // With a 500 ms timeout, a host slower than that is treated as not
                            // answering and returned.
                            return ping.Send(currentIP, 500, buffer, options);
                        }
                    }).ConfigureAwait(false);

                    if (pingReply.Status != IPStatus.Success)
                    {
                        return currentIP;
                    }

                    // IP 주소의 마지막 옥텟을 1 증가
                    currentIP = IncrementIP(currentIP);
                    attempts++;

                    // IP 주소 파싱 실패 시 원본 IP 반환
                    if (currentIP == null)
                    {
                        return hostOrIP;
                    }
                }

                return currentIP; // 모든 시도 후 마지막 IP 반환
            }
            catch (Exception ex)
            {
                Console.WriteLine("Ping 예외 발생: " + ex.Message);
                return currentIP;
            }
        }

        /// <summary>
        /// Ping 테스트 상세 결과 정보 제공
        /// </summary>
        /// <param name="hostOrIP">테스트할 호스트명 또는 IP 주소</param>
        /// <returns>상세 Ping 결과</returns>
        public PingCheckResult CheckPingWithDetails(string hostOrIP)
        {
            var result = new PingCheckResult { Target = hostOrIP };

            try
            {
                using (Ping ping = new Ping())
                {
                    byte[] buffer = Encoding.ASCII.GetBytes("abcdefghijklmnopqrstuvwabcdefghi");
                    PingOptions options = new PingOptions(64, true);

                    // Blocks the caller for up to 5 seconds.
                    PingReply pingReply = ping.Send(hostOrIP, 5000, buffer, options);

                    result.IsTimeout = pingReply.Status != IPStatus.Success;
                    result.Status = pingReply.Status;
                    // RoundtripTime is 0 when the ping did not succeed, and Address may be null,
                    // hence the null-conditional.
                    result.RoundtripTime = pingReply.RoundtripTime;
                    result.ResponseAddress = pingReply.Address?.ToString();

                    switch (pingReply.Status)
                    {
                        case IPStatus.Success:
                            result.Message = $"정상 응답 (응답시간: {pingReply.RoundtripTime}ms)";
                            break;
                        case IPStatus.TimedOut:
                            result.Message = $"요청 시간 초과 ({5000 / 1000}초)";
                            break;
                        case IPStatus.DestinationHostUnreachable:
                            result.Message = "대상 호스트에 연결할 수 없음";
                            break;
                        case IPStatus.DestinationNetworkUnreachable:
                            result.Message = "대상 네트워크에 연결할 수 없음";
                            break;
                        default:
                            result.Message = $"응답 실패: {pingReply.Status}";
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception also counts as a timeout, so code that checks only IsTimeout treats
                // it as no reply.
                result.IsTimeout = true;
                result.Message = "예외 발생: " + ex.Message;
                result.HasException = true;
            }

            return result;
        }

        /// <summary>
        /// IP 주소의 마지막 옥텟을 1 증가시키는 헬퍼 메서드
        /// </summary>
        /// <param name="ipAddress">원본 IP 주소</param>
        /// <returns>증가된 IP 주소 또는 null (실패 시)</returns>
        public string IncrementIP(string ipAddress)
        {
            try
            {
                string[] parts = ipAddress.Split('.');
                if (parts.Length != 4)
                {
                    return null;
                }

                int lastOctet = int.Parse(parts[3]);

                if (lastOctet >= 254)  // 255는 브로드캐스트 주소
                {
                    // 마지막 옥텟이 254 이상이면 세 번째 옥텟 증가
                    int thirdOctet = int.Parse(parts[2]);
                    if (thirdOctet >= 255)
                    {
                        return null; // 더 이상 증가 불가
                    }
                    parts[2] = (thirdOctet + 1).ToString();
                    parts[3] = "1"; // 마지막 옥텟을 1로 리셋
                }
                else
                {
                    parts[3] = (lastOctet + 1).ToString();
                }

                return string.Join(".", parts);
            }
            catch
            {
                return null; // IP 파싱 실패 시
            }
        }

    }


}
