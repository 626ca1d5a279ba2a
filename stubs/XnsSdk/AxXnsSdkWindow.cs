// Stands in for the device SDK's ActiveX video window (AxXNSSDKWINDOWLib.AxXnsSdkWindow). An ActiveX
// host cannot be shown under Mono, so this is a plain control that keeps OcxState and
// BeginInit/EndInit for the designer code. It plays a media source opened by the device control
// (XnsSdkDeviceClass.OpenMedia) and shows a blank picture; a snapshot saves the last frame the
// source received from the device.
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using XNSSDKDEVICELib;

namespace AxXNSSDKWINDOWLib
{
    public class AxXnsSdkWindow : Control, ISupportInitialize
    {
        private int hMediaSource;

        public AxXnsSdkWindow()
        {
            BackColor = System.Drawing.Color.Black;
        }

        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        public int Initialize(int nReserved1, int nReserved2)
        {
            return XnsSdkDeviceClass.ErrSuccess;
        }

        public int Start(int hMediaSource)
        {
            if (Source(hMediaSource) == null) return XnsSdkDeviceClass.ErrMediaNotOpened;
            this.hMediaSource = hMediaSource;
            return XnsSdkDeviceClass.ErrSuccess;
        }

        /// <summary>Returns the media source that was playing (0 when none).</summary>
        public int Stop()
        {
            int h = hMediaSource;
            hMediaSource = 0;
            return h;
        }

        public int SetVideoRawDataReceived(int hMediaSource)
        {
            return Source(hMediaSource) == null ? XnsSdkDeviceClass.ErrMediaNotOpened : XnsSdkDeviceClass.ErrSuccess;
        }

        public int UnSetVideoRawDataReceived(int hMediaSource)
        {
            return SetVideoRawDataReceived(hMediaSource);
        }

        public int SaveSnapshot(string szFileName, int nType)
        {
            byte[] frame = Source(hMediaSource)?.LastFrame;
            if (frame == null) return XnsSdkDeviceClass.ErrMediaNotOpened;
            try
            {
                File.WriteAllBytes(szFileName, frame);
                return XnsSdkDeviceClass.ErrSuccess;
            }
            catch (System.Exception e) when (e is IOException || e is System.UnauthorizedAccessException)
            {
                return 0x95; // ErrFileWrite
            }
        }

        private static XnsSdkDeviceClass.MediaSource Source(int h)
        {
            lock (XnsSdkDeviceClass.Media) return XnsSdkDeviceClass.Media.TryGetValue(h, out var m) ? m : null;
        }
    }
}
