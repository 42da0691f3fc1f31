/*
 * Maps DataTable rows onto new T instances by copying each column into the public property of the
 * same name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Data;
namespace CSharpMVCRazorApplicationSample.Helpers
{
    public static class VGExtender
    {
        public static List<T> ToCollection<T>(this DataTable dt)
        {
            List<T> list = new List<T>();

            Type t = typeof(T);
            PropertyInfo[] pi = t.GetProperties();

            List<DataColumn> lstDataColumn = dt.Columns.Cast<DataColumn>().ToList();

            foreach (DataRow dr in dt.Rows)
            {
                // T needs a parameterless constructor, otherwise Activator.CreateInstance throws.
                T var = (T)Activator.CreateInstance(t);
                foreach (PropertyInfo pr in pi)
                {
                    try
                    {
                        // Column names are matched with ==, so case must agree. A value that
                        // cannot be assigned, such as DBNull for a string property, is skipped and
                        // the property keeps its default.
                        if (lstDataColumn.Find(c => c.ColumnName == pr.Name) != null)
                            pr.SetValue(var, dr[pr.Name], null);
                    }
                    catch { }
                }
                list.Add(var);
            }
            return list;
        }

    }

}
