/*
 * Holds two shapes of multicast settings. MulticastData keeps port and TTL as ints behind virtual
 * properties that a subclass can override. MulticastInfo keeps everything as strings, plus a Use
 * flag that starts false; nothing here converts between the two or checks ranges.
 */
using System;
using System.Runtime.CompilerServices;

namespace IP_Installer.Common
{
    /// <summary>
    /// 멀티 캐스트 데이터 모델
    /// </summary>
    public class MulticastData
    {
        private string ip;
        private int port;
        private int ttl;

        public virtual string IP
        {
            get => ip;
            set => ip = value;
        }

        public virtual int Port
        {
            get => port;
            set => port = value;
        }

        public virtual int Ttl
        {
            get => ttl;
            set => ttl = value;
        }
    }


    public class MulticastInfo
    {
        private Boolean use = false;

        private String ip;

        private String port;

        private String ttl;

        public String TTL
        {
            get => ttl;
            set => ttl = value;
        }
        public String Port
        {
            get => port;
            set => port = value;
        }
        public Boolean Use
        {
            get => use;
            set => use = value;
        }
        public String IP
        {
            get => ip;
            set => ip = value;
        }
    }
}
