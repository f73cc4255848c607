using System.IO;
using System.IO.Compression;
using System.Collections.Generic;
using System;
using System.Text;
namespace ZalvaVel.Util
{
    public static class ZipHelper
    {
        /// <summary>  
        /// 压缩单个文件  
        /// </summary>   
        /// <param name="sDir"></param>  
        /// <param name="sRelativePath"></param>  
        /// <param name="zipStream"></param> 
        public static void CompressFile(string sDir, string sRelativePath, GZipStream zipStream)
        {
            //Calculate the Relative Path, that is, file name
            char[] fileName = sRelativePath.ToCharArray();
            zipStream.Write(BitConverter.GetBytes(fileName.Length), 0, 4);
            foreach (char c in fileName)
            {
                zipStream.Write(BitConverter.GetBytes(c), 0, 2);
            }
            //Calculate Relative Path file content (byte array)
            byte[] bytes = File.ReadAllBytes(Path.Combine(sDir, sRelativePath));
            //Write byte array length, foundation block
            zipStream.Write(BitConverter.GetBytes(bytes.Length), 0, 4);
            //Write byte array
            zipStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>  
        /// 解压单个文件  
        /// </summary>   
        /// <param name="sDir"></param>  
        /// <param name="zipStream"></param> 
        public static bool DecompressFile(string sDir, GZipStream zipStream)
        {
            //Read 4 memory 
            byte[] int_Bytes = new byte[4];
            //read after zipStream as int_Bytes bytes need four bytes size to convert into an integer data
            int result = ReadFully(zipStream, int_Bytes, 4);
            if (result < 4)
                return false;
            //Take the first byte count
            int fileNameLength = BitConverter.ToInt32(int_Bytes, 0);

            int_Bytes = new byte[2];
            StringBuilder fileName = new StringBuilder();
            //Calculate the Directory where the file path and name, to determine the offset
            for (int i = 0; i < fileNameLength; i++)
            {
                ReadFully(zipStream, int_Bytes, 2);
                char c = BitConverter.ToChar(int_Bytes, 0);
                fileName.Append(c);
            }
            string sFilePath = fileName.ToString();

            //calculate  the file content byte count
            int_Bytes = new byte[4];
            ReadFully(zipStream, int_Bytes, 4);
            int contentLength = BitConverter.ToInt32(int_Bytes, 0);
            //read the file content(byte array)
            int_Bytes = new byte[contentLength];
            ReadFully(zipStream, int_Bytes, int_Bytes.Length);

            string sFileFullPath = Path.Combine(sDir, sFilePath);
            string sBaseDir = Path.GetFullPath(string.IsNullOrEmpty(sDir) ? "." : sDir);
            if (!sBaseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                sBaseDir += Path.DirectorySeparatorChar;
            }
            if (!Path.GetFullPath(sFileFullPath).StartsWith(sBaseDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("文件路径超出解压目录: " + sFilePath);
            }
            string sFileFullDir = Path.GetDirectoryName(sFileFullPath);
            if (!Directory.Exists(sFileFullDir))
            {
                Directory.CreateDirectory(sFileFullDir);
            }
            //释放流
            using (FileStream sw = new FileStream(sFileFullPath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                //将byte数组写入文件中
                sw.Write(int_Bytes, 0, contentLength);
            }
            return true;//继续读取
        }

        /// <summary>
        /// Reads until count bytes are in buffer or the stream ends, and returns how many were read.
        /// </summary>
        public static int ReadFully(Stream stream, byte[] buffer, int count)
        {
            int total = 0, n;
            while (total < count && (n = stream.Read(buffer, total, count - total)) > 0)
                total += n;
            return total;
        }
        /// <param name="sInDir"></param>  
        /// <param name="sOutFile"></param>  
        public static void CompressDirectory(string sInDir, string sOutFile)
        {               
            //buffer, need to calculate two relative paths 
            string[] sFiles = Directory.GetFiles(sInDir, "*.*", SearchOption.AllDirectories);
            //Calculate the offset cross word directory data position of the first byte
            int iDirLen = (sInDir[sInDir.Length - 1] == Path.DirectorySeparatorChar) ? sInDir.Length : sInDir.Length + 1;
            using (FileStream outFileStream = new FileStream(sOutFile, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (GZipStream zipStream = new GZipStream(outFileStream, CompressionMode.Compress))
                {
                    foreach (string sFilePath in sFiles)
                    {
                        //Calculate the Relative Path, that is, file name
                        string sRelativePath = sFilePath.Substring(iDirLen);
                        CompressFile(sInDir, sRelativePath, zipStream);
                    }
                }
            }
        }

        /// <summary>  
        /// 解压缩目录  
        /// </summary>   
        /// <param name="sCompressedFile"></param>  
        /// <param name="sDir"></param>  
        public static void DecompressToDirectory(string sCompressedFile, string sDir)
        {
            using (FileStream inFileStream = new FileStream(sCompressedFile, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                using (GZipStream zipStream = new GZipStream(inFileStream, CompressionMode.Decompress, true))
                {
                    while (DecompressFile(sDir, zipStream)) ;
                }
            }
        }
        /// <summary>  
        /// 解压目录  
        /// </summary>   
        /// <param name="compressedBytes"></param>   
        public static Dictionary<string, byte[]> DecompressFileBytes(byte[] compressedBytes)
        {
            Dictionary<string, byte[]> dictInfo = new Dictionary<string, byte[]>();
            using (GZipStream zipStream = new GZipStream(new MemoryStream(compressedBytes), CompressionMode.Decompress))
            {
                while (true)
                {
                    try
                    {
                        //Read 4 memory 
                        byte[] int_Bytes = new byte[4];
                        //read after zipStream as int_Bytes bytes need four bytes size to convert into an integer data
                        int result = ReadFully(zipStream, int_Bytes, 4);
                        if (result < 4)
                            break;
                        //Take the first byte count
                        int fileNameLength = BitConverter.ToInt32(int_Bytes, 0);

                        int_Bytes = new byte[2];
                        StringBuilder fileName = new StringBuilder();
                        //Calculate the Directory where the file path and name, to determine the offset
                        for (int i = 0; i < fileNameLength; i++)
                        {
                            ReadFully(zipStream, int_Bytes, 2);
                            char c = BitConverter.ToChar(int_Bytes, 0);
                            fileName.Append(c);
                        }
                        string sFilePath = fileName.ToString();

                        //calculate  the file content byte count
                        int_Bytes = new byte[4];
                        ReadFully(zipStream, int_Bytes, 4);
                        int contentLength = BitConverter.ToInt32(int_Bytes, 0);
                        //read the file content(byte array)
                        int_Bytes = new byte[contentLength];
                        ReadFully(zipStream, int_Bytes, int_Bytes.Length);

                        dictInfo.Add(sFilePath, int_Bytes);
                    }
                    catch (Exception)
                    {

                        throw new Exception("文件解压出错,请重新同步!");
                    }

                }
            }

            return dictInfo;
        }       

        /// <summary>
        /// 压缩字符串
        /// </summary>
        /// <param name="value">要压缩的字符串</param>
        /// <returns>ZIP压缩之后的字符串</returns>
        public static string  StrZip(string value) {
            byte[] byte_in = System.Text.Encoding.UTF8.GetBytes(value);
            MemoryStream ms_in = new MemoryStream();
            using (GZipStream gZip = new GZipStream(ms_in, CompressionMode.Compress, true))
            {
                gZip.Write(byte_in, 0, byte_in.Length);
            }
            ms_in.Position = 0;
            MemoryStream ms_out = new MemoryStream();
            byte[] byte_out = new byte[ms_in.Length];
            ms_in.Read(byte_out, 0, byte_out.Length);
            //将压缩后的字符串进行64位编码
            byte[] byte_copy = new byte[byte_out.Length + 4];
            Buffer.BlockCopy(byte_out, 0, byte_copy, 4, byte_out.Length);
            Buffer.BlockCopy(BitConverter.GetBytes(byte_in.Length), 0, byte_copy, 0, 4);
            return Convert.ToBase64String(byte_copy);

        }

        /// <summary>
        /// GZip解压字符串
        /// </summary>
        /// <param name="value">要解压的字符串</param>
        /// <returns>ZIP解压之后的字符串</returns>
        public static string StrUnZip(string value)
        {
            byte[] byte_in = Convert.FromBase64String(value);
            using (MemoryStream ms_in = new MemoryStream())
            {
                ms_in.Write(byte_in, 4, byte_in.Length - 4);
                //前4个字节为压缩前的字节大小
                int I_out = BitConverter.ToInt32(byte_in, 0);
                byte[] byte_out = new byte[I_out];
                ms_in.Position = 0;
                using (GZipStream zip = new GZipStream(ms_in, CompressionMode.Decompress))
                {
                    ReadFully(zip, byte_out, byte_out.Length);
                }
                return System.Text.Encoding.UTF8.GetString(byte_out);

            }
        }  

      
    }
}
