// Stands in for the FlyleafLib media player (player, its configuration and its WinForms video
// control), with the members the camera setup screen calls. Opening a stream checks that the URL is
// one a player can open and that its server accepts a connection; the player then reports its
// status as a real one would, and the control shows a blank picture (no decoding here).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace FlyleafLib
{
    public enum MediaType { Video }

    public static class Master
    {
        /// <summary>Folder of the decoder libraries; this stand-in decodes nothing, so it is only kept.</summary>
        public static string FFmpegPath { get; private set; }

        public static void RegisterFFmpeg(string path)
        {
            FFmpegPath = path;
        }
    }

    public class Config
    {
        public DemuxerConfig Demuxer { get; } = new DemuxerConfig();
        public PlayerConfig Player { get; } = new PlayerConfig();

        public class DemuxerConfig
        {
            public Dictionary<string, string> FormatOpt { get; } = new Dictionary<string, string>();
        }

        public class PlayerConfig
        {
            public MediaPlayer.Usage Usage { get; set; }
        }
    }
}

namespace FlyleafLib.MediaPlayer
{
    public enum Status { Stopped, Opening, Paused, Playing }

    public enum Usage { LowLatencyVideo }

    public class OpenCompletedArgs : EventArgs
    {
        public bool Success { get; set; }
        public MediaType Type { get; set; }
        public string Error { get; set; }
    }

    public class Player : INotifyPropertyChanged, IDisposable
    {
        private Status status = Status.Stopped;
        private DateTime playStarted;

        public Player(Config config)
        {
            Config = config;
        }

        public Config Config { get; }
        public Controls.Flyleaf Control { get; set; }
        public string Url { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<OpenCompletedArgs> OpenCompleted;

        public Status Status
        {
            get { return status; }
            private set
            {
                if (status == value) return;
                status = value;
                Raise(() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Status))));
            }
        }

        /// <summary>Play time in ticks since Play.</summary>
        public long CurTime => status == Status.Playing ? (DateTime.Now - playStarted).Ticks : 0;

        /// <summary>Nothing is buffered: no media is decoded.</summary>
        public long BufferedDuration => 0;

        /// <summary>
        /// Opens the URL in the background: a file must exist; a network URL's server must accept a
        /// TCP connection (default port of its scheme). Success leaves the player Paused; failure
        /// leaves it Stopped. OpenCompleted tells the outcome. The four switches are not used here.
        /// </summary>
        public void OpenAsync(string url, bool flag1, bool flag2, bool flag3, bool flag4)
        {
            Url = url;
            Status = Status.Opening;
            Task.Run(() =>
            {
                string error = null;
                try
                {
                    var uri = new Uri(url);
                    if (uri.IsFile)
                    {
                        if (!File.Exists(uri.LocalPath)) error = "File not found";
                    }
                    else
                    {
                        int port = uri.Port > 0 ? uri.Port : uri.Scheme.StartsWith("rtsp") ? 554 : uri.Scheme == "rtmp" ? 1935 : -1;
                        if (port < 0) error = "Unsupported scheme " + uri.Scheme;
                        else using (var tcp = new TcpClient())
                            if (!tcp.ConnectAsync(uri.Host, port).Wait(5000)) error = "Connection timed out";
                    }
                }
                catch (Exception e)
                {
                    error = (e.InnerException ?? e).Message;
                }
                Status = error == null ? Status.Paused : Status.Stopped;
                Raise(() => OpenCompleted?.Invoke(this, new OpenCompletedArgs { Success = error == null, Type = MediaType.Video, Error = error }));
            });
        }

        public void Play()
        {
            if (status != Status.Paused) return;
            playStarted = DateTime.Now;
            Status = Status.Playing;
        }

        public void Stop()
        {
            Status = Status.Stopped;
        }

        public void Dispose()
        {
            Stop();
            Control = null;
        }

        /// <summary>Events go to the control's thread when it has a window, as a player's would.</summary>
        private void Raise(Action raise)
        {
            Controls.Flyleaf control = Control;
            if (control != null && control.IsHandleCreated && control.InvokeRequired)
                control.BeginInvoke(raise);
            else
                raise();
        }
    }
}

namespace FlyleafLib.Controls
{
    /// <summary>The video surface: a plain control that shows a blank picture.</summary>
    public class Flyleaf : Control
    {
        public Flyleaf()
        {
            BackColor = System.Drawing.Color.Black;
        }
    }
}

namespace FlyleafLib.Controls.WinForms
{
    // The screen imports this namespace but names nothing in it; a type makes the namespace exist.
    internal static class NamespaceMarker { }
}
