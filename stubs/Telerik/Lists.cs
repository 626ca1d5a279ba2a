// Stand-in for the commercial WinForms control suite's list controls: the drop-down list (a
// standard ComboBox), the checked drop-down list (a text box with a checked list in a drop-down)
// and the list view in details view (a standard ListView whose rows mirror data items).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum RadDropDownStyle { DropDown, DropDownList }
}

namespace Telerik.WinControls.UI
{
    public class RadListDataItem
    {
        public RadListDataItem() { }
        public RadListDataItem(string text) { Text = text; }
        public string Text { get; set; } = "";
        public bool Enabled { get; set; } = true;
        public override string ToString() => Text;
    }

    public class RadDropDownList : ComboBox, ISupportInitialize
    {
        RootRadElement root;
        public RadDropDownList() { Items = new RadListDataItemCollection(base.Items); }
        public RootRadElement RootElement => root ?? (root = new RootRadElement(this));
        /// <summary>
        /// ThemeName is only stored by this stub and changes nothing, whereas on the real control
        /// setting it applies the named theme to the control's elements.
        /// </summary>
        public string ThemeName { get; set; }
        public new RadListDataItemCollection Items { get; }
        public new RadListDataItem SelectedItem { get => base.SelectedItem as RadListDataItem; set => base.SelectedItem = value; }
        public int DefaultItemsCountInDropDown { get => MaxDropDownItems; set => MaxDropDownItems = value; }
        public new RadDropDownStyle DropDownStyle
        {
            get => base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown;
            set => base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }
        /// <summary>
        /// BeginInit and EndInit do nothing here, whereas the real controls use them to hold back
        /// layout and property updates until initialization ends.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Items of a drop-down list, mirrored into the combo box's own items.</summary>
    public class RadListDataItemCollection : Collection<RadListDataItem>
    {
        readonly ComboBox.ObjectCollection target;
        internal RadListDataItemCollection(ComboBox.ObjectCollection target) { this.target = target; }
        public void Add(string text) => Add(new RadListDataItem(text));
        protected override void InsertItem(int index, RadListDataItem item) { base.InsertItem(index, item); target.Insert(index, item); }
        protected override void SetItem(int index, RadListDataItem item) { base.SetItem(index, item); target[index] = item; }
        protected override void RemoveItem(int index) { base.RemoveItem(index); target.RemoveAt(index); }
        protected override void ClearItems() { base.ClearItems(); target.Clear(); }
    }

    public class RadCheckedListDataItem : RadListDataItem
    {
        internal RadCheckedDropDownList Owner;
        bool isChecked;
        public RadCheckedListDataItem(string text) : base(text) { }
        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; Owner?.OnItemChecked(this); }
        }
    }

    public class RadCheckedListDataItemEventArgs : EventArgs
    {
        public RadCheckedListDataItemEventArgs(RadCheckedListDataItem item) { Item = item; }
        public RadCheckedListDataItem Item { get; }
    }
    public delegate void RadCheckedListDataItemEventHandler(object sender, RadCheckedListDataItemEventArgs e);

    public class RadDropDownListElement : LightVisualElement
    {
        public bool SyncSelectionWithText { get; set; }
    }

    public class RadCheckedListDataItemCollection : Collection<RadCheckedListDataItem>
    {
        readonly RadCheckedDropDownList owner;
        internal RadCheckedListDataItemCollection(RadCheckedDropDownList owner) { this.owner = owner; }
        public void AddRange(IEnumerable<string> texts) { foreach (var t in texts) Add(new RadCheckedListDataItem(t)); }
        protected override void InsertItem(int index, RadCheckedListDataItem item) { item.Owner = owner; base.InsertItem(index, item); owner.UpdateText(); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); owner.UpdateText(); }
        protected override void ClearItems() { foreach (var i in this) i.Owner = null; base.ClearItems(); owner.UpdateText(); }
    }

    /// <summary>Shows the checked items' texts ("a;b;") and opens a checked list to change them.</summary>
    public class RadCheckedDropDownList : UserControl, ISupportInitialize
    {
        readonly TextBox text = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        readonly ToolStripDropDown dropDown = new ToolStripDropDown { AutoSize = true };
        readonly CheckedListBox list = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None };
        bool filling;

        public RadCheckedDropDownList()
        {
            Items = new RadCheckedListDataItemCollection(this);
            Controls.Add(text);
            text.Click += (s, e) => ShowDropDown();
            text.KeyPress += (s, e) => OnKeyPress(e);
            dropDown.Items.Add(new ToolStripControlHost(list) { AutoSize = false, Margin = Padding.Empty });
            list.ItemCheck += (s, e) =>
            {
                var item = Items[e.Index];
                if (filling) return;
                if (!item.Enabled) { e.NewValue = e.CurrentValue; return; }
                BeginInvoke(new Action(() => item.Checked = e.NewValue == CheckState.Checked));
            };
        }
        public RadCheckedListDataItemCollection Items { get; }
        /// <summary>
        /// DropDownStyle and AutoCompleteMode are only stored and have no effect: the text box is
        /// always read-only, unlike the real control, where these settings govern typing in the
        /// editor part.
        /// </summary>
        public RadDropDownStyle DropDownStyle { get; set; }
        public RadDropDownListElement DropDownListElement { get; } = new RadDropDownListElement();
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public string ThemeName { get; set; }
        public event RadCheckedListDataItemEventHandler ItemCheckedChanged;

        internal void OnItemChecked(RadCheckedListDataItem item)
        {
            UpdateText();
            ItemCheckedChanged?.Invoke(this, new RadCheckedListDataItemEventArgs(item));
            if (dropDown.Visible) FillList();
        }
        internal void UpdateText() { text.Text = string.Concat(Items.Where(i => i.Checked).Select(i => i.Text + ";")); }
        void FillList()
        {
            filling = true;
            list.Items.Clear();
            foreach (var i in Items) list.Items.Add(i.Enabled ? i.Text : i.Text + " (-)", i.Checked);
            filling = false;
        }
        public void ShowDropDown()
        {
            FillList();
            var host = dropDown.Items[0];
            host.Size = new Size(Math.Max(Width, 120), Math.Min(300, Math.Max(1, Items.Count) * (list.ItemHeight + 4) + 8));
            dropDown.Show(this, new Point(0, Height));
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum ListViewType { ListView, IconsView, DetailsView }

    public class ListViewDetailColumn
    {
        internal RadListView Owner;
        string headerText; float width = 100; bool visible = true;
        public ListViewDetailColumn(string name, string headerText) { Name = name; this.headerText = headerText; }
        public string Name { get; }
        public string HeaderText { get => headerText; set { headerText = value; Owner?.RebuildColumns(); } }
        public float Width { get => width; set { width = value; Owner?.RebuildColumns(); } }
        public bool Visible { get => visible; set { visible = value; Owner?.RebuildColumns(); } }
    }

    public class ListViewDetailColumnCollection : Collection<ListViewDetailColumn>
    {
        readonly RadListView owner;
        internal ListViewDetailColumnCollection(RadListView owner) { this.owner = owner; }
        public void AddRange(params ListViewDetailColumn[] columns) { foreach (var c in columns) Add(c); }
        protected override void InsertItem(int index, ListViewDetailColumn item) { item.Owner = owner; base.InsertItem(index, item); owner.RebuildColumns(); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); owner.RebuildColumns(); }
        protected override void ClearItems() { base.ClearItems(); owner.RebuildColumns(); }
    }

    /// <summary>A row of a details view: one value per column, reachable by index or column name.</summary>
    public class ListViewDataItem
    {
        internal RadListView Owner;
        readonly List<object> values = new List<object>();
        public ListViewDataItem() { }
        public ListViewDataItem(string text) { Text = text; }
        public ListViewDataItem(string text, string[] values) { Text = text; this.values.AddRange(values); }
        public string Text { get; set; }
        public object Tag { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public object this[int column]
        {
            get => column < values.Count ? values[column] : null;
            set { while (values.Count <= column) values.Add(null); values[column] = value; Owner?.RefreshItem(this); }
        }
    }

    public class ListViewDataItemCollection : Collection<ListViewDataItem>
    {
        readonly RadListView owner;
        internal ListViewDataItemCollection(RadListView owner) { this.owner = owner; }
        public void AddRange(params ListViewDataItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, ListViewDataItem item) { item.Owner = owner; base.InsertItem(index, item); owner.InsertRow(index, item); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); owner.RemoveRow(index); }
        protected override void ClearItems() { foreach (var i in this) i.Owner = null; base.ClearItems(); owner.ClearRows(); }
    }

    /// <summary>The element that formats one cell of a details view.</summary>
    public class DetailListViewDataCellElement : LightVisualElement
    {
        internal DetailListViewDataCellElement(ListViewDataItem row, ListViewDetailColumn data) { Row = row; Data = data; }
        public ListViewDataItem Row { get; }
        public ListViewDetailColumn Data { get; }
    }

    public class ListViewCellFormattingEventArgs : EventArgs
    {
        public ListViewCellFormattingEventArgs(LightVisualElement cellElement) { CellElement = cellElement; }
        public LightVisualElement CellElement { get; }
    }
    public delegate void ListViewCellFormattingEventHandler(object sender, ListViewCellFormattingEventArgs e);

    public class ListViewVisualItemEventArgs : EventArgs { }
    public class ListViewVisualItemCreatingEventArgs : EventArgs { }

    /// <summary>Details view on a standard ListView: each data item is one row, each visible column
    /// one list column, and CellFormatting colours each cell.</summary>
    public class RadListView : ListView, ISupportInitialize
    {
        RootRadElement root;
        ListViewType viewType = ListViewType.DetailsView;

        public RadListView()
        {
            Columns = new ListViewDetailColumnCollection(this);
            Items = new ListViewDataItemCollection(this);
            View = View.Details; FullRowSelect = true; HideSelection = false;
        }
        public RootRadElement RootElement => root ?? (root = new RootRadElement(this));
        public string ThemeName { get; set; }
        public new ListViewDetailColumnCollection Columns { get; }
        public new ListViewDataItemCollection Items { get; }
        public ListViewType ViewType { get => viewType; set { viewType = value; View = value == ListViewType.DetailsView ? View.Details : value == ListViewType.IconsView ? View.LargeIcon : View.List; } }
        public event ListViewCellFormattingEventHandler CellFormatting;
        public bool ShowGridLines { get => GridLines; set => GridLines = value; }
        /// <summary>
        /// These behaviour switches are only stored and nothing reads them, so this stub never
        /// edits, removes or sorts items; on the real list view, AllowEdit, AllowRemove and
        /// EnableSorting turn on in-place editing, removing items and sorting.
        /// </summary>
        public bool AllowArbitraryItemHeight { get; set; }
        public bool AutoScroll { get; set; }
        public bool AllowColumnResize { get; set; } = true;
        public bool AllowEdit { get; set; }
        public bool AllowRemove { get; set; }
        public bool EnableColumnSort { get; set; }
        public bool EnableGestures { get; set; }
        public bool EnableSorting { get; set; }
        public int ItemSpacing { get; set; }
        public bool SelectLastAddedItem { get; set; }

        List<ListViewDetailColumn> Shown => Columns.Where(c => c.Visible).ToList();

        internal void RebuildColumns()
        {
            base.Columns.Clear();
            foreach (var c in Shown) base.Columns.Add(c.Name, c.HeaderText, (int)c.Width);
            for (int i = 0; i < Items.Count; i++) RefreshItem(Items[i]);
        }
        internal void InsertRow(int index, ListViewDataItem item) { base.Items.Insert(index, new ListViewItem { UseItemStyleForSubItems = false }); RefreshItem(item); }
        internal void RemoveRow(int index) => base.Items.RemoveAt(index);
        internal void ClearRows() => base.Items.Clear();

        /// <summary>Writes the item's values into its row and lets CellFormatting colour each cell.</summary>
        internal void RefreshItem(ListViewDataItem item)
        {
            int row = Items.IndexOf(item);
            if (row < 0 || row >= base.Items.Count) return;
            var lvi = base.Items[row];
            var shown = Shown;
            var cells = new List<ListViewItem.ListViewSubItem>();
            for (int i = 0; i < Math.Max(1, shown.Count); i++)
            {
                object v = shown.Count == 0 ? item.Text : item[Columns.IndexOf(shown[i])];
                var cell = new DetailListViewDataCellElement(item, shown.Count == 0 ? null : shown[i]);
                CellFormatting?.Invoke(this, new ListViewCellFormattingEventArgs(cell));
                var sub = new ListViewItem.ListViewSubItem(lvi, v?.ToString() ?? "");
                if (!cell.ForeColor.IsEmpty) sub.ForeColor = cell.ForeColor;
                if (!cell.BackColor.IsEmpty) sub.BackColor = cell.BackColor;
                if (cell.HasLocalValue(VisualElement.FontProperty)) sub.Font = cell.Font;
                cells.Add(sub);
            }
            lvi.SubItems.Clear();
            lvi.Text = cells[0].Text; lvi.ForeColor = cells[0].ForeColor; lvi.BackColor = cells[0].BackColor;
            for (int i = 1; i < cells.Count; i++) lvi.SubItems.Add(cells[i]);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
