/*
 * Sets per-row cell state for a device's video profile grid: default values after a column
 * changes, which cells can be edited, and the list of profile types a row may take. Each method
 * finds the RemoteDevice by the row's MacAddress cell. It then reads that device's capability
 * lists for the codec in the Codec cell and the channel chosen in cbChannel. SetItemDefaultValue
 * uses the changed column's name to decide which dependent cells to reset, and clamps GOVLength
 * and MaxBitrate to "min,max" strings kept in the cell Tag. SetItemReadOnly locks cells the device
 * or the current settings do not allow, and writes "-" into locked capability cells such as
 * BitrateControl, GOVLength and the ATC cells; that "-" is the value the default logic treats as
 * unset. SetProfileTypeList rebuilds profileTypeData from the channel's record, event, digital PTZ
 * and VoIP tables, then trims the ProfileType cell to the entries still offered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IP_Installer.Common;
using IP_Installer.Common.Attribute;
using IP_Installer.Common.Alert;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using IP_Installer.Report;
using IP_Installer.UI.CameraDeviceTypeControl;
using IP_Installer.UI.Main_Button_Function.FileFwUpLoad.WCD_700;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    public partial class ProfileForm : Form
    {
        /// <summary>
        /// Fills in defaults on a row after the cell named colName has changed. colName picks which
        /// dependent cells are reset: a Codec or ProfileType edit resets most of the row, while an
        /// ATCMode, Profile, GOVLength or MaxBitrate edit touches only the cells that follow from
        /// it. Cells holding "-" count as unset and are filled in.
        /// </summary>
        private void SetItemDefaultValue(GridViewRowInfo row, string colName)
        {
            // A row without a codec is left untouched, since every capability below is looked up
            // by codec.
            if (row.Cells["Codec"].Value == null)
                return;

            string codec = row.Cells["Codec"].Value.ToString();
            RemoteDevice device;
            // The device is found by the row's MacAddress. Every capability list below is read
            // from it and from the channel selected in cbChannel.
            deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(), out device);

            //Codec type 에 따른 mediaProperty 선택
            if (device.MediaAttributes.Videoprofile.CodecProperty.ContainsKey(codec))
            {
                // The per-codec capability set holds the bitrate control, priority, profile,
                // entropy coding and dynamic options offered for this codec. Each block below
                // checks that its list is non-empty before choosing from it.
                AttributeVideoprofile.Property mediaProperty = device.MediaAttributes.Videoprofile.CodecProperty[codec];

                //ViewMode
                if (device.MediaAttributes.Videoprofile.ViewModeType.Count > 0)
                {
                    var itemObj = row.Cells["ViewMode"].Value;
                    String ViewMode = (itemObj == null) ? "" : itemObj.ToString();
                    // An empty or "-" view mode counts as unset; a value already chosen is kept.
                    if (String.IsNullOrEmpty(ViewMode) || ViewMode.Equals("-"))
                    {
                        // On a dewarping channel, the view mode is copied from the first profile
                        // in the channel's ProfileList marked as fixed; if none is fixed, the cell
                        // stays unset. Without dewarping, "Overview" is used when the device
                        // offers it.
                        if (device.Attributes.Image.Support[cbChannel.SelectedIndex].DewarpedView == true)
                        {
                            var datasource = device.Channel[cbChannel.SelectedIndex].ProfileList;
                            foreach (var item in datasource)
                            {
                                if (item.Value.IsFixedProfile)
                                {
                                    row.Cells["ViewMode"].Value = item.Value.ViewModeType.ToString();
                                    break;
                                }
                            }
                        }
                        else if (device.MediaAttributes.Videoprofile.ViewModeType.Contains("Overview"))
                        {
                            row.Cells["ViewMode"].Value = "Overview";
                        }
                    }
                }


                //Resolution default
                if (row.Cells["MaxBitrate"].Value != null)
                {
                    // Resolution is only defaulted while it still holds "-". SetFrameRate runs
                    // right after it, and both run before the GOV length step further down reads
                    // the FrameRate cell.
                    if (row.Cells["Resolution"].Value.ToString().Equals("-"))
                    {
                        SetResolutionDefault(device, row);
                        SetFrameRate(device, row, true);
                    }
                }


                //BitrateControl default
                if (mediaProperty != null && mediaProperty.BitrateControlType.Count > 0 && row.Cells["ProfileType"].Value != null)
                {
                    // A DigitalPTZ profile type forces CBR and turns SmartCodec off, whatever
                    // column changed. Contains is used because the cell can hold several
                    // ";"-joined types, as built by SetProfileTypeList.
                    if (row.Cells["ProfileType"].Value.ToString().Contains("DigitalPTZ"))
                    {
                        row.Cells["BitrateControl"].Value = "CBR";
                        row.Cells["SmartCodec"].Value = MultilingualOperation.GetTransText("Disable");
                    }
                    else if (colName == "Codec" || colName == "ProfileType")
                    {
                        // On a Codec or ProfileType change, VBR is preferred; if the codec lacks
                        // it, the first listed type is used, so ["CBR"] gives "CBR".
                        if (mediaProperty.BitrateControlType.Contains("VBR"))
                        {
                            row.Cells["BitrateControl"].Value = "VBR";
                        }
                        else
                        {
                            row.Cells["BitrateControl"].Value = mediaProperty.BitrateControlType[0].ToString();
                        }
                    }
                    else if (colName == "BitrateControl")
                    {
                        // A BitrateControl change resets EncodingPriority to the first priority
                        // type. The priority block below does not run for this column, so this
                        // value stands.
                        if (mediaProperty.PriorityType.Count != 0)
                            row.Cells["EncodingPriority"].Value = mediaProperty.PriorityType[0].ToString();
                    }

                }

                //MAX.Bitrate default
                if (row.Cells["MaxBitrate"].Value != null)
                {
                    // A "-" max bitrate is refilled by SetMAXBitRate. A number already present is
                    // left for the MaxBitrate clamp at the end.
                    if (row.Cells["MaxBitrate"].Value.ToString().Equals("-"))
                    {
                        SetMAXBitRate(device, row, true);
                    }
                }


                //Encoding Priority default
                if (mediaProperty != null && mediaProperty.PriorityType.Count > 0)
                {
                    // MJPEG and MPEG4 prefer Bitrate priority, and other codecs prefer FrameRate;
                    // either falls back to the first listed type. For H264 with
                    // ["Bitrate","FrameRate"] the result is "FrameRate".
                    if (colName == "Codec" || colName == "ProfileType")
                    {
                        if (codec.Equals("MJPEG") || codec.Equals("MPEG4"))
                        {
                            if (mediaProperty.PriorityType.Contains("Bitrate"))
                            {
                                row.Cells["EncodingPriority"].Value = "Bitrate";
                            }
                            else
                            {
                                row.Cells["EncodingPriority"].Value = mediaProperty.PriorityType[0].ToString();
                            }
                        }
                        else
                        {
                            // default FrameRate
                            if (mediaProperty.PriorityType.Contains("FrameRate"))
                            {
                                row.Cells["EncodingPriority"].Value = "FrameRate";
                            }
                            else
                            {
                                row.Cells["EncodingPriority"].Value = mediaProperty.PriorityType[0].ToString();
                            }
                        }
                    }
                    else if (colName == "ATCMode")
                    {
                        // When ATC is switched to Disabled, the same codec-based priority default
                        // is applied again. Any other ATC value leaves EncodingPriority as it is;
                        // SetItemReadOnly then locks it while ATC is active.
                        if (row.Cells["ATCMode"].Value != null && row.Cells["ATCMode"].Value.ToString().Equals("Disabled"))
                        {
                            if (codec.Equals("MJPEG") || codec.Equals("MPEG4"))
                            {
                                if (mediaProperty.PriorityType.Contains("Bitrate"))
                                {
                                    row.Cells["EncodingPriority"].Value = "Bitrate";
                                }
                                else
                                {
                                    row.Cells["EncodingPriority"].Value = mediaProperty.PriorityType[0].ToString();
                                }
                            }
                            else
                            {
                                // default FrameRate
                                if (mediaProperty.PriorityType.Contains("FrameRate"))
                                {
                                    row.Cells["EncodingPriority"].Value = "FrameRate";
                                }
                                else
                                {
                                    row.Cells["EncodingPriority"].Value = mediaProperty.PriorityType[0].ToString();
                                }
                            }
                        }
                    }
                }


                //MAX.GOVLength default
                if (row.Cells["FrameRate"].Value != null)
                {
                    // GOV length defaults from the frame rate, with an empty FrameRate read as
                    // "0". With no ATC modes on the device the length is twice the rate, so "30"
                    // gives 60; with ATC modes it equals the rate, 30. A non-numeric rate such as
                    // "-" fails TryParse and leaves GOVLength unchanged.
                    if (colName == "Codec" || colName == "ProfileType" || colName == "FrameRate" || colName == "Resolution")
                    {
                        String str = String.IsNullOrEmpty(row.Cells["FrameRate"].Value.ToString()) ? "0" : row.Cells["FrameRate"].Value.ToString();
                        int govLength;
                        if (Int32.TryParse(str, out govLength))
                        {
                            if (device.MediaAttributes.Videoprofile.ATCMode.Count == 0)
                            {
                                govLength *= 2;
                            }

                            row.Cells["GOVLength"].Value = govLength;
                        }
                    }


                }

                //Profile default
                if (mediaProperty != null)
                {
                    if (mediaProperty.Profile.Count > 0)
                    {
                        if (colName == "Codec" || colName == "ProfileType")
                        {
                            // Profile defaults to "High" when offered, else to the first listed
                            // profile. This happens only on a Codec or ProfileType change.
                            if (mediaProperty.Profile.Contains("High"))
                            {
                                row.Cells["Profile"].Value = "High";
                            }
                            else
                            {
                                row.Cells["Profile"].Value = mediaProperty.Profile[0].ToString();
                            }

                        }
                    }
                }


                //Entropy Coding default
                if (mediaProperty != null && mediaProperty.EntropyCoding.Count > 0)
                {
                    if (colName == "Codec" || colName == "ProfileType")
                    {
                        // CABAC is preferred on a Codec or ProfileType change, else the first
                        // listed entropy coding.
                        if (mediaProperty.EntropyCoding.Contains("CABAC"))
                        {
                            row.Cells["EntropyCoding"].Value = "CABAC";
                        }
                        else
                        {
                            row.Cells["EntropyCoding"].Value = mediaProperty.EntropyCoding[0].ToString();
                        }

                    }
                    else if (colName == "Profile")
                    {

                        // When only Profile changed, a value already in EntropyCoding is kept.
                        // Only a null, "-" or empty cell gets the first option, such as a cell
                        // SetItemReadOnly set to "-" while Profile was BaseLine.
                        if (row.Cells["EntropyCoding"].Value == null || (row.Cells["EntropyCoding"].Value.ToString().Equals("-") || row.Cells["EntropyCoding"].Value.ToString().Equals(""))) // 기존 Value Setting
                        {
                            row.Cells["EntropyCoding"].Value = mediaProperty.EntropyCoding[0].ToString();
                        }
                    }

                }

                //SmartCodec default		
                if (mediaProperty != null && mediaProperty.SmartCodecEnable.Count > 0)
                {
                    if (colName == "Codec" || colName == "BitrateControl")
                    {
                        // SmartCodec is reset to the translated "Disable" text rather than a fixed
                        // word, so later comparisons must also go through GetTransText, as the GOV
                        // clamp below does.
                        row.Cells["SmartCodec"].Value = MultilingualOperation.GetTransText("Disable");
                    }
                }

                //Dynamic GOV default
                if (mediaProperty != null && mediaProperty.DynamicGOVEnable.Count > 0)
                {
                    // Dynamic GOV is switched off whenever a column it depends on changes, and
                    // again when ATC is set to Disabled.
                    if (colName == "Codec" || colName == "ProfileType" || colName == "FrameRate" || colName == "Resolution" || colName == "BitrateControl")
                    {
                        row.Cells["DynamicGOV"].Value = MultilingualOperation.GetTransText("Disable");
                    }

                    if (colName == "ATCMode")
                    {
                        if (row.Cells["ATCMode"].Value != null && row.Cells["ATCMode"].Value.ToString().Equals("Disabled"))
                        {
                            row.Cells["DynamicGOV"].Value = MultilingualOperation.GetTransText("Disable");
                        }
                    }



                }

                //Dynamic FPS default
                if (mediaProperty != null && mediaProperty.DynamicFPSEnable.Count > 0)
                {
                    // Dynamic FPS is reset on the same columns and the same ATC Disabled case as
                    // Dynamic GOV.
                    if (colName == "Codec" || colName == "ProfileType" || colName == "FrameRate" || colName == "Resolution" || colName == "BitrateControl")
                    {
                        row.Cells["DynamicFPS"].Value = MultilingualOperation.GetTransText("Disable");
                    }

                    if (colName == "ATCMode")
                    {
                        if (row.Cells["ATCMode"].Value != null && row.Cells["ATCMode"].Value.ToString().Equals("Disabled"))
                        {
                            row.Cells["DynamicFPS"].Value = MultilingualOperation.GetTransText("Disable");
                        }
                    }
                }
            }

            //Compression default

            if (device.Attributes.Media.Support[cbChannel.SelectedIndex].CompressionList.ContainsKey(codec))
            {
                if (colName == "Codec" || colName == "BitrateControl" || colName=="ProfileType")
                {
                    var CompressionProperty = device.Attributes.Media.Support[cbChannel.SelectedIndex].CompressionList[codec];

                    if (CompressionProperty != null)
                    {
                        // An entry with no default level shows "-". The range is stored in the Tag
                        // as "min,max" only when both ends exist, so min 1 and max 10 give "1,10";
                        // otherwise the previous Tag stays.
                        row.Cells["CompressionLevel"].Value = CompressionProperty.DefaultCompressionLevel.HasValue ? CompressionProperty.DefaultCompressionLevel.Value.ToString() : "-";
                        int? compressionLevellMin = CompressionProperty.MinCompressionLevel;
                        int? compressionLevellMax = CompressionProperty.MaxCompressionLevel;

                        if (compressionLevellMin.HasValue && compressionLevellMax.HasValue)
                        {
                            row.Cells["CompressionLevel"].Tag = string.Format("{0},{1}", compressionLevellMin, compressionLevellMax);
                           
                        }
                    }
                    else
                    {
                        // A null compression entry clears both the value and the range.
                        row.Cells["CompressionLevel"].Value = "-";
                        row.Cells["CompressionLevel"].Tag = null;
                    }

                }

            }

            //ATC
            if (device.MediaAttributes.Videoprofile.ATCMode.Count > 0)
            {
                // A Codec or ProfileType change selects the first ATC mode.
                if (colName == "Codec" || colName == "ProfileType")
                {

                    if (device.MediaAttributes.Videoprofile.ATCMode.Count > 0)
                    {
                        row.Cells["ATCMode"].Value = device.MediaAttributes.Videoprofile.ATCMode[0];
                    }

                }
                else if (colName == "ATCMode")
                {

                    // Switching the ATC mode sets sensitivity to the last listed value. The limit
                    // is set to MaxATCLimit, but only when MinATCLimit is also present.
                    if (device.MediaAttributes.Videoprofile.ATCSensitivity.Count > 0)
                    {
                        row.Cells["ATCSensitivity"].Value = device.MediaAttributes.Videoprofile.ATCSensitivity[device.MediaAttributes.Videoprofile.ATCSensitivity.Count - 1];
                    }
                    if (device.MediaAttributes.Videoprofile.MinATCLimit != null)
                    {
                        if (device.MediaAttributes.Videoprofile.MaxATCLimit != null)
                        {
                            row.Cells["ATCLimit"].Value = device.MediaAttributes.Videoprofile.MaxATCLimit.Value.ToString();
                        }
                    }
                }
            }

            // A GOVLength edit is clamped to the "min,max" range held in the cell Tag: with Tag
            // "1,150", 200 becomes "150" and 0 becomes "1". Without a Tag, or without exactly two
            // parts, the typed number is left as is.
            if (colName == "GOVLength")
            {
                int govLength = 0;
                if (row.Cells["GOVLength"].Value != null && Int32.TryParse(row.Cells["GOVLength"].Value.ToString(), out govLength))
                {


                    if (row.Cells["GOVLength"].Tag != null)
                    {
                        String[] results = row.Cells["GOVLength"].Tag.ToString().Split(',');
                        if (results.Length == 2)
                        {
                            int min = int.Parse(results[0]);
                            int max = int.Parse(results[1]);

                            if (govLength < min)
                            {
                                govLength = min;
                            }
                            if (max < govLength)
                            {
                                govLength = max;
                            }

                            row.Cells["GOVLength"].Value = govLength.ToString();
                            // If DynamicGOV holds a number rather than the translated Disable
                            // text, it is raised to at least the clamped GOV length: GOV 150 with
                            // DynamicGOV "100" gives "150". A larger DynamicGOV stays.
                            if (row.Cells["DynamicGOV"].Value != null && (row.Cells["DynamicGOV"].Value).ToString() != MultilingualOperation.GetTransText("Disable"))
                            {
                                int dynamicGOV = 0;
                                if (int.TryParse(row.Cells["DynamicGOV"].Value.ToString(), out dynamicGOV))
                                {
                                    if (govLength > dynamicGOV)
                                    {
                                        row.Cells["DynamicGOV"].Value = govLength.ToString();
                                    }
                                }

                            }
                        }
                    }
                }
                else if (row.Cells["FrameRate"].Value != null)
                {
                    String str = String.IsNullOrEmpty(row.Cells["FrameRate"].Value.ToString()) ? "0" : row.Cells["FrameRate"].Value.ToString();

                    if (Int32.TryParse(str, out govLength))
                    {
                        govLength *= 2;

                        row.Cells["GOVLength"].Value = govLength;
                    }
                }

            }

            // A MaxBitrate edit is clamped the same way to its Tag range: Tag "1024,8192" turns
            // 500 into "1024" and 9000 into "8192". A number with no Tag range becomes "-". Text
            // that is not a number, including empty, is replaced through SetMAXBitRate.
            if (colName == "MaxBitrate")
            {
                string str = row.Cells["MaxBitrate"].Value == null ? "" : row.Cells["MaxBitrate"].Value.ToString();
                int maxBitrate = 0;

                if (Int32.TryParse(str, out maxBitrate))
                {

                    if (row.Cells["MaxBitrate"].Tag != null)
                    {
                        String[] results = row.Cells["MaxBitrate"].Tag.ToString().Split(',');
                        if (results.Length == 2)
                        {
                            int min = int.Parse(results[0]);
                            int max = int.Parse(results[1]);

                            if (maxBitrate < min)
                            {
                                maxBitrate = min;
                            }
                            if (max < maxBitrate)
                            {
                                maxBitrate = max;
                            }

                            row.Cells["MaxBitrate"].Value = maxBitrate.ToString();
                        }
                    }
                    else
                    {
                        row.Cells["MaxBitrate"].Value = "-";
                    }

                }
                else
                {
                    SetMAXBitRate(device, row, true);
                }

            }


        }



        /// <summary>
        /// Decides which cells of the row can be edited for the device, the codec and the current
        /// values, and puts "-" into capability cells it locks so the default logic sees them as
        /// unset. Most cells start unlocked when the device supports them and are then locked by
        /// each blocking condition in turn. The conditions add up, and the last write wins.
        /// </summary>
        private void SetItemReadOnly(GridViewRowInfo row)
        {
            if (row.Cells["Codec"].Value == null)
                return;

            RemoteDevice device;
            deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(), out device);

           
            // An unselected channel (-1) falls back to channel 0. The profile number is the combo
            // index plus one, so index 0 means profile 1, and no selection gives 0.
            int channel = cbChannel.SelectedIndex == -1 ? 0 : cbChannel.SelectedIndex;
            int profileNum = cbProfileNum.SelectedIndex == -1 ? 0 : cbProfileNum.SelectedIndex + 1;


            // View mode rules apply only when the channel has image attributes; otherwise ViewMode
            // keeps its current lock state.
            if (device.Attributes.Image.Support.ContainsKey(channel))
            {
                if (device.Attributes.Image.Support[channel].DewarpedView == true)
                {
                    if (device.Attributes.Image.Support[channel].ProfileBasedDewarpedView == true)
                    {
                        // ProfileTypeDefulatFix is read only after setProfileTypeFix(device) has
                        // run for this device. When it is set, the view mode is locked. Otherwise
                        // the fixed flag of the selected profile decides, and a profile number
                        // missing from ProfileList leaves the view mode editable.
                        setProfileTypeFix(device);
                        if (ProfileTypeDefulatFix)
                        {
                            row.Cells["ViewMode"].ReadOnly = true;
                        }
                        else if (device.Channel[channel].ProfileList.ContainsKey(profileNum))
                        {
                            if (device.Channel[channel].ProfileList[profileNum].IsFixedProfile)
                            {
                                if (row.Cells["ViewMode"].ReadOnly != true) { row.Cells["ViewMode"].ReadOnly = true; }
                            }
                            else
                            {
                                if (row.Cells["ViewMode"].ReadOnly != false) { row.Cells["ViewMode"].ReadOnly = false; }
                            }

                        }
                        else
                        {
                            if (row.Cells["ViewMode"].ReadOnly != false) { row.Cells["ViewMode"].ReadOnly = false; }
                        }
                    }
                    else
                    {
                        // On a dewarping channel whose view mode is not profile based, the view
                        // mode is always locked.
                        row.Cells["ViewMode"].ReadOnly = true;
                    }


                }
                else
                {
                    var viewModeType = device.MediaAttributes.Videoprofile.ViewModeType;

                    //Returns a new List<string> that contains only the elements that satisfy the condition of this expression.
                    var filteredViewModeType = viewModeType.Where(item => item != "All").ToList();

                    // Without dewarping, the view mode is locked when exactly one choice other
                    // than "All" exists, as with ["All","Overview"]. This branch only locks and
                    // never unlocks.
                    if (filteredViewModeType.Count == 1)
                    {
                        row.Cells["ViewMode"].ReadOnly = true;
                    }
                }
            }



            // Audio input is editable only when the device reports at least one audio input
            // option.
            if (device.MediaAttributes.Videoprofile.IsAudioInputEnable.Count > 0)
            {
                row.Cells["AudioInput"].ReadOnly = false;
            }
            else
            {
                row.Cells["AudioInput"].ReadOnly = true;
            }


            // The per-codec locks below are skipped entirely for a codec missing from
            // CodecProperty, which leaves those cells as they were.
            if (device.MediaAttributes.Videoprofile.CodecProperty.ContainsKey(row.Cells["Codec"].Value.ToString()))
            {
                AttributeVideoprofile.Property mediaProperty = device.MediaAttributes.Videoprofile.CodecProperty[row.Cells["Codec"].Value.ToString()];

                //BitrateControl
                if (mediaProperty != null && mediaProperty.BitrateControlType.Count > 0)
                {
                    row.Cells["BitrateControl"].ReadOnly = false;
                }
                else
                {
                    row.Cells["BitrateControl"].ReadOnly = true;
                }

                if (row.Cells["BitrateControl"].ReadOnly)
                {
                    row.Cells["BitrateControl"].Value = "-";
                }

                //EncodingPriority
                if (mediaProperty != null && mediaProperty.PriorityType.Count > 0)
                {
                    row.Cells["EncodingPriority"].ReadOnly = false;
                    // VBR locks EncodingPriority. CBR or another type leaves it editable unless
                    // the ATC step further down locks it.
                    if (row.Cells["BitrateControl"].ReadOnly == false)
                    {
                        string data = row.Cells["BitrateControl"].Value == null ? "" : row.Cells["BitrateControl"].Value.ToString();
                        if (data.Equals("VBR"))
                        {
                            row.Cells["EncodingPriority"].ReadOnly = true;
                        }
                    }
                }
                else
                {
                    row.Cells["EncodingPriority"].ReadOnly = true;
                }

                if (row.Cells["EncodingPriority"].ReadOnly)
                {
                    row.Cells["EncodingPriority"].Value = "-";
                }


                //GOVLength
                if (mediaProperty != null)
                {
                    // GOV length needs both a min and a max GOV length for the codec. It is also
                    // locked at frame rate "1", when no frame rate is set, and for Record profile
                    // types unless the channel lists GOVLength in NoRecordProfileLimitation.
                    if (mediaProperty.MinGOVLength != null)
                    {
                        if (mediaProperty.MaxGOVLength != null)
                        {
                            row.Cells["GOVLength"].ReadOnly = false;
                            if (row.Cells["FrameRate"].Value != null)
                            {
                                if (row.Cells["FrameRate"].Value.ToString() == "1")
                                {
                                    row.Cells["GOVLength"].ReadOnly = true;
                                }
                            }
                            else
                            {
                                row.Cells["GOVLength"].ReadOnly = true;
                            }



                            if (row.Cells["ProfileType"].Value != null && row.Cells["ProfileType"].Value.ToString().Contains("Record") && (!device.Attributes.Media.Support[channel].NoRecordProfileLimitation.Contains("GOVLength")))
                            {
                                row.Cells["GOVLength"].ReadOnly = true;
                            }
                        }
                        else
                        {
                            row.Cells["GOVLength"].ReadOnly = true;
                        }
                    }
                    else
                    {
                        row.Cells["GOVLength"].ReadOnly = true;
                    }
                }
                else
                {
                    row.Cells["GOVLength"].ReadOnly = true;
                }

                // A locked GOV length shows "-".
                if (row.Cells["GOVLength"].ReadOnly)
                {
                    row.Cells["GOVLength"].Value = "-";
                }

                //Profile
                if (mediaProperty != null && mediaProperty.Profile.Count > 0)
                {
                    row.Cells["Profile"].ReadOnly = false;
                }
                else
                {
                    row.Cells["Profile"].ReadOnly = true;
                }

                if (row.Cells["Profile"].ReadOnly)
                {
                    row.Cells["Profile"].Value = "-";
                }

                //EntropyCoding
                if (mediaProperty != null && mediaProperty.EntropyCoding.Count > 0)
                {
                    row.Cells["EntropyCoding"].ReadOnly = false;

                    // A BaseLine profile locks entropy coding. So does a Record profile type,
                    // unless the channel exempts EntropyCoding.
                    if (row.Cells["Profile"].Value != null && row.Cells["Profile"].Value.ToString().Equals("BaseLine"))
                    {
                        row.Cells["EntropyCoding"].ReadOnly = true;
                    }

                    if ((row.Cells["ProfileType"].Value != null && row.Cells["ProfileType"].Value.ToString().Contains("Record") && !device.Attributes.Media.Support[channel].NoRecordProfileLimitation.Contains("EntropyCoding")))
                    {
                        row.Cells["EntropyCoding"].ReadOnly = true;
                    }
                }
                else
                {
                    row.Cells["EntropyCoding"].ReadOnly = true;
                }

                if (row.Cells["EntropyCoding"].ReadOnly)
                {
                    row.Cells["EntropyCoding"].Value = "-";
                }

                //SmartCodec 
                if (mediaProperty != null && mediaProperty.SmartCodecEnable.Count > 0)
                {
                    row.Cells["SmartCodec"].ReadOnly = false;
                    // Smart codec is locked under VBR, even when the codec supports it.
                    if (row.Cells["BitrateControl"].Value != null && row.Cells["BitrateControl"].Value.ToString().Equals("VBR"))
                    {
                        row.Cells["SmartCodec"].ReadOnly = true;
                    }

                }
                else
                {
                    row.Cells["SmartCodec"].ReadOnly = true;
                }

                if (row.Cells["SmartCodec"].ReadOnly)
                {
                    row.Cells["SmartCodec"].Value = "-";
                }

                //Dynamic GOV
                if (mediaProperty != null && mediaProperty.DynamicGOVEnable.Count > 0)
                {
                    row.Cells["DynamicGOV"].ReadOnly = false;
                    // Dynamic GOV stays editable only with VBR, a frame rate other than "1", no
                    // unexempted Record type, and ATC Disabled or unsupported. A null
                    // BitrateControl or FrameRate does not lock it.
                    if (row.Cells["FrameRate"].Value != null && row.Cells["FrameRate"].Value.ToString() == "1")
                    {
                        row.Cells["DynamicGOV"].ReadOnly = true;
                    }
                    if (row.Cells["BitrateControl"].Value != null && !row.Cells["BitrateControl"].Value.ToString().Equals("VBR"))
                    {
                        row.Cells["DynamicGOV"].ReadOnly = true;
                    }
                    if (row.Cells["ProfileType"].Value != null && row.Cells["ProfileType"].Value.ToString().Contains("Record") && (!device.Attributes.Media.Support[channel].NoRecordProfileLimitation.Contains("DynamicGOV")))
                    {
                        row.Cells["DynamicGOV"].ReadOnly = true;
                    }

                    if (device.MediaAttributes.Videoprofile.ATCMode.Count > 0)
                    {
                        if (row.Cells["ATCMode"].Value != null && !row.Cells["ATCMode"].Value.ToString().Equals("Disabled"))
                        {
                            row.Cells["DynamicGOV"].ReadOnly = true;
                        }
                    }

                }
                else
                {
                    row.Cells["DynamicGOV"].ReadOnly = true;
                }

                if (row.Cells["DynamicGOV"].ReadOnly)
                {
                    row.Cells["DynamicGOV"].Value = "-";
                }

                //Dynamic FPS
                if (mediaProperty != null && mediaProperty.DynamicFPSEnable.Count > 0)
                {
                    // Dynamic FPS follows the same locking rules as Dynamic GOV, with its Record
                    // exemption checked against DynamicFPS.
                    row.Cells["DynamicFPS"].ReadOnly = false;
                    if (row.Cells["FrameRate"].Value != null && row.Cells["FrameRate"].Value.ToString() == "1")
                    {
                        row.Cells["DynamicFPS"].ReadOnly = true;
                    }

                    if (row.Cells["BitrateControl"].Value != null && !row.Cells["BitrateControl"].Value.ToString().Equals("VBR"))
                    {
                        row.Cells["DynamicFPS"].ReadOnly = true;
                    }

                    if (row.Cells["ProfileType"].Value != null && row.Cells["ProfileType"].Value.ToString().Contains("Record") && (!device.Attributes.Media.Support[channel].NoRecordProfileLimitation.Contains("DynamicFPS")))
                    {
                        row.Cells["DynamicFPS"].ReadOnly = true;
                    }

                    if (device.MediaAttributes.Videoprofile.ATCMode.Count > 0)
                    {
                        if (row.Cells["ATCMode"].Value != null && !row.Cells["ATCMode"].Value.ToString().Equals("Disabled"))
                        {
                            row.Cells["DynamicFPS"].ReadOnly = true;
                        }
                    }

                }
                else
                {
                    row.Cells["DynamicFPS"].ReadOnly = true;
                }

                if (row.Cells["DynamicFPS"].ReadOnly)
                {
                    row.Cells["DynamicFPS"].Value = "-";
                }
            }

            //MegaPixel
            bool chkReboot = false;
            // A row whose TagObject names MegaPixel as its RebootColumn keeps its MegaPixel cell
            // state untouched here.
            var TagObj = row.Tag as TagObject;
            if (TagObj != null && !string.IsNullOrEmpty(TagObj.RebootColumn) && TagObj.RebootColumn.Equals("MegaPixel"))
            {
                chkReboot = true;
            }

            if (!chkReboot)
            {
                if (device.MediaAttributes.Videosource.SensorCaptureSize.Count > 0)
                {
                    row.Cells["MegaPixel"].ReadOnly = false;
                }
                else
                {
                    row.Cells["MegaPixel"].ReadOnly = true;
                }

                if (row.Cells["MegaPixel"].ReadOnly)
                {
                    row.Cells["MegaPixel"].Value = "-";
                }
            }

            //ATC
            if (device.MediaAttributes.Videoprofile.ATCMode.Count > 0)
            {
                // Record and DigitalPTZ profile types lock all three ATC cells. For other types,
                // an active ATC mode (anything but "Disabled") also locks and blanks
                // EncodingPriority, overriding the earlier priority rule.
                row.Cells["ATCMode"].ReadOnly = false;
                if (row.Cells["ProfileType"].Value != null)
                {
                    String data = row.Cells["ProfileType"].Value.ToString();
                    if (data.Contains("Record") || data.Contains("DigitalPTZ"))
                    {

                        row.Cells["ATCMode"].ReadOnly = true;
                        row.Cells["ATCSensitivity"].ReadOnly = true;
                        row.Cells["ATCLimit"].ReadOnly = true;
                    }
                    else
                    {
                        if (row.Cells["ATCMode"].Value != null)
                        {
                            string data1 = row.Cells["ATCMode"].Value.ToString();
                            if (!data1.Equals("Disabled") && row.Cells["EncodingPriority"].ReadOnly == false)
                            {
                                row.Cells["EncodingPriority"].ReadOnly = true;
                                row.Cells["EncodingPriority"].Value = "-";
                            }

                            // Sensitivity and limit are unlocked only for a mode the device lists
                            // that is not Disabled, and only where the device supports them;
                            // otherwise they are locked. If ATCMode is null, they keep their
                            // previous state.
                            if (device.MediaAttributes.Videoprofile.ATCMode.Contains(data1) && !data1.Equals("Disabled"))
                            {
                                if (device.MediaAttributes.Videoprofile.ATCSensitivity.Count > 0)
                                {
                                    row.Cells["ATCSensitivity"].ReadOnly = false;
                                }
                                if (device.MediaAttributes.Videoprofile.MinATCLimit != null)
                                {
                                    if (device.MediaAttributes.Videoprofile.MaxATCLimit != null)
                                    {
                                        row.Cells["ATCLimit"].ReadOnly = false;
                                    }
                                }
                            }
                            else
                            {
                                if (device.MediaAttributes.Videoprofile.ATCSensitivity.Count > 0)
                                {
                                    row.Cells["ATCSensitivity"].ReadOnly = true;
                                }
                                if (device.MediaAttributes.Videoprofile.MinATCLimit != null)
                                {
                                    if (device.MediaAttributes.Videoprofile.MaxATCLimit != null)
                                    {
                                        row.Cells["ATCLimit"].ReadOnly = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                row.Cells["ATCMode"].ReadOnly = true;
                row.Cells["ATCSensitivity"].ReadOnly = true;
                row.Cells["ATCLimit"].ReadOnly = true;
            }

            // Each locked ATC cell shows "-".
            if (row.Cells["ATCMode"].ReadOnly)
            {
                row.Cells["ATCMode"].Value = "-";
            }

            if (row.Cells["ATCSensitivity"].ReadOnly)
            {
                row.Cells["ATCSensitivity"].Value = "-";             
            }

            if (row.Cells["ATCLimit"].ReadOnly)
            {
                row.Cells["ATCLimit"].Value = "-";
            }

            //Compression 
            if (device.Attributes.Media.Support[cbChannel.SelectedIndex].CompressionList.ContainsKey(row.Cells["Codec"].Value.ToString()))
            {
                row.Cells["CompressionLevel"].ReadOnly = false;
                if (device.Attributes.Media.Support[cbChannel.SelectedIndex].CompressionList[row.Cells["Codec"].Value.ToString()] == null)
                {
                    row.Cells["CompressionLevel"].ReadOnly = true;
                }

                string data = row.Cells["BitrateControl"].Value == null ? "" : row.Cells["BitrateControl"].Value.ToString();
                if (data.Equals("CBR"))
                {
                    row.Cells["CompressionLevel"].ReadOnly = true;
                }

            }
            else
            {
                row.Cells["CompressionLevel"].ReadOnly = true;
            }

            if (row.Cells["CompressionLevel"].ReadOnly)
            {
                row.Cells["CompressionLevel"].Value = "-";
                row.Cells["CompressionLevel"].Tag = null;
                row.Cells["CompressionLevel"].ReadOnly = true;
            }
        }


        /// <summary>
        /// Rebuilds profileTypeData with the profile types this row may take, then keeps in the
        /// ProfileType cell only the types still offered. The list is replaced on every call, so it
        /// stays empty when the device lookup fails or Codec, Resolution or ViewMode is null.
        /// </summary>
        private void SetProfileTypeList(GridViewRowInfo row)
        {

            profileTypeData = new BindingList<string>();

            RemoteDevice device;
            if (row.Cells["MacAddress"].Value != null && deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(), out device) == Device.IDeviceFunction.FunctionErrorCode.Success)
            {
                if (row.Cells["Codec"].Value != null && row.Cells["Resolution"].Value != null && row.Cells["ViewMode"].Value != null)
                {
                    string codec = row.Cells["Codec"].Value.ToString();
                    string resolution = row.Cells["Resolution"].Value.ToString();
                    // Capability tables are keyed by codec and resolution, with the view mode
                    // inserted unless it is Overview or "-". H264, 1920x1080 and Overview give
                    // "H264.1920x1080", while a view mode X gives "H264.X.1920x1080".
                    string key = codec + "." + resolution;
                    string viewMode = row.Cells["ViewMode"].Value.ToString();
                    if (!viewMode.Equals("Overview") && !viewMode.Equals("-"))
                    {
                        key = codec + "." + viewMode + "." + resolution;
                    }

                    // Default is offered only when the policy flag is present and true.
                    if (device.MediaAttributes.Videoprofilepolicy.DefaultProfileUse != null)
                    {
                        if ((bool)device.MediaAttributes.Videoprofilepolicy.DefaultProfileUse)
                        {
                            profileTypeData.Add("Default");
                        }
                    }
                    // With no resolution yet, Edge Recording and Event are offered whenever the
                    // channel has any record or event entries. Once a resolution is set, the key
                    // must be present in those tables. Event also needs an event profile in the
                    // channel's policy.
                    if (String.IsNullOrEmpty(resolution) || resolution.Equals("-"))
                    {
                        if (device.Attributes.Media.Support[cbChannel.SelectedIndex].RecordList.Count > 0)
                        {
                            profileTypeData.Add("Edge Recording");
                        }

                        if (device.Attributes.Media.Support[cbChannel.SelectedIndex].EventList.Count > 0)
                        {
                            if (device.Channel[cbChannel.SelectedIndex].Profilepolicy.EventProfile != null)
                            {
                                profileTypeData.Add("Event");
                            }
                        }

                    }
                    else
                    {
                        if (device.Attributes.Media.Support[cbChannel.SelectedIndex].RecordList.Count > 0 && device.Attributes.Media.Support[cbChannel.SelectedIndex].RecordList.ContainsKey(key))
                        {
                            profileTypeData.Add("Edge Recording");
                        }

                        if (device.Attributes.Media.Support[cbChannel.SelectedIndex].EventList.Count > 0 && device.Attributes.Media.Support[cbChannel.SelectedIndex].EventList.ContainsKey(key))
                        {
                            if (device.Channel[cbChannel.SelectedIndex].Profilepolicy.EventProfile != null)
                            {
                                profileTypeData.Add("Event");
                            }
                        }
                    }

                    // Frame Lock is offered only for H264 and H265, when the device reports fixed
                    // frame rate profile support.
                    if (codec == "H264" || codec == "H265")
                    {
                        if (device.MediaAttributes.Videoprofile.IsFixedFrameRateProfile.Count > 0)
                        {
                            profileTypeData.Add("Frame Lock");
                        }

                    }

                    // Edge-Recording과 같은 Duel 스트림이 아닌 DigitalPTZ의 PTZ 기능 사용 Profile 구현
                    if (row.Cells["ViewMode"].Value != null && !String.IsNullOrEmpty(row.Cells["ViewMode"].Value.ToString()))
                    {
                        // DigitalPTZ needs a true flag for codec.viewMode in
                        // DigitalPTZSupportedList, which is keyed without resolution, and the full
                        // key in DPTZList.
                        if (device.Attributes.Media.Support[cbChannel.SelectedIndex].DigitalPTZSupportedList.ContainsKey(codec + "." + viewMode))
                        {
                            if (device.Attributes.Media.Support[cbChannel.SelectedIndex].DPTZList.Count > 0 && device.Attributes.Media.Support[cbChannel.SelectedIndex].DPTZList.ContainsKey(key))
                            {
                                if (device.Attributes.Media.Support[cbChannel.SelectedIndex].DigitalPTZSupportedList[codec + "." + viewMode])
                                {
                                    profileTypeData.Add("DigitalPTZ");
                                }
                            }
                        }
                    }

                    // VoIP needs VOIP entries on the channel and the codec among VoipPossibleType.
                    if (device.Attributes.Media.Support[cbChannel.SelectedIndex].VOIPList.Count > 0)
                    {
                        if (device.Attributes.Media.Support[cbChannel.SelectedIndex].VoipPossibleType.Contains(codec))
                        {
                            profileTypeData.Add("VoIP");
                        }
                    }

                    // Profile Type 선택한 값이 있으면 개별 Cell 적용.
                    if ((row.Cells["ProfileType"] != null) && (row.Cells["ProfileType"].Value != null))
                    {
                        // The cell can hold several ";"-joined types. Each offered type found as a
                        // substring of it is kept, in list order and followed by ";", so
                        // "Event;Default;" with Default and Event offered becomes
                        // "Default;Event;". If no offered type matches, the old value stays.
                        string tempData = row.Cells["ProfileType"].Value.ToString();
                        string strConcat = "";
                        foreach (var item in profileTypeData)
                        {
                            if (tempData.Contains(item))
                            {
                                strConcat += (item + ";");
                            }
                        }

                        if (!String.IsNullOrEmpty(strConcat))
                        {
                            row.Cells["ProfileType"].Value = strConcat;
                        }
                    }
                }
            }
        }
    }
}
