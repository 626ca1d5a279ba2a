/*
 * Sets up the device-list grid by adding a fixed sequence of columns to its master template and
 * then configuring selection, context menus and the search row. Columns appear left to right in
 * the order they are added, from a narrow status-image column to the tag column. Several columns
 * are created hidden. Most headers come from MultilingualOperation.GetTransText, which is called
 * once while each column is built, so the headers show the language active when this method runs.
 * The method neither clears existing columns nor removes earlier event subscriptions, so calling
 * it twice on the same grid duplicates both.
 */
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;

namespace IP_Installer
{
    public partial class MainForm
    {
        /// <summary>
        /// Works only on the grid passed in, through its MasterTemplate columns and MasterView
        /// search row, so the same setup can be applied to any RadGridView instance.
        /// </summary>
        private void MainFormGridViewSetting(RadGridView gridView)
        {
            // Every column below is added through this one collection. The column's Name property
            // is the key for later lookups such as Columns["Model"], so each Name string must be
            // matched exactly.
            GridViewColumnCollection gridViewColumns = gridView.MasterTemplate.Columns;

            // MinWidth and MaxWidth are both 30, which fixes this column at 30 pixels whatever the
            // resize or best-fit settings. FieldName binds it to a StatusImage member of the bound
            // data, and the empty header keeps it as a bare icon column.
            GridViewImageColumn statusrimgColumn = new GridViewImageColumn()
            {
                Name = "statusimg",
                HeaderText = "",
                FieldName = "StatusImage",
                MinWidth = 30,
                MaxWidth = 30,
            };
            gridViewColumns.Add(statusrimgColumn);

            GridViewColumnCollection gridViewColumns1 = gridView.MasterTemplate.Columns;

            // The text columns set no FieldName and are identified only by Name. Widths such as
            // 120 or 80 are starting widths in pixels that the user can change.
            GridViewTextBoxColumn modelTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "Model",
                HeaderText = MultilingualOperation.GetTransText("Model"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                Width = 120
            };
            gridViewColumns.Add(modelTextBoxColumn);

            GridViewColumnCollection gridViewColumns2 = gridView.MasterTemplate.Columns;

            GridViewTextBoxColumn statusTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "Status",
                HeaderText = MultilingualOperation.GetTransText("Status"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                Width = 80
            };
            gridViewColumns.Add(statusTextBoxColumn);

            GridViewColumnCollection gridViewColumns3 = gridView.MasterTemplate.Columns;

            GridViewTextBoxColumn nameTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "Name",
                HeaderText = MultilingualOperation.GetTransText("Name"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                Width = 80
            };
            gridViewColumns.Add(nameTextBoxColumn);

            GridViewColumnCollection gridViewColumns4 = gridView.MasterTemplate.Columns;

            // The header key "IP mode" is passed to the translator with that exact casing, and it
            // differs from the column Name "IpMode". Renaming one does not affect the other.
            GridViewTextBoxColumn ipModeTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "IpMode",
                HeaderText = MultilingualOperation.GetTransText("IP mode"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                Width = 80
            };
            gridViewColumns.Add(ipModeTextBoxColumn);

            GridViewColumnCollection gridViewColumns5 = gridView.MasterTemplate.Columns;

            GridViewTextBoxColumn ipAddressTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "IpAddress",
                HeaderText = MultilingualOperation.GetTransText("IP Address"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                Width = 120
            };
            gridViewColumns.Add(ipAddressTextBoxColumn);

            GridViewColumnCollection gridViewColumns6 = gridView.MasterTemplate.Columns;

            GridViewTextBoxColumn macAddressTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "MacAddress",
                HeaderText = MultilingualOperation.GetTransText("MAC Address"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                Width = 120
            };
            gridViewColumns.Add(macAddressTextBoxColumn);

            GridViewColumnCollection gridViewColumns7 = gridView.MasterTemplate.Columns;

            // Hostname is the only column whose AutoSizeMode is AllCells, so a best-fit measures
            // every row rather than only the rows on screen. Width 150 applies until a best-fit
            // runs.
            GridViewTextBoxColumn hostnameTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "Hostname",
                HeaderText = MultilingualOperation.GetTransText("Host Name"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                AutoSizeMode = BestFitColumnMode.AllCells,
                Width = 150
            };
            gridViewColumns.Add(hostnameTextBoxColumn);

            GridViewColumnCollection gridViewColumns8 = gridView.MasterTemplate.Columns;

            GridViewTextBoxColumn serialNumberTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "SerialNumber",
                HeaderText = MultilingualOperation.GetTransText("Serial Number"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                Width = 140
            };
            gridViewColumns.Add(serialNumberTextBoxColumn);

            GridViewColumnCollection gridViewColumns9 = gridView.MasterTemplate.Columns;

            // This Name contains a space ("Manufacture Date"), unlike the other names, so any
            // lookup by name must include the space. No Width is set, so the grid's default column
            // width applies.
            GridViewTextBoxColumn manufactureDateTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "Manufacture Date",
                HeaderText = MultilingualOperation.GetTransText("Manufacture Date"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
            };
            gridViewColumns.Add(manufactureDateTextBoxColumn);

            GridViewColumnCollection gridViewColumns10 = gridView.MasterTemplate.Columns;

            // The header joins two separately translated phrases with a space, for example
            // "Certificates" + " " + "Valid To". Word order therefore stays fixed across
            // languages.
            GridViewTextBoxColumn certificatesTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "CertValidTo",
                HeaderText = MultilingualOperation.GetTransText("Certificates") + " " + MultilingualOperation.GetTransText("Valid To"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
            };
            gridViewColumns.Add(certificatesTextBoxColumn);

            GridViewColumnCollection gridViewColumns11 = gridView.MasterTemplate.Columns;

            GridViewTextBoxColumn fWVersionTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "FirmwareVersion",
                HeaderText = MultilingualOperation.GetTransText("F/W version"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                Width = 140
            };
            gridViewColumns.Add(fWVersionTextBoxColumn);

            GridViewColumnCollection gridViewColumns12 = gridView.MasterTemplate.Columns;

            // The header is built from the translations of "FW" and "Status". It reuses the
            // "Status" key also used by the column above, so a change to that translation affects
            // both headers.
            GridViewTextBoxColumn fWstatusTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "FwStatus",
                HeaderText = MultilingualOperation.GetTransText("FW") + " " + MultilingualOperation.GetTransText("Status"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                Width = 80
            };
           gridViewColumns.Add(fWstatusTextBoxColumn);

            GridViewColumnCollection gridViewColumns13 = gridView.MasterTemplate.Columns;

            // This column starts hidden, but VisibleInColumnChooser is left at its default, so a
            // user can still show it from the column chooser. The "ISP " prefix is a fixed string;
            // only "Version" is translated.
            GridViewTextBoxColumn ispVersionTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "IspVersion",
                HeaderText = "ISP " + MultilingualOperation.GetTransText("Version"),
                IsVisible = false,
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                Width = 120
            };
            gridViewColumns.Add(ispVersionTextBoxColumn);

            GridViewColumnCollection gridViewColumns14 = gridView.MasterTemplate.Columns;

            GridViewTextBoxColumn lastRefreshedTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "LastRefreshed",
                HeaderText = MultilingualOperation.GetTransText("Last refreshed"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                Width = 150
            };
            gridViewColumns.Add(lastRefreshedTextBoxColumn);

            GridViewColumnCollection gridViewColumns15 = gridView.MasterTemplate.Columns;

            // IsVisible and VisibleInColumnChooser are set to true explicitly here, although both
            // match the library defaults.
            GridViewTextBoxColumn typeTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "Type",
                HeaderText = MultilingualOperation.GetTransText("Type"),
                IsVisible = true,
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                VisibleInColumnChooser = true,
                Width = 90
            };
            gridViewColumns.Add(typeTextBoxColumn);

            GridViewColumnCollection gridViewColumns16 = gridView.MasterTemplate.Columns;

            // This column is both hidden and removed from the column chooser, so a user cannot
            // show it through the UI. It can only be displayed by code setting IsVisible.
            GridViewTextBoxColumn ipVersionProtocolTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "IpVersion",
                HeaderText = MultilingualOperation.GetTransText("IpVersion"),
                VisibleInColumnChooser = false,
                IsVisible = false,
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
            };
            gridViewColumns.Add(ipVersionProtocolTextBoxColumn);

            GridViewColumnCollection gridViewColumns22 = gridView.MasterTemplate.Columns;

            // The snapshot image column is also hidden and absent from the column chooser.
            // MinWidth 180 keeps it at least that wide whenever code shows it. FieldName binds it
            // to a Snapshot member of the data. DisplayedDataCells makes a best-fit measure only
            // the rows currently on screen.
            GridViewImageColumn snapshotColumn = new GridViewImageColumn()
            {
                Name = "Snapshot",
                HeaderText = "",
                FieldName = "Snapshot",
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                IsVisible = false,
                MinWidth = 180,
                VisibleInColumnChooser = false,
                AutoSizeMode = BestFitColumnMode.DisplayedDataCells
            };
            gridViewColumns.Add(snapshotColumn);

            GridViewColumnCollection gridViewColumns17 = gridView.MasterTemplate.Columns;

            // The Http and Https headers are fixed strings and are not passed to the translator.
            // Https sets no AutoSizeMode, so it keeps the grid's default best-fit behaviour,
            // unlike its neighbours.
            GridViewTextBoxColumn httpTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "Http",
                HeaderText = "Http",
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                AutoSizeMode = BestFitColumnMode.DisplayedDataCells
            };
            gridViewColumns.Add(httpTextBoxColumn);

            GridViewColumnCollection gridViewColumns18 = gridView.MasterTemplate.Columns;
            // No Width is given here either, so the default column width applies.
            GridViewTextBoxColumn httpsTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "Https",
                HeaderText = "Https",
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
            };
            gridViewColumns.Add(httpsTextBoxColumn);

            GridViewColumnCollection gridViewColumns19 = gridView.MasterTemplate.Columns;

            // The port headers combine a fixed protocol prefix with the translated word "Port",
            // for example "Http " + GetTransText("Port").
            GridViewTextBoxColumn httpPortTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "HttpPort",
                HeaderText = "Http " + MultilingualOperation.GetTransText("Port"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                AutoSizeMode = BestFitColumnMode.DisplayedDataCells
            };
            gridViewColumns.Add(httpPortTextBoxColumn);

            GridViewColumnCollection gridViewColumns20 = gridView.MasterTemplate.Columns;

            GridViewTextBoxColumn httpsPortTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "HttpsPort",
                HeaderText = "Https " + MultilingualOperation.GetTransText("Port"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                AutoSizeMode = BestFitColumnMode.DisplayedDataCells
            };
            gridViewColumns.Add(httpsPortTextBoxColumn);

            GridViewColumnCollection gridViewColumns21 = gridView.MasterTemplate.Columns;

            // Both DNS columns start hidden but remain in the column chooser. Their DNS1 and DNS2
            // headers are untranslated.
            GridViewTextBoxColumn dns1TextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "Dns1",
                HeaderText = "DNS1",
                IsVisible = false,
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                AutoSizeMode = BestFitColumnMode.DisplayedDataCells
            };
            gridViewColumns.Add(dns1TextBoxColumn);
            
            GridViewColumnCollection gridViewColumns22a = gridView.MasterTemplate.Columns;

            GridViewTextBoxColumn dns2TextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "Dns2",
                HeaderText = "DNS2",
                IsVisible = false,
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                AutoSizeMode = BestFitColumnMode.DisplayedDataCells
            };
            gridViewColumns.Add(dns2TextBoxColumn);

            GridViewColumnCollection gridViewColumns23 = gridView.MasterTemplate.Columns;

            // The Sunapi column follows the same pattern: hidden at start, still listed in the
            // column chooser, with only "Version" translated in its header.
            GridViewTextBoxColumn sunapiTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "Sunapi",
                HeaderText = "Sunapi " + MultilingualOperation.GetTransText("Version"),
                IsVisible = false,
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                AutoSizeMode = BestFitColumnMode.DisplayedDataCells
            };
            gridViewColumns.Add(sunapiTextBoxColumn);

            GridViewColumnCollection gridViewColumns27 = gridView.MasterTemplate.Columns;
            // Both Dynamic columns start hidden but can be shown from the column chooser. Width 80
            // is their width until a best-fit resizes them to the displayed cells.
            GridViewTextBoxColumn dynamicTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "DynamicGov",
                HeaderText = MultilingualOperation.GetTransText("Dynamic GOV"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                AutoSizeMode = BestFitColumnMode.DisplayedDataCells,
                IsVisible = false,
                Width = 80
            };
            gridViewColumns.Add(dynamicTextBoxColumn);

            GridViewColumnCollection gridViewColumns26 = gridView.MasterTemplate.Columns;
            GridViewTextBoxColumn dynamicFpsColumn = new GridViewTextBoxColumn()
            {
                Name = "DynamicFps",
                HeaderText = MultilingualOperation.GetTransText("Dynamic FPS"),
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                AutoSizeMode = BestFitColumnMode.DisplayedDataCells,
                IsVisible = false,
                Width = 80
            };
            gridViewColumns.Add(dynamicFpsColumn);

            GridViewColumnCollection gridViewColumns25 = gridView.MasterTemplate.Columns;
            // Tag is the last column added, so it sits rightmost. It is visible, and its TAG
            // header is a fixed string.
            GridViewTextBoxColumn tagTextBoxColumn = new GridViewTextBoxColumn()
            {
                Name = "Tag",
                HeaderText = "TAG",
                TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                AutoSizeMode = BestFitColumnMode.DisplayedDataCells,
                Width = 80
            };
            gridViewColumns.Add(tagTextBoxColumn);

            // With MultiSelect on, the user can select several rows at once, so any code that
            // reads the selection must handle more than one row.
            gridView.MultiSelect = true;
            

            // These settings enable both the cell and the column-header context menus. Through the
            // header menu the user reaches the column chooser, which decides which of the hidden
            // columns above can be revealed.
            gridView.AllowCellContextMenu = true;
            gridView.AllowColumnHeaderContextMenu = true;

            // The filtering row is turned off, while the search row is allowed. Search is thus the
            // built-in way to narrow down what the user sees.
            gridView.ShowFilteringRow = false;
            gridView.AllowSearchRow = true;

            gridView.MasterView.TableSearchRow.ShowCloseButton = true;
            // The search row is enabled above but starts hidden here. It appears only when
            // something sets IsVisible to true, and CloseOnEscape lets Escape hide it again.
            gridView.MasterView.TableSearchRow.IsVisible = false;
            gridView.MasterView.TableSearchRow.CloseOnEscape = true;
            // Setting SearchFromCurrentPosition to false makes each search start from the top of
            // the grid rather than from the current row. HighlightResults marks the matching
            // cells.
            gridView.MasterView.TableSearchRow.SearchFromCurrentPosition = false;
            gridView.MasterView.TableSearchRow.HighlightResults = true;
            gridView.MasterView.TableSearchRow.MaxHeight = 30;
            // DeferredSearch waits for a short pause in typing before searching, rather than
            // searching on every keystroke. MaxHeight caps the row at 30 pixels.
            gridView.MasterView.TableSearchRow.DeferredSearch = true;
            // SearchTextChanged runs on search progress updates and SearchRowPropertyChanged on
            // property changes of the search row. Each call to this method adds another
            // subscription.
            gridView.MasterView.TableSearchRow.SearchProgressChanged += SearchTextChanged;
            gridView.MasterView.TableSearchRow.PropertyChanged += SearchRowPropertyChanged;
        }
    }
}
