/*
 * Collects fps and bitrate samples and reduces them to minimum, maximum and truncated average
 * figures. Add wraps each pair in a ScriptResult and appends it to the list, and GetResultData
 * then scans the list once to report all six values.
 */
using System.Collections.Generic;

namespace IP_Installer.UI.Main_Menu_Function.ScriptEditor
{
    public class ScriptResultList
    {
        public List<ScriptResult> list;
        public ScriptResultList()
        {
            list = new List<ScriptResult>();
        }

        public void Add(int fps, int bitrate)
        {
            ScriptResult res = new ScriptResult();
            res.Add(fps, bitrate);
            list.Add(res);
        }
        public void GetResultData(out int minFps, out int maxFps, out int avgFps, out int minBitrate, out int maxBitrate, out int avgBitrate)
        {
            int total_fps = 0;
            int total_bitrate = 0;
            maxFps = avgFps = minFps = 0;
            maxBitrate = avgBitrate = minBitrate = 0;
            bool first = true;

            foreach (var one in list)
            {
                // The first sample starts both minimums, so a zero sample counts like any other.
                if (first) minFps = one.Fps;
                else if (one.Fps < minFps) minFps = one.Fps;
                if (one.Fps > maxFps) maxFps = one.Fps;
                total_fps += one.Fps;

                // The first flag is cleared only here, after the fps branch above has already read
                // it, so both minimums get seeded from the same sample.
                if (first) { minBitrate = one.Bitrate; first = false; }
                else if (one.Bitrate < minBitrate) minBitrate = one.Bitrate;
                    if (one.Bitrate > maxBitrate) maxBitrate = one.Bitrate;
                total_bitrate += one.Bitrate;
            }

            // An empty list leaves all six outputs at zero and skips the division.
            if (list.Count != 0)
            {
                // Integer division truncates: samples 30 and 31 total 61, giving an average of 30.
                avgFps = total_fps / list.Count;
                avgBitrate = total_bitrate / list.Count;
            }
        }

        public class ScriptResult
        {
            public int Fps { get; set; }
            public int Bitrate { get; set; }
            /// <summary>
            /// Each call overwrites both values.
            /// </summary>
            public void Add(int fps, int bitrate)
            {
                Fps = fps;
                Bitrate = bitrate;
            }
        }
    }
}
