/*
 * Checks the codec and text helpers in CommonString, BdHelperEncrypt and UnCodeTranCommon by round
 * trips and by fixed inputs with known answers. A compressed string must decompress to itself, a
 * compressed JSON table must come back as a DataSet, and a gzip stream holding anything other than
 * a string must be refused. Each test calls only static methods, so the tests share no state.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using BaiduHelperV2.Common;
using Xunit;

namespace BaiduHelperV2.Tests
{
    /// <summary>
    /// The wire format of the maker's services and the text helpers the login rests on.
    /// </summary>
    public class CommonTests
    {
        [Fact]
        public void CompressedStringComesBackWhole()
        {
            var json = "{\"userid\":7,\"bdaccount\":\"推广账户\"}";
            // The JSON includes Chinese text, so the round trip has to keep characters outside
            // ASCII unchanged.
            Assert.Equal(json, CommonString.ExtractString(CommonString.CompressString(json)));
        }

        [Fact]
        public void CompressedJsonDataSetIsRead()
        {
            var ds = CommonString.RetrieveDataSetDecompress(CommonString.CompressString("{\"Table\":[{\"KeyName\":\"鲜花\",\"SD1\":2.5}]}"));
            Assert.Equal("鲜花", ds.Tables["Table"].Rows[0]["KeyName"]);
            // A compressed "null" gives no DataSet at all, not an empty one.
            Assert.Null(CommonString.RetrieveDataSetDecompress(CommonString.CompressString("null")));
        }

        [Fact]
        public void ReplyHoldingAnythingButTextIsRefused()
        {
            var raw = new MemoryStream();
            using (var gzip = new GZipStream(raw, CompressionMode.Compress))
            {
                // The stream is a BinaryFormatter graph holding a Uri, gzipped as a reply would
                // be. ExtractString has to throw SerializationException instead of returning it.
                new BinaryFormatter().Serialize(gzip, new Uri("http://127.0.0.1/"));
            }
            Assert.Throws<SerializationException>(() => CommonString.ExtractString(raw.ToArray()));
        }

        [Fact]
        public void ChineseCharactersCountTwice()
        {
            // Four Chinese characters count 2 each and two ASCII letters count 1 each: 4 × 2 + 2 =
            // 10.
            Assert.Equal(10, CommonString.StringCount("鲜花ab速递"));
        }

        [Fact]
        public void DesTextComesBackAndBadTextPassesThrough()
        {
            var secret = BdHelperEncrypt.EncryptDES("demo_account");
            Assert.NotEqual("demo_account", secret);
            Assert.Equal("demo_account", BdHelperEncrypt.DecryptDES(secret));
            // Text that is not Base64 comes back unchanged instead of throwing.
            Assert.Equal("not base64!", BdHelperEncrypt.DecryptDES("not base64!"));
        }

        [Fact]
        public void SecurityQuestionIsDecoded()
        {
            Assert.Equal("你好", UnCodeTranCommon.UnCodeTran("\\u4f60\\u597d"));
        }
    }
}
