/*
 * Uses xUnit to check how ToDataTable turns row objects into a DataTable, and that the report tags
 * can be read back by reflection. Meter is both a data source and its own row type. Clash exists
 * only to force a clash between a column title and a column name. Titles reduces a table to its
 * column names, in order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using Xunit;

namespace AlarmCenter.Report.Tests
{
    public class Clash
    {
        /// <summary>
        /// The title "Id" collides with the Id property's column name, so ToDataTable throws
        /// DuplicateNameException.
        /// </summary>
        [Description("Id")]
        public string Name { get; set; }

        public int Id { get; set; }
    }

    [DataSource("测试", "测试数据源")]
    public class Meter : IDataSource
    {
        public static readonly Meter[] Rows =
        {
            new Meter { Name = "a", Code = "A1", Value = 1.5 },
            new Meter { Name = "b", Code = "B1", Value = null },
        };

        [Description("名称")]
        public string Name { get; set; }

        /// <summary>
        /// Code has no Description, so its column keeps the property name Code.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// This property carries two field tags, and the last test reads both back.
        /// </summary>
        [EquipField(DisplayName = "设备")]
        [YcField(DisplayName = "温度")]
        public double? Value { get; set; }

        public object GetTemplateData() { return new List<Meter>().ToDataTable(); }

        public object GetData(string args = null) { return Rows.ToDataTable("rows"); }
    }

    public class ReportTests
    {
        private static string[] Titles(DataTable table)
        {
            return table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
        }

        [Fact]
        public void ToDataTableTitlesColumnsUnwrapsNullableAndStoresNullAsDBNull()
        {
            DataTable table = Meter.Rows.ToDataTable();

            Assert.Equal(new[] { "名称", "Code", "Value" }, Titles(table));
            // The column type is double rather than double?, because DataColumn does not take
            // Nullable types. The null Value in row two is stored as DBNull.Value.
            Assert.Equal(typeof(double), table.Columns[2].DataType);
            Assert.Equal(new object[] { "a", "A1", 1.5 }, table.Rows[0].ItemArray);
            Assert.Equal(new object[] { "b", "B1", DBNull.Value }, table.Rows[1].ItemArray);
        }

        [Fact]
        public void ToDataTableWithTableNameNamesTheTableAndKeepsPropertyNames()
        {
            // With isChinese set to false, Description titles are ignored, so the Name column
            // stays Name.
            DataTable table = Meter.Rows.ToDataTable("rows", isChinese: false);

            Assert.Equal("rows", table.TableName);
            Assert.Equal(new[] { "Name", "Code", "Value" }, Titles(table));
        }

        [Fact]
        public void ToDataTableThrowsWhenATitleRepeatsAColumnName()
        {
            Assert.Throws<DuplicateNameException>(() => new[] { new Clash() }.ToDataTable());
        }

        [Fact]
        public void DataSourceAndFieldTagsReadBackByReflection()
        {
            DataSourceAttribute source = typeof(Meter).GetCustomAttribute<DataSourceAttribute>();
            string[] fields = typeof(Meter).GetProperty("Value").GetCustomAttributes<DataSourceFieldAttribute>()
                .Select(f => f.GetType().Name + ":" + f.DisplayName).OrderBy(f => f).ToArray();

            Assert.True(typeof(IDataSource).IsAssignableFrom(typeof(Meter)));
            Assert.Equal("测试", source.DisplayName);
            Assert.Equal("测试数据源", source.Describe);
            Assert.Equal(new[] { "EquipFieldAttribute:设备", "YcFieldAttribute:温度" }, fields);
        }
    }
}
