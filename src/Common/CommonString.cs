/*
 * Packs a string into GZip-compressed BinaryFormatter bytes and unpacks it again, and turns such
 * bytes holding JSON text back into a DataSet. CompressString serializes the string and writes it
 * through GZip. ExtractString reverses that directly, while RetrieveDataSetDecompress first
 * inflates the bytes through Decompress. Both readers install StringOnlyBinder so that no type can
 * be bound through it. StringCount stands apart and counts certain characters twice.
 */
using System;
using System.Linq;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Data;
using Newtonsoft.Json;

namespace BaiduHelperV2.Common
{
    public class CommonString
    {
        /// <summary>
        /// 只允许反序列化字符串等基础类型
        /// </summary>
        private sealed class StringOnlyBinder : SerializationBinder
        {
            /// <summary>
            /// Every call throws, so any type name the formatter tries to resolve through this
            /// binder is refused. Deserialization only completes for payloads the formatter can
            /// read without consulting the binder.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                throw new SerializationException("不允许的类型: " + typeName);
            }
        }

        /// <summary>
        ///  解压缩对象为字符串
        /// </summary>
        /// <param name="data">从数据库中取出的byte[]数据</param>
        /// <returns>Object</returns>
        public static string ExtractString(byte[] data)
        {
            MemoryStream stream = new MemoryStream(data);
            // leaveOpen is true, so closing gzip below leaves the underlying MemoryStream open.
            GZipStream gzip = new GZipStream(stream, CompressionMode.Decompress, true);    // GZip解压缩
            BinaryFormatter bFormatter = new BinaryFormatter();     //调用BinaryFormatterl类
            bFormatter.Binder = new StringOnlyBinder();
            // The cast throws InvalidCastException if the payload holds something other than a
            // string.
            string strObj = (string)bFormatter.Deserialize(gzip);   // 反序列化返回原始对象
            gzip.Close();                                           // 关闭并释放对象
            return strObj;
        }

        /// <summary>
        /// 序列化并且GZip压缩String
        /// </summary>
        /// <param name="str">需要压缩的字符串</param>
        /// <returns>压缩后的byte[]数组</returns>
        public static byte[] CompressString(string str)
        {
            BinaryFormatter bFormatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            // 把对象序列化转化为byte[]数组
            bFormatter.Serialize(stream, str);
            byte[] ObjectToByte = stream.ToArray();

            // 创建MemoryStream流存放压缩后的byte[]数组
            MemoryStream stream2 = new MemoryStream();
            GZipStream gZipStream = new GZipStream(stream2, CompressionMode.Compress);
            // 把对象字节数组写入压缩流中
            gZipStream.Write(ObjectToByte, 0, ObjectToByte.Length);
            // Close must run before ToArray so that GZip's final block and trailer reach stream2.
            // A MemoryStream still allows ToArray after it has been closed.
            gZipStream.Flush();                                             // 将流中的数据全部压缩
            gZipStream.Close();                                             // 关闭并释放对象
            return stream2.ToArray();                                       // 把压缩后的流返回并保存到数据库
        }

        /// <summary>
        /// 解压缩
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] Decompress(byte[] data)
        {
            byte[] retval = null;
            MemoryStream inStream = new MemoryStream();
            inStream.Write(data, 0, data.Length);
            inStream.Position = 0;

            GZipStream gzStream = new GZipStream(inStream, CompressionMode.Decompress, true);
            byte[] tempBytes = new byte[1024];

            MemoryStream outStream = new MemoryStream();
            // Reads in 1024-byte chunks until Read returns 0. For example, 2500 inflated bytes may
            // come back as 1024, 1024 and 452 bytes, followed by 0.
            int retCount = gzStream.Read(tempBytes, 0, tempBytes.Length);
            while (retCount > 0)
            {
                outStream.Write(tempBytes, 0, retCount);
                retCount = gzStream.Read(tempBytes, 0, tempBytes.Length);
            }
            gzStream.Close();
            gzStream.Dispose();
            inStream.Close();
            inStream.Dispose();
            retval = outStream.ToArray();
            outStream.Close();
            outStream.Dispose();
            return retval;
        }

        /// <summary>
        /// 反压缩
        /// </summary>
        /// <param name="binaryData"></param>
        /// <returns></returns>
        public static DataSet RetrieveDataSetDecompress(byte[] binaryData)
        {
            MemoryStream ms = new MemoryStream(Decompress(binaryData));
            IFormatter bf = new BinaryFormatter();
            bf.Binder = new StringOnlyBinder();
            object obj = bf.Deserialize(ms);
            // A stored text of "null" means no DataSet, so the method returns null before any JSON
            // parsing.
            if (obj.ToString() == "null") { return null; }
            // Any other deserialized object's text is parsed by Json.NET as a JSON DataSet.
            return JsonConvert.DeserializeObject<DataSet>(obj.ToString());
        }

        /// <summary>
        /// 计算字符长度 2
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int StringCount(string str)
        {
            // The range U+4E00 to U+9FA5 covers the common CJK unified ideographs, and each char
            // in it adds one extra to the count.
            string pat = @"[\u4e00-\u9fa5]";
            int num = 0;
            for (int i = 0; i < str.Length; i++)
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(str[i].ToString(), pat))
                {
                    num += 1;
                }
            }
            // Every char counts once and each matching char counts once more, so "ab中文" gives 4 +
            // 2 = 6.
            return str.Length + num;
        }
    }
}
