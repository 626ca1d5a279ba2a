/*
 * Sends ICMP echo requests asynchronously and reports each result through a four-string callback:
 * target address, hop or TTL, round-trip time and status text. CustomPing sends one echo with a
 * zero-filled buffer of the requested size. CustomTracert chains its probes: each completion
 * reports one hop, then sends the next probe with a TTL one higher. Both classes store the
 * callback in a field, so a later call on the same instance replaces the callback that pending
 * completions will use.
 */
using System;
using System.Text;
using System.Net.NetworkInformation;
using IP_Installer.Device;

namespace IP_Installer.Common
{
    public class CustomPing
    {
        private DelegateCallback4StringAndStringAndStringAndString callback;
        private readonly byte[] buffer;
        private const int Timeout = 1500;
        private readonly int ttl = 255;
        private readonly int packetSize = 32;
        private readonly bool dontFragment = true;

        /// <summary>
        /// The flag is inverted, so passing true allows fragmentation.
        /// </summary>
        public CustomPing(int size, bool dofragment)
        {
            packetSize = size;
            dontFragment = !dofragment;
            buffer = new byte[packetSize];
        }

        public long SendPingAsync(string strIP, DelegateCallback4StringAndStringAndStringAndString callback)
        {
            Ping pingSender = new Ping();
            pingSender.PingCompleted += PingCompletedCallback;

            this.callback = callback;

            PingOptions options = new PingOptions(ttl, dontFragment);

            // Ping.SendAsync rejects buffers over 65500 bytes, so this returns 1 without sending;
            // 0 means the request was started.
            if (buffer.Length > 65500)
                return 1;

            // The target string is passed as user state so the completion handler can name the
            // address it answers for.
            pingSender.SendAsync(strIP, Timeout, buffer, options, strIP);
            return 0;
        }

        private void PingCompletedCallback(object sender, PingCompletedEventArgs e)
        {
            string strTtl = "-";
            string strTime = "-";
            // A missing reply is reported as Unknown, with dashes for the TTL and time.
            if (e.Reply == null)
            {
                callback(e.UserState.ToString(), strTtl, strTime, IPStatus.Unknown.ToString());
                return;
            }
            if (e.Reply.Status.Equals(IPStatus.Success))
            {
                strTtl = e.Reply.Options.Ttl.ToString();
                strTime = (e.Reply.RoundtripTime + 1).ToString();
            }
            callback(e.UserState.ToString(), strTtl, strTime, e.Reply.Status.ToString());
        }
    }

    class CustomTracert
    {
        private readonly byte[] buffer = Encoding.ASCII.GetBytes("0123456789ABCDEF");
        private int ttl = 1;
        private bool isDestination = false;
        private string intermediateHost;
        private const int MaxTtl = 30;
        private const int Timeout = 1500;

        private DelegateCallback4StringAndStringAndStringAndString callback;

        public void SendTracert(string ip, DelegateCallback4StringAndStringAndStringAndString callback)
        {
            // Resets the state so a reused instance starts again at hop 1.
            ttl = 1;
            isDestination = false;

            this.callback = callback;
            SendPing(ip);
        }

        private void SendPing(string ip)
        {
            Ping pingSender = new Ping();
            PingOptions options = new PingOptions();

            options.Ttl = ttl;

            pingSender.PingCompleted += PingCompletedCallback;
            pingSender.SendAsync(ip, Timeout, this.buffer, options, ip);
        }

        private void PingCompletedCallback(object sender, PingCompletedEventArgs e)
        {
            PingReply reply = e.Reply;
            string strIP = (string)e.UserState;

            if (reply == null)
            {
                callback(strIP, "[" + ttl.ToString() + "]", "*", IPStatus.Unknown.ToString());
                callback(strIP, "-", "-", "Tracert Finished");
                return;
            }

            switch (reply.Status)
            {
                case IPStatus.Success:
                case IPStatus.TimedOut:
                case IPStatus.TtlExpired:
                    // This is a text comparison, so the trace stops here only when the target was
                    // given in the same form the reply address prints.
                    if (reply.Address.ToString().Equals(strIP))
                        isDestination = true;

                    intermediateHost = reply.Address.ToString();
                    break;

                case IPStatus.DestinationHostUnreachable:
                    isDestination = true;
                    break;
            }

            // For example, hop 3 answering with a RoundtripTime of 12 is reported as "[3]" and "13
            // ms" with the responding address; other statuses show "*" and the status name.
            if (reply.Status.Equals(IPStatus.TtlExpired) || reply.Status.Equals(IPStatus.Success))
                callback(strIP, "[" + ttl.ToString() + "]", (reply.RoundtripTime + 1).ToString() + " ms", intermediateHost);
            else
                callback(strIP, "[" + ttl.ToString() + "]", "*", reply.Status.ToString());

            // Each run ends with one "Tracert Finished" callback, either when the target is
            // reached or unreachable, after hop 30, or when a probe fails.
            if (isDestination == true)
            {
                callback(strIP, "-", "-", "Tracert Finished");
                return;
            }
            else if (ttl >= MaxTtl)
            {
                callback(strIP, "-", "-", "Tracert Finished");
                return;
            }
            else
            {
                // Only one probe is in flight at a time; the next one is sent only from this
                // completion handler.
                ttl++;
                SendPing(strIP);
            }
        }
    }
}
