// Stand-in for the grid control of the commercial WinForms control suite (RadGridView). It shows
// its template's rows (GridModel.cs) in a hosted DataGridView in virtual mode and raises the grid's
// events with cell elements (GridElements.cs). Written from how IP_Installer calls it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI.Localization;

namespace Telerik.WinControls.UI
{
    public class RadGridView : RadControl, ISupportInitialize
    {
        internal readonly GridHost View = new GridHost();
        readonly Panel searchPanel = new Panel { Dock = DockStyle.Top, Height = 26, Visible = false };
        readonly TextBox searchBox = new TextBox { Dock = DockStyle.Fill };
        readonly Button searchClose = new Button { Dock = DockStyle.Right, Width = 24, Text = "×", FlatStyle = FlatStyle.Flat };
        readonly Timer searchTimer = new Timer { Interval = 400 };
        readonly List<GridViewRowInfo> selected = new List<GridViewRowInfo>();
        readonly Dictionary<GridViewRowInfo, Dictionary<GridViewColumn, GridCellElement>> cellElements = new Dictionary<GridViewRowInfo, Dictionary<GridViewColumn, GridCellElement>>();
        readonly Dictionary<GridViewRowInfo, GridRowElement> rowElements = new Dictionary<GridViewRowInfo, GridRowElement>();
        readonly Dictionary<GridViewColumn, GridHeaderCellElement> headerElements = new Dictionary<GridViewColumn, GridHeaderCellElement>();
        readonly GridRowElement headerRow;
        List<GridViewDataColumn> shownColumns = new List<GridViewDataColumn>();
        List<GridViewRowInfo> shownRows = new List<GridViewRowInfo>();
        GridViewRowInfo currentRow;
        GridViewDataColumn currentColumn;
        int updateLevel, groupBands;
        bool syncPending, columnsDirty = true, syncing, initializing, pushing, selectionPending, quietSearchBox;
        List<GridViewRowInfo> lastSelection = new List<GridViewRowInfo>();
        string searchText;

        public RadGridView()
        {
            MasterTemplate = new GridViewTemplate { Owner = this };
            TableElement = new GridTableElement(this);
            // Cell elements live under a root of the hosted table, so their bounds and
            // PointToScreen are in its coordinates.
            TableElement.Parent = new RootRadElement(View);
            // The header row's cells hold the header texts, so formatting handlers that read
            // e.Row.Cells[...] of a header cell get text rather than nothing.
            headerRow = new GridRowElement(new GridViewRowInfo(MasterView)) { Parent = TableElement };
            View.Dock = DockStyle.Fill;
            searchClose.FlatAppearance.BorderSize = 0;
            searchPanel.Controls.Add(searchBox);
            searchPanel.Controls.Add(searchClose);
            Controls.Add(View);
            Controls.Add(searchPanel);
            WireView();
            searchBox.TextChanged += (s, e) => { searchTimer.Stop(); if (quietSearchBox) return; if (MasterView.TableSearchRow.DeferredSearch) searchTimer.Start(); else MasterView.TableSearchRow.Search(searchBox.Text); };
            searchTimer.Tick += (s, e) => { searchTimer.Stop(); MasterView.TableSearchRow.Search(searchBox.Text); };
            searchClose.Click += (s, e) => MasterView.TableSearchRow.IsVisible = false;
        }

        public GridViewTemplate MasterTemplate { get; }
        public GridViewInfo MasterView => MasterTemplate.MasterViewInfo;
        public GridTableElement TableElement { get; }
        public GridViewElement GridViewElement { get; } = new GridViewElement();
        public GridViewRowCollection Rows => MasterTemplate.Rows;
        public GridViewColumnCollection Columns => MasterTemplate.Columns;
        public IList<GridViewRowInfo> ChildRows => MasterTemplate.ChildRows;
        public FilterDescriptorCollection FilterDescriptors => MasterTemplate.FilterDescriptors;
        public GroupDescriptorCollection GroupDescriptors => MasterTemplate.GroupDescriptors;
        public IList<object> Groups => MasterTemplate.Groups;
        public IGridViewDefinition ViewDefinition { get => MasterTemplate.ViewDefinition; set => MasterTemplate.ViewDefinition = value; }
        /// <summary>The selected rows, in the order they were selected.</summary>
        public IList<GridViewRowInfo> SelectedRows => selected.AsReadOnly();
        public BaseGridEditor ActiveEditor { get; private set; }
        /// <summary>The element of the current cell, or null without a current row.</summary>
        public GridDataCellElement CurrentCell => currentRow == null || currentColumn == null ? null : CellElementOf(currentRow, currentColumn) as GridDataCellElement;
        public GridViewRowInfo CurrentRow
        {
            get => currentRow;
            set
            {
                if (currentRow == value) return;
                var old = currentRow;
                currentRow = value;
                if (value != null) SelectOnly(value);
                CurrentRowChanged?.Invoke(this, new CurrentRowChangedEventArgs(old, value));
                ScheduleSync(false);
            }
        }

        public bool MultiSelect { get => MasterTemplate.MultiSelect; set => MasterTemplate.MultiSelect = value; }

        public bool ReadOnly { get => MasterTemplate.ReadOnly; set => MasterTemplate.ReadOnly = value; }
        public bool AutoGenerateColumns { get => MasterTemplate.AutoGenerateColumns; set => MasterTemplate.AutoGenerateColumns = value; }
        public bool EnableFiltering { get => MasterTemplate.EnableFiltering; set => MasterTemplate.EnableFiltering = value; }
        public bool ShowFilteringRow { get => MasterTemplate.ShowFilteringRow; set => MasterTemplate.ShowFilteringRow = value; }
        public bool AllowAddNewRow { get => MasterTemplate.AllowAddNewRow; set => MasterTemplate.AllowAddNewRow = value; }
        /// <summary>This stand-in has no group panel; the setting is kept.</summary>
        public bool ShowGroupPanel { get; set; } = true;
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get => MasterTemplate.AutoSizeColumnsMode; set => MasterTemplate.AutoSizeColumnsMode = value; }











        public bool AllowCellContextMenu { get => MasterTemplate.AllowCellContextMenu; set => MasterTemplate.AllowCellContextMenu = value; }
        public bool AllowColumnHeaderContextMenu { get => MasterTemplate.AllowColumnHeaderContextMenu; set => MasterTemplate.AllowColumnHeaderContextMenu = value; }
        /// <summary>Lets Ctrl+F open the search row.</summary>
        public bool AllowSearchRow { get; set; }
        public bool EnableGestures { get; set; } = true;
        public bool ShowItemToolTips { get; set; } = true;
        /// <summary>
        /// Only stored here, while in Telerik's grid it decides what the Enter key does in the new
        /// row.
        /// </summary>
        public RadGridViewNewRowEnterKeyMode NewRowEnterKeyMode { get; set; }

        public event CellFormattingEventHandler CellFormatting;
        public event CellFormattingEventHandler ViewCellFormatting;
        public event GridViewCellEventHandler CellValueChanged;
        public event GridViewCellEventHandler CellClick;
        public event GridViewCellEventHandler CellDoubleClick;
        public event GridViewCellEventHandler CellEndEdit;
        public event GridViewCellEventHandler CellEditorInitialized;
        public event GridViewCellCancelEventHandler CellBeginEdit;
        public event CellValidatingEventHandler CellValidating;
        public event CommandCellClickEventHandler CommandCellClick;
        public event ContextMenuOpeningEventHandler ContextMenuOpening;
        public event EventHandler ValueChanged;
        public event ValueChangingEventHandler ValueChanging;
        public event EventHandler SelectionChanged;
        public event GridViewSelectionCancelEventHandler SelectionChanging;
        public event CurrentRowChangedEventHandler CurrentRowChanged;
        public event GridViewHeaderCellEventHandler HeaderCellToggleStateChanged;
        public event GridViewCollectionChangedEventHandler GroupByChanged;
        public event ColumnWidthChangedEventHandler ColumnWidthChanged;

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; ScheduleSync(true); }
        public void BeginUpdate() { updateLevel++; }
        public void EndUpdate() { if (updateLevel > 0) updateLevel--; if (updateLevel == 0) SyncNow(); }
        public override void Refresh() { SyncNow(); base.Refresh(); }
        /// <summary>Commits the value being edited; false when validation kept the editor open.</summary>
        public bool EndEdit()
        {
            if (pendingCheck != null) { CommitCheck(); return true; }
            if (!View.IsCurrentCellInEditMode || pushing) return true;
            View.CommitEdit(DataGridViewDataErrorContexts.Commit);
            return View.EndEdit();
        }
        public void CancelEdit() => View.CancelEdit();

        /// <summary>Applies a saved column layout: each element under "Columns" names a column by its
        /// Name attribute; the other attributes set the column's like-named properties, and the
        /// elements' order becomes the column order.</summary>
        public void LoadLayout(string fileName)
        {
            var doc = new System.Xml.XmlDocument();
            doc.Load(fileName);
            int index = 0;
            BeginUpdate();
            try
            {
                foreach (System.Xml.XmlElement node in doc.SelectNodes("//Columns/*"))
                {
                    var col = Columns.FirstOrDefault(c => c.Name == node.GetAttribute("Name"));
                    if (col == null) continue;
                    foreach (System.Xml.XmlAttribute a in node.Attributes)
                    {
                        var prop = col.GetType().GetProperty(a.Name);
                        if (prop == null || !prop.CanWrite || a.Name == "Name") continue;
                        try
                        {
                            var type = prop.PropertyType;
                            prop.SetValue(col, type.IsEnum ? Enum.Parse(type, a.Value) : Convert.ChangeType(a.Value, type, System.Globalization.CultureInfo.InvariantCulture));
                        }
                        catch (Exception) { }
                    }
                    int from = Columns.IndexOf(col);
                    if (from != index && index < Columns.Count) Columns.Move(from, index);
                    index++;
                }
            }
            finally { EndUpdate(); }
        }
        public void ClearSelection() { foreach (var r in selected.ToList()) r.IsSelected = false; }
        public void SelectAll() { foreach (var r in ChildRows) r.IsSelected = true; }

        internal void RaiseGroupByChanged() => GroupByChanged?.Invoke(this, new GridViewCollectionChangedEventArgs());

        internal void RaiseCellValueChanged(GridViewCellInfo cell)
        {
            if (cell.RowInfo.Index < 0) return;
            if (InvokeRequired) { BeginInvoke((Action)(() => RaiseCellValueChanged(cell))); return; }
            CellValueChanged?.Invoke(this, new GridViewCellEventArgs(cell.RowInfo, cell.ColumnInfo, ActiveEditor));
        }

        internal void OnRowSelectionChanged(GridViewRowInfo row)
        {
            if (row.IsSelected)
            {
                if (!MultiSelect) foreach (var r in selected.Where(x => x != row).ToList()) r.IsSelected = false;
                if (!selected.Contains(row)) selected.Add(row);
            }
            else selected.Remove(row);
            ScheduleSync(false);
            RaiseSelectionChanged();
        }

        /// <summary>Raises SelectionChanged once the current burst of changes is over, when the
        /// selected rows differ from those of the last raise.</summary>
        void RaiseSelectionChanged()
        {
            // Telerik's grid raises SelectionChanged while the selection changes. Here nothing is
            // raised before the handle exists, and the event is deferred through BeginInvoke. A
            // handler therefore can't count on the event having fired yet right after code changes
            // the selection.
            if (selectionPending || !IsHandleCreated) return;
            selectionPending = true;
            BeginInvoke((Action)(() =>
            {
                selectionPending = false;
                if (lastSelection.SequenceEqual(selected)) return;
                lastSelection = selected.ToList();
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }));
        }

        void SelectOnly(GridViewRowInfo row)
        {
            foreach (var r in selected.Where(x => x != row).ToList()) r.IsSelected = false;
            row.IsSelected = true;
        }

        internal void OnRowRemoved(GridViewRowInfo row)
        {
            if (row.IsSelected) row.IsSelected = false;
            cellElements.Remove(row);
            rowElements.Remove(row);
            if (currentRow == row) CurrentRow = null;
        }

        /// <summary>
        /// In Telerik's grid, setting AllowSearchRow by itself shows the search row at the top of
        /// the table. Here the search panel shows only while AllowSearchRow and the search row's
        /// IsVisible are both true, so AllowSearchRow alone leaves it hidden.
        /// </summary>
        internal void OnSearchRowVisible(bool visible)
        {
            searchPanel.Visible = AllowSearchRow && visible;
            if (searchPanel.Visible) searchBox.Focus(); else View.Focus();
        }

        internal void OnSearch(string criteria)
        {
            searchText = string.IsNullOrEmpty(criteria) ? null : criteria;
            if (criteria == null && searchBox.Text.Length > 0) { quietSearchBox = true; searchBox.Text = ""; quietSearchBox = false; }
            View.Invalidate();
        }

        // ---- keeping the DataGridView in step with the model ----

        internal void ScheduleSync(bool columns)
        {
            columnsDirty |= columns;
            if (syncPending || updateLevel > 0 || initializing || !IsHandleCreated) return;
            syncPending = true;
            try { BeginInvoke((Action)SyncNow); } catch (InvalidOperationException) { syncPending = false; }
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); SyncNow(); }

        /// <summary>Rebuilds the shown columns and rows from the template, keeping selection and the current cell.</summary>
        internal void SyncNow()
        {
            syncPending = false;
            if (InvokeRequired) { BeginInvoke((Action)SyncNow); return; }
            if (syncing) return;
            syncing = true;
            try
            {
                var newRows = ChildRows.ToList();
                if (View.IsCurrentCellInEditMode)
                {
                    int r = View.CurrentCell.RowIndex;
                    if (columnsDirty || r >= newRows.Count || newRows[r] != RowAt(r)) View.EndEdit();
                }
                var t = MasterTemplate;
                View.ReadOnly = false;
                View.MultiSelect = t.MultiSelect;
                View.RowHeadersVisible = t.ShowRowHeaderColumn;
                View.AllowUserToOrderColumns = t.AllowColumnReorder;
                View.AllowUserToResizeColumns = t.AllowColumnResize;
                View.AllowUserToResizeRows = t.AllowRowResize;
                View.AutoSizeColumnsMode = t.AutoSizeColumnsMode == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                searchPanel.Visible = AllowSearchRow && MasterView.TableSearchRow.IsVisible;
                if (MasterView.TableSearchRow.MaxHeight > 0) searchPanel.Height = Math.Min(26, MasterView.TableSearchRow.MaxHeight);
                if (columnsDirty) SyncColumns();
                shownRows = newRows;
                if (View.RowCount != shownRows.Count) View.RowCount = shownRows.Count;
                for (int i = 0; i < shownRows.Count; i++)
                {
                    int h = shownRows[i].ExplicitHeight > 0 ? shownRows[i].ExplicitHeight : View.RowTemplate.Height;
                    if (View.Rows.SharedRow(i).Height != h) View.Rows[i].Height = h;
                }
                if (currentRow == null && View.CurrentCell != null) adopt = RowAt(View.CurrentCell.RowIndex);
                View.ClearSelection();
                for (int i = 0; i < shownRows.Count; i++)
                    if (shownRows[i].IsSelected) View.Rows[i].Selected = true;
                int ri = currentRow == null ? -1 : shownRows.IndexOf(currentRow);
                int ci = currentColumn == null ? -1 : shownColumns.IndexOf(currentColumn);
                if (ri >= 0 && shownColumns.Count > 0)
                {
                    if (ci < 0 || !View.Columns[ci].Visible) ci = Enumerable.Range(0, shownColumns.Count).FirstOrDefault(i => View.Columns[i].Visible);
                    if (View.CurrentCell == null || View.CurrentCell.RowIndex != ri || View.CurrentCell.ColumnIndex != ci)
                    {
                        View.CurrentCell = View[ci, ri];
                        View.ClearSelection();
                        for (int i = 0; i < shownRows.Count; i++) if (shownRows[i].IsSelected) View.Rows[i].Selected = true;
                    }
                }
                View.Invalidate();
            }
            finally { syncing = false; }
            // The table makes its first row current when rows appear; the grid follows it.
            if (adopt != null && currentRow == null) { currentRow = adopt; CurrentRowChanged?.Invoke(this, new CurrentRowChangedEventArgs(null, adopt)); }
            adopt = null;
        }

        GridViewRowInfo adopt;

        void SyncColumns()
        {
            columnsDirty = false;
            var t = MasterTemplate;
            var order = t.Columns.Where(c => c.IsVisible).ToList();
            var groups = t.ViewDefinition as ColumnGroupsViewDefinition;
            groupBands = 0;
            if (groups != null && groups.ColumnGroups.Count > 0)
            {
                // Telerik's column groups view can stack several rows of columns under one group.
                // Here every leaf column is placed side by side in a single table row, in the
                // order its name appears across the groups' rows. A name listed twice shows once,
                // and the group captions are drawn as bands above the headers.
                var names = groups.Leaves().SelectMany(g => g.Rows).SelectMany(r => r.ColumnNames).ToList();
                order = names.Select(n => t.Columns[n]).Where(c => c != null && c.IsVisible).Distinct().ToList();
                groupBands = groups.ColumnGroups.Max(g => Depth(g));
                View.ColumnHeadersHeight = Math.Max(View.ColumnHeadersHeight, 22 * (groupBands + 1));
            }
            if (order.SequenceEqual(shownColumns) && View.Columns.Count == order.Count) { UpdateColumnLooks(); return; }
            View.Columns.Clear();
            shownColumns = order;
            foreach (var c in order) View.Columns.Add(MakeColumn(c));
            UpdateColumnLooks();
        }

        static int Depth(GridViewColumnGroup g) => 1 + (g.Groups.Count == 0 ? 0 : g.Groups.Max(x => Depth(x)));

        static DataGridViewColumn MakeColumn(GridViewDataColumn c)
        {
            DataGridViewColumn col;
            // Checkbox cells are toggled by the grid itself (ToggleCheck), never edited by the table.
            if (c is GridViewCheckBoxColumn) col = new DataGridViewCheckBoxColumn { ThreeState = false, ReadOnly = true };
            else if (c is GridViewImageColumn) col = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom, DefaultCellStyle = { NullValue = null } };
            else if (c is GridViewComboBoxColumn) col = new DataGridViewColumn(new ComboTextCell());
            else col = new DataGridViewTextBoxColumn();
            col.Tag = c;
            col.SortMode = DataGridViewColumnSortMode.Programmatic;
            return col;
        }

        void UpdateColumnLooks()
        {
            for (int i = 0; i < shownColumns.Count; i++)
            {
                var c = shownColumns[i];
                var col = View.Columns[i];
                col.Name = c.Name;
                col.HeaderText = c.HeaderText;
                col.MinimumWidth = Math.Max(2, c.MinWidth);
                int w = Math.Max(col.MinimumWidth, c.MaxWidth > 0 ? Math.Min(c.MaxWidth, c.Width) : c.Width);
                if (col.Width != w) col.Width = w;
                col.FillWeight = Math.Max(1, w);
                // A column with a maximum width keeps its width when the others fill the grid.
                col.AutoSizeMode = c.MaxWidth > 0 ? DataGridViewAutoSizeColumnMode.None : DataGridViewAutoSizeColumnMode.NotSet;
                col.Resizable = c.AllowResize ? DataGridViewTriState.True : DataGridViewTriState.False;
                col.DefaultCellStyle.Alignment = Align(c.TextAlignment);
                col.HeaderCell.SortGlyphDirection = MasterTemplate.SortColumn != c ? SortOrder.None : MasterTemplate.SortDescending ? SortOrder.Descending : SortOrder.Ascending;
            }
        }

        static DataGridViewContentAlignment Align(ContentAlignment a)
        {
            switch (a)
            {
                case ContentAlignment.TopLeft: return DataGridViewContentAlignment.TopLeft;
                case ContentAlignment.TopCenter: return DataGridViewContentAlignment.TopCenter;
                case ContentAlignment.TopRight: return DataGridViewContentAlignment.TopRight;
                case ContentAlignment.MiddleCenter: return DataGridViewContentAlignment.MiddleCenter;
                case ContentAlignment.MiddleRight: return DataGridViewContentAlignment.MiddleRight;
                case ContentAlignment.BottomLeft: return DataGridViewContentAlignment.BottomLeft;
                case ContentAlignment.BottomCenter: return DataGridViewContentAlignment.BottomCenter;
                case ContentAlignment.BottomRight: return DataGridViewContentAlignment.BottomRight;
                default: return DataGridViewContentAlignment.MiddleLeft;
            }
        }

        // ---- cell elements ----

        GridRowElement RowElementOf(GridViewRowInfo row)
        {
            if (!rowElements.TryGetValue(row, out var re))
            {
                rowElements[row] = re = row is GridViewDataRowInfo ? new GridDataRowElement(row) : new GridRowElement(row);
                re.Parent = TableElement;
            }
            return re;
        }

        /// <summary>The element that shows a row's cell; made on first use with the column's cell type.</summary>
        internal GridCellElement CellElementOf(GridViewRowInfo row, GridViewColumn column)
        {
            if (row == null || column == null) return null;
            if (!cellElements.TryGetValue(row, out var map)) cellElements[row] = map = new Dictionary<GridViewColumn, GridCellElement>();
            if (map.TryGetValue(column, out var el)) return el;
            var re = RowElementOf(row);
            var type = column.GetCellType(row) ?? typeof(GridDataCellElement);
            try { el = (GridCellElement)Activator.CreateInstance(type, column, re); }
            catch (Exception) { el = new GridDataCellElement(column, re); }
            el.Parent = re;
            el.TextAlignment = column.TextAlignment;
            map[column] = el;
            return el;
        }

        GridHeaderCellElement HeaderElementOf(GridViewColumn column)
        {
            if (!headerElements.TryGetValue(column, out var el))
            {
                headerElements[column] = el = new GridHeaderCellElement(column, headerRow);
                el.Parent = headerRow;
            }
            el.AccessibleName = column.HeaderText;
            el.Text = column.HeaderText;
            foreach (var c in Columns) headerRow.RowInfo.GetCell(c).Value = c.HeaderText;
            return el;
        }

        GridViewRowInfo RowAt(int i) => i >= 0 && i < shownRows.Count ? shownRows[i] : null;
        GridViewDataColumn ColumnAt(int i) => i >= 0 && i < shownColumns.Count ? shownColumns[i] : null;

        bool IsReadOnly(GridViewRowInfo row, GridViewDataColumn col)
        {
            if (MasterTemplate.ReadOnly || !MasterTemplate.AllowEditRow || col.ReadOnly || row.GetCell(col).ReadOnly) return true;
            cellElements.TryGetValue(row, out var map);
            return map != null && map.TryGetValue(col, out var el) && !el.Enabled;
        }

        /// <summary>Sets the element's layout box to the cell's bounds in the hosted table.</summary>
        void Place(RadElement el, Rectangle bounds)
        {
            el.Location = bounds.Location;
            el.Size = bounds.Size;
        }

        protected internal override RadElement ElementAtPoint(Point p)
        {
            var hit = View.HitTest(p.X - View.Left, p.Y - View.Top);
            if (hit.Type == DataGridViewHitTestType.Cell)
            {
                var el = CellElementOf(RowAt(hit.RowIndex), ColumnAt(hit.ColumnIndex));
                if (el == null) return null;
                var bounds = View.GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false);
                Place(el, bounds);
                return ChildAt(el, new Point(p.X - View.Left - bounds.X, p.Y - View.Top - bounds.Y)) ?? el;
            }
            if (hit.Type == DataGridViewHitTestType.ColumnHeader && ColumnAt(hit.ColumnIndex) != null) return HeaderElementOf(ColumnAt(hit.ColumnIndex));
            return null;
        }

        static RadElement ChildAt(RadElement parent, Point p)
        {
            foreach (var c in parent.Children)
            {
                if (c.Visibility != ElementVisibility.Visible || !new Rectangle(c.Location, c.Size).Contains(p)) continue;
                return c is RadButtonElement ? c : ChildAt(c, new Point(p.X - c.Location.X, p.Y - c.Location.Y)) ?? c;
            }
            return null;
        }

        // ---- DataGridView wiring ----

        void WireView()
        {
            var v = View;
            v.VirtualMode = true;
            v.AllowUserToAddRows = false;
            v.AllowUserToDeleteRows = false;
            v.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            v.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            v.BackgroundColor = SystemColors.Window;
            v.BorderStyle = BorderStyle.None;
            v.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            v.RowHeadersWidth = 24;
            v.ShowCellToolTips = false;
            v.RowTemplate.Height = 24;

            v.CellValueNeeded += (s, e) =>
            {
                var row = RowAt(e.RowIndex); var col = ColumnAt(e.ColumnIndex);
                if (row == null || col == null) return;
                object val = row.GetCell(col).Value;
                if (col is GridViewCheckBoxColumn) val = val is bool b ? b : val != null && bool.TryParse(val.ToString(), out b) && b;
                else if (col is GridViewImageColumn) val = val as Image;
                e.Value = val;
            };
            v.CellValuePushed += (s, e) =>
            {
                var row = RowAt(e.RowIndex); var col = ColumnAt(e.ColumnIndex);
                if (row == null || col == null) return;
                var cell = row.GetCell(col);
                object val = ConvertTo(e.Value, cell.Value, col);
                if (Equals(val, cell.Value)) return;
                pushing = true;
                try
                {
                    var args = new ValueChangingEventArgs(val, cell.Value);
                    ValueChanging?.Invoke(this, args);
                    if (!args.Cancel) cell.Value = args.NewValue;
                }
                finally { pushing = false; }
            };
            v.CellFormatting += OnViewCellFormatting;
            v.CellPainting += OnViewCellPainting;
            v.Paint += (s, e) => PaintGroupHeaders(e.Graphics);
            v.CellBeginEdit += (s, e) =>
            {
                var row = RowAt(e.RowIndex); var col = ColumnAt(e.ColumnIndex);
                if (row == null || col == null || IsReadOnly(row, col) || col is GridViewCommandColumn || col is GridViewImageColumn || !EditsAsText(CellElementOf(row, col))) { e.Cancel = true; return; }
                ActiveEditor = col is GridViewComboBoxColumn ? new RadDropDownListEditor() : null;
                var args = new GridViewCellCancelEventArgs(row, col, ActiveEditor);
                CellBeginEdit?.Invoke(this, args);
                e.Cancel = args.Cancel;
                if (e.Cancel) ActiveEditor = null;
            };
            v.EditingControlShowing += (s, e) =>
            {
                var row = RowAt(v.CurrentCell.RowIndex); var col = ColumnAt(v.CurrentCell.ColumnIndex);
                if (e.Control is TextBox tb)
                {
                    ActiveEditor = new RadTextBoxEditor(tb);
                    tb.PasswordChar = '\0';
                    tb.MaxLength = col is GridViewTextBoxColumn tc && tc.MaxLength > 0 ? tc.MaxLength : 32767;
                }
                CellEditorInitialized?.Invoke(this, new GridViewCellEventArgs(row, col, ActiveEditor));
                if (e.Control is GridComboEditor cb)
                {
                    // Filled after the handlers, which may give the column its choices.
                    cb.Fill(col as GridViewComboBoxColumn, row.GetCell(col).Value);
                    cb.SelectionChangeCommitted -= OnEditorValueChanged;
                    cb.SelectionChangeCommitted += OnEditorValueChanged;
                }
            };
            v.CellValidating += (s, e) =>
            {
                if (!v.IsCurrentCellInEditMode || CellValidating == null) return;
                var row = RowAt(e.RowIndex); var col = ColumnAt(e.ColumnIndex);
                if (row == null || col == null) return;
                var old = row.GetCell(col).Value;
                var args = new CellValidatingEventArgs(row, col, ConvertTo(e.FormattedValue, old, col), old, ActiveEditor);
                CellValidating(this, args);
                e.Cancel = args.Cancel;
            };
            v.CellEndEdit += (s, e) =>
            {
                var editor = ActiveEditor;
                ActiveEditor = null;
                var row = RowAt(e.RowIndex); var col = ColumnAt(e.ColumnIndex);
                if (row != null && col != null) CellEndEdit?.Invoke(this, new GridViewCellEventArgs(row, col, editor));
            };
            v.DataError += (s, e) => e.ThrowException = false;
            v.SelectionChanged += (s, e) =>
            {
                if (syncing) return;
                var args = new GridViewSelectionCancelEventArgs();
                SelectionChanging?.Invoke(this, args);
                if (args.Cancel) { ScheduleSync(false); return; }
                var now = new HashSet<GridViewRowInfo>();
                foreach (DataGridViewRow r in v.SelectedRows) { var row = RowAt(r.Index); if (row != null) now.Add(row); }
                syncing = true;
                try
                {
                    foreach (var r in selected.Where(x => !now.Contains(x) && shownRows.Contains(x)).ToList()) r.IsSelected = false;
                    foreach (var r in shownRows.Where(now.Contains)) r.IsSelected = true;
                }
                finally { syncing = false; }
                RaiseSelectionChanged();
            };
            v.CurrentCellChanged += (s, e) =>
            {
                if (syncing || v.CurrentCell == null) return;
                currentColumn = ColumnAt(v.CurrentCell.ColumnIndex);
                var row = RowAt(v.CurrentCell.RowIndex);
                if (row != currentRow) { var old = currentRow; currentRow = row; CurrentRowChanged?.Invoke(this, new CurrentRowChangedEventArgs(old, row)); }
            };
            v.CellMouseClick += (s, e) =>
            {
                var row = RowAt(e.RowIndex); var col = ColumnAt(e.ColumnIndex);
                if (row == null || col == null || e.Button != MouseButtons.Left) return;
                var el = CellElementOf(row, col);
                var bounds = v.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                Place(el, bounds);
                var child = ChildAt(el, e.Location);
                if (child is RadButtonElement && !(el is GridCommandCellElement)) child.PerformClick();
                if (col is GridViewCommandColumn && el.Enabled)
                {
                    (el as GridCommandCellElement)?.CommandButton.PerformClick();
                    CommandCellClick?.Invoke(el, new GridViewCellEventArgs(row, col, null));
                }
                if (child is RadTrackBarElement tbe && !IsReadOnly(row, col)) SetTrack(tbe, e.X - OffsetIn(el, child));
                if (col is GridViewCheckBoxColumn) ToggleCheck(row, col);
                CellClick?.Invoke(el, new GridViewCellEventArgs(row, col, ActiveEditor));
                if (col is GridViewComboBoxColumn && !(child is RadButtonElement) && !IsReadOnly(row, col)) v.BeginEdit(true);
            };
            v.CellMouseMove += (s, e) =>
            {
                if (e.Button != MouseButtons.Left) return;
                var row = RowAt(e.RowIndex); var col = ColumnAt(e.ColumnIndex);
                if (row == null || col == null || IsReadOnly(row, col)) return;
                var el = CellElementOf(row, col);
                var child = ChildAt(el, e.Location);
                if (child is RadTrackBarElement tbe) SetTrack(tbe, e.X - OffsetIn(el, child));
            };
            v.CellMouseDoubleClick += (s, e) =>
            {
                var row = RowAt(e.RowIndex); var col = ColumnAt(e.ColumnIndex);
                if (row == null || col == null) return;
                CellDoubleClick?.Invoke(CellElementOf(row, col), new GridViewCellEventArgs(row, col, ActiveEditor));
                if (!v.IsCurrentCellInEditMode && !(col is GridViewCheckBoxColumn)) v.BeginEdit(true);
            };
            v.ColumnHeaderMouseClick += OnHeaderClick;
            v.ColumnWidthChanged += (s, e) =>
            {
                if (syncing) return;
                var col = e.Column.Tag as GridViewDataColumn;
                if (col == null) return;
                syncing = true;
                try { col.Width = e.Column.Width; } finally { syncing = false; columnsDirty = false; }
                ColumnWidthChanged?.Invoke(this, new ColumnWidthChangedEventArgs(col.Index));
            };
            v.ColumnDisplayIndexChanged += (s, e) =>
            {
                if (syncing || e.Column.Tag == null) return;
                var col = (GridViewDataColumn)e.Column.Tag;
                var next = View.Columns.Cast<DataGridViewColumn>().Where(c => c.DisplayIndex > e.Column.DisplayIndex).OrderBy(c => c.DisplayIndex).FirstOrDefault();
                BeginInvoke((Action)(() =>
                {
                    int from = Columns.IndexOf(col), to = next == null ? Columns.Count - 1 : Columns.IndexOf((GridViewDataColumn)next.Tag);
                    if (to > from && next != null) to--;
                    if (from >= 0 && to >= 0 && from != to) Columns.Move(from, to);
                }));
            };
            MouseEventHandler down = (s, e) => { OnMouseDown(Translate(e)); if (e.Button == MouseButtons.Right) ShowContextMenu(e.Location); };
            v.MouseDown += down;
            v.RightDownOnSelection += down;
            v.MouseUp += (s, e) => OnMouseUp(Translate(e));
            v.MouseMove += (s, e) => { UpdateToolTip(e.Location); OnMouseMove(Translate(e)); };
            v.MouseClick += (s, e) => OnMouseClick(Translate(e));
            v.MouseDoubleClick += (s, e) => OnMouseDoubleClick(Translate(e));
            v.Click += (s, e) => OnClick(e);
            v.DoubleClick += (s, e) => OnDoubleClick(e);
            v.MouseLeave += (s, e) => { tipTarget = null; tip.SetToolTip(v, ""); OnMouseLeave(e); };
            v.MouseEnter += (s, e) => OnMouseEnter(e);
            v.KeyDown += (s, e) =>
            {
                OnKeyDown(e);
                if (!e.Handled && e.KeyCode == Keys.Space && currentRow != null && currentColumn is GridViewCheckBoxColumn) { ToggleCheck(currentRow, currentColumn); e.Handled = true; }
                if (!e.Handled && e.Control && e.KeyCode == Keys.F && AllowSearchRow) { MasterView.TableSearchRow.IsVisible = true; e.Handled = true; }
            };
            v.KeyUp += (s, e) => OnKeyUp(e);
            v.KeyPress += (s, e) => OnKeyPress(e);
        }

        readonly ToolTip tip = new ToolTip();
        RadElement tipTarget;

        /// <summary>When the mouse reaches another element (a cell, a header or an element a custom
        /// cell holds), asks ToolTipTextNeeded with that element as sender for its tooltip.</summary>
        void UpdateToolTip(Point p)
        {
            if (!ShowItemToolTips) return;
            var hit = View.HitTest(p.X, p.Y);
            var col = ColumnAt(hit.ColumnIndex);
            RadElement target = null;
            if (hit.Type == DataGridViewHitTestType.ColumnHeader && col != null) target = HeaderElementOf(col);
            else if (hit.Type == DataGridViewHitTestType.Cell && col != null && RowAt(hit.RowIndex) != null)
            {
                var el = CellElementOf(RowAt(hit.RowIndex), col);
                var b = View.GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false);
                target = ChildAt(el, new Point(p.X - b.X, p.Y - b.Y)) ?? el;
            }
            if (target == tipTarget) return;
            tipTarget = target;
            tip.SetToolTip(View, target == null ? "" : OnToolTipTextNeeded(target, (target as RadItem)?.ToolTipText ?? "") ?? "");
        }

        void OnEditorValueChanged(object sender, EventArgs e) => ValueChanged?.Invoke(this, EventArgs.Empty);

        GridViewCellInfo pendingCheck;
        bool pendingCheckValue;

        /// <summary>A click or Space on a checkbox cell: edit with a RadCheckBoxEditor, raise
        /// ValueChanged with the new state pending, then commit it (EndEdit in a handler commits at once).</summary>
        void ToggleCheck(GridViewRowInfo row, GridViewDataColumn col)
        {
            if (IsReadOnly(row, col) || pendingCheck != null) return;
            EndEdit();
            var editor = new RadCheckBoxEditor();
            ActiveEditor = editor;
            var args = new GridViewCellCancelEventArgs(row, col, editor);
            CellBeginEdit?.Invoke(this, args);
            if (args.Cancel) { ActiveEditor = null; return; }
            CellEditorInitialized?.Invoke(this, new GridViewCellEventArgs(row, col, editor));
            var cell = row.GetCell(col);
            pendingCheck = cell;
            pendingCheckValue = !(cell.Value is bool b ? b : cell.Value != null && bool.TryParse(cell.Value.ToString(), out b) && b);
            ValueChanged?.Invoke(this, EventArgs.Empty);
            CommitCheck();
        }

        void CommitCheck()
        {
            var cell = pendingCheck;
            if (cell == null) return;
            pendingCheck = null;
            var args = new ValueChangingEventArgs(pendingCheckValue, cell.Value);
            ValueChanging?.Invoke(this, args);
            if (!args.Cancel) cell.Value = args.NewValue;
            var editor = ActiveEditor;
            ActiveEditor = null;
            CellEndEdit?.Invoke(this, new GridViewCellEventArgs(cell.RowInfo, cell.ColumnInfo, editor));
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var search = MasterView.TableSearchRow;
            if (keyData == (Keys.Control | Keys.F) && AllowSearchRow)
            {
                if (search.IsVisible) searchBox.Focus(); else search.IsVisible = true;
                return true;
            }
            if (keyData == Keys.Escape && searchPanel.Visible && search.CloseOnEscape && !View.IsCurrentCellInEditMode)
            {
                search.IsVisible = false;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        MouseEventArgs Translate(MouseEventArgs e) => new MouseEventArgs(e.Button, e.Clicks, e.X + View.Left, e.Y + View.Top, e.Delta);

        /// <summary>The x of <paramref name="child"/> in the coordinates of its ancestor <paramref name="cell"/>.</summary>
        static int OffsetIn(RadElement cell, RadElement child)
        {
            int x = 0;
            for (var e = child; e != null && e != cell; e = e.Parent) x += e.Location.X;
            return x;
        }

        /// <summary>Custom cells that draw their own elements are edited through those, not as text.</summary>
        static bool EditsAsText(GridCellElement el)
        {
            var t = el.GetType();
            bool builtIn = t == typeof(GridDataCellElement) || t == typeof(GridComboBoxCellElement) || t == typeof(GridCheckBoxCellElement);
            return el.IsEditable && (builtIn || el.Children.Count == 0);
        }

        static void SetTrack(RadTrackBarElement t, int x)
        {
            int w = Math.Max(1, t.Size.Width - 8);
            t.Value = t.Minimum + (t.Maximum - t.Minimum) * Math.Max(0, Math.Min(w, x - 4)) / w;
        }

        static object ConvertTo(object value, object old, GridViewDataColumn col)
        {
            if (value == null || value is DBNull) return null;
            var type = col.DataType != null && col.DataType != typeof(object) ? col.DataType : old?.GetType();
            if (type == null || type.IsInstanceOfType(value)) return value;
            try { return Convert.ChangeType(value, type); } catch (Exception) { return value; }
        }

        void OnViewCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var row = RowAt(e.RowIndex); var col = ColumnAt(e.ColumnIndex);
            if (row == null || col == null) return;
            var el = CellElementOf(row, col);
            var bounds = View.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            if (bounds.Width > 0) Place(el, bounds);
            el.TextAlignment = col.TextAlignment;
            el.SetContent();
            var args = new CellFormattingEventArgs(el);
            ViewCellFormatting?.Invoke(this, args);
            if (el is GridDataCellElement) CellFormatting?.Invoke(this, args);
            var cell = row.GetCell(col);
            if (cell.HasStyle)
            {
                if (!cell.Style.BackColor.IsEmpty && cell.Style.BackColor.A > 0) e.CellStyle.BackColor = cell.Style.BackColor;
                if (!cell.Style.ForeColor.IsEmpty) e.CellStyle.ForeColor = cell.Style.ForeColor;
                if (cell.Style.Font != null) e.CellStyle.Font = cell.Style.Font;
            }
            ApplyLook(el, e.CellStyle);
            if (searchText != null && MasterView.TableSearchRow.HighlightResults && el.Text.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0)
                e.CellStyle.BackColor = Color.FromArgb(255, 240, 150);
            if (!(col is GridViewCheckBoxColumn || col is GridViewImageColumn))
            {
                e.Value = el.Visibility == ElementVisibility.Visible && el.Children.Count == 0 ? el.Text : "";
                e.FormattingApplied = true;
            }
            if (!el.Enabled) e.CellStyle.ForeColor = SystemColors.GrayText;
        }

        static void ApplyLook(LightVisualElement el, DataGridViewCellStyle style)
        {
            if (!el.BackColor.IsEmpty && el.BackColor.A > 0) style.BackColor = el.BackColor;
            if (!el.ForeColor.IsEmpty) style.ForeColor = el.ForeColor;
            if (el.HasLocalValue(VisualElement.FontProperty)) style.Font = el.Font;
            if (el.TextWrap) style.WrapMode = DataGridViewTriState.True;
            style.Alignment = Align(el.TextAlignment);
            if (el.Padding != Padding.Empty) style.Padding = el.Padding;
        }

        void OnViewCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var col = ColumnAt(e.ColumnIndex);
            if (col == null) return;
            if (e.RowIndex < 0)
            {
                PaintHeader(e, col);
                return;
            }
            var row = RowAt(e.RowIndex);
            if (row == null) return;
            var el = CellElementOf(row, col);
            if (el.Visibility != ElementVisibility.Visible) { e.PaintBackground(e.ClipBounds, (e.State & DataGridViewElementStates.Selected) != 0); e.Handled = true; return; }
            if (el.Children.Count == 0 && el.Enabled) return;
            e.PaintBackground(e.ClipBounds, (e.State & DataGridViewElementStates.Selected) != 0);
            if (el.Children.Count == 0) e.PaintContent(e.ClipBounds);
            else
            {
                if (el is GridComboBoxCellElement || el.Text.Length > 0)
                    TextRenderer.DrawText(e.Graphics, el.Text, e.CellStyle.Font, e.CellBounds, e.CellStyle.ForeColor, Flags(el.Alignment == 0 ? el.TextAlignment : el.Alignment));
                var inner = new Rectangle(0, 0, e.CellBounds.Width, e.CellBounds.Height);
                ElementPainter.Layout(el, inner, true);
                var state = e.Graphics.Save();
                e.Graphics.TranslateTransform(e.CellBounds.X, e.CellBounds.Y);
                foreach (var c in el.Children) ElementPainter.Paint(e.Graphics, c, e.CellStyle.Font, el.Enabled);
                e.Graphics.Restore(state);
            }
            if (!el.Enabled && col is GridViewCheckBoxColumn)
                using (var b = new SolidBrush(Color.FromArgb(110, SystemColors.Control))) e.Graphics.FillRectangle(b, e.CellBounds);
            e.Handled = true;
        }

        internal static TextFormatFlags Flags(ContentAlignment a)
        {
            var f = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            int v = (int)a;
            if ((v & 0x111) != 0) f |= TextFormatFlags.Left; else if ((v & 0x222) != 0) f |= TextFormatFlags.HorizontalCenter; else f |= TextFormatFlags.Right;
            if (v < 0x10) f |= TextFormatFlags.Top; else if (v < 0x100) f |= TextFormatFlags.VerticalCenter; else f |= TextFormatFlags.Bottom;
            return f;
        }

        void PaintHeader(DataGridViewCellPaintingEventArgs e, GridViewDataColumn col)
        {
            var el = HeaderElementOf(col);
            var args = new CellFormattingEventArgs(el);
            ViewCellFormatting?.Invoke(this, args);
            var style = e.CellStyle.Clone();
            ApplyLook(el, style);
            var r = e.CellBounds;
            int band = groupBands == 0 ? 0 : r.Height * groupBands / (groupBands + 1);
            var bounds = new Rectangle(r.X, r.Y + band, r.Width, r.Height - band);
            e.PaintBackground(r, false);
            if (band > 0) using (var p = new Pen(View.GridColor)) e.Graphics.DrawLine(p, r.X, bounds.Y, r.Right, bounds.Y);
            var text = bounds;
            if (col is GridViewCheckBoxColumn cc && cc.EnableHeaderCheckBox)
            {
                var box = HeaderBox(bounds, cc);
                CheckBoxRenderer.DrawCheckBox(e.Graphics, box.Location, cc.Checked == ToggleState.On ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                if (box.X < bounds.X + bounds.Width / 2) text = new Rectangle(box.Right + 2, bounds.Y, Math.Max(0, bounds.Right - box.Right - 2), bounds.Height);
            }
            var flags = Flags(ContentAlignment.MiddleCenter) & ~TextFormatFlags.SingleLine | (el.TextWrap || el.Text.Contains("\n") ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
            if (el.Visibility == ElementVisibility.Visible)
                TextRenderer.DrawText(e.Graphics, el.Text, style.Font, text, style.ForeColor, flags);
            if (e.CellStyle != null && View.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection != SortOrder.None)
            {
                bool up = View.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending;
                int x = bounds.Right - 10, y = bounds.Y + bounds.Height / 2;
                var pts = up ? new[] { new Point(x - 4, y + 2), new Point(x + 4, y + 2), new Point(x, y - 2) } : new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) };
                e.Graphics.FillPolygon(SystemBrushes.ControlDark, pts);
            }
            e.Handled = true;
        }

        static Rectangle HeaderBox(Rectangle bounds, GridViewCheckBoxColumn c)
        {
            int v = (int)c.HeaderCheckBoxAlignment;
            int x = (v & 0x111) != 0 ? bounds.X + 4 : (v & 0x222) != 0 ? bounds.X + (bounds.Width - 13) / 2 : bounds.Right - 17;
            return new Rectangle(x, bounds.Y + (bounds.Height - 13) / 2, 13, 13);
        }

        void PaintGroupHeaders(Graphics g)
        {
            var def = MasterTemplate.ViewDefinition as ColumnGroupsViewDefinition;
            if (def == null || groupBands == 0 || !View.ColumnHeadersVisible) return;
            int bandH = View.ColumnHeadersHeight / (groupBands + 1);
            void Draw(GridViewColumnGroup grp, int level)
            {
                if (!grp.IsVisible) return;
                var rects = grp.Leaves().SelectMany(l => l.Rows).SelectMany(r => r.ColumnNames)
                    .Select(n => shownColumns.FindIndex(c => c.Name == n)).Where(i => i >= 0)
                    .Select(i => View.GetCellDisplayRectangle(i, -1, false)).Where(r => r.Width > 0).ToList();
                int bottom = grp.Groups.Count == 0 ? groupBands * bandH : (level + 1) * bandH;
                if (rects.Count > 0)
                {
                    var r = new Rectangle(rects.Min(x => x.X), level * bandH, rects.Max(x => x.Right) - rects.Min(x => x.X), bottom - level * bandH);
                    g.FillRectangle(SystemBrushes.Control, r);
                    using (var p = new Pen(View.GridColor)) g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
                    TextRenderer.DrawText(g, grp.Text, View.ColumnHeadersDefaultCellStyle.Font ?? Font, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
                foreach (var sub in grp.Groups) Draw(sub, level + 1);
            }
            foreach (var grp in def.ColumnGroups) Draw(grp, 0);
        }

        void OnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var col = ColumnAt(e.ColumnIndex);
            if (col == null || e.Button != MouseButtons.Left) return;
            var r = View.GetCellDisplayRectangle(e.ColumnIndex, -1, false);
            int band = groupBands == 0 ? 0 : r.Height * groupBands / (groupBands + 1);
            var bounds = new Rectangle(0, band, r.Width, r.Height - band);
            if (col is GridViewCheckBoxColumn cc && cc.EnableHeaderCheckBox)
            {
                var box = HeaderBox(bounds, cc);
                box.Inflate(3, 3);
                if (box.Contains(e.Location) || string.IsNullOrEmpty(cc.HeaderText)) { ToggleHeader(cc); return; }
            }
            if (!MasterTemplate.EnableSorting || !col.AllowSort || e.Y < band) return;
            EndEdit();
            var t = MasterTemplate;
            if (t.SortColumn != col) { t.SortColumn = col; t.SortDescending = false; }
            else if (!t.SortDescending) t.SortDescending = true;
            else t.SortColumn = null;
            t.Changed(true);
        }

        void ToggleHeader(GridViewCheckBoxColumn col)
        {
            EndEdit();
            var state = col.Checked == ToggleState.On ? ToggleState.Off : ToggleState.On;
            col.Checked = state;
            if (col.ShouldCheckDataRows)
            {
                BeginUpdate();
                try { foreach (var row in ChildRows) row.GetCell(col).Value = state == ToggleState.On; }
                finally { EndUpdate(); }
            }
            HeaderCellToggleStateChanged?.Invoke(this, new GridViewHeaderCellEventArgs(col, state));
            View.InvalidateColumn(shownColumns.IndexOf(col));
        }

        void ShowContextMenu(Point p)
        {
            var hit = View.HitTest(p.X, p.Y);
            var menu = new RadDropDownMenu();
            GridCellElement provider;
            if (hit.Type == DataGridViewHitTestType.ColumnHeader && ColumnAt(hit.ColumnIndex) != null)
            {
                if (!MasterTemplate.AllowColumnHeaderContextMenu) return;
                var col = ColumnAt(hit.ColumnIndex);
                provider = HeaderElementOf(col);
                if (MasterTemplate.EnableSorting && col.AllowSort)
                {
                    AddItem(menu, "SortAscendingMenuItem", () => { MasterTemplate.SortColumn = col; MasterTemplate.SortDescending = false; MasterTemplate.Changed(true); });
                    AddItem(menu, "SortDescendingMenuItem", () => { MasterTemplate.SortColumn = col; MasterTemplate.SortDescending = true; MasterTemplate.Changed(true); });
                    AddItem(menu, "ClearSortingMenuItem", () => { MasterTemplate.SortColumn = null; MasterTemplate.Changed(true); });
                }
                AddItem(menu, "HideMenuItem", () => col.IsVisible = false);
            }
            else if (hit.Type == DataGridViewHitTestType.Cell && RowAt(hit.RowIndex) != null)
            {
                if (!MasterTemplate.AllowCellContextMenu) return;
                var row = RowAt(hit.RowIndex); var col = ColumnAt(hit.ColumnIndex);
                if (!row.IsSelected) CurrentRow = row;
                provider = CellElementOf(row, col);
                AddItem(menu, "CopyMenuItem", () => { var v = row.GetCell(col).Value; if (v != null) Clipboard.SetText(v.ToString()); });
            }
            else return;
            var args = new ContextMenuOpeningEventArgs(provider, menu);
            ContextMenuOpening?.Invoke(this, args);
            if (args.Cancel || args.ContextMenu == null || args.ContextMenu.Items.Count == 0) return;
            args.ContextMenu.Show(View, p);
        }

        static void AddItem(RadDropDownMenu menu, string id, Action action)
        {
            var item = new RadMenuItem(RadGridLocalizationProvider.Text(id));
            item.AccessibleName = item.Text;
            item.Click += (s, e) => action();
            menu.Items.Add(item);
        }
    }

    /// <summary>The hosted table; double-buffered so redraws don't flicker.</summary>
    internal class GridHost : DataGridView
    {
        public GridHost() { DoubleBuffered = true; }
        /// <summary>A right press on a selected row: the table's own press (which would select that row
        /// alone, for any button) is left out, so the selection the context menu works on stays.</summary>
        public event MouseEventHandler RightDownOnSelection;
        protected override void OnMouseDown(MouseEventArgs e)
        {
            var hit = HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Right && hit.RowIndex >= 0 && Rows[hit.RowIndex].Selected) RightDownOnSelection?.Invoke(this, e);
            else base.OnMouseDown(e);
        }
        // Colours that cell elements give their primitives must not restyle the whole table.
        public override Color BackColor { get => base.BackColor; set { } }
        public override Color ForeColor { get => base.ForeColor; set { } }
    }

    /// <summary>A text cell whose editor is a drop-down of the combo column's choices.</summary>
    internal class ComboTextCell : DataGridViewTextBoxCell
    {
        public override Type EditType => typeof(GridComboEditor);
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle style)
        {
            var c = (GridComboEditor)DataGridView.EditingControl;
            c.Font = style.Font;
            c.Text = initialFormattedValue?.ToString() ?? "";
        }
        /// <summary>The editor's value is the chosen item itself (a number stays a number), so it is not parsed from text.</summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle style, TypeConverter formattedConverter, TypeConverter valueConverter) =>
            formattedValue is string ? base.ParseFormattedValue(formattedValue, style, formattedConverter, valueConverter) : formattedValue;
    }

    internal class GridComboEditor : ComboBox, IDataGridViewEditingControl
    {
        public GridComboEditor() { DropDownStyle = ComboBoxStyle.DropDownList; }
        internal void Fill(GridViewComboBoxColumn column, object value)
        {
            Items.Clear();
            DropDownStyle = column?.DropDownStyle == RadDropDownStyle.DropDown ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (column?.DataSource is System.Collections.IEnumerable items && !(column.DataSource is string))
                foreach (var i in items) Items.Add(i);
            if (value != null && !Items.Contains(value) && DropDownStyle == ComboBoxStyle.DropDownList) Items.Add(value);
            if (value != null) SelectedItem = value;
            if (DropDownStyle == ComboBoxStyle.DropDown) Text = value?.ToString() ?? "";
        }
        public DataGridView EditingControlDataGridView { get; set; }
        public object EditingControlFormattedValue { get => SelectedItem ?? Text; set => Text = value?.ToString() ?? ""; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor => Cursors.Default;
        public bool RepositionEditingControlOnValueChange => false;
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style) { Font = style.Font; }
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey) =>
            (key & Keys.KeyCode) == Keys.Down || (key & Keys.KeyCode) == Keys.Up || (key & Keys.KeyCode) == Keys.Enter && DroppedDown || !dataGridViewWantsInputKey;
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => EditingControlFormattedValue;
        public void PrepareEditingControlForEdit(bool selectAll) { }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            EditingControlValueChanged = true;
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (DropDownStyle != ComboBoxStyle.DropDown) return;
            EditingControlValueChanged = true;
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
        }
    }

    /// <summary>Lays out and draws the elements that cells hold (buttons, progress bars, sliders, boxes).</summary>
    internal static class ElementPainter
    {
        /// <summary>Sets each child's Location and Size inside <paramref name="box"/> (in the parent's coordinates).</summary>
        internal static void Layout(RadElement parent, Rectangle box, bool stackVertical)
        {
            var kids = parent.Children.Where(c => c.Visibility != ElementVisibility.Collapsed && !(c is Primitives.BasePrimitive)).ToList();
            var stack = parent as StackLayoutElement;
            if (stack != null && stack.Orientation == Orientation.Horizontal)
            {
                int fixedW = kids.Where(k => !k.StretchHorizontally).Sum(k => k.Size.Width + k.Margin.Horizontal);
                int stretch = kids.Count(k => k.StretchHorizontally);
                int each = stretch == 0 ? 0 : Math.Max(0, (box.Width - fixedW) / stretch);
                int x = box.X;
                foreach (var k in kids)
                {
                    int w = k.StretchHorizontally ? each - k.Margin.Horizontal : k.Size.Width;
                    if (k.MaxSize.Width > 0) w = Math.Min(w, k.MaxSize.Width);
                    int h = k.StretchVertically || k.Size.Height == 0 ? box.Height - k.Margin.Vertical : Math.Min(k.Size.Height, box.Height);
                    k.Location = new Point(x + k.Margin.Left, box.Y + (box.Height - h) / 2);
                    k.Size = new Size(Math.Max(0, w), Math.Max(0, h));
                    x += w + k.Margin.Horizontal;
                    Layout(k, new Rectangle(Point.Empty, k.Size), false);
                }
                return;
            }
            foreach (var k in kids)
            {
                var m = k.Margin;
                var inner = new Rectangle(box.X + m.Left, box.Y + m.Top, Math.Max(0, box.Width - m.Horizontal), Math.Max(0, box.Height - m.Vertical));
                if (!k.AutoSize && !k.Size.IsEmpty)
                {
                    int v = (int)k.Alignment;
                    int x = v == 0 || (v & 0x111) != 0 ? inner.X : (v & 0x222) != 0 ? inner.X + (inner.Width - k.Size.Width) / 2 : inner.Right - k.Size.Width;
                    int y = v == 0 || (v & 0x070) != 0 ? inner.Y + (inner.Height - k.Size.Height) / 2 : v < 0x10 ? inner.Y : inner.Bottom - k.Size.Height;
                    k.Location = new Point(x, y);
                }
                else
                {
                    k.Location = inner.Location;
                    k.Size = inner.Size;
                }
                Layout(k, new Rectangle(Point.Empty, k.Size), false);
            }
        }

        internal static void Paint(Graphics g, RadElement e, Font font, bool enabled)
        {
            if (e.Visibility != ElementVisibility.Visible || e is Primitives.BasePrimitive) return;
            var r = new Rectangle(e.Location, e.Size);
            if (r.Width <= 0 || r.Height <= 0) return;
            var lve = e as LightVisualElement;
            var f = lve != null && lve.HasLocalValue(VisualElement.FontProperty) ? lve.Font : font;
            var fore = lve != null && !lve.ForeColor.IsEmpty ? lve.ForeColor : SystemColors.ControlText;
            if (!enabled || !e.Enabled) fore = SystemColors.GrayText;
            switch (e)
            {
                case RadButtonElement b:
                    bool flat = b.Image != null && string.IsNullOrEmpty(b.Text);
                    if (!flat) ButtonRenderer.DrawButton(g, r, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
                    if (b.Image != null) g.DrawImage(b.Image, new Rectangle(r.X + (r.Width - Math.Min(r.Width, b.Image.Width)) / 2, r.Y + (r.Height - Math.Min(r.Height, b.Image.Height)) / 2, Math.Min(r.Width, b.Image.Width), Math.Min(r.Height, b.Image.Height)));
                    if (!string.IsNullOrEmpty(b.Text)) TextRenderer.DrawText(g, b.Text, f, r, fore, RadGridView.Flags(b.TextAlignment == ContentAlignment.MiddleLeft ? ContentAlignment.MiddleCenter : b.TextAlignment));
                    return;
                case RadProgressBarElement p:
                    g.FillRectangle(SystemBrushes.Window, r);
                    int span = Math.Max(1, p.Maximum - p.Minimum);
                    var done = new Rectangle(r.X + 1, r.Y + 1, Math.Max(0, (r.Width - 2) * (p.Value1 - p.Minimum) / span), r.Height - 2);
                    using (var br = new SolidBrush(Color.FromArgb(120, 190, 90))) g.FillRectangle(br, done);
                    g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    TextRenderer.DrawText(g, p.Text, f, r, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    return;
                case RadTrackBarElement t:
                    int y = r.Y + r.Height / 2;
                    g.DrawLine(SystemPens.ControlDark, r.X + 4, y, r.Right - 4, y);
                    float range = t.Maximum - t.Minimum;
                    int tx = r.X + 4 + (int)((r.Width - 8) * (range <= 0 ? 0 : (t.Value - t.Minimum) / range));
                    g.FillRectangle(enabled ? SystemBrushes.Highlight : SystemBrushes.ControlDark, tx - 3, y - 6, 7, 12);
                    return;
                case RadTextBoxControlElement tb:
                    g.FillRectangle(SystemBrushes.Window, r);
                    g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    TextRenderer.DrawText(g, tb.Text, f, r, fore, RadGridView.Flags(tb.TextAlignment));
                    return;
            }
            if (lve != null)
            {
                if (lve.Image != null) g.DrawImage(lve.Image, r.Location);
                if (!string.IsNullOrEmpty(lve.Text)) TextRenderer.DrawText(g, lve.Text, f, r, fore, RadGridView.Flags(lve.TextAlignment));
            }
            var state = g.Save();
            g.TranslateTransform(r.X, r.Y);
            foreach (var c in e.Children) Paint(g, c, f, enabled);
            g.Restore(state);
        }
    }
}
