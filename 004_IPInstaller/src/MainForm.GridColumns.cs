/*
 * Builds the header layout of the main device grid and fills it with one row per discovered
 * device. ColumnGroupView arranges named columns into a two-level header: a Snapshot group, and a
 * Device group split into device information and network subgroups with stacked rows.
 * CreateChildTemplate builds a separate read-only template of per-stream profile columns.
 * AddRadGridViewItem turns one RemoteDevice into a hierarchy row. When called off the UI thread it
 * re-runs itself there. It writes only the cells whose columns exist, and adds the row after the
 * try block, so a late failure still leaves the device listed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using System.IO;
using Telerik.WinControls.Export;
using IP_Installer.Common;
using IP_Installer.Properties;
using IP_Installer.Firmware;
using IP_Installer.MultiLanguage;
using IP_Installer.Controls;
using System.Linq;
using System.Diagnostics;
using IP_Installer.SelfFirmwareUpgrade;
using IP_Installer.Device;
using IP_Installer.LogManager;
using Constants = IP_Installer.Common.Constants;
using GridViewCellInfo = Telerik.WinControls.UI.GridViewCellInfo;
using IP_Installer.Service;
using System.Net;

namespace IP_Installer
{
    //---------------------------------------------------------------------
    /// <summary>
    /// Main
    /// </summary>
    //---------------------------------------------------------------------
    public partial class MainForm : Form
    {
        #region --Member variables--
        //-----------------------------------------------------------------
        private void ColumnGroupView()
        {
            // The definition is replaced with a fresh one on each call, so any groups built by an
            // earlier call are discarded rather than duplicated.
            this.columnGroupsView = new ColumnGroupsViewDefinition();
            // The header text goes through translation, but Name stays a fixed key; every
            // ColumnGroups["Snap"] lookup below depends on that key, not on the displayed text.
            this.columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup(MultilingualOperation.GetTransText("SnapShot")) { Name = "Snap" });
            // A group must have a row before Rows[0] can be indexed, so this Add has to come
            // before the ColumnNames call on the next line.
            this.columnGroupsView.ColumnGroups["Snap"].Rows.Add(new GridViewColumnGroupRow());
            this.columnGroupsView.ColumnGroups["Snap"].Rows[0].ColumnNames.Add("Snapshot");

            this.columnGroupsView.ColumnGroups.Add(new GridViewColumnGroup(MultilingualOperation.GetTransText("Device")) { Name = "Device" });
            this.columnGroupsView.ColumnGroups["Device"].Rows.Add(new GridViewColumnGroupRow());
            // Device holds no columns itself; its content comes from the two nested subgroups
            // added here, which are then reached as Groups["Info"] and Groups["Network"].
            this.columnGroupsView.ColumnGroups["Device"].Groups.Add(new GridViewColumnGroup(MultilingualOperation.GetTransText("Device Information")) { Name = "Info" });
            this.columnGroupsView.ColumnGroups["Device"].Groups.Add(new GridViewColumnGroup(MultilingualOperation.GetTransText("Network")) { Name = "Network" });

            // "Device Information" Column Group
            this.columnGroupsView.ColumnGroups["Device"].Groups["Info"].Rows.Add(new GridViewColumnGroupRow() { MinHeight = 30 });
            this.columnGroupsView.ColumnGroups["Device"].Groups["Info"].Rows.Add(new GridViewColumnGroupRow() { MinHeight = 30 });
            this.columnGroupsView.ColumnGroups["Device"].Groups["Info"].Rows.Add(new GridViewColumnGroupRow() { MinHeight = 30 });
            this.columnGroupsView.ColumnGroups["Device"].Groups["Info"].Rows.Add(new GridViewColumnGroupRow() { MinHeight = 30 });
            // Rows are filled by index, so all four Adds above must run first; Rows[3] needs four
            // rows. Model and Name share row 0, IpAddress and MacAddress row 1, SerialNumber sits
            // alone on row 2, and the two dates share row 3.
            this.columnGroupsView.ColumnGroups["Device"].Groups["Info"].Rows[0].ColumnNames.Add("Model");
            this.columnGroupsView.ColumnGroups["Device"].Groups["Info"].Rows[0].ColumnNames.Add("Name");
            this.columnGroupsView.ColumnGroups["Device"].Groups["Info"].Rows[1].ColumnNames.Add("IpAddress");
            this.columnGroupsView.ColumnGroups["Device"].Groups["Info"].Rows[1].ColumnNames.Add("MacAddress");
            this.columnGroupsView.ColumnGroups["Device"].Groups["Info"].Rows[2].ColumnNames.Add("SerialNumber");
            // The name contains a space and must match the column's Name exactly;
            // AddRadGridViewItem uses the same string when it writes the cell.
            this.columnGroupsView.ColumnGroups["Device"].Groups["Info"].Rows[3].ColumnNames.Add("Manufacture Date");
            this.columnGroupsView.ColumnGroups["Device"].Groups["Info"].Rows[3].ColumnNames.Add("CertValidTo");

            // "Network" Column Group
            this.columnGroupsView.ColumnGroups["Device"].Groups["Network"].Rows.Add(new GridViewColumnGroupRow());
            // Unlike the Info rows, these rows set no MinHeight, so they keep the grid's default
            // row height.
            this.columnGroupsView.ColumnGroups["Device"].Groups["Network"].Rows.Add(new GridViewColumnGroupRow());
            this.columnGroupsView.ColumnGroups["Device"].Groups["Network"].Rows.Add(new GridViewColumnGroupRow());
            this.columnGroupsView.ColumnGroups["Device"].Groups["Network"].Rows.Add(new GridViewColumnGroupRow());
            // Layout from top to bottom: the Http/Https flags, then their ports, then Hostname
            // alone, then the two DNS servers side by side.
            this.columnGroupsView.ColumnGroups["Device"].Groups["Network"].Rows[0].ColumnNames.Add("Http");
            this.columnGroupsView.ColumnGroups["Device"].Groups["Network"].Rows[0].ColumnNames.Add("Https");
            this.columnGroupsView.ColumnGroups["Device"].Groups["Network"].Rows[1].ColumnNames.Add("HttpPort");
            this.columnGroupsView.ColumnGroups["Device"].Groups["Network"].Rows[1].ColumnNames.Add("HttpsPort");
            this.columnGroupsView.ColumnGroups["Device"].Groups["Network"].Rows[2].ColumnNames.Add("Hostname");
            this.columnGroupsView.ColumnGroups["Device"].Groups["Network"].Rows[3].ColumnNames.Add("Dns1");
            this.columnGroupsView.ColumnGroups["Device"].Groups["Network"].Rows[3].ColumnNames.Add("Dns2");

           }

        /// <summary>
        /// Each call returns a new, independent template. It is only built here and is not attached
        /// to any grid or relation.
        /// </summary>
        private GridViewTemplate CreateChildTemplate()
        {
            // The child rows are display-only: there is no new-row line and no cell or header
            // context menus, and columns stretch to fill the available width.
            GridViewTemplate childTemplate = new GridViewTemplate()
            {
                AllowAddNewRow = false,
                AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill,
                ShowRowHeaderColumn = true,
                AllowAutoSizeColumns = true,
                AllowCellContextMenu = false,
                AllowColumnHeaderContextMenu = false
            };
            // The MAC address is carried in each child row but hidden with zero width; its value
            // can still be read by cell name.
            childTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "MacAddress",
                HeaderText = "Mac Address",
                TextAlignment = ContentAlignment.MiddleCenter,
                IsVisible = false,
                Width = 0
            });

            // Headers are translated through GetTransText, except "Mac Address" and "GOV", which
            // use fixed text.
            childTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "Channel",
                HeaderText = MultilingualOperation.GetTransText("Channel"),
                TextAlignment = ContentAlignment.MiddleCenter
            });

            childTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "ProfileNumber",
                HeaderText = MultilingualOperation.GetTransText("Profile Number"),
                TextAlignment = ContentAlignment.MiddleCenter
            });

            // In Fill mode the grid stretches the columns to its width, so the 120 set here gives
            // these columns a wider starting size than the columns that set no width.
            childTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "ViewMode",
                HeaderText = MultilingualOperation.GetTransText("View Mode"),
                TextAlignment = ContentAlignment.MiddleCenter,
                Width = 120
            });

            childTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "ProfileName",
                HeaderText = MultilingualOperation.GetTransText("Profile Name"),
                TextAlignment = ContentAlignment.MiddleCenter,
                Width = 120
            });

            childTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "Codec",
                HeaderText = MultilingualOperation.GetTransText("Codec"),
                TextAlignment = ContentAlignment.MiddleCenter
            });

            childTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "Resolution",
                HeaderText = MultilingualOperation.GetTransText("Resolution"),
                TextAlignment = ContentAlignment.MiddleCenter,
                Width = 120
            });

            childTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "Framerate",
                HeaderText = MultilingualOperation.GetTransText("Framerate"),
                TextAlignment = ContentAlignment.MiddleCenter
            });

            childTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "MaxBitrate",
                HeaderText = MultilingualOperation.GetTransText("Max Bitrate"),
                TextAlignment = ContentAlignment.MiddleCenter
            });

            // The header stays the literal "GOV" in every language.
            childTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "Gov",
                HeaderText = "GOV",
                TextAlignment = ContentAlignment.MiddleCenter
            });

            // DynamicGov and DynamicFps match the cell names AddRadGridViewItem writes. That
            // method writes them only into master rows that have those columns.
            childTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "DynamicGov",
                HeaderText = MultilingualOperation.GetTransText("Dynamic GOV"),
                TextAlignment = ContentAlignment.MiddleCenter,
                Width = 120
            });
            childTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "DynamicFps",
                HeaderText = MultilingualOperation.GetTransText("Dynamic FPS"),
                TextAlignment = ContentAlignment.MiddleCenter,
                Width = 120
            });
            // The caller owns the returned template and decides where it is used.
            return childTemplate;
        }     
        #endregion

        #region --Public Functions--
        /// <summary>
        /// May be called from any thread. When called off the UI thread it re-runs itself on the UI
        /// thread through Invoke.
        /// </summary>
        public void AddRadGridViewItem(RemoteDevice device)
        {
            // Declared outside the try so the Add after the catch can see it, whether the try
            // finished or failed part-way.
            GridViewHierarchyRowInfo newRowChildDevice = null;
            try
            {
                // Invoke runs this same method on the UI thread and waits for it. The outer call
                // leaves newRowChildDevice null, so only the inner call adds a row and no
                // duplicate appears.
                if (mainGridView.InvokeRequired)
                {
                    DelegateCallbackRemoteDevice DevDetails = AddRadGridViewItem;
                    mainGridView.Invoke(DevDetails, device);
                }
                else
                {
                    // The row is created against MasterView but not yet added to Rows, so every
                    // cell can be filled before the grid shows it.
                    newRowChildDevice = new GridViewHierarchyRowInfo(mainGridView.MasterView);

                    // Each cell is written only when the indexer returns a cell for that name. The
                    // method therefore works with whatever column set the master template
                    // currently has.
                    if (newRowChildDevice.Cells["statusimg"] != null)
                        newRowChildDevice.Cells["statusimg"].Value = Resources.Ready;

                    if (newRowChildDevice.Cells["Model"] != null)
                        newRowChildDevice.Cells["Model"].Value = device.DeviceName;

                    // "Need PW" overrides the login status whenever IsNoPassword is true. The
                    // literal is not translated, unlike FwStatus.
                    if (newRowChildDevice.Cells["Status"] != null)
                        newRowChildDevice.Cells["Status"].Value = device.IsNoPassword ? "Need PW" : device.LoginStatus.AsString();

                    if (newRowChildDevice.Cells["Name"] != null)
                        newRowChildDevice.Cells["Name"].Value = device.Name;

                    if (newRowChildDevice.Cells["IpMode"] != null)
                        newRowChildDevice.Cells["IpMode"].Value = device.NetworkMode;                

                    // The IP address is shown through ipAddressViewChange, while the MAC address
                    // below is stored as it comes.
                    if (newRowChildDevice.Cells["IpAddress"] != null)
                        newRowChildDevice.Cells["IpAddress"].Value = ipAddressViewChange(device.Network.IPAddress);

                    if (newRowChildDevice.Cells["MacAddress"] != null)
                        newRowChildDevice.Cells["MacAddress"].Value = device.Network.MacAddress;

                    if (newRowChildDevice.Cells["FirmwareVersion"] != null)
                        newRowChildDevice.Cells["FirmwareVersion"].Value = device.FirmwareVersion;

                    // Value holds the translated text for display. Tag keeps the untranslated
                    // FirmwareStatus, so code reading Tag sees the same value in every language.
                    if (newRowChildDevice.Cells["FwStatus"] != null)
                    {
                        newRowChildDevice.Cells["FwStatus"].Value = MultilingualOperation.GetTransText(device.FirmwareStatus);
                        newRowChildDevice.Cells["FwStatus"].Tag = device.FirmwareStatus;
                    }

                    if (newRowChildDevice.Cells["IspVersion"] != null)
                        newRowChildDevice.Cells["IspVersion"].Value = device.IspVersion;

                    // The time is stored as a string formatted by the current culture, so this
                    // column compares as text, not as a date.
                    if (newRowChildDevice.Cells["LastRefreshed"] != null)
                        newRowChildDevice.Cells["LastRefreshed"].Value = device.LastRefreshTime.ToString();

                    if (newRowChildDevice.Cells["Type"] != null)
                        newRowChildDevice.Cells["Type"].Value = device.DeviceProtocol;

                    if (newRowChildDevice.Cells["CertValidTo"] != null)
                        newRowChildDevice.Cells["CertValidTo"].Value = device.ConvertExpiryDate();

                    if (newRowChildDevice.Cells["Manufacture Date"] != null)
                        newRowChildDevice.Cells["Manufacture Date"].Value = device.ConvertManufactureDate();

                    if (newRowChildDevice.Cells["SerialNumber"] != null)
                        newRowChildDevice.Cells["SerialNumber"].Value = device.SerialNumber;

                    // Any value other than true shows "Disable". These literals are not
                    // translated.
                    if (newRowChildDevice.Cells["Http"] != null)
                        newRowChildDevice.Cells["Http"].Value = device.Network.IsHttp == true ? "Enable" : "Disable";

                    if (newRowChildDevice.Cells["Https"] != null)
                        newRowChildDevice.Cells["Https"].Value = device.Network.IsHttps == true ? "Enable" : "Disable";

                    if (newRowChildDevice.Cells["Hostname"] != null)
                        newRowChildDevice.Cells["Hostname"].Value = device.Network.HostName;

                    // The HttpPort and HttpsPort cells take Network.Http and Network.Https, while
                    // the Http and Https cells above take the IsHttp and IsHttps flags.
                    if (newRowChildDevice.Cells["HttpPort"] != null)
                        newRowChildDevice.Cells["HttpPort"].Value = device.Network.Http;

                    if (newRowChildDevice.Cells["HttpsPort"] != null)
                        newRowChildDevice.Cells["HttpsPort"].Value = device.Network.Https;

                    if (newRowChildDevice.Cells["Dns1"] != null)
                        newRowChildDevice.Cells["Dns1"].Value = device.Network.Dns1;

                    if (newRowChildDevice.Cells["Dns2"] != null)
                        newRowChildDevice.Cells["Dns2"].Value = device.Network.Dns2;

                    if (newRowChildDevice.Cells["Sunapi"] != null)
                        newRowChildDevice.Cells["Sunapi"].Value = device.GetStringSunapiVersion();

                    // Tags are joined with commas and no spaces: tags A and B give "A,B", and an
                    // empty list gives an empty string.
                    if (newRowChildDevice.Cells["Tag"] != null)
                        newRowChildDevice.Cells["Tag"].Value = string.Join(",", device.TagList.ToArray());


                    // Additional
                    if (newRowChildDevice.Cells["DynamicGov"] != null)
                        newRowChildDevice.Cells["DynamicGov"].Value =
                            device.DynamicGoVEnableCount != 0
                                ? $"{MultilingualOperation.GetTransText("Enabled")}({device.DynamicGoVEnableCount})"
                                : MultilingualOperation.GetTransText("Disabled") ?? "";
                    // A non-zero count shows "Enabled(n)" in the current language; for example, 3
                    // gives "Enabled(3)". Zero shows "Disabled". Because ?? binds tighter than ?:,
                    // the empty-string fallback applies only to a null "Disabled" translation.
                    if (newRowChildDevice.Cells["DynamicFps"] != null)
                        newRowChildDevice.Cells["DynamicFps"].Value =
                            device.DynamicFPSEnableCount != 0
                                ? $"{MultilingualOperation.GetTransText("Enabled")}({device.DynamicFPSEnableCount})"
                                : MultilingualOperation.GetTransText("Disabled") ?? "";

                    // The snapshot is loaded last, so a missing or unreadable file throws only
                    // after every text cell is set. The catch then still lets the row be added,
                    // just without an image. The path is built from the login status text, the
                    // device name, the IP address and 0.
                    using (var fs = new System.IO.FileStream(DataDefine.GetImageFileName(device.LoginStatus.AsString().ToString(), device.DeviceName, device.Network.IPAddress, 0), System.IO.FileMode.Open, System.IO.FileAccess.Read))
                        {
                            // An Image loaded from a stream needs that stream for its whole
                            // lifetime. Copying it into a new Bitmap lets both the image and the
                            // file be released while the cell keeps a valid picture.
                            Image image = Image.FromStream(fs);
                            if (newRowChildDevice.Cells["Snapshot"] != null)
                            newRowChildDevice.Cells["Snapshot"].Value = new Bitmap(image);
                        // The loaded image is disposed even when there is no Snapshot column; only
                        // the Bitmap copy is kept.
                        image.Dispose();
                        fs.Close();
                        }
                }
            }
            catch (Exception ex)
            {
                // A failing cell, such as a snapshot file that cannot be opened or read yet, is
                // logged by the device's MAC address; the row is still added with the cells
                // filled so far, so the device does not drop out of the grid.
                LogManagerSingleton.Instance.WriteTempLog("[ADD ERROR]" + device.Network.MacAddress);
            }
            // A null row means the work was handed to the UI thread, whose call adds the row.
            if (newRowChildDevice != null)
                mainGridView.MasterTemplate.Rows.Add(newRowChildDevice);
        }

        #endregion
    }
}
