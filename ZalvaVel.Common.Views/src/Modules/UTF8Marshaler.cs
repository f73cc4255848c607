/*
 * A P/Invoke custom marshaler that passes .NET strings to native code as null-terminated UTF-8 and
 * reads them back the same way. The runtime obtains the one shared instance through GetInstance,
 * which ignores the cookie.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace ZalvaVel.Common.Views.Modules
{
    public class UTF8Marshaler : ICustomMarshaler
    {
        static UTF8Marshaler instance = new UTF8Marshaler();

        public void CleanUpManagedData(object managedObj)
        {
        }

        public void CleanUpNativeData(IntPtr pNativeData)
        {
            // Uses FreeHGlobal to match the AllocHGlobal in MarshalManagedToNative. Any pointer
            // handed here must come from that same allocator.
            Marshal.FreeHGlobal(pNativeData);
        }

        public int GetNativeDataSize()
        {
            // Returns -1 because the native size varies with each string.
            return -1;
        }

        public IntPtr MarshalManagedToNative(object managedObj)
        {
            if (managedObj == null)
            {
                return IntPtr.Zero;
            }

            if (!(managedObj is string str))
            {
                throw new InvalidOperationException();
            }

            //　Unicode文字列( UTF-16 )を
            // UTF-8のバイト配列に変換する
            byte[] strbytes = Encoding.UTF8.GetBytes(str);

            //　変換したUTF-8バイト配列を格納するメモリを
            // アンマネージドヒープから確保
            var ptr = Marshal.AllocHGlobal(strbytes.Length + 1);

            // マネージ配列のUTF-8バイト配列を
            // アンマネージメモリにコピー
            Marshal.Copy(strbytes, 0, ptr, strbytes.Length);

            // 追加でヌル文字を挿入
            Marshal.WriteByte(ptr, strbytes.Length, 0x0);

            // The buffer is strbytes.Length + 1 bytes long. For example, "é" encodes to 2 bytes
            // and gets a 3-byte buffer ending in the zero. The runtime releases it through
            // CleanUpNativeData.
            return ptr;
        }

        public object MarshalNativeToManaged(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
            {
                return null;
            }

            var bytes = new List<byte>();
            var offset = 0;
            // Reads byte by byte until a zero byte, so native input must be zero-terminated. An
            // empty native string yields "", and an embedded zero ends the string early.
            while (true)
            {
                var b = Marshal.ReadByte(pNativeData, offset);

                if (b == 0)
                {
                    break;
                }

                bytes.Add(b);

                offset++;
            }

            return Encoding.UTF8.GetString(bytes.ToArray(), 0, bytes.Count);
        }


        public static ICustomMarshaler GetInstance(String cookie)
        {
            return instance;
        }
    }
}
