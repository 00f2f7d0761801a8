/*
 * Turns a sequence of objects into a DataTable by reflecting over the element type's public
 * properties: each property becomes a column and each item a row. The named overload builds the
 * table the same way and then sets its name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.ComponentModel;
using System.Reflection;

namespace AlarmCenter.Report
{
    public static class TableConvert
    {
        /// <summary>
        /// 转换IEnumerable &lt;T&gt;为DataTable
        /// </summary>
        /// <param name="data">IEnumerable集合</param>
        /// <param name="isChinese">是否转换Description属性作为列名</param>
        /// <returns>返回新的DataTable</returns>
        public static DataTable ToDataTable<T>(this IEnumerable<T> data, bool isChinese = true)
        {
            try
            {
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(T));
                DataTable table = new DataTable();
                for (int i = 0; i < props.Count; i++)
                {
                    PropertyDescriptor prop = props[i];
                    string column = prop.Name;
                    if (isChinese)
                    {
                        // A DescriptionAttribute's text replaces the property name as the column
                        // header; e.g. a property Name marked [Description("名称")] yields column
                        // 名称. Two equal headers make Columns.Add throw.
                        object[] objAttrs = typeof(T).GetProperty(prop.Name).GetCustomAttributes(typeof(DescriptionAttribute), false);
                        if (objAttrs.Any())
                            column = ((DescriptionAttribute)objAttrs.First()).Description;
                    }
                    // Nullable types are unwrapped to their underlying type because DataTable
                    // columns cannot be typed as Nullable<T>.
                    table.Columns.Add(column, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
                }
                // One buffer is reused for every row; Rows.Add copies the values into the new row,
                // so overwriting the buffer for the next item leaves earlier rows intact.
                object[] values = new object[props.Count];
                foreach (T item in data)
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        // Values are read in the same descriptor order used to create the columns,
                        // which keeps each value under its own column.
                        values[i] = props[i].GetValue(item);
                    }
                    table.Rows.Add(values);
                }
                
                return table; 
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataTable ToDataTable<T>(this IEnumerable<T> data, string tableName, bool isChinese = true)
        {
            DataTable dataTable = ToDataTable(data, isChinese);
            dataTable.TableName = tableName;

            return dataTable;
        }
    }
}
