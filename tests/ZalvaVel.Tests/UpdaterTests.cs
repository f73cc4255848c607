/*
 * Checks how the updater reads its startup arguments, and how it downloads a package and unpacks
 * it into a program folder. Parse takes the argument strings and a root folder and returns an
 * Updater, or null. The second test chains calls on that Updater: Download, then Install, with a
 * throwaway folder removed in the finally block.
 */
using System;
using System.IO;
using System.Text;
using EpcUpdater;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace ZalvaVel.Tests
{
    /// <summary>
    /// 021 EpcUpdater: the arguments the main program starts it with, then download and unpacking
    /// of the package over the program folder.
    /// </summary>
    public class UpdaterTests
    {
        [Fact]
        public void Arguments_are_read_as_the_main_program_passes_them_and_need_appname_and_url()
        {
            var updater = Updater.Parse(new[] { "version=8.8.2024.0101", "OldVersion=8.8.2023.0223", "appname=ZalvaVel.Epc.Main", "url=http://127.0.0.1/get?file=epc.zip" }, "/opt/epc");
            Assert.Equal("8.8.2024.0101", updater.Version);
            Assert.Equal("8.8.2023.0223", updater.OldVersion);
            Assert.Equal("http://127.0.0.1/get?file=epc.zip", updater.Url);
            // The program path is appname plus ".exe" in the root folder. The package goes to
            // root/Update/appname_version.zip.
            Assert.Equal(Path.Combine("/opt/epc", "ZalvaVel.Epc.Main.exe"), updater.AppFullName);
            Assert.Equal(Path.Combine("/opt/epc", "Update", "ZalvaVel.Epc.Main_8.8.2024.0101.zip"), updater.Package.ZipFilePath);

            // With url or appname missing, Parse returns null instead of an Updater.
            Assert.Null(Updater.Parse(new[] { "version=1", "appname=ZalvaVel.Epc.Main" }, "/opt/epc"));
            Assert.Null(Updater.Parse(new[] { "url=http://127.0.0.1/epc.zip" }, "/opt/epc"));
        }

        [Fact]
        public void Package_is_downloaded_and_unpacked_over_the_program_folder_without_leaving_it()
        {
            // A unique folder per run keeps runs apart, and the finally block can delete the whole
            // tree.
            string work = Path.Combine(Path.GetTempPath(), "epcupdater-" + Guid.NewGuid().ToString("N"));
            string root = Path.Combine(work, "app");
            Directory.CreateDirectory(root);
            string package = Path.Combine(work, "epc.zip");
            // Disposing the ZipOutputStream completes the archive before Parse and Download read
            // it.
            using (var zip = new ZipOutputStream(File.Create(package)))
            {
                foreach (var entry in new[] { "Modules/ZalvaVel.Epc.Infrastructure.dll", "../outside.txt" })
                {
                    zip.PutNextEntry(new ZipEntry(entry));
                    byte[] data = Encoding.UTF8.GetBytes("v2:" + entry);
                    zip.Write(data, 0, data.Length);
                }
            }
            try
            {
                // AbsoluteUri turns the local path into a file URI, so Download reads the package
                // from disk.
                var updater = Updater.Parse(new[] { "version=2", "oldversion=1", "appname=NoSuchApp", "url=" + new Uri(package).AbsoluteUri }, root);
                int last = -1;
                updater.Download(p => last = p);
                // The last progress value reported must be 100.
                Assert.Equal(100, last);
                // FileSize is the byte count of the package written as a decimal string.
                Assert.Equal(new FileInfo(package).Length.ToString(), updater.Package.FileSize);

                Assert.True(updater.Install());
                Assert.Equal("v2:Modules/ZalvaVel.Epc.Infrastructure.dll", File.ReadAllText(Path.Combine(root, "Modules", "ZalvaVel.Epc.Infrastructure.dll")));
                Assert.False(File.Exists(Path.Combine(work, "outside.txt")));

                var missing = Updater.Parse(new[] { "version=3", "appname=NoSuchApp", "url=" + new Uri(Path.Combine(work, "none.zip")).AbsoluteUri }, root);
                // ThrowsAny passes for any exception type, so only the failure is asserted, not
                // its kind.
                Assert.ThrowsAny<Exception>(() => missing.Download(p => { }));
            }
            finally
            {
                Directory.Delete(work, true);
            }
        }
    }
}
