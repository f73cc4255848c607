/*
 * Extends CommonBase with a permission ID for authorizing buttons, plus batch-publish constants: a
 * template path, a download file name and an Excel file-dialog filter.
 */
using ZalvaVel.Common.Views.Base;

namespace ZalvaVel.Epc.Infrastructure.Base {
    public class ZalvaVelBase : CommonBase {
        #region 权限ID，相当于按钮Code，用于授权按钮的可操作性
        public const string AuthId = "80000001";
        #endregion

        #region 批量发布常量
        public const string BatchPublishDefaultTemplate = @"\Excel\批量发布模板.xlsx";
        public const string BatchPublishTemplateDownName = "批量发布模板";
        public const string ExcelFilter = "Excel(2007)文件|*.xlsx|Excel(2003)文件|*.xls";
        #endregion
    }

   
}
