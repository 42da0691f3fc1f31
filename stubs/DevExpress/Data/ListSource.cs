// Stand-in helper for DevExpress data binding: the rows and the row properties of a data source
// (a list, a DataTable, a DataSet with a member, a BindingSource or any enumerable).
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.Data
{
    internal static class ListSource
    {
        /// <summary>The rows of a data source.</summary>
        public static IList GetList(object dataSource, string dataMember = null)
        {
            object ds = dataSource;
            if (ds is IListSource ls)
            {
                var inner = ls.GetList();
                if (!string.IsNullOrEmpty(dataMember) && ds is System.Data.DataSet set && set.Tables.Contains(dataMember)) return set.Tables[dataMember].DefaultView;
                ds = inner;
            }
            else if (!string.IsNullOrEmpty(dataMember) && ds != null)
            {
                var pd = TypeDescriptor.GetProperties(ds).Find(dataMember, true);
                if (pd != null) ds = pd.GetValue(ds);
                if (ds is IListSource ls2) ds = ls2.GetList();
            }
            if (ds == null) return new object[0];
            if (ds is IList list) return list;
            if (ds is IEnumerable en && !(ds is string)) return en.Cast<object>().ToList();
            return new[] { ds };
        }

        /// <summary>The properties of the rows: from ITypedList, else from the item type, else from the first row.</summary>
        public static PropertyDescriptorCollection GetItemProperties(IList list)
        {
            if (list is ITypedList typed) return typed.GetItemProperties(null);
            var type = list.GetType();
            Type itemType = null;
            if (type.IsArray) itemType = type.GetElementType();
            else
            {
                var indexer = type.GetProperties().FirstOrDefault(p => p.GetIndexParameters().Length == 1 && p.GetIndexParameters()[0].ParameterType == typeof(int) && p.PropertyType != typeof(object));
                itemType = indexer?.PropertyType;
            }
            if (itemType != null && itemType != typeof(object)) return TypeDescriptor.GetProperties(itemType);
            var first = list.Cast<object>().FirstOrDefault(o => o != null);
            return first == null ? new PropertyDescriptorCollection(null) : TypeDescriptor.GetProperties(first);
        }
    }
}
