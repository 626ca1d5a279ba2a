// Stand-in for the data layer of the commercial WinForms control suite's grid
// (Telerik.WinControls.Data): filter, sort and group descriptors that decide which grid rows show.
// Written from how IP_Installer calls it.
using System;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Telerik.WinControls.Data
{
    public enum FilterOperator { None, IsEqualTo, Contains }
    public enum FilterLogicalOperator { And, Or }

    /// <summary>One condition on a named property (a grid column's Name or FieldName).</summary>
    public class FilterDescriptor
    {
        public FilterDescriptor() { }
        public FilterDescriptor(string propertyName, FilterOperator filterOperator, object value)
        { PropertyName = propertyName; Operator = filterOperator; Value = value; }
        public string PropertyName { get; set; }
        public FilterOperator Operator { get; set; }
        public object Value { get; set; }
        public bool IsFilterEditor { get; set; }

        /// <summary>True when the item passes; <paramref name="lookup"/> gives a property's value and
        /// false when the item has no such property (the condition then does not apply).</summary>
        internal virtual bool Evaluate(Func<string, Tuple<bool, object>> lookup)
        {
            var found = lookup(PropertyName);
            if (!found.Item1) return true;
            object v = found.Item2;
            string s = v == null ? null : Convert.ToString(v, CultureInfo.InvariantCulture);
            string f = Value == null ? null : Convert.ToString(Value, CultureInfo.InvariantCulture);
            switch (Operator)
            {
                case FilterOperator.IsEqualTo: return Equal(v, s, f);
                case FilterOperator.Contains: return f == null || (s != null && s.IndexOf(f, StringComparison.OrdinalIgnoreCase) >= 0);
                default: return true;
            }
        }

        bool Equal(object v, string s, string f)
        {
            if (v == null || f == null) return v == null && f == null;
            if (v.Equals(Value) || string.Equals(s, f, StringComparison.OrdinalIgnoreCase)) return true;
            try { return v.Equals(Convert.ChangeType(f, v.GetType(), CultureInfo.InvariantCulture)); }
            catch (Exception) { return false; }
        }
    }

    /// <summary>A group of conditions joined by <see cref="LogicalOperator"/>.</summary>
    public class CompositeFilterDescriptor : FilterDescriptor
    {
        public FilterDescriptorCollection FilterDescriptors { get; } = new FilterDescriptorCollection();
        public FilterLogicalOperator LogicalOperator { get; set; }
        internal override bool Evaluate(Func<string, Tuple<bool, object>> lookup) => FilterDescriptors.Evaluate(lookup, LogicalOperator);
    }

    public class FilterDescriptorCollection : Collection<FilterDescriptor>
    {
        /// <summary>Raised after any add, remove or clear.</summary>
        public event EventHandler CollectionChanged;
        public FilterLogicalOperator LogicalOperator { get; set; }
        /// <summary>Removes every descriptor on the property; true when one was removed.</summary>
        public bool Remove(string propertyName)
        {
            bool any = false;
            for (int i = Count - 1; i >= 0; i--)
                if (this[i].PropertyName == propertyName) { RemoveAt(i); any = true; }
            return any;
        }
        internal bool Evaluate(Func<string, Tuple<bool, object>> lookup, FilterLogicalOperator op)
        {
            if (Count == 0) return true;
            foreach (var d in this)
            {
                bool r = d.Evaluate(lookup);
                if (op == FilterLogicalOperator.Or && r) return true;
                if (op == FilterLogicalOperator.And && !r) return false;
            }
            return op == FilterLogicalOperator.And;
        }
        internal bool Evaluate(Func<string, Tuple<bool, object>> lookup) => Evaluate(lookup, LogicalOperator);
        void Changed() => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void InsertItem(int index, FilterDescriptor item) { base.InsertItem(index, item); Changed(); }
        protected override void SetItem(int index, FilterDescriptor item) { base.SetItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
    }

    /// <summary>Groups rows by a property's value.</summary>
    public class GroupDescriptor
    {
        public GroupDescriptor(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
    }

    public class GroupDescriptorCollection : Collection<GroupDescriptor>
    {
        public event EventHandler CollectionChanged;
        void Changed() => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void InsertItem(int index, GroupDescriptor item) { base.InsertItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
    }
}
