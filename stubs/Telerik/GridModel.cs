// Stand-in for the data model of the commercial WinForms control suite's grid: template, view info,
// rows, cells, columns, their collections and view definitions (column groups). Written from how
// IP_Installer calls it; the control that shows this model is in GridView.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.Data
{
    public enum NotifyCollectionChangedAction { Add, Remove, Replace, Move, Reset }
    /// <summary>
    /// These arguments carry only the action. The library's also give the new and old items and
    /// their positions, and its action enum has more members, such as ItemChanged.
    /// </summary>
    public class NotifyCollectionChangedEventArgs : EventArgs
    {
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action) { Action = action; }
        public NotifyCollectionChangedAction Action { get; }
    }
    public delegate void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e);
}

namespace Telerik.WinControls.UI
{
    public enum GridViewAutoSizeColumnsMode { None, Fill }
    [Flags] public enum BestFitColumnMode { None = 0, DisplayedDataCells = 1, AllCells = 2 }
    public enum GridViewClipboardCopyMode { Enable, EnableAlwaysIncludeHeaderText }
    public enum GridViewClipboardPasteMode { Enable, Disable }
    /// <summary>
    /// Only None exists in this stub. The library's enum also has modes that move to the next cell
    /// or row when Enter is pressed in the new row.
    /// </summary>
    public enum RadGridViewNewRowEnterKeyMode { None }

    /// <summary>The rows and columns of one grid level, with the settings that decide how they show.</summary>
    public class GridViewTemplate : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() => Owner?.BeginInit();
        public void EndInit() => Owner?.EndInit();
        internal RadGridView Owner;
        List<GridViewRowInfo> childRows;
        /// <summary>
        /// This stub sorts by one column at a time through these internal fields. The library's
        /// template sorts through its SortDescriptors collection, which can hold several columns.
        /// </summary>
        internal GridViewDataColumn SortColumn;
        internal bool SortDescending;

        public GridViewTemplate()
        {
            Columns = new GridViewColumnCollection(this);
            Rows = new GridViewRowCollection(this);
            MasterViewInfo = new GridViewInfo(this);
            FilterDescriptors.CollectionChanged += (s, e) => Changed(false);
            GroupDescriptors.CollectionChanged += (s, e) => { Changed(false); Owner?.RaiseGroupByChanged(); };
        }

        public GridViewColumnCollection Columns { get; }
        public GridViewRowCollection Rows { get; }
        internal GridViewInfo MasterViewInfo { get; }
        public FilterDescriptorCollection FilterDescriptors { get; } = new FilterDescriptorCollection();
        public GroupDescriptorCollection GroupDescriptors { get; } = new GroupDescriptorCollection();

        /// <summary>The rows that pass the filters, in the current sort order.</summary>
        public IList<GridViewRowInfo> ChildRows
        {
            // Holds only data rows, filtered and sorted. In the library, when the grid is grouped,
            // ChildRows holds the top-level group rows instead of the data rows.
            get
            {
                if (childRows == null)
                {
                    var list = Rows.Where(PassesFilter).ToList();
                    if (SortColumn != null && Columns.Contains(SortColumn))
                    {
                        var sorted = list.Select((r, i) => new { r, i }).OrderBy(x => x.r.GetCell(SortColumn).Value, ValueComparer.Instance).ThenBy(x => x.i);
                        list = (SortDescending ? sorted.Reverse() : sorted).Select(x => x.r).ToList();
                    }
                    childRows = list;
                }
                return childRows.AsReadOnly();
            }
        }

        /// <summary>The distinct values of the first group descriptor's column among the shown rows.</summary>
        public IList<object> Groups
        {
            get
            {
                // The library's Groups is a collection of group objects, nested for several
                // descriptors. This stub gives only the distinct raw values of the first
                // descriptor's column, so later group descriptors are not used here.
                if (GroupDescriptors.Count == 0) return new object[0];
                var col = Columns.Find(GroupDescriptors[0].PropertyName);
                return col == null ? new object[0] : ChildRows.Select(r => r.GetCell(col).Value).Distinct().ToList();
            }
        }

        bool PassesFilter(GridViewRowInfo row)
        {
            if (FilterDescriptors.Count == 0) return true;
            return FilterDescriptors.Evaluate(name =>
            {
                var col = Columns.Find(name);
                return Tuple.Create(col != null, col == null ? null : row.GetCell(col).Value);
            });
        }

        sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();
            public int Compare(object a, object b)
            {
                if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
                if (a.GetType() == b.GetType() && a is IComparable c) return c.CompareTo(b);
                return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>Rows, values or filters changed (<paramref name="columns"/>: the column set or a
        /// column's look changed); the shown rows are worked out again and the control redraws.</summary>
        internal void Changed(bool columns)
        {
            childRows = null;
            Owner?.ScheduleSync(columns);
        }

        /// <summary>A row's values changed: the shown rows change only when filters or a sort apply.</summary>
        internal void RowChanged()
        {
            if (FilterDescriptors.Count > 0 || SortColumn != null) childRows = null;
            Owner?.ScheduleSync(false);
        }

        IGridViewDefinition viewDefinition = new TableViewDefinition();
        public IGridViewDefinition ViewDefinition { get => viewDefinition; set { viewDefinition = value ?? new TableViewDefinition(); if (viewDefinition is ColumnGroupsViewDefinition d) d.Owner = this; Changed(true); } }

        bool readOnly, multiSelect, showRowHeader = true, allowAdd = true, allowDelete = true, allowRowResize = true,
            allowColReorder = true, allowColResize = true, enableFiltering, showFilteringRow = true, enableSorting = true;
        GridViewAutoSizeColumnsMode autoSize;
        void Set<T>(ref T field, T value) { field = value; Changed(true); }
        public bool ReadOnly { get => readOnly; set => Set(ref readOnly, value); }
        public bool MultiSelect { get => multiSelect; set => Set(ref multiSelect, value); }
        public bool ShowRowHeaderColumn { get => showRowHeader; set => Set(ref showRowHeader, value); }
        public bool AllowAddNewRow { get => allowAdd; set => Set(ref allowAdd, value); }
        public bool AllowDeleteRow { get => allowDelete; set => Set(ref allowDelete, value); }
        public bool AllowRowResize { get => allowRowResize; set => Set(ref allowRowResize, value); }
        public bool AllowColumnReorder { get => allowColReorder; set => Set(ref allowColReorder, value); }
        public bool AllowColumnResize { get => allowColResize; set => Set(ref allowColResize, value); }
        public bool EnableFiltering { get => enableFiltering; set => Set(ref enableFiltering, value); }
        public bool ShowFilteringRow { get => showFilteringRow; set => Set(ref showFilteringRow, value); }
        public bool EnableSorting { get => enableSorting; set => Set(ref enableSorting, value); }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get => autoSize; set => Set(ref autoSize, value); }
        /// <summary>When false, no cell of the template can be edited.</summary>
        public bool AllowEditRow { get; set; } = true;
        /// <summary>Child levels; this stand-in keeps them but shows the master level only.</summary>
        public Collection<GridViewTemplate> Templates { get; } = new Collection<GridViewTemplate>();
        public bool AllowColumnChooser { get; set; } = true;
        public bool AllowColumnHeaderContextMenu { get; set; } = true;
        public bool AllowCellContextMenu { get; set; } = true;
        public bool AllowAutoSizeColumns { get; set; }
        public bool AllowDragToGroup { get; set; } = true;
        public bool EnableGrouping { get; set; } = true;
        public bool AutoExpandGroups { get; set; }
        public bool ShowHeaderCellButtons { get; set; }
        public bool AutoGenerateColumns { get; set; } = true;
        public GridViewClipboardCopyMode ClipboardCopyMode { get; set; } = GridViewClipboardCopyMode.Enable;
        public GridViewClipboardPasteMode ClipboardPasteMode { get; set; } = GridViewClipboardPasteMode.Enable;
    }

    /// <summary>The master view of a template; rows are created against it.</summary>
    public class GridViewInfo
    {
        internal GridViewInfo(GridViewTemplate template) { ViewTemplate = template; TableSearchRow = new GridViewSearchRowInfo(this); }
        public GridViewTemplate ViewTemplate { get; }
        public GridViewSearchRowInfo TableSearchRow { get; }
        public GridViewRowCollection Rows => ViewTemplate.Rows;
        public IList<GridViewRowInfo> ChildRows => ViewTemplate.ChildRows;
    }

    public class GridViewRowInfo
    {
        readonly Dictionary<GridViewColumn, GridViewCellInfo> cells = new Dictionary<GridViewColumn, GridViewCellInfo>();
        bool isSelected;
        public GridViewRowInfo(GridViewInfo viewInfo) { ViewInfo = viewInfo; Cells = new GridViewCellInfoCollection(this); }
        public GridViewInfo ViewInfo { get; internal set; }
        internal GridViewTemplate ViewTemplate => ViewInfo?.ViewTemplate;
        public GridViewCellInfoCollection Cells { get; }
        public object Tag { get; set; }
        public bool AllowResize { get; set; } = true;
        internal int ExplicitHeight;
        /// <summary>Height in pixels; a value set here overrides the grid's row height.</summary>
        public int Height { get => ExplicitHeight > 0 ? ExplicitHeight : 24; set { ExplicitHeight = value; Changed(); } }
        /// <summary>Position in the template's Rows, or -1 when the row belongs to none.</summary>
        public int Index => ViewTemplate == null ? -1 : ViewTemplate.Rows.IndexOf(this);
        public bool IsSelected
        {
            get => isSelected;
            set { if (isSelected == value) return; isSelected = value; ViewTemplate?.Owner?.OnRowSelectionChanged(this); }
        }
        public bool IsCurrent
        {
            get => ViewTemplate?.Owner?.CurrentRow == this;
            set { var g = ViewTemplate?.Owner; if (g != null && value) g.CurrentRow = this; else if (g != null && g.CurrentRow == this) g.CurrentRow = null; }
        }
        /// <summary>True when the row passes the filters and shows.</summary>
        public bool IsVisible => ViewTemplate != null && ViewTemplate.ChildRows.Contains(this);

        internal GridViewCellInfo GetCell(GridViewColumn column)
        {
            if (!cells.TryGetValue(column, out var c)) cells[column] = c = new GridViewCellInfo(this, column);
            return c;
        }
        /// <summary>A value or look of the row changed.</summary>
        internal void Changed() => ViewTemplate?.RowChanged();
    }

    public class GridViewDataRowInfo : GridViewRowInfo
    {
        public GridViewDataRowInfo(GridViewInfo viewInfo) : base(viewInfo) { }
    }

    public class GridViewHierarchyRowInfo : GridViewDataRowInfo
    {
        public GridViewHierarchyRowInfo(GridViewInfo viewInfo) : base(viewInfo) { }
    }

    /// <summary>Look of one cell, applied over the column's when the cell is drawn.</summary>
    public class GridViewCellStyle
    {
        readonly GridViewCellInfo owner;
        Color back, fore; Font font;
        internal GridViewCellStyle(GridViewCellInfo owner) { this.owner = owner; }
        public Color BackColor { get => back; set { back = value; owner.RowInfo.Changed(); } }
        public Color ForeColor { get => fore; set { fore = value; owner.RowInfo.Changed(); } }
        public Font Font { get => font; set { font = value; owner.RowInfo.Changed(); } }
    }

    public class GridViewCellInfo
    {
        object value;
        bool readOnly;
        GridViewCellStyle style;
        internal GridViewCellInfo(GridViewRowInfo row, GridViewColumn column) { RowInfo = row; ColumnInfo = column; }
        public GridViewRowInfo RowInfo { get; }
        public GridViewColumn ColumnInfo { get; }
        public object Tag { get; set; }
        public GridViewCellStyle Style => style ?? (style = new GridViewCellStyle(this));
        public bool ReadOnly { get => readOnly; set { readOnly = value; RowInfo.Changed(); } }
        public object Value
        {
            get => value;
            set
            {
                if (Equals(this.value, value)) return;
                this.value = value;
                RowInfo.Changed();
                RowInfo.ViewTemplate?.Owner?.RaiseCellValueChanged(this);
            }
        }
        /// <summary>Commits a pending edit of the grid that shows the cell.</summary>
        public bool EndEdit() => RowInfo.ViewTemplate?.Owner?.EndEdit() ?? true;
        internal bool HasStyle => style != null;
    }

    /// <summary>The cells of a row, one per column of the row's template.</summary>
    public class GridViewCellInfoCollection : IEnumerable<GridViewCellInfo>
    {
        readonly GridViewRowInfo row;
        internal GridViewCellInfoCollection(GridViewRowInfo row) { this.row = row; }
        GridViewColumnCollection Columns => row.ViewTemplate?.Columns;
        public int Count => Columns?.Count ?? 0;
        /// <summary>Null when the template has no such column.</summary>
        public GridViewCellInfo this[int index] => index >= 0 && index < Count ? row.GetCell(Columns[index]) : null;
        /// <summary>Null when the template has no column of that name.</summary>
        public GridViewCellInfo this[string name] { get { var c = Columns?.Find(name); return c == null ? null : row.GetCell(c); } }
        public IEnumerator<GridViewCellInfo> GetEnumerator() => (Columns ?? Enumerable.Empty<GridViewDataColumn>()).Select(c => row.GetCell(c)).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridViewRowCollection : Collection<GridViewRowInfo>
    {
        readonly GridViewTemplate template;
        internal GridViewRowCollection(GridViewTemplate template) { this.template = template; }

        /// <summary>Adds a data row whose cells take the values in column order; returns it.</summary>
        public GridViewRowInfo Add(params object[] values)
        {
            var row = new GridViewDataRowInfo(template.MasterViewInfo);
            for (int i = 0; values != null && i < values.Length && i < template.Columns.Count; i++)
                row.GetCell(template.Columns[i]).Value = values[i];
            Add(row);
            return row;
        }
        /// <summary>Declared here so that a row argument never binds to Add(params object[]).</summary>
        public new void Add(GridViewRowInfo row) => base.Add(row);
        public void AddRange(params GridViewRowInfo[] rows) { foreach (var r in rows) Add(r); }
        public void AddRange(IEnumerable<GridViewRowInfo> rows) { foreach (var r in rows.ToList()) Add(r); }
        protected override void InsertItem(int index, GridViewRowInfo item)
        {
            if (item.ViewTemplate != template) item.ViewInfo = template.MasterViewInfo;
            base.InsertItem(index, item);
            template.Changed(false);
        }
        protected override void SetItem(int index, GridViewRowInfo item)
        {
            item.ViewInfo = template.MasterViewInfo;
            base.SetItem(index, item);
            template.Changed(false);
        }
        protected override void RemoveItem(int index)
        {
            var row = this[index];
            base.RemoveItem(index);
            template.Owner?.OnRowRemoved(row);
            template.Changed(false);
        }
        protected override void ClearItems()
        {
            var rows = this.ToList();
            base.ClearItems();
            foreach (var r in rows) template.Owner?.OnRowRemoved(r);
            template.Changed(false);
        }
    }

    public class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        readonly GridViewTemplate template;
        internal GridViewColumnCollection(GridViewTemplate template) { this.template = template; }
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public GridViewTemplate Owner => template;

        /// <summary>The column with that Name, else with that FieldName, else null.</summary>
        internal GridViewDataColumn Find(string name)
        {
            if (name == null) return null;
            foreach (var c in this) if (c.Name == name) return c;
            foreach (var c in this) if (c.FieldName == name) return c;
            return null;
        }
        public GridViewDataColumn this[string name] => Find(name);
        public bool Contains(string name) => Find(name) != null;
        public int IndexOf(string name) { var c = Find(name); return c == null ? -1 : IndexOf(c); }
        public void AddRange(params GridViewDataColumn[] columns) { foreach (var c in columns) Add(c); }
        public void AddRange(IEnumerable<GridViewDataColumn> columns) { foreach (var c in columns.ToList()) Add(c); }
        public void Move(int oldIndex, int newIndex)
        {
            if (oldIndex == newIndex) return;
            var c = this[oldIndex];
            base.RemoveItem(oldIndex);
            base.InsertItem(newIndex, c);
            Changed(NotifyCollectionChangedAction.Move);
        }

        void Changed(NotifyCollectionChangedAction action)
        {
            template.Changed(true);
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(action));
        }
        protected override void InsertItem(int index, GridViewDataColumn item)
        {
            item.OwnerTemplate = template;
            base.InsertItem(index, item);
            Changed(NotifyCollectionChangedAction.Add);
        }
        protected override void SetItem(int index, GridViewDataColumn item)
        {
            item.OwnerTemplate = template;
            base.SetItem(index, item);
            Changed(NotifyCollectionChangedAction.Replace);
        }
        protected override void RemoveItem(int index)
        {
            this[index].OwnerTemplate = null;
            base.RemoveItem(index);
            Changed(NotifyCollectionChangedAction.Remove);
        }
        protected override void ClearItems()
        {
            foreach (var c in this) c.OwnerTemplate = null;
            base.ClearItems();
            Changed(NotifyCollectionChangedAction.Reset);
        }
    }

    public class GridViewColumn : RadObject
    {
        string name = "", headerText = "", fieldName = "";
        int width = 100, minWidth, maxWidth;
        bool isVisible = true, readOnly;
        ContentAlignment textAlignment = ContentAlignment.MiddleLeft;
        BestFitColumnMode autoSizeMode;
        internal GridViewTemplate OwnerTemplate;
        void Set<T>(ref T field, T value) { field = value; OwnerTemplate?.Changed(true); }

        public string Name { get => name; set => Set(ref name, value ?? ""); }
        public string HeaderText { get => headerText; set => Set(ref headerText, value ?? ""); }
        public string FieldName { get => fieldName; set => Set(ref fieldName, value ?? ""); }
        public int Width { get => width; set => Set(ref width, value); }
        public int MinWidth { get => minWidth; set => Set(ref minWidth, value); }
        public int MaxWidth { get => maxWidth; set => Set(ref maxWidth, value); }
        public bool IsVisible { get => isVisible; set => Set(ref isVisible, value); }
        public bool ReadOnly { get => readOnly; set => Set(ref readOnly, value); }
        public ContentAlignment TextAlignment { get => textAlignment; set => Set(ref textAlignment, value); }
        public BestFitColumnMode AutoSizeMode { get => autoSizeMode; set => Set(ref autoSizeMode, value); }
        public bool AllowResize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowFiltering { get; set; } = true;
        public bool AllowReorder { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool EnableExpressionEditor { get; set; }
        public bool VisibleInColumnChooser { get; set; } = true;
        /// <summary>This stand-in shows no grouping, so no column is ever grouped.</summary>
        public bool IsGrouped => false;
        public object Tag { get; set; }
        public int Index => OwnerTemplate == null ? -1 : OwnerTemplate.Columns.IndexOf((GridViewDataColumn)this);

        /// <summary>The element type that shows this column's cell in <paramref name="row"/>.</summary>
        public virtual Type GetCellType(GridViewRowInfo row) => typeof(GridDataCellElement);
        public override string ToString() => Name;
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public static readonly RadProperty DataTypeProperty = new RadProperty("DataType", typeof(Type), typeof(object));
        public GridViewDataColumn() { }
        public GridViewDataColumn(string fieldName) { FieldName = fieldName; Name = fieldName; }
        public GridViewDataColumn(string uniqueName, string fieldName) { Name = uniqueName; FieldName = fieldName; }
        /// <summary>
        /// Internal in this stub, so code outside it can set the type only through
        /// SetDefaultValueOverride with DataTypeProperty. The library's GridViewDataColumn exposes
        /// DataType as a public property.
        /// </summary>
        internal Type DataType { get => (Type)GetValue(DataTypeProperty); set => SetValue(DataTypeProperty, value); }
        /// <summary>Sets the value that stands when nothing else was set.</summary>
        public void SetDefaultValueOverride(RadProperty property, object value) => SetValue(property, value);
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() { }
        public GridViewTextBoxColumn(string fieldName) : base(fieldName) { }
        public GridViewTextBoxColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { }
        public int MaxLength { get; set; }
    }

    public class GridViewCheckBoxColumn : GridViewDataColumn
    {
        ToggleState isChecked;
        public GridViewCheckBoxColumn() { DataType = typeof(bool); }
        public GridViewCheckBoxColumn(string fieldName) : base(fieldName) { DataType = typeof(bool); }
        public GridViewCheckBoxColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { DataType = typeof(bool); }
        public bool EnableHeaderCheckBox { get; set; }
        public ContentAlignment HeaderCheckBoxAlignment { get; set; } = ContentAlignment.MiddleCenter;
        /// <summary>When true, toggling the header checkbox sets every data row's value.</summary>
        public bool ShouldCheckDataRows { get; set; } = true;
        /// <summary>State of the header checkbox.</summary>
        public ToggleState Checked { get => isChecked; set { isChecked = value; OwnerTemplate?.Changed(false); } }
        public override Type GetCellType(GridViewRowInfo row) => typeof(GridCheckBoxCellElement);
    }

    public class GridViewComboBoxColumn : GridViewDataColumn
    {
        public GridViewComboBoxColumn() { }
        public GridViewComboBoxColumn(string fieldName) : base(fieldName) { }
        public GridViewComboBoxColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { }
        public RadDropDownStyle DropDownStyle { get; set; } = RadDropDownStyle.DropDown;
        /// <summary>The choices: any enumerable of values.</summary>
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public override Type GetCellType(GridViewRowInfo row) => typeof(GridComboBoxCellElement);
    }

    public class GridViewImageColumn : GridViewDataColumn
    {
        public GridViewImageColumn() { }
        public GridViewImageColumn(string fieldName) : base(fieldName) { }
        public GridViewImageColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { }
        public ImageLayout ImageLayout { get; set; } = ImageLayout.None;
        public override Type GetCellType(GridViewRowInfo row) => typeof(GridImageCellElement);
    }

    public class GridViewCommandColumn : GridViewDataColumn
    {
        public GridViewCommandColumn() { }
        public GridViewCommandColumn(string fieldName) : base(fieldName) { }
        public GridViewCommandColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) { }
        /// <summary>When true, every button shows the column's header text instead of the cell value.</summary>
        public bool UseDefaultText { get; set; }
        public override Type GetCellType(GridViewRowInfo row) => typeof(GridCommandCellElement);
    }

    public interface IGridViewDefinition { }

    /// <summary>The plain layout: one header row, columns in collection order.</summary>
    public class TableViewDefinition : IGridViewDefinition { }

    /// <summary>Layout with group captions above the column headers; only the columns named in the
    /// groups' rows show, in that order.</summary>
    public class ColumnGroupsViewDefinition : IGridViewDefinition
    {
        public ColumnGroupsViewDefinition() { ColumnGroups = new ColumnGroupCollection(() => this); }
        internal GridViewTemplate Owner;
        public ColumnGroupCollection ColumnGroups { get; }
        /// <summary>The leaf groups from left to right.</summary>
        internal IEnumerable<GridViewColumnGroup> Leaves() => ColumnGroups.SelectMany(g => g.Leaves());
    }

    public class ColumnGroupCollection : Collection<GridViewColumnGroup>
    {
        internal readonly Func<ColumnGroupsViewDefinition> Definition;
        internal ColumnGroupCollection(Func<ColumnGroupsViewDefinition> definition) { Definition = definition; }
        protected override void InsertItem(int index, GridViewColumnGroup item) { item.Parent = this; base.InsertItem(index, item); item.Changed(); }
        protected override void RemoveItem(int index) { var g = this[index]; base.RemoveItem(index); g.Changed(); g.Parent = null; }
        /// <summary>The group with that Name, or null.</summary>
        public GridViewColumnGroup this[string name] => this.FirstOrDefault(g => g.Name == name);
    }

    public class GridViewColumnGroup
    {
        string text = "";
        bool isVisible = true;
        internal ColumnGroupCollection Parent;
        public GridViewColumnGroup() { Groups = new ColumnGroupCollection(() => Parent?.Definition()); }
        public GridViewColumnGroup(string text) : this() { Text = text; }
        public GridViewColumnGroup(string text, string name) : this() { Text = text; Name = name; }
        /// <summary>The grid showing this group's definition redraws its columns.</summary>
        internal void Changed() => Parent?.Definition()?.Owner?.Changed(true);
        public string Text { get => text; set { text = value ?? ""; Changed(); } }
        public string Name { get; set; } = "";
        public bool IsVisible { get => isVisible; set { isVisible = value; Changed(); } }
        public ColumnGroupCollection Groups { get; }
        public Collection<GridViewColumnGroupRow> Rows { get; } = new Collection<GridViewColumnGroupRow>();
        /// <summary>The visible groups without subgroups under (and including) this one.</summary>
        internal IEnumerable<GridViewColumnGroup> Leaves() => !IsVisible ? Enumerable.Empty<GridViewColumnGroup>() : Groups.Count == 0 ? new[] { this } : Groups.SelectMany(g => g.Leaves());
    }

    public class GridViewColumnGroupRow
    {
        public List<string> ColumnNames { get; } = new List<string>();
        public int MinHeight { get; set; }
    }
}
