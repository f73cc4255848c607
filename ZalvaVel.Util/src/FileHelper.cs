/*
 * Deletes files named relative to the application's base directory. DeleteFiles removes a fixed
 * list of module and proxy assemblies and their XML files one by one through DeleteFile.
 * DeleteFile skips empty names and files that do not exist, and swallows any error from the
 * deletion.
 */
using System;
using System.IO;

namespace ZalvaVel.Util
{
    /// <summary>
    /// 文件帮助类
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// 删除指定的文件
        /// </summary>
        public static void DeleteFiles()
        {
            // DeleteFile catches its own errors, so one failed deletion does not stop the ones
            // after it, and this outer catch only sees failures outside those calls.
            try
            {
                //删除之前的dll，下次更新换上新的dll
                DeleteFile("Modules\\NPOI.dll");
                DeleteFile("Modules\\NPOI.OOXML.dll");
                DeleteFile("Modules\\NPOI.OOXML.xml");
                DeleteFile("Modules\\NPOI.OpenXml4Net.dll");
                DeleteFile("Modules\\NPOI.OpenXml4Net.xml");
                DeleteFile("Modules\\NPOI.OpenXmlFormats.dll");
                DeleteFile("Modules\\NPOI.xml");

                DeleteFile("Modules\\log4net.dll");
                DeleteFile("Modules\\ZalvaVel.Common.Log.dll");
                DeleteFile("Modules\\ZalvaVel.Store.StoreCheck.dll");
                DeleteFile("Modules\\ZalvaVel.Trading.AreaManager.dll");
                DeleteFile("Modules\\ZalvaVel.Trading.QueryOrder.dll");
                DeleteFile("Modules\\ZalvaVel.Setting.Series.dll");
                DeleteFile("Modules\\ZalvaVel.TopInfo.dll");
                DeleteFile("Modules\\ZalvaVel.HorizontalEpc.Main.dll");
                DeleteFile("Modules\\ZalvaVel.HorizontalEpc.EpcMain.dll");
                DeleteFile("Modules\\ZalvaVel.Sale.Inquiry.dll");
                DeleteFile("Modules\\ZalvaVel.Trading.Main.dll");
                DeleteFile("Modules\\ZalvaVel.Trading.StoreCheck.dll");
                // These three names have no Modules prefix, so they are removed from the base
                // directory itself.
                DeleteFile("ZalvaVel.Setting.PartManager.dll");
                DeleteFile("ZalvaVel.SelviRio.WCFProxy.dll");
                DeleteFile("ZalvaVel.CytaRex.WCFProxy.dll");
            }
            catch (Exception ex)
            {
                ZalvaVel.Common.Log.Logger.Error("DeleteFiles", ex);
            }
        }

        /// <summary>
        /// 删除指定的文件
        /// </summary>
        /// <param name="file_name">文件的相对路径，相对启动路径，例如：1.txt、Modules\\1.txt</param>
        public static void DeleteFile(string file_name)
        {
            try
            {
                if (string.IsNullOrEmpty(file_name))
                {
                    return;
                }

                // Relative names resolve against BaseDirectory rather than the current working
                // directory, so "Modules\\1.txt" targets the Modules folder under the
                // application's base directory; a rooted file_name is used as it is, because
                // Path.Combine drops the base in that case.
                var full_name = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file_name);
                if (File.Exists(full_name))
                {
                    File.Delete(full_name);
                }
            }
            catch
            {
            }
        }
    }
}
