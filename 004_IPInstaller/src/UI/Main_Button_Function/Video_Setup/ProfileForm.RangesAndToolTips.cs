/*
 * Works out, for each row of the profile grid, the allowed range and default for frame rate, max
 * bitrate, GOV length, dynamic GOV and dynamic FPS, and shows those ranges as tooltips. Limits
 * come from the device's media capability lists for the channel picked in cbChannel, looked up by
 * a key built from codec, an optional view mode and resolution. Each range is kept in its cell's
 * Tag: a TagObject for FrameRate, and a "min,max" string for MaxBitrate, GOVLength, DynamicGOV and
 * DynamicFPS. The tooltip code reads those tags back: ToolTipTextNeeded covers cells that are not
 * being edited, and MouseHover handlers on the editor's text box cover cells that are.
 * SetGOVAndDynamicRange reads the FrameRate cell's value, so it should run after SetFrameRate has
 * set that value.
 */
using IP_Installer.Common;
using IP_Installer.Common.Attribute;
using IP_Installer.Common.VideoSetup;
using IP_Installer.Device;
using IP_Installer.Device.Command;
using IP_Installer.Util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Export;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup { 
	public partial class ProfileForm : Form
	{
        #region 각 컬럼의 min, max 값 설정
        /// <summary>
        /// Builds the frame-rate range by starting from the device-wide cap (or 60) and lowering it
        /// with each capability list the profile type matches, so max only ever shrinks. Min, by
        /// contrast, is overwritten by each matching list in turn, so the last list to match wins.
        /// Example: device cap 30, General MaxFPS 25000 and sensor capture "20" give max 25 and
        /// then 20, and the default is clamped to 20. With setValue false, only the range tag is
        /// refreshed and the cell keeps its current value.
        /// </summary>
        private void SetFrameRate(RemoteDevice device, GridViewRowInfo row, bool setValue = true)
        {
            // Codec, Resolution and ProfileType must all hold values; if not, the cell shows "-"
            // and its tag is cleared, so neither the tooltips nor the range lookups find a range.
            if (row.Cells["Codec"].Value != null && row.Cells["Resolution"].Value != null && row.Cells["ProfileType"].Value != null)
            {
                // Codec and resolution must be non-empty and not "-"; an empty profile type is
                // still accepted and is treated as "Default" below.
                if (!string.IsNullOrEmpty(row.Cells["Codec"].Value.ToString()) &&
                !row.Cells["Codec"].Value.ToString().Equals("-") &&
                !string.IsNullOrEmpty(row.Cells["Resolution"].Value.ToString()) &&
                !row.Cells["Resolution"].Value.ToString().Equals("-"))
                {
                    string codec = row.Cells["Codec"].Value.ToString();
                    string resolution = row.Cells["Resolution"].Value.ToString();
                    string profileType = (string)row.Cells["ProfileType"].Value == string.Empty ? "Default" : (string)row.Cells["ProfileType"].Value;

                    // The lookup key is "codec.resolution". For example, codec H264 with
                    // resolution 1920x1080 gives "H264.1920x1080".
                    string key = codec + "." + resolution;

                    int min = 1; //packet에서 -1로 내려오는 경우가 있음.. tag의 값을 1로 초기화 해줬다가 변경하는방식..
                    // eventMax and defaultFrameRate both start at the device cap, so a profile
                    // that matches no list keeps the cap as both its default and its max.
                    int max = device.MediaAttributes.Videoprofile.MaxFrameRate.HasValue ? device.MediaAttributes.Videoprofile.MaxFrameRate.Value : 60;
                    int eventMax = max;
                    int defaultFrameRate = max;

                    // Any view mode other than "Overview" or "-" goes into the middle of the key,
                    // giving "codec.viewMode.resolution".
                    if (row.Cells["ViewMode"].Value != null)
                    {
                        string viewMode = row.Cells["ViewMode"].Value.ToString();
                        if (!viewMode.Equals("Overview") && !viewMode.Equals("-"))
                        {
                            key = codec + "." + viewMode + "." + resolution;
                        }
                    }

                    // The profile type is searched with Contains, so one string can match several
                    // lists. A value containing "Frame" but neither "Default" nor "Record" gets
                    // "Default;" appended, which makes the General list below apply its limits to
                    // it as well.
                    if (profileType.Contains("Frame") && !profileType.Contains("Default") && !profileType.Contains("Record"))
                    {
                        profileType += "Default" + ";";
                    }

                    // If the device's sensor capture data is not a SensorCaptureData, the `as`
                    // cast yields null and the sensor cap further down is skipped.
                    var sensorCaptureData = device.SensorCaptureData as SensorCaptureData;

                    // The General list supplies the default, the min and a max cap for Default
                    // profiles, and also for Frame profiles through the suffix added above.
                    if (profileType.Contains("Default") && device.Attributes.Media.Support[cbChannel.SelectedIndex].GeneralList.ContainsKey(key))
                    {
                        AttributesMediaGroup.General general = device.Attributes.Media.Support[cbChannel.SelectedIndex].GeneralList[key];

                        if (general.DefaultFPS.HasValue)
                        {
                            // Capability values are divided by 1000 with integer division, so
                            // 30000 becomes 30 and 29970 becomes 29.
                            defaultFrameRate = general.DefaultFPS.Value / 1000;
                        }

                        if (general.MinFPS.HasValue)
                        {
                            min = general.MinFPS.Value / 1000;
                        }

                        if (general.MaxFPS.HasValue)
                        {
                            int dMax = general.MaxFPS.Value / 1000;
                            // A list max only takes effect when it is below the running max, so a
                            // list can never raise a limit set by the device cap.
                            if (dMax < max)
                            {
                                max = dMax;
                            }
                        }

                        // Frame profiles are also capped by FrameLockMaxFPS. Example: MaxFPS 30000
                        // and FrameLockMaxFPS 15000 leave max at 15.
                        if (profileType.Contains("Frame"))
                        {
                            if (general.FrameLockMaxFPS.HasValue)
                            {
                                int dMax = general.FrameLockMaxFPS.Value / 1000;
                                if (dMax < max)
                                {
                                    max = dMax;
                                }
                            }
                        }
                    }
                    // The Record list runs after General. When it has a DefaultFPS, that value
                    // replaces the General default outright, while its max still only lowers the
                    // running max.
                    if (profileType.Contains("Record") && device.Attributes.Media.Support[cbChannel.SelectedIndex].RecordList.ContainsKey(key))
                    {
                        AttributesMediaGroup.Record record = device.Attributes.Media.Support[cbChannel.SelectedIndex].RecordList[key];
                        if (record.DefaultFPS.HasValue)
                        {
                            defaultFrameRate = record.DefaultFPS.Value / 1000;
                        }

                        if (record.MinFPS.HasValue)
                        {
                            min = record.MinFPS.Value / 1000;
                        }

                        if (record.MaxFPS.HasValue)
                        {
                            int rMax = record.MaxFPS.Value / 1000;
                            if (rMax < max)
                            {
                                max = rMax;
                            }
                        }

                        if (profileType.Contains("Frame"))
                        {
                            if (record.FrameLockMaxFPS.HasValue)
                            {
                                int rMax = record.FrameLockMaxFPS.Value / 1000;
                                if (rMax < max)
                                {
                                    max = rMax;
                                }
                            }
                        }
                    }
                    if (profileType.Contains("Event") && device.Attributes.Media.Support[cbChannel.SelectedIndex].EventList.ContainsKey(key))
                    {
                        AttributesMediaGroup.Event even = device.Attributes.Media.Support[cbChannel.SelectedIndex].EventList[key];
                        if (even.DefaultFPS.HasValue)
                        {
                            // The Event default lowers the row default only when it is smaller.
                            // Example: a General default of 30 with an Event DefaultFPS of 10000
                            // gives a default of 10.
                            eventMax = even.DefaultFPS.Value / 1000;
                            if (eventMax < defaultFrameRate)
                            {
                                defaultFrameRate = eventMax;
                            }
                        }

                        if (even.MinFPS.HasValue)
                        {
                            min = even.MinFPS.Value / 1000;
                        }
                        if (even.MaxFPS.HasValue)
                        {
                            int eMax = even.MaxFPS.Value / 1000;

                            if (eMax < max)
                            {
                                max = eMax;
                            }
                        }
                    }
                    // The DigitalPTZ list only caps max; it does not change the default or the
                    // min.
                    if (profileType.Contains("DigitalPTZ") && device.Attributes.Media.Support[cbChannel.SelectedIndex].DPTZList.ContainsKey(key))
                    {
                        AttributesMediaGroup.DPTZ dptz = device.Attributes.Media.Support[cbChannel.SelectedIndex].DPTZList[key];

                        if (dptz.MaxFPS.HasValue)
                        {
                            int dMax = dptz.MaxFPS.Value / 1000; //kcu v5.0 일때 500까지 나옴.
                            if (dMax < max)
                            {
                                max = dMax;
                            }
                        }
                    }
                    // The VoIP list caps max and then sets min back to 1, whatever any earlier
                    // list chose.
                    if (profileType.Contains("VoIP") && device.Attributes.Media.Support[cbChannel.SelectedIndex].VOIPList.ContainsKey(key))
                    {
                        AttributesMediaGroup.VOIP voip = device.Attributes.Media.Support[cbChannel.SelectedIndex].VOIPList[key];
                        if (voip.MaxFPS.HasValue)
                        {
                            int vMax = voip.MaxFPS.Value / 1000;
                            if (vMax < max)
                            {
                                max = vMax;
                            }
                        }
                        min = 1; //-1 or 0 이 내려옴으로 1로 초기화
                    }

                    if (sensorCaptureData != null)
                    {
                        // Sensor capture text is parsed with int.Parse, which throws on
                        // non-numeric text. A parsed value lowers both the default and the max
                        // when it is smaller than they are.
                        if (!string.IsNullOrEmpty(sensorCaptureData.SensorCaptureFrameRate))
                        {
                            int maxFrame = int.Parse(sensorCaptureData.SensorCaptureFrameRate);
                            if (maxFrame < defaultFrameRate)
                            {
                                defaultFrameRate = maxFrame;
                            }

                            if (maxFrame < max) //SensorCapture 값이 GeneralList의 Max값보다 작은 경우 SensorCapture 값으로 설정필요.
                            {
                                max = maxFrame;
                            }
                        }
                    }

                    // This clamp keeps the initial value inside the range shown to the user.
                    // Example: a Record default of 30 with max 25 gives a default of 25.
                    if (defaultFrameRate > max)
                    {
                        defaultFrameRate = max;
                    }

                    // An existing tag object is reused and only its Min and Max are written; a min
                    // below 1 (for example 0 or -1 from a list) is stored as 1.
                    TagObject tag = row.Cells["FrameRate"].Tag == null ? new TagObject() : row.Cells["FrameRate"].Tag as TagObject;
                    tag.Min = min < 1 ? 1 : min;
                    tag.Max = max;
                    row.Cells["FrameRate"].Tag = tag;

                    if (setValue)
                        row.Cells["FrameRate"].Value = defaultFrameRate;
                }
                else
                {
                    row.Cells["FrameRate"].Value = "-";
                    row.Cells["FrameRate"].Tag = null;
                }
            }
            else
            {
                row.Cells["FrameRate"].Value = "-";
                row.Cells["FrameRate"].Tag = null;
            }
        }

        /// <summary>
        /// Picks a single bitrate source from the profile type. DigitalPTZ uses the DPTZ CBR
        /// fields, VoIP uses the VOIP VBR fields, and anything else uses General (for Default,
        /// Event or Frame) and/or Record, choosing CBR or VBR fields from BitrateControl. The
        /// result is stored in the tag as "min,max", and with setValue true the default is also
        /// written to the cell.
        /// </summary>
        private void SetMAXBitRate(RemoteDevice device, GridViewRowInfo row, bool setValue = true)
        {
            if (row.Cells["Codec"].Value != null && row.Cells["Resolution"].Value != null && row.Cells["ProfileType"].Value != null)
            {
                if (!string.IsNullOrEmpty(row.Cells["Codec"].Value.ToString()) && !string.IsNullOrEmpty(row.Cells["Resolution"].Value.ToString()))
                {
                    string codec = row.Cells["Codec"].Value.ToString();
                    string resolution = row.Cells["Resolution"].Value.ToString();

                    if (string.IsNullOrEmpty(resolution) || resolution.Equals("-"))
                    {
                        row.Cells["MaxBitrate"].Tag = null;
                        row.Cells["MaxBitrate"].Value = "-";
                        return;
                    }

                    // A null cell becomes an empty string, an empty ProfileType becomes "Default",
                    // and an empty or "-" ViewMode becomes "Overview". A null ViewMode is left
                    // empty and falls to the else branch, giving the key "codec..resolution".
                    string profileType = row.Cells["ProfileType"].Value == null ? "" : string.IsNullOrEmpty(row.Cells["ProfileType"].Value.ToString()) ? "Default" : (string)row.Cells["ProfileType"].Value;
                    string bitrateControl = row.Cells["BitrateControl"].Value == null ? "" : string.IsNullOrEmpty(row.Cells["BitrateControl"].Value.ToString()) ? string.Empty : (string)row.Cells["BitrateControl"].Value;
                    string viewMode = row.Cells["ViewMode"].Value == null ? string.Empty : string.IsNullOrEmpty(row.Cells["ViewMode"].Value.ToString()) || row.Cells["ViewMode"].Value.ToString().Equals("-") ? "Overview" : (string)row.Cells["ViewMode"].Value;

                    string key;

                    if (!string.IsNullOrEmpty(viewMode) && viewMode.Equals("Overview"))
                    {
                        key = codec + "." + resolution;
                    }
                    else
                    {
                        key = codec + "." + viewMode + "." + resolution;
                    }

                    // 99999 marks "nothing found yet", and every value found is combined by taking
                    // the minimum. A missing capability field reads as -1 and so wins that
                    // comparison. Example: a null MaxCBRTargetBitrate gives max -1.
                    int min = 99999;
                    int tempMin;
                    int max = 99999;
                    int tempMax;
                    int defaultBitrate = max;

                    if (!string.IsNullOrEmpty(profileType))
                    {
                        int tempDefault;
                        // These are else-if branches, so DigitalPTZ takes precedence over VoIP,
                        // and both skip the General and Record lookups. DPTZ always uses its CBR
                        // fields and VOIP always uses its VBR fields, whatever BitrateControl
                        // holds.
                        if (profileType.Contains("DigitalPTZ"))
                        {
                            if (device.Attributes.Media.Support[cbChannel.SelectedIndex].DPTZList.ContainsKey(key))
                            {
                                tempMin = device.Attributes.Media.Support[cbChannel.SelectedIndex].DPTZList[key].MinCBRTargetBitrate == null ? -1 : device.Attributes.Media.Support[cbChannel.SelectedIndex].DPTZList[key].MinCBRTargetBitrate.Value;
                                if (tempMin < min)
                                {
                                    min = tempMin;
                                }

                                tempMax = device.Attributes.Media.Support[cbChannel.SelectedIndex].DPTZList[key].MaxCBRTargetBitrate == null ? -1 : device.Attributes.Media.Support[cbChannel.SelectedIndex].DPTZList[key].MaxCBRTargetBitrate.Value;
                                if (tempMax < max)
                                {
                                    max = tempMax;
                                }

                                tempDefault = device.Attributes.Media.Support[cbChannel.SelectedIndex].DPTZList[key].DefaultCBRTargetBitrate == null ? -1 : device.Attributes.Media.Support[cbChannel.SelectedIndex].DPTZList[key].DefaultCBRTargetBitrate.Value;
                                if (tempDefault < defaultBitrate)
                                {
                                    defaultBitrate = tempDefault;
                                }
                            }
                        }
                        else if (profileType.Contains("VoIP"))
                        {
                            if (device.Attributes.Media.Support[cbChannel.SelectedIndex].VOIPList.ContainsKey(key))
                            {
                                tempMin = device.Attributes.Media.Support[cbChannel.SelectedIndex].VOIPList[key].MinVBRTargetBitrate == null ? -1 : device.Attributes.Media.Support[cbChannel.SelectedIndex].VOIPList[key].MinVBRTargetBitrate.Value;
                                if (tempMin < min)
                                {
                                    min = tempMin;
                                }

                                tempMax = device.Attributes.Media.Support[cbChannel.SelectedIndex].VOIPList[key].MaxVBRTargetBitrate == null ? -1 : device.Attributes.Media.Support[cbChannel.SelectedIndex].VOIPList[key].MaxVBRTargetBitrate.Value;
                                if (tempMax < max)
                                {
                                    max = tempMax;
                                }

                                tempDefault = device.Attributes.Media.Support[cbChannel.SelectedIndex].VOIPList[key].DefaultVBRTargetBitrate == null ? -1 : device.Attributes.Media.Support[cbChannel.SelectedIndex].VOIPList[key].DefaultVBRTargetBitrate.Value;
                                if (tempDefault < defaultBitrate)
                                {
                                    defaultBitrate = tempDefault;
                                }
                            }
                        }
                        else
                        {
                            // In the General list, BitrateControl "-", empty or "CBR" selects the
                            // CBR fields and "VBR" selects the VBR fields. Any other value reads
                            // nothing, so min, max and default stay at 99999.
                            if (profileType.Contains("Default") || profileType.Contains("Event") || profileType.Contains("Frame"))
                            {
                                if (device.Attributes.Media.Support[cbChannel.SelectedIndex].GeneralList.ContainsKey(key))
                                {
                                    if (bitrateControl.Equals("-") || string.IsNullOrEmpty(bitrateControl) || bitrateControl.Equals("CBR"))
                                    {
                                        tempMin = device.Attributes.Media.Support[cbChannel.SelectedIndex].GeneralList[key].MinCBRTargetBitrate == null ? -1 : device.Attributes.Media.Support[cbChannel.SelectedIndex].GeneralList[key].MinCBRTargetBitrate.Value;
                                        if (tempMin < min)
                                        {
                                            min = tempMin;
                                        }

                                        tempMax = device.Attributes.Media.Support[cbChannel.SelectedIndex].GeneralList[key].MaxCBRTargetBitrate == null ? -1 : device.Attributes.Media.Support[cbChannel.SelectedIndex].GeneralList[key].MaxCBRTargetBitrate.Value;
                                        if (tempMax < max)
                                        {
                                            max = tempMax;
                                        }

                                        tempDefault = device.Attributes.Media.Support[cbChannel.SelectedIndex].GeneralList[key].DefaultCBRTargetBitrate == null ? -1 : device.Attributes.Media.Support[cbChannel.SelectedIndex].GeneralList[key].DefaultCBRTargetBitrate.Value;
                                        if (tempDefault < defaultBitrate)
                                        {
                                            defaultBitrate = tempDefault;
                                        }
                                    }
                                    else if (bitrateControl.Equals("VBR"))
                                    {
                                        tempMin = device.Attributes.Media.Support[cbChannel.SelectedIndex].GeneralList[key].MinVBRTargetBitrate == null ? -1 : device.Attributes.Media.Support[cbChannel.SelectedIndex].GeneralList[key].MinVBRTargetBitrate.Value;
                                        if (tempMin < min)
                                        {
                                            min = tempMin;
                                        }

                                        tempMax = device.Attributes.Media.Support[cbChannel.SelectedIndex].GeneralList[key].MaxVBRTargetBitrate == null ? -1 : device.Attributes.Media.Support[cbChannel.SelectedIndex].GeneralList[key].MaxVBRTargetBitrate.Value;
                                        if (tempMax < max)
                                        {
                                            max = tempMax;
                                        }

                                        tempDefault = device.Attributes.Media.Support[cbChannel.SelectedIndex].GeneralList[key].DefaultVBRTargetBitrate == null ? -1 : device.Attributes.Media.Support[cbChannel.SelectedIndex].GeneralList[key].DefaultVBRTargetBitrate.Value;
                                        if (tempDefault < defaultBitrate)
                                        {
                                            defaultBitrate = tempDefault;
                                        }
                                    }
                                }
                            }
                            // Record is checked after General. Its min and max are still combined
                            // by minimum with General's, but its default replaces the running
                            // default outright. Example: a General default of 4000 with a Record
                            // default of 6000 gives 6000.
                            if (profileType.Contains("Record") && device.Attributes.Media.Support[cbChannel.SelectedIndex].RecordList.ContainsKey(key))
                            {
                                if (bitrateControl.Equals("-") || string.IsNullOrEmpty(bitrateControl) || bitrateControl.Equals("CBR"))
                                {
                                    tempMin = device.Attributes.Media.Support[cbChannel.SelectedIndex].RecordList[key].MinCBRTargetBitrate == null ? -1 : device.Attributes.Media.Support[cbChannel.SelectedIndex].RecordList[key].MinCBRTargetBitrate.Value;
                                    if (tempMin < min)
                                    {
                                        min = tempMin;
                                    }

                                    tempMax = device.Attributes.Media.Support[cbChannel.SelectedIndex].RecordList[key].MaxCBRTargetBitrate == null ? -1 : device.Attributes.Media.Support[cbChannel.SelectedIndex].RecordList[key].MaxCBRTargetBitrate.Value;
                                    if (tempMax < max)
                                    {
                                        max = tempMax;
                                    }

                                    tempDefault = device.Attributes.Media.Support[cbChannel.SelectedIndex].RecordList[key].DefaultCBRTargetBitrate == null ? -1 : device.Attributes.Media.Support[cbChannel.SelectedIndex].RecordList[key].DefaultCBRTargetBitrate.Value;
                                    defaultBitrate = tempDefault;
                                }
                                else if (bitrateControl.Equals("VBR"))
                                {
                                    tempMin = device.Attributes.Media.Support[cbChannel.SelectedIndex].RecordList[key].MinVBRTargetBitrate == null ? -1 : device.Attributes.Media.Support[cbChannel.SelectedIndex].RecordList[key].MinVBRTargetBitrate.Value;
                                    if (tempMin < min)
                                    {
                                        min = tempMin;
                                    }

                                    tempMax = device.Attributes.Media.Support[cbChannel.SelectedIndex].RecordList[key].MaxVBRTargetBitrate == null ? -1 : device.Attributes.Media.Support[cbChannel.SelectedIndex].RecordList[key].MaxVBRTargetBitrate.Value;
                                    if (tempMax < max)
                                    {
                                        max = tempMax;
                                    }

                                    tempDefault = device.Attributes.Media.Support[cbChannel.SelectedIndex].RecordList[key].DefaultVBRTargetBitrate == null ? -1 : device.Attributes.Media.Support[cbChannel.SelectedIndex].RecordList[key].DefaultVBRTargetBitrate.Value;
                                    defaultBitrate = tempDefault;
                                }
                            }
                        }
                    }

                    // A default still at 99999 means no list or bitrate-control branch matched, so
                    // the cell shows "-" and has no range tag, even if min or max were lowered.
                    if (defaultBitrate == 99999)
                    {
                        row.Cells["MaxBitrate"].Tag = null;
                        row.Cells["MaxBitrate"].Value = "-";
                    }
                    else
                    {
                        // The tag is stored as a plain "min,max" string, for example "512,8000".
                        // The MaxBitrate tooltip handlers split it on the comma.
                        row.Cells["MaxBitrate"].Tag = String.Format("{0},{1}", min, max);

                        if (setValue)
                            row.Cells["MaxBitrate"].Value = defaultBitrate;
                    }
                }
                else
                {
                    row.Cells["MaxBitrate"].Value = "-";
                    row.Cells["MaxBitrate"].Tag = null;
                    return;
                }
            }
            else
            {
                row.Cells["MaxBitrate"].Value = "-";
                row.Cells["MaxBitrate"].Tag = null;
            }
        }

        /// <summary>
        /// Writes "min,max" tags for GOVLength, DynamicGOV and DynamicFPS from the codec and the
        /// current frame rate, and gives a read-only cell a null tag. It returns early, leaving all
        /// three tags unchanged, when Codec or FrameRate is null or "-", or when the frame rate is
        /// not an integer.
        /// </summary>
        private void SetGOVAndDynamicRange(RemoteDevice device, GridViewRowInfo row)
        {
            if (row.Cells["Codec"].Value == null || row.Cells["FrameRate"].Value == null)
            {
                return;
            }

            if (row.Cells["Codec"].Value.ToString().Equals("-") || row.Cells["FrameRate"].Value.ToString().Equals("-"))
            {
                return;
            }
            string codec = row.Cells["Codec"].Value.ToString();
            int frameRate = 0;
            if (!Int32.TryParse(row.Cells["FrameRate"].Value.ToString(), out frameRate))
            {
                return;
            }

            //govLength, dynamicGOV, dynamicFps
            if (row.Cells["GOVLength"].ReadOnly == false)
            {
                // The min comes from the codec's MinGOVLength, or 1 if the codec is unknown or the
                // value is null.
                int min = 1;
                if (device.MediaAttributes.Videoprofile.CodecProperty.ContainsKey(codec))
                {
                    min = device.MediaAttributes.Videoprofile.CodecProperty[codec].MinGOVLength == null ? 1 : device.MediaAttributes.Videoprofile.CodecProperty[codec].MinGOVLength.Value;
                }
                // The max GOV length is eight times the frame rate, so 30 fps gives the tag
                // "1,240" when the min is 1.
                int max = frameRate * 8;
                row.Cells["GOVLength"].Tag = String.Format("{0},{1}", min, max);
            }
            else
            {
                row.Cells["GOVLength"].Tag = null;
            }

            int govValue = 0;
            // The DynamicGOV range is refreshed only when GOVLength parses as an integer;
            // otherwise its previous tag stays. Its min is the current GOV value and its max is
            // sixteen times the frame rate, so GOV 30 at 30 fps gives "30,480".
            if (row.Cells["GOVLength"].Value != null && int.TryParse(row.Cells["GOVLength"].Value.ToString(), out govValue))
            {
                if (row.Cells["DynamicGOV"].ReadOnly == false)
                {
                    int min = govValue;
                    int max = frameRate * 16;
                    row.Cells["DynamicGOV"].Tag = String.Format("{0},{1}", min, max);
                }
                else
                {
                    row.Cells["DynamicGOV"].Tag = null;
                }
            }

            if (row.Cells["DynamicFPS"].ReadOnly == false)
            {
                // The DynamicFPS min comes from the codec's MinMinDynamicFPS, or 1, and its max is
                // the row frame rate, so 30 fps gives "1,30" with the fallback min.
                int min = 1;
                if (device.MediaAttributes.Videoprofile.CodecProperty.ContainsKey(codec))
                {
                    min = device.MediaAttributes.Videoprofile.CodecProperty[codec].MinMinDynamicFPS == null ? 1 : device.MediaAttributes.Videoprofile.CodecProperty[codec].MinMinDynamicFPS.Value;
                }
                int max = frameRate;
                row.Cells["DynamicFPS"].Tag = String.Format("{0},{1}", min, max);
            }
            else
            {
                row.Cells["DynamicFPS"].Tag = null;
            }
        }
        #endregion
        #region Tooltip 관련 로직

        /// <summary>
        /// For grid data cells, finds the row with the cell element's RowIndex in ChildRows and
        /// formats that cell's tag by column. StatusImage shows its tag text, Name shows a max
        /// length from a TagObject, and ATCLimit shows a percent range from a TagObject.
        /// MaxBitrate, CompressionLevel and GOVLength split a "min,max" string, and a string that
        /// does not split into exactly two parts gives no tooltip.
        /// </summary>
        private void ProfileGridView_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
		{
			GridDataCellElement gridDataCellElement = sender as GridDataCellElement;
			if (gridDataCellElement != null)
			{
                if (gridDataCellElement.ColumnInfo.Name == "StatusImage")
                {
                    if (ProfileGridView.ChildRows[gridDataCellElement.RowIndex].Cells["StatusImage"].Tag != null)
                    {
                        e.ToolTipText = ProfileGridView.ChildRows[gridDataCellElement.RowIndex].Cells["StatusImage"].Tag.ToString();
                    }
                }
                else if (gridDataCellElement.ColumnInfo.Name == "Name") //TextBox인식하지 못하여서 직접 추가
                {
                    if (ProfileGridView.ChildRows[gridDataCellElement.RowIndex].Cells["Name"].Tag != null)
                    {
                        var tagObject = ProfileGridView.ChildRows[gridDataCellElement.RowIndex].Cells["Name"].Tag as TagObject;
                        if (tagObject != null)
                        {
                            // Example: a TagObject with Max 32 gives "MAX Length : 32".
                            e.ToolTipText = string.Format("MAX Length : {0}", tagObject.Max);
                        }
                    }
                }
                else if (gridDataCellElement.ColumnInfo.Name == "MaxBitrate")
                {
                    if ((string)ProfileGridView.ChildRows[gridDataCellElement.RowIndex].Cells["MaxBitrate"].Tag != null)
                    {
                        string value = (string)ProfileGridView.ChildRows[gridDataCellElement.RowIndex].Cells["MaxBitrate"].Tag;
                        if (value != null)
                        {
                            string[] bitrates = value.Split(',');
                            if (bitrates.Length == 2)
                            {
                                // Example: the tag "512,8000" gives "kbps (512 ~ 8000)".
                                e.ToolTipText = "kbps (" + bitrates[0] + " ~ " + bitrates[1] + ")";
                            }
                        }
                    }
                }
                else if (gridDataCellElement.ColumnInfo.Name == "ATCLimit")
                {
                    if (ProfileGridView.ChildRows[gridDataCellElement.RowIndex].Cells["ATCLimit"].Tag != null)
                    {
                        TagObject value = ProfileGridView.ChildRows[gridDataCellElement.RowIndex].Cells["ATCLimit"].Tag as TagObject;
                        if (value != null)
                        {
                            // Example: Min 10 and Max 90 give "(10 ~ 90) %".
                            e.ToolTipText = string.Format("({0} ~ {1}) %", value.Min, value.Max);
                        }
                    }
                }
                else if (gridDataCellElement.ColumnInfo.Name == "CompressionLevel")
                {
                    if ((string)ProfileGridView.ChildRows[gridDataCellElement.RowIndex].Cells["CompressionLevel"].Tag != null)
                    {
                        string value = (string)ProfileGridView.ChildRows[gridDataCellElement.RowIndex].Cells["CompressionLevel"].Tag;
                        if (value != null)
                        {
                            string[] levels = value.Split(',');
                            if (levels.Length == 2)
                            {
                                // CompressionLevel and GOVLength show the bare range with no unit,
                                // for example "(1 ~ 240)".
                                e.ToolTipText = "(" + levels[0] + " ~ " + levels[1] + ")";
                            }
                        }
                    }
                }
                else if (gridDataCellElement.ColumnInfo.Name == "GOVLength")
                {
                    if ((string)ProfileGridView.ChildRows[gridDataCellElement.RowIndex].Cells["GOVLength"].Tag != null)
                    {
                        string value = (string)ProfileGridView.ChildRows[gridDataCellElement.RowIndex].Cells["GOVLength"].Tag;
                        if (value != null)
                        {
                            string[] govLengths = value.Split(',');
                            if (govLengths.Length == 2)
                            {
                                e.ToolTipText = "(" + govLengths[0] + " ~ " + govLengths[1] + ")";
                            }
                        }
                    }
                }
            }
            // When the sender is a label element rather than a grid cell, the tooltip shows the
            // label's own text, but only if that text is non-empty.
            RadLabelElement radLabelElement = sender as RadLabelElement;
			if (radLabelElement != null)
			{
				if (!string.IsNullOrEmpty(radLabelElement.LabelText.Text))
				{
					e.ToolTipText = radLabelElement.LabelText.Text;
				}
			}
		}
		/// <summary>
		/// While a cell is being edited, attaches a hover handler for its column to the editor's
		/// inner TextBoxControl. The handlers read ProfileGridView.CurrentRow when the hover
		/// happens, so they show the range of whichever row is current at that moment, not of the
		/// row that was current when the handler was attached.
		/// </summary>
		private void TextBoxEditToolTip(GridViewCellEventArgs e)
		{
            RadTextBoxEditor radTextBoxEditor = e.ActiveEditor as RadTextBoxEditor;
            if (radTextBoxEditor != null)
            {
                RadTextBoxEditorElement radTextBoxViewElement = radTextBoxEditor.EditorElement as RadTextBoxEditorElement;
                if (radTextBoxViewElement != null)
                {
                    if (e.Column.Name == "Name")
                    {
                        // A cell with no range tag gets no hover handler, so hovering it while
                        // editing shows nothing.
                        if (ProfileGridView.CurrentRow.Cells["Name"].Tag == null)
                        {
                            return;
                        }
                        radTextBoxViewElement.TextBoxItem.TextBoxControl.MouseHover -= Name_MouseHover; //중복방지..해당 이벤트에서 캔슬하는 로직이 없음..
                        radTextBoxViewElement.TextBoxItem.TextBoxControl.MouseHover += Name_MouseHover; //v2.8에서 nuget 파일 업데이트를 하여 추가됨..radtextbox 대신 radtextbox담겨 있는 radtextboxelement를 위해 TextBoxControl..
                    }
                    else if (e.Column.Name == "MaxBitrate")
                    {
                        if (ProfileGridView.CurrentRow.Cells["MaxBitrate"].Tag == null)
                        {
                            return;
                        }

                        // Removing the handler before adding it again leaves one copy attached, so
                        // a repeated edit does not show two tooltips.
                        radTextBoxViewElement.TextBoxItem.TextBoxControl.MouseHover -= MaxBitrate_MouseHover;
                        radTextBoxViewElement.TextBoxItem.TextBoxControl.MouseHover += MaxBitrate_MouseHover;
                    }
                    else if (e.Column.Name == "ATCLimit")
                    {
                        if (ProfileGridView.CurrentRow.Cells["ATCLimit"].Tag == null)
                        {
                            return;
                        }

                        radTextBoxViewElement.TextBoxItem.TextBoxControl.MouseHover -= ATCLimit_MouseHover;
                        radTextBoxViewElement.TextBoxItem.TextBoxControl.MouseHover += ATCLimit_MouseHover;
                    }
                    else if (e.Column.Name == "CompressionLevel")
                    {
                        if (ProfileGridView.CurrentRow.Cells["CompressionLevel"].Tag == null)
                        {
                            return;
                        }

                        radTextBoxViewElement.TextBoxItem.TextBoxControl.MouseHover -= CompressionLevel_MouseHover;
                        radTextBoxViewElement.TextBoxItem.TextBoxControl.MouseHover += CompressionLevel_MouseHover;
                    }
                    else if (e.Column.Name == "GOVLength")
                    {
                        if (ProfileGridView.CurrentRow.Cells["GOVLength"].Tag == null)
                        {
                            return;
                        }
                        radTextBoxViewElement.TextBoxItem.TextBoxControl.MouseHover -= GOVLength_MouseHover;
                        radTextBoxViewElement.TextBoxItem.TextBoxControl.MouseHover += GOVLength_MouseHover;
                    }
                }
            }
        }
        /// <summary>
        /// Creates one RadToolTip on first use and reuses it for every later call. initialDelay is
        /// applied only when the tooltip is created, so later calls cannot change it. The tooltip
        /// appears at the given screen point and stays for duration milliseconds.
        /// </summary>
        void ShowRadToolTip(string text, Point point, int duration, int initialDelay = 1000)
        {
            if (toolTip == null)
            {
                toolTip = new RadToolTip();
                this.toolTip.InitialDelay = initialDelay;
            }
            toolTip.Show(text, point, duration);
        }
        /// <summary>
        /// Shows "MAX Length : n" at the cursor for 5000 ms; a tag that is not a TagObject shows
        /// nothing.
        /// </summary>
        private void Name_MouseHover(object sender, EventArgs e)
        {
            string text = "";
            if (ProfileGridView.CurrentRow.Cells["Name"].Tag != null)
            {
                var tagObject = ProfileGridView.CurrentRow.Cells["Name"].Tag as TagObject;
                if (tagObject != null)
                {
                    text = string.Format("MAX Length : {0}", tagObject.Max);
                    ShowRadToolTip(text, Cursor.Position, 5000, 1000);
                }
            }
        }
        /// <summary>
        /// Splits the "min,max" tag and shows "kbps (min ~ max)". If the tag does not split into
        /// exactly two parts, the tooltip is still shown, with an empty string.
        /// </summary>
        private void MaxBitrate_MouseHover(object sender, EventArgs e)
        {
            string text = "";

            string value = (string)ProfileGridView.CurrentRow.Cells["MaxBitrate"].Tag;
            if (value != null)
            {
                string[] bitrates = value.Split(',');

                if (bitrates.Length == 2)
                {
                    text = "kbps (" + bitrates[0] + " ~ " + bitrates[1] + ")";
                }
                ShowRadToolTip(text, Cursor.Position, 5000, 1000); //5s
            }
        }
        /// <summary>
        /// Unlike the string-based handlers, this one reads a TagObject and shows its Min and Max
        /// followed by a percent sign.
        /// </summary>
        private void ATCLimit_MouseHover(object sender, EventArgs e)
        {
            if (ProfileGridView.CurrentRow.Cells["ATCLimit"].Tag != null)
            {
                TagObject value = ProfileGridView.CurrentRow.Cells["ATCLimit"].Tag as TagObject;
                if (value != null)
                {
                    string text = string.Format("({0} ~ {1}) %", value.Min, value.Max);
                    ShowRadToolTip(text, Cursor.Position, 5000, 1000); //5s
                }
            }
        }
        /// <summary>
        /// Uses the same "min,max" string pattern as MaxBitrate but with no unit; a malformed tag
        /// still shows an empty tooltip.
        /// </summary>
        private void CompressionLevel_MouseHover(object sender, EventArgs e)
        {
            string text = "";

            string value = (string)ProfileGridView.CurrentRow.Cells["CompressionLevel"].Tag;
            if (value != null)
            {
                string[] levels = value.Split(',');

                if (levels.Length == 2)
                {
                    text = "(" + levels[0] + " ~ " + levels[1] + ")";
                }
                ShowRadToolTip(text, Cursor.Position, 5000, 1000); //5s
            }
        }
        /// <summary>
        /// Reads the tag that SetGOVAndDynamicRange writes, for example "1,240" at 30 fps, and
        /// shows it as "(1 ~ 240)".
        /// </summary>
        private void GOVLength_MouseHover(object sender, EventArgs e)
        {
            string text = "";

            string value = (string)ProfileGridView.CurrentRow.Cells["GOVLength"].Tag;
            if (value != null)
            {
                string[] levels = value.Split(',');

                if (levels.Length == 2)
                {
                    text = "(" + levels[0] + " ~ " + levels[1] + ")";
                }
                ShowRadToolTip(text, Cursor.Position, 5000, 1000); //5s
            }
        }
        /// <summary>
        /// Hides the shared tooltip when editing ends, so a range hint from the editor does not
        /// stay on screen; nothing happens if no tooltip was ever created.
        /// </summary>
        private void ProfileGridView_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
            if (toolTip != null)
            {
                toolTip.Hide();
            }
        }

        #endregion

    }
}
