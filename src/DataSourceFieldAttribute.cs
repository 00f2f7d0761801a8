/*
 * Attributes that mark properties or fields as data source fields with an optional display name. A
 * member may carry several of them. The four subclasses add no members and differ only by type.
 */
using System;

namespace AlarmCenter.Report
{
    /// <summary>
    /// 数据源字段
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public class DataSourceFieldAttribute : Attribute
    {
        /// <summary>
        /// Chains to the named constructor with null, so DisplayName starts unset.
        /// </summary>
        public DataSourceFieldAttribute() : this(null) { }

        public DataSourceFieldAttribute(string name) { DisplayName = name; }

        /// <summary>
        /// 字段显示名称
        /// </summary>
        public string DisplayName { get; set; }
    }

    /// <summary>
    /// 设备字段
    /// </summary>
    public class EquipFieldAttribute : DataSourceFieldAttribute
    {
        /// <summary>
        /// The subclasses offer only a parameterless constructor, so their DisplayName can be given
        /// only through the property setter in the attribute usage.
        /// </summary>
        public EquipFieldAttribute() { }
    }

    /// <summary>
    /// 遥测字段
    /// </summary>
    public class YcFieldAttribute : DataSourceFieldAttribute
    {
        public YcFieldAttribute() { }
    }

    /// <summary>
    /// 遥信字段
    /// </summary>
    public class YxFieldAttribute : DataSourceFieldAttribute
    {
        public YxFieldAttribute() { }
    }

    /// <summary>
    /// 用户自定义字段
    /// </summary>
    public class CustomFieldAttribute : DataSourceFieldAttribute
    {
        public CustomFieldAttribute() { }
    }
}
