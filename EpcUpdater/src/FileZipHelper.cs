/*
 * Extracts a zip archive into a folder and builds a zip from a folder tree, logging failures
 * through LogWriter and reporting success as a bool instead of throwing. DeCompressionZip streams
 * entries one by one, skips any whose resolved path falls outside the target folder, and creates
 * subfolders as needed. CompressionZip gathers every file under a root, drops excluded path
 * prefixes, and stores each file under its path relative to the root or under an inner folder.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
namespace EpcUpdater
{
    /// <summary>
    /// 文件压缩辅助类
    /// </summary>
   public class FileZipHelper
    {
        /// <summary>
        /// 解压zip文件
        /// </summary>
        /// <param name="_depositPath">zip文件位置</param>
        /// <param name="_floderPath">要解压到的目录</param>
        public static bool DeCompressionZip(string _depositPath, string _floderPath)
        {
            try
            {
                if (!Directory.Exists(_floderPath))
                {
                    Directory.CreateDirectory(_floderPath);
                }
                // The trailing separator makes the prefix test exact: for C:\Out the base becomes
                // C:\Out\, so an entry resolving to C:\Output\a.txt fails it.
                string baseFullPath = Path.GetFullPath(_floderPath);
                if (!baseFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseFullPath += Path.DirectorySeparatorChar;
                }
                using (var zipStream = new ZipInputStream(File.OpenRead(_depositPath)))
                {
                    ZipEntry entry;
                    while ((entry = zipStream.GetNextEntry()) != null)
                    {
                        if (entry.IsFile)
                        {
                            // GetFullPath collapses segments such as .., so an entry named
                            // ..\a.dll resolves to the parent of the target folder and is skipped
                            // by the check below.
                            string targetPath = Path.GetFullPath(Path.Combine(baseFullPath, entry.Name));
                            if (!targetPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                            {
                                LogWriter.Warn("解压文件跳过目录外条目:" + entry.Name);
                                continue;
                            }
                            // Subfolders are derived from the entry name itself, because an
                            // archive need not hold separate directory entries before the files
                            // inside them.
                            string directorName = Path.GetDirectoryName(entry.Name);

                            if (!string.IsNullOrEmpty(directorName) && directorName.Length > 0)
                            {
                                directorName = Path.Combine(_floderPath, directorName);
                                if (!Directory.Exists(directorName))
                                { Directory.CreateDirectory(directorName); }
                            }
                            // An entry name ending in a separator has no file part, so nothing is
                            // written for it.
                            if (!string.IsNullOrEmpty(Path.GetFileName(entry.Name)))
                            {
                                // FileMode.Create truncates an existing file, so extraction
                                // overwrites files already present in the folder.
                                using (FileStream streamWriter = File.Open(targetPath, FileMode.Create, FileAccess.Write))
                                {
                                    int size = 2048;
                                    byte[] data = new byte[size];
                                    while (true)
                                    {
                                        // Read returns the decompressed bytes of the current entry
                                        // only, and 0 at its end, so this loop copies exactly one
                                        // entry.
                                        size = zipStream.Read(data, 0, data.Length);
                                        if (size > 0)
                                            streamWriter.Write(data, 0, size);
                                        else
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogWriter.Error(   "解压文件异常:" + ex.Message);
                LogWriter.Warn("解压文件异常" + ex.StackTrace);
            }
            // This is reached only after an exception has been logged; callers see false instead
            // of the exception.
            return false;
        }

        /// <summary>
        /// 压缩zip文件
        /// </summary>
        public static bool CompressionZip(string appRootDir, List<string> excludeFiles, string zipFilePath,string innerfolder="")
        {
            try
            {
                //要压缩的所有文件路径   
                string[] filenames = Directory.GetFiles(appRootDir, "*", SearchOption.AllDirectories);
                // An empty folder returns true without creating any zip file.
                if (filenames == null || !filenames.Any())
                    return true;
                List<string> filesList = filenames.ToList();
                foreach (string excludeFile in excludeFiles)
                {
                    // Exclusions are path prefixes compared upper-cased. With root C:\App and
                    // entry Log, C:\App\Log\a.txt is removed, and so is C:\App\Logo.png.
                    string delPath = Path.Combine(appRootDir, excludeFile).ToUpper();
                    filesList.RemoveAll(p => p.ToUpper().StartsWith(delPath));
                }
                string dir = Path.GetDirectoryName(zipFilePath);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                //压缩文件为2进制数据   
                using (ZipOutputStream s = new ZipOutputStream(File.Create(zipFilePath)))
                {
                    s.SetLevel(9); //压缩质量和压缩速度的平衡点   
                    byte[] buffer = new byte[4096]; //缓冲区大小   
                    foreach (string file in filesList)
                    {
                        // Cutting off the root's length leaves the rest of the path:
                        // C:\App\bin\a.dll under C:\App gives \bin\a.dll, whose leading separator
                        // is trimmed below when no inner folder is set.
                        string relativePath = file.Substring(appRootDir.Length);
                        if (innerfolder != "")
                        {
                            // A separator is added although relativePath already begins with one,
                            // so names look like "inner\\file".
                            relativePath = innerfolder+"\\" + relativePath;
                        }
                        else
                        {
                            relativePath = relativePath.TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                        }
                        ZipEntry entry = new ZipEntry(relativePath);
                        // Every entry is stamped with the current time, not the source file's
                        // modification time.
                        entry.DateTime = DateTime.Now;
                        s.PutNextEntry(entry);
                        using (FileStream fs = File.OpenRead(file))
                        {
                            int sourceBytes;
                            do
                            {
                                // The final read returns 0 and writes nothing, which ends the
                                // loop.
                                sourceBytes = fs.Read(buffer, 0, buffer.Length);
                                s.Write(buffer, 0, sourceBytes);
                            } while (sourceBytes > 0);
                        }
                    }
                    // Finish writes the closing central directory that zip readers use to list the
                    // entries.
                    s.Finish();
                    s.Close();
                }
            }
            catch (Exception ex)
            {
                LogWriter.Error("压缩文件异常:" + ex.Message);
                LogWriter.Warn("压缩文件异常" + ex.StackTrace);
                return false;
            }
            return true;
        }
    }

}
