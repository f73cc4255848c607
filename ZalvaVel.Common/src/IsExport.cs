/*
 * Marks a property for export: passing false makes ExcelUtils leave it out, and properties without
 * the attribute are exported.
 */
using System;

namespace ZalvaVel.Common
{
    /// <summary>
    /// 导出实体控制特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IsExport :Attribute
    {
        public IsExport(bool isExport)
        {
            this.Export = isExport;
        }
        private bool export = true;
        public bool Export
        {
            get { return  export; }
            set { export = value; }
        }
    }
}
