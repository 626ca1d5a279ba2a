using System.Net.NetworkInformation;

/// <summary>
/// Ping 체크 결과를 담는 클래스
/// </summary>
public class PingCheckResult
{
    /// <summary>
    /// 체크한 대상 (IP 주소 또는 도메인)
    /// </summary>
    public string Target { get; set; }
    
    /// <summary>
    /// 타임아웃 여부 (true = 타임아웃 또는 실패, false = 성공)
    /// </summary>
    public bool IsTimeout { get; set; }
    
    /// <summary>
    /// Ping 결과 상태
    /// - Success: 성공
    /// - TimedOut: 타임아웃
    /// - DestinationHostUnreachable: 호스트 도달 불가
    /// - DestinationNetworkUnreachable: 네트워크 도달 불가
    /// - PacketTooBig: 패킷이 너무 큼
    /// - BadDestination: 잘못된 목적지
    /// - DataTooBig: 데이터가 너무 큼
    /// - TtlExpired: TTL 만료
    /// - 기타 오류 코드
    /// </summary>
    public IPStatus Status { get; set; }
    
    /// <summary>
    /// 왕복 시간 (밀리초)
    /// </summary>
    public long RoundtripTime { get; set; }
    
    /// <summary>
    /// 응답 주소
    /// </summary>
    public string ResponseAddress { get; set; }

    /// <summary>
    /// 상세 메시지
    /// </summary>
    public string Message { get; set; }

    /// <summary>
    /// 예외 발생 여부
    /// </summary>
    public bool HasException { get; set; }

    /// <summary>
    /// 결과를 콘솔에 출력 (디버깅용)
    /// </summary>
    public void PrintResult()
    {
        // Target and Message are interpolated as is, so a null value prints as an empty field
        // rather than throwing.
        System.Console.WriteLine($"=== {Target} Ping 체크 결과 ===");
        System.Console.WriteLine($"타임아웃/실패: {(IsTimeout ? "예" : "아니요")}");
        System.Console.WriteLine($"상태: {Status}");
        System.Console.WriteLine($"메시지: {Message}");
        
        // The replying address is printed only for a successful reply with a nonzero round-trip
        // time, so a reply measured as 0 ms prints no address.
        if (!IsTimeout && RoundtripTime > 0)
        {
            System.Console.WriteLine($"응답 주소: {ResponseAddress}");
        }
        
        System.Console.WriteLine();
    }
}
