using IP_Installer.CommonEnum;

namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// Both the full-network search and the range setting ignore their inputs and report NoSupport.
    /// </summary>
    public class NoSupportDiscovery : IDiscovery
    {
        /// <summary>
        /// 전체 네트워크 검색
        /// FunctionNotSupport 동작 일때는 NOT_SUPPORT 반환
        /// </summary>
        public FunctionErrorCode Discovery()
        {
            return FunctionErrorCode.NoSupport;
        }


        /// <summary>
        ///  지정된 대역 검색
        /// FunctionNotSupport 동작 일때는 NOT_SUPPORT 반환
        /// </summary>
        public FunctionErrorCode SetDiscoveryConfig(string ip, string subnet)
        {
            return FunctionErrorCode.NoSupport;
        }
    }

    /// <summary>
    /// Offers both Connect and both Disconnect overloads of the SDK-backed connector, so it can
    /// take that connector's place and answer every call with NoSupport.
    /// </summary>
    public class NoSupportXNSConnect : IXNSConnect
    {
        public FunctionErrorCode Connect(RemoteDevice device, ConnectType type)
        {
            return (FunctionErrorCode.NoSupport);
        }

        public FunctionErrorCode Connect(RemoteDevice device, ConnectType type, int id)
        {
            return (FunctionErrorCode.NoSupport);
        }

        public FunctionErrorCode ConnectAsync(RemoteDevice device)
        {
            return (FunctionErrorCode.NoSupport);
        }

        public FunctionErrorCode Disconnect(RemoteDevice device)
        {
            return (FunctionErrorCode.NoSupport);
        }

        public FunctionErrorCode Disconnect(RemoteDevice device, int id)
        {
            return (FunctionErrorCode.NoSupport);
        }
    }

    /// <summary>
    /// Besides the six-argument OpenMedia, it has a three-argument overload that the SDK-backed
    /// player does not define; both return NoSupport.
    /// </summary>
    public class NoSupportXNSMediaPlay : IXNSMediaPlay
    {
        public FunctionErrorCode OpenMedia(RemoteDevice device, int hDevice, int tDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode OpenMedia(RemoteDevice device, int hDevice, int tDeviceID, bool bShow, bool bAVI, string filePath)
        {
			return FunctionErrorCode.NoSupport;
		}

        public FunctionErrorCode CloseMedia(RemoteDevice device, int hDevice, bool bAVI , int tDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode ShowMedia(RemoteDevice device, int hDevice, bool bShow, int tDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetVideoRawDataReceived(RemoteDevice device, int hDevice, bool bSet, int tDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// Snapshot requests are answered with NoSupport, and no file is written.
        /// </summary>
        public FunctionErrorCode SaveSnapShot(RemoteDevice device, string fileName, int tDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
