using System;

namespace AlarmCenter.Report
{
    /// <summary>
    /// 数据源
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DataSourceAttribute : Attribute
    {
        /// <summary>
        /// DisplayName and Describe stay null when the parameterless constructor is used.
        /// </summary>
        public DataSourceAttribute() { }

        /// <summary>
        /// Sets DisplayName; Describe stays null.
        /// </summary>
        public DataSourceAttribute(string name) { DisplayName = name; }

        public DataSourceAttribute(string name, string describe) { DisplayName = name; Describe = describe; }

        /// <summary>
        /// 获取或设置数据源显示名称
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// 获取或设置数据源描述
        /// </summary>
        public string Describe { get; set; }
    }
}
