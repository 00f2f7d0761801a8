/*
 * Declares a sample report data source whose rows are instances of its own class, and a console
 * loader that uses reflection to find each type tagged with DataSourceAttribute that also
 * implements IDataSource. For each one it prints the source's name and description and its field
 * tags, then its empty template table, then its data table, filtered by the first command-line
 * argument when one is given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;

namespace AlarmCenter.Report.Example
{
    /// <summary>
    /// 设备实时数据：数据源类即行类，其属性为报表字段
    /// </summary>
    [DataSource("设备实时数据", "各设备的温度、告警与备注")]
    public class EquipData : IDataSource
    {
        /// <summary>
        /// These are the fixed rows that GetData serves. Being a static field and not a property,
        /// they do not become a column. The null temperature and remark are stored as DBNull, which
        /// Print shows as an empty cell.
        /// </summary>
        private static readonly EquipData[] Rows =
        {
            new EquipData { Equip = "1号变压器", Temperature = 45.2, Alarm = false, Remark = "正常" },
            new EquipData { Equip = "2号变压器", Temperature = null, Alarm = true, Remark = "通讯中断" },
            new EquipData { Equip = "1号变压器", Temperature = 47.8, Alarm = false, Remark = null },
        };

        [Description("设备名称")]
        [EquipField(DisplayName = "设备")]
        public string Equip { get; set; }

        [Description("温度")]
        [YcField(DisplayName = "温度")]
        public double? Temperature { get; set; }

        [Description("告警")]
        [YxField(DisplayName = "告警")]
        public bool Alarm { get; set; }

        [Description("备注")]
        [CustomField(DisplayName = "备注")]
        public string Remark { get; set; }

        public object GetTemplateData()
        {
            // The list is empty, but the columns still appear because they come from the row type,
            // so the template has titles and no rows.
            return new List<EquipData>().ToDataTable("模板");
        }

        public object GetData(string args = null)
        {
            // A null or empty args returns all three rows, and "1号变压器" matches the first and
            // third; any other name gives no rows.
            return Rows.Where(r => string.IsNullOrEmpty(args) || r.Equip == args).ToDataTable("数据");
        }
    }

    public static class Program
    {
        /// <summary>
        /// 加载程序的部分：查找数据源，打印其字段标记与数据
        /// </summary>
        public static void Main(string[] args)
        {
            string equip = args.Length > 0 ? args[0] : null;
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                DataSourceAttribute source = type.GetCustomAttribute<DataSourceAttribute>();
                // Types that lack either the attribute or the interface are skipped, which keeps
                // the cast to IDataSource below from failing.
                if (source == null || !typeof(IDataSource).IsAssignableFrom(type))
                    continue;
                Console.WriteLine("{0}: {1}", source.DisplayName, source.Describe);
                foreach (PropertyInfo prop in type.GetProperties())
                {
                    // Each subclass tag prints under its own type name, such as YcFieldAttribute.
                    foreach (DataSourceFieldAttribute field in prop.GetCustomAttributes<DataSourceFieldAttribute>())
                        Console.WriteLine("  {0}: {1} {2}", prop.Name, field.GetType().Name, field.DisplayName);
                }
                IDataSource dataSource = (IDataSource)Activator.CreateInstance(type);
                Print((DataTable)dataSource.GetTemplateData());
                Print((DataTable)dataSource.GetData(equip));
            }
        }

        private static void Print(DataTable table)
        {
            // Each cell prints via ToString, so DBNull shows as an empty string.
            Console.WriteLine("[{0}] {1}", table.TableName, string.Join(" | ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
            foreach (DataRow row in table.Rows)
                Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
        }
    }
}
