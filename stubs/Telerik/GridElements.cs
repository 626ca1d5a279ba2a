// Stand-in for the visual side of the commercial WinForms control suite's grid: cell, row and table
// elements, editors, the grid's event arguments and handlers, and its localization provider.
// Written from how IP_Installer calls it; RadGridView (GridView.cs) creates and draws these.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>The element that shows one cell. RadGridView keeps one per shown row and column,
    /// so values set on it (colours, children) stay until reset.</summary>
    public class GridCellElement : LightVisualElement
    {
        public GridCellElement(GridViewColumn column, GridRowElement row)
        {
            ColumnInfo = column;
            RowElement = row;
            Class = "Cell";
        }
        public GridViewColumn ColumnInfo { get; internal set; }
        public GridRowElement RowElement { get; internal set; }
        public GridViewRowInfo RowInfo => RowElement?.RowInfo;
        /// <summary>Position of the row among the shown rows (ChildRows); event arguments give the
        /// position in Rows instead.</summary>
        public int RowIndex => RowInfo?.ViewTemplate?.ChildRows.IndexOf(RowInfo) ?? -1;
        public int ColumnIndex => ColumnInfo?.Index ?? -1;
        public virtual string ThemeRole => GetType().Name;
        /// <summary>The value of the cell this element shows; setting it writes the cell.</summary>
        public virtual object Value
        {
            get => RowInfo != null && ColumnInfo != null ? RowInfo.GetCell(ColumnInfo).Value : null;
            set { if (RowInfo != null && ColumnInfo != null) RowInfo.GetCell(ColumnInfo).Value = value; }
        }
        public virtual bool IsEditable => false;
        public virtual bool IsCompatible(GridViewColumn data, object context) => true;
        /// <summary>Brings the element up to date with its cell: content first, then the rest.</summary>
        public void SetContent() { SetContentCore(Value); UpdateInfoCore(); }
        protected virtual void SetContentCore(object value) { Text = value == null ? "" : Convert.ToString(value); }
        protected virtual void UpdateInfoCore() { }
        internal void Bind(GridRowElement row) { RowElement = row; }
    }

    public class GridDataCellElement : GridCellElement
    {
        public GridDataCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { Class = "DataCell"; }
        public override bool IsEditable => true;
        public override bool IsCompatible(GridViewColumn data, object context) => context is GridDataRowElement;
    }

    public class GridHeaderCellElement : GridCellElement
    {
        public GridHeaderCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { Class = "HeaderCell"; }
        public override object Value { get => ColumnInfo?.HeaderText; set { } }
    }

    public class GridCheckBoxCellElement : GridDataCellElement
    {
        public GridCheckBoxCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }
    public class GridComboBoxCellElement : GridDataCellElement
    {
        public GridComboBoxCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }
    public class GridImageCellElement : GridDataCellElement
    {
        public GridImageCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }

    /// <summary>A cell with a button (Children[0]); clicking it raises CommandCellClick.</summary>
    public class GridCommandCellElement : GridDataCellElement
    {
        public GridCommandCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { Children.Add(CommandButton = new RadButtonElement()); }
        internal RadButtonElement CommandButton { get; }
        protected override void SetContentCore(object value)
        {
            var col = ColumnInfo as GridViewCommandColumn;
            if (col != null && col.UseDefaultText) CommandButton.Text = col.HeaderText;
            else if (value != null) CommandButton.Text = Convert.ToString(value);
        }
    }

    public class GridFilterCellElement : GridCellElement
    {
        public GridFilterCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { Class = "FilterCell"; }
    }
    public class GridSearchCellElement : GridCellElement
    {
        public GridSearchCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { Class = "SearchCell"; }
    }

    public class GridRowElement : LightVisualElement
    {
        public GridRowElement(GridViewRowInfo row) { RowInfo = row; }
        public GridViewRowInfo RowInfo { get; internal set; }
    }
    public class GridDataRowElement : GridRowElement
    {
        public GridDataRowElement(GridViewRowInfo row) : base(row) { }
    }

    /// <summary>The vertical scroll position of the table, counted in rows.</summary>
    public class GridScrollBar
    {
        readonly DataGridView view;
        internal GridScrollBar(DataGridView view) { this.view = view; }
        /// <summary>
        /// Every value here counts rows: LargeChange is the number of displayed rows and Value is
        /// the first displayed row's index. The library's vertical scroll bar measures these in
        /// pixels, so a pixel offset set on Value here is clamped to a row index, for example 240
        /// with 30 rows becomes row 29.
        /// </summary>
        public int LargeChange => Math.Max(1, view.DisplayedRowCount(false));
        public int Minimum => 0;
        public int Maximum => Math.Max(0, view.RowCount - 1);
        public int Value
        {
            get => view.RowCount == 0 ? 0 : Math.Max(0, view.FirstDisplayedScrollingRowIndex);
            set { if (view.RowCount > 0) view.FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(view.RowCount - 1, value)); }
        }
    }

    public class GridTableElement : LightVisualElement
    {
        readonly RadGridView grid;
        internal GridTableElement(RadGridView grid) { this.grid = grid; VScrollBar = new GridScrollBar(grid.View); }
        public GridScrollBar VScrollBar { get; }
        public int TableHeaderHeight { get => grid.View.ColumnHeadersHeight; set => grid.View.ColumnHeadersHeight = Math.Max(4, value); }
        /// <summary>The element of a shown cell, or null when the row is filtered out.</summary>
        public GridCellElement GetCellElement(GridViewRowInfo row, GridViewColumn column) => grid.CellElementOf(row, column);
        /// <summary>Redraws now with the current rows.</summary>
        public void UpdateView() => grid.SyncNow();
    }

    public class GridViewElement : LightVisualElement
    {
        public LightVisualElement GroupPanelElement { get; } = new LightVisualElement();
    }

    public class GridViewSearchRowInfo : INotifyPropertyChanged
    {
        readonly GridViewInfo view;
        bool isVisible = true;
        internal GridViewSearchRowInfo(GridViewInfo view) { this.view = view; }
        public event PropertyChangedEventHandler PropertyChanged;
        public event SearchProgressChangedEventHandler SearchProgressChanged;
        public string SearchCriteria { get; private set; }
        public bool IsVisible
        {
            get => isVisible;
            set { if (isVisible == value) return; isVisible = value; view.ViewTemplate.Owner?.OnSearchRowVisible(value); Raise("IsVisible", !value, value); }
        }
        public bool ShowCloseButton { get; set; } = true;
        public bool CloseOnEscape { get; set; } = true;
        public bool SearchFromCurrentPosition { get; set; }
        public bool HighlightResults { get; set; } = true;
        public bool DeferredSearch { get; set; }
        public int MaxHeight { get; set; }
        /// <summary>Searches the shown cells for the text (null or "" clears the search).</summary>
        public void Search(string criteria)
        {
            // The stub reports the search at once and only once, already finished. The library's
            // search row searches in the background and may raise SearchProgressChanged several
            // times before SearchFinished is true.
            string old = SearchCriteria;
            SearchCriteria = criteria;
            Raise("SearchCriteria", old, criteria);
            view.ViewTemplate.Owner?.OnSearch(criteria);
            // A cleared search (null) is reported as the empty text, so listeners drop their search filters.
            SearchProgressChanged?.Invoke(this, new SearchProgressChangedEventArgs(criteria ?? "", true));
        }
        void Raise(string name, object oldValue, object newValue) => PropertyChanged?.Invoke(this, new GridPropertyChangedEventArgs(name, oldValue, newValue));
    }

    // Editors: what ActiveEditor returns while a cell is in edit mode.
    public class BaseGridEditor
    {
        /// <summary>
        /// Null in this stub for every editor except RadTextBoxEditor. In the library, each editor
        /// returns its own element, for example RadDropDownListEditor returns its drop-down list
        /// element, so casting EditorElement here gives null.
        /// </summary>
        public virtual RadElement EditorElement => null;
    }
    public class RadCheckBoxEditor : BaseGridEditor { }
    public class RadDropDownListEditor : BaseGridEditor { }
    public class RadTextBoxEditor : BaseGridEditor
    {
        readonly RadTextBoxEditorElement element;
        internal RadTextBoxEditor(TextBox box) { element = new RadTextBoxEditorElement(box); }
        public override RadElement EditorElement => element;
    }
    public class RadTextBoxEditorElement : LightVisualElement
    {
        internal RadTextBoxEditorElement(TextBox box) { TextBoxItem = new RadTextBoxItem(box); }
        public RadTextBoxItem TextBoxItem { get; }
        public char PasswordChar { get => TextBoxItem.TextBoxControl.PasswordChar; set => TextBoxItem.TextBoxControl.PasswordChar = value; }
    }
    public class RadTextBoxItem : RadItem
    {
        internal RadTextBoxItem(TextBox box) { TextBoxControl = box; }
        public TextBox TextBoxControl { get; }
    }

    // Event arguments and handlers.
    public class GridViewCellEventArgsBase : EventArgs
    {
        public GridViewCellEventArgsBase(GridViewRowInfo row, GridViewColumn column) { Row = row; Column = column; }
        public GridViewRowInfo Row { get; }
        public GridViewColumn Column { get; }
        public int RowIndex => Row?.Index ?? -1;
        public int ColumnIndex => Column?.Index ?? -1;
    }
    public class CellFormattingEventArgs : GridViewCellEventArgsBase
    {
        public CellFormattingEventArgs(GridCellElement cell) : base(cell.RowInfo, cell.ColumnInfo) { CellElement = cell; }
        public GridCellElement CellElement { get; }
    }
    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    public class GridViewCellEventArgs : GridViewCellEventArgsBase
    {
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewColumn column, BaseGridEditor editor) : base(row, column) { ActiveEditor = editor; }
        public BaseGridEditor ActiveEditor { get; }
        public object Value => Row != null && Column != null ? Row.GetCell(Column).Value : null;
    }
    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);
    public delegate void CommandCellClickEventHandler(object sender, GridViewCellEventArgs e);

    public class GridViewCellCancelEventArgs : GridViewCellEventArgs
    {
        public GridViewCellCancelEventArgs(GridViewRowInfo row, GridViewColumn column, BaseGridEditor editor) : base(row, column, editor) { }
        public bool Cancel { get; set; }
    }
    public delegate void GridViewCellCancelEventHandler(object sender, GridViewCellCancelEventArgs e);

    public class CellValidatingEventArgs : GridViewCellCancelEventArgs
    {
        public CellValidatingEventArgs(GridViewRowInfo row, GridViewColumn column, object value, object oldValue, BaseGridEditor editor)
            : base(row, column, editor) { Value = value; OldValue = oldValue; }
        public new object Value { get; }
        public object OldValue { get; }
    }
    public delegate void CellValidatingEventHandler(object sender, CellValidatingEventArgs e);

    public class ValueChangingEventArgs : CancelEventArgs
    {
        public ValueChangingEventArgs(object newValue, object oldValue) { NewValue = newValue; OldValue = oldValue; }
        public object NewValue { get; set; }
        public object OldValue { get; }
    }
    public delegate void ValueChangingEventHandler(object sender, ValueChangingEventArgs e);

    public class ContextMenuOpeningEventArgs : CancelEventArgs
    {
        public ContextMenuOpeningEventArgs(GridCellElement provider, RadDropDownMenu menu) { ContextMenuProvider = provider; ContextMenu = menu; }
        public GridCellElement ContextMenuProvider { get; }
        public RadDropDownMenu ContextMenu { get; set; }
    }
    public delegate void ContextMenuOpeningEventHandler(object sender, ContextMenuOpeningEventArgs e);

    public class GridViewHeaderCellEventArgs : EventArgs
    {
        public GridViewHeaderCellEventArgs(GridViewColumn column, ToggleState state) { Column = column; State = state; }
        public GridViewColumn Column { get; }
        public ToggleState State { get; }
    }
    public delegate void GridViewHeaderCellEventHandler(object sender, GridViewHeaderCellEventArgs e);

    public class GridViewSelectionCancelEventArgs : CancelEventArgs { }
    public delegate void GridViewSelectionCancelEventHandler(object sender, GridViewSelectionCancelEventArgs e);

    public class GridViewCollectionChangedEventArgs : EventArgs { }
    public delegate void GridViewCollectionChangedEventHandler(object sender, GridViewCollectionChangedEventArgs e);

    public class CurrentRowChangedEventArgs : EventArgs
    {
        public CurrentRowChangedEventArgs(GridViewRowInfo oldRow, GridViewRowInfo currentRow) { OldRow = oldRow; CurrentRow = currentRow; }
        public GridViewRowInfo OldRow { get; }
        public GridViewRowInfo CurrentRow { get; }
    }
    public delegate void CurrentRowChangedEventHandler(object sender, CurrentRowChangedEventArgs e);

    /// <summary>
    /// These arguments carry only the text and the finished flag. The library's arguments also list
    /// the cells the search found, which this stub never supplies.
    /// </summary>
    public class SearchProgressChangedEventArgs : EventArgs
    {
        public SearchProgressChangedEventArgs(string criteria, bool finished) { SearchCriteria = criteria; SearchFinished = finished; }
        public string SearchCriteria { get; }
        public bool SearchFinished { get; }
    }
    public delegate void SearchProgressChangedEventHandler(object sender, SearchProgressChangedEventArgs e);

    public class GridPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        public GridPropertyChangedEventArgs(string name, object oldValue, object newValue) : base(name) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; }
    }
}

namespace Telerik.WinControls.Localization
{
    /// <summary>Holds the provider whose texts a control family shows.</summary>
    public static class LocalizationProvider<T> where T : class, new()
    {
        static T current;
        public static T CurrentProvider { get => current ?? (current = new T()); set => current = value; }
    }
}

namespace Telerik.WinControls.UI.Localization
{
    /// <summary>Texts the grid shows (menu items, search row, messages), looked up by id.</summary>
    public class RadGridLocalizationProvider
    {
        /// <summary>Default text: the id's words, e.g. "SortAscendingMenuItem" gives "Sort Ascending".</summary>
        public virtual string GetLocalizedString(string id)
        {
            if (string.IsNullOrEmpty(id)) return id;
            if (id.EndsWith("MenuItem") && id.Length > 8) id = id.Substring(0, id.Length - 8);
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < id.Length; i++)
            {
                if (i > 0 && char.IsUpper(id[i]) && !char.IsUpper(id[i - 1])) sb.Append(' ');
                sb.Append(id[i]);
            }
            return sb.ToString();
        }
        /// <summary>The current grid provider's text for an id.</summary>
        internal static string Text(string id) =>
            Telerik.WinControls.Localization.LocalizationProvider<RadGridLocalizationProvider>.CurrentProvider.GetLocalizedString(id) ?? id;
    }
}
