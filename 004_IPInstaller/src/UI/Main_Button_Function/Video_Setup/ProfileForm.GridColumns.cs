/*
 * Builds the column layout of the video profile grid: 26 columns for device identity, profile
 * naming and encoder settings, grouped under four translated header bands. InitProfileGridView
 * adds every column first, then sets grid-wide options, then builds a ColumnGroupsViewDefinition
 * that places each column by its Name string. Columns and groups are linked only by those strings,
 * so renaming a column means changing both places. The method also stores the video profile
 * group's row height in ProfileTypeRowHeight, a field shared with the rest of the partial class.
 */
using IP_Installer.MultiLanguage;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    public partial class ProfileForm : Form
    {
        /// <summary>
        /// Expects a grid with no columns yet; calling it twice would add each name a second time.
        /// The column order here is not the display order, because the view definition assigned at
        /// the end decides where each column appears.
        /// </summary>
        void InitProfileGridView(RadGridView gridView)
        {
            // MinWidth and MaxWidth are both 30, so the selection check box column cannot be
            // resized. The empty header leaves the narrow header cell blank.
            gridView.Columns.Add(new GridViewCheckBoxColumn { Name = "SelectCheck", HeaderText = "", MinWidth = 30, MaxWidth = 30 });
            // Only this header and the group titles go through MultilingualOperation.GetTransText;
            // the other column headers stay as fixed English text. FieldName ties the cell image
            // to a "StatusImage" field of the bound data.
            gridView.Columns.Add(new GridViewImageColumn() { Name = "StatusImage", HeaderText = MultilingualOperation.GetTransText("Result"), FieldName = "StatusImage", MinWidth = 40, MaxWidth = 40, ImageLayout = ImageLayout.Center });
            // Device identity columns (MAC, model, IP) are read-only. Name, added next, is left
            // editable.
            gridView.Columns.Add(new GridViewTextBoxColumn() { Name = "MacAddress", HeaderText = "MacAddress", TextAlignment = ContentAlignment.MiddleCenter, ReadOnly = true, Width = 110 });
            gridView.Columns.Add(new GridViewTextBoxColumn() { Name = "Model", HeaderText = "Model", TextAlignment = ContentAlignment.MiddleCenter, ReadOnly = true, Width = 100 });
            gridView.Columns.Add(new GridViewTextBoxColumn() { Name = "IpAddress", HeaderText = "IpAddress", TextAlignment = ContentAlignment.MiddleCenter, ReadOnly = true, Width = 100 });
            gridView.Columns.Add(new GridViewTextBoxColumn() { Name = "Name", HeaderText = "Name", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, Width = 100, });
            // No item list is given to this or any other combo box column here, so the choices
            // each one offers must come from elsewhere.
            gridView.Columns.Add(new GridViewComboBoxColumn() { Name = "Codec", HeaderText = "Codec", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, Width = 80 });
            // The column is built from the form's own profileType_Column type and not from a stock
            // Telerik column. It sets FieldName explicitly, stays read-only, and turns off
            // sorting. MinWidth equals Width, so at 120 it cannot be made narrower.
            gridView.Columns.Add(new profileType_Column("ProfileType") {  FieldName = "ProfileType", Name = "ProfileType", HeaderText = "Profile Type", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, AllowSort = false,Width=120,MinWidth=120,ReadOnly=true });
            // The string passed to the constructor is the column's field name, matching its Name.
            gridView.Columns.Add(new GridViewCheckBoxColumn("AudioInput") { Name = "AudioInput", HeaderText = "Audio In", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, Width = 50 });
            gridView.Columns.Add(new GridViewComboBoxColumn { Name = "ViewMode", HeaderText = "View Mode", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, Width = 100, MinWidth = 100 });
            gridView.Columns.Add(new GridViewComboBoxColumn { Name = "Resolution", HeaderText = "Resolution", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, Width = 100 });
            gridView.Columns.Add(new GridViewComboBoxColumn { Name = "FrameRate", HeaderText = "Frame Rate", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, Width=80 });
            // MaxBitrate, ATCLimit, CompressionLevel and GOVLength are free-text columns, while
            // most other encoder settings are combo boxes.
            gridView.Columns.Add(new GridViewTextBoxColumn { Name = "MaxBitrate", HeaderText = "Max Bitrate", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells , Width = 80});
            gridView.Columns.Add(new GridViewComboBoxColumn { Name = "MegaPixel", HeaderText = "MegaPixel", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, Width = 80 });
            gridView.Columns.Add(new GridViewComboBoxColumn { Name = "ATCMode", HeaderText = "ATC Mode", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, Width = 80 });
            gridView.Columns.Add(new GridViewComboBoxColumn { Name = "ATCSensitivity", HeaderText = "ATC Sensitivity", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, Width = 80 });
            gridView.Columns.Add(new GridViewTextBoxColumn { Name = "ATCLimit", HeaderText = "ATC Limit", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, Width = 80 });
            // The "\n" in this header and the next few splits the title over two lines; the
            // 40-pixel header height set below leaves room for them.
            gridView.Columns.Add(new GridViewComboBoxColumn { Name = "BitrateControl", HeaderText = "Bitrate\nControl", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, Width = 80 });
            gridView.Columns.Add(new GridViewTextBoxColumn { Name = "CompressionLevel", HeaderText = "Compression\nLevel", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, Width = 80 });
            gridView.Columns.Add(new GridViewComboBoxColumn { Name = "EncodingPriority", HeaderText = "Encoding\npriority", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, Width = 80 });
            gridView.Columns.Add(new GridViewTextBoxColumn { Name = "GOVLength", HeaderText = "GOV\nLength", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, Width = 80 });
            gridView.Columns.Add(new GridViewComboBoxColumn { Name = "Profile", HeaderText = "Profile", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, Width = 80 });
            gridView.Columns.Add(new GridViewComboBoxColumn { Name = "EntropyCoding", HeaderText = "Entropy\nCoding", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, Width = 80 });
            gridView.Columns.Add(new GridViewComboBoxColumn { Name = "DynamicGOV", HeaderText = "Dynamic GOV", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, Width = 80 });
            gridView.Columns.Add(new GridViewComboBoxColumn { Name = "DynamicFPS", HeaderText = "Dynamic FPS", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, Width = 80 });
            gridView.Columns.Add(new GridViewComboBoxColumn { Name = "SmartCodec", HeaderText = "Smart Codec", TextAlignment = ContentAlignment.MiddleCenter, AutoSizeMode = BestFitColumnMode.AllCells | BestFitColumnMode.DisplayedDataCells, Width = 80 });
            #region group
            // The header height is set before the group definition, which places one 30-pixel
            // group row above the column headers.
            gridView.TableElement.TableHeaderHeight = 40;
            // Only one row can be selected at a time; cell context menus stay on while the column
            // header menu and the filter row are off.
            gridView.MultiSelect = false;
            gridView.AllowCellContextMenu = true;
            gridView.AllowColumnHeaderContextMenu = false;
            gridView.ShowFilteringRow = false;

            // Each of the four groups gets one row, and every column appears in exactly one group
            // (5 + 5 + 3 + 13 = 26). A column missing from every group would not be shown under
            // this view.
            ColumnGroupsViewDefinition viewDefinition = new ColumnGroupsViewDefinition();
            // The first argument is the translated title shown to the user; the second is the
            // fixed key used for the indexer lookups below, so lookups must use the key and not
            // the title.
            viewDefinition.ColumnGroups.Add(new GridViewColumnGroup(MultilingualOperation.GetTransText("Device Information"), "DeviceInfo"));
            // Rows[0] is only valid after this Add, so the following lines must stay in this
            // order.
            viewDefinition.ColumnGroups["DeviceInfo"].Rows.Add(new GridViewColumnGroupRow());
            viewDefinition.ColumnGroups["DeviceInfo"].Rows[0].MinHeight = 30;
            viewDefinition.ColumnGroups["DeviceInfo"].Rows[0].ColumnNames.Add("SelectCheck");
            viewDefinition.ColumnGroups["DeviceInfo"].Rows[0].ColumnNames.Add("StatusImage");
            viewDefinition.ColumnGroups["DeviceInfo"].Rows[0].ColumnNames.Add("MacAddress");
            viewDefinition.ColumnGroups["DeviceInfo"].Rows[0].ColumnNames.Add("Model");
            viewDefinition.ColumnGroups["DeviceInfo"].Rows[0].ColumnNames.Add("IpAddress");
       

            viewDefinition.ColumnGroups.Add(new GridViewColumnGroup(MultilingualOperation.GetTransText("Video Profile"), "VideoProfile"));
            viewDefinition.ColumnGroups["VideoProfile"].Rows.Add(new GridViewColumnGroupRow());
            viewDefinition.ColumnGroups["VideoProfile"].Rows[0].MinHeight = 30;
            viewDefinition.ColumnGroups["VideoProfile"].Rows[0].ColumnNames.Add("Name");
            viewDefinition.ColumnGroups["VideoProfile"].Rows[0].ColumnNames.Add("Codec");
            // ViewMode is listed before ProfileType and AudioInput, so within this group it shows
            // in a different order from the Columns.Add calls above.
            viewDefinition.ColumnGroups["VideoProfile"].Rows[0].ColumnNames.Add("ViewMode");
            viewDefinition.ColumnGroups["VideoProfile"].Rows[0].ColumnNames.Add("ProfileType");
            viewDefinition.ColumnGroups["VideoProfile"].Rows[0].ColumnNames.Add("AudioInput");

            // Reads the MinHeight just set above, giving 30. Moving this line above the MinHeight
            // assignment would store the default value instead.
            ProfileTypeRowHeight = viewDefinition.ColumnGroups["VideoProfile"].Rows[0].MinHeight;
            // The key "Profileproperties" uses this exact casing in every lookup below; a mismatch
            // would find no group.
            viewDefinition.ColumnGroups.Add(new GridViewColumnGroup(MultilingualOperation.GetTransText("Profile properties"), "Profileproperties"));
            viewDefinition.ColumnGroups["Profileproperties"].Rows.Add(new GridViewColumnGroupRow());
            viewDefinition.ColumnGroups["Profileproperties"].Rows[0].MinHeight = 30;

            viewDefinition.ColumnGroups["Profileproperties"].Rows[0].ColumnNames.Add("Resolution");
            viewDefinition.ColumnGroups["Profileproperties"].Rows[0].ColumnNames.Add("FrameRate");
            viewDefinition.ColumnGroups["Profileproperties"].Rows[0].ColumnNames.Add("MaxBitrate");

            viewDefinition.ColumnGroups.Add(new GridViewColumnGroup(MultilingualOperation.GetTransText("Advanced"), "Advanced"));
            viewDefinition.ColumnGroups["Advanced"].Rows.Add(new GridViewColumnGroupRow());
            viewDefinition.ColumnGroups["Advanced"].Rows[0].MinHeight = 30;
            viewDefinition.ColumnGroups["Advanced"].Rows[0].ColumnNames.Add("MegaPixel");
            viewDefinition.ColumnGroups["Advanced"].Rows[0].ColumnNames.Add("ATCMode");
            viewDefinition.ColumnGroups["Advanced"].Rows[0].ColumnNames.Add("ATCSensitivity");
            viewDefinition.ColumnGroups["Advanced"].Rows[0].ColumnNames.Add("ATCLimit");
            viewDefinition.ColumnGroups["Advanced"].Rows[0].ColumnNames.Add("BitrateControl");
            viewDefinition.ColumnGroups["Advanced"].Rows[0].ColumnNames.Add("CompressionLevel");
            viewDefinition.ColumnGroups["Advanced"].Rows[0].ColumnNames.Add("EncodingPriority");
            viewDefinition.ColumnGroups["Advanced"].Rows[0].ColumnNames.Add("GOVLength");
            viewDefinition.ColumnGroups["Advanced"].Rows[0].ColumnNames.Add("Profile");
            viewDefinition.ColumnGroups["Advanced"].Rows[0].ColumnNames.Add("EntropyCoding");
            // SmartCodec is placed before DynamicGOV and DynamicFPS here, although it was the last
            // column added.
            viewDefinition.ColumnGroups["Advanced"].Rows[0].ColumnNames.Add("SmartCodec");
            viewDefinition.ColumnGroups["Advanced"].Rows[0].ColumnNames.Add("DynamicGOV");
            viewDefinition.ColumnGroups["Advanced"].Rows[0].ColumnNames.Add("DynamicFPS");

            // Assigned after every group is filled and after all columns exist, so each name in
            // the definition already refers to a column in the grid.
            gridView.ViewDefinition = viewDefinition;

            #endregion
        }
    }
}
