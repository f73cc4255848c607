/*
 * Excel export entry point that hands the work to ExecelUtils and supplies OpenExcel as the
 * callback that receives the saved path.
 */
using ZalvaVel.Common;
using ZalvaVel.Common.Views.Views;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ZalvaVel.Infrastructure.Utils
{
    public class ExecelHelper
    {
        public void ExportExcel(string filepath, IList list, int startrow, string savepath, List<string> headlist = null, string resheetname = null, bool isClear = true, int hRow = 0, Dictionary<int, Dictionary<string, string>> lstDic = null, List<MergeExcelModel> mergeList = null)
        {
            ExecelUtils utils = new ExecelUtils();
            // All arguments are passed through unchanged; OpenExcel is given as a delegate, not
            // called here.
            utils.ExportExcel(OpenExcel, filepath, list, startrow, savepath, headlist, resheetname, isClear, hRow, lstDic , mergeList);
        }

        private void OpenExcel(string savepath)
        {
            // Invoke runs the prompt synchronously on the UI dispatcher, because the popup is a
            // WPF control that must be created on the UI thread.
            Global.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                InfomationUserControl vInfo = new InfomationUserControl("导出成功,是否打开？");
                PopWindow.Instance.Open(vInfo, "提示", new System.Windows.Size(300, 100), true, () =>
                {
                    // On confirmation the saved file is opened by the shell with its associated
                    // program; the cancel action does nothing.
                    System.Diagnostics.Process.Start(savepath);
                }, true, () =>
                {
                });
            }));
        }
    }
}
