using System.Globalization;

namespace BaiduHelperV2.Common
{
    public static class UnCodeTranCommon
    {
        /// <summary>
        /// Uncode编码转换成中文
        /// </summary>
        /// <param name="uncode">Uncode编码</param>
        /// <returns></returns>
        public static string UnCodeTran(string uncode)
        {
            string[] value = uncode.Replace("\\", "").Split(new char[] { 'u' });
            string newvalue = "";
            // When there is no 'u', the input comes back with only its backslashes removed.
            if (value.Length == 1)
            {
                newvalue = value[0];
            }
            else
            {
                for (int i = 1; i < value.Length; i++)
                {
                    newvalue += (char)int.Parse(value[i], NumberStyles.HexNumber); //利用强制类型转换将10进制数字转换为字符
                }

            }
            return newvalue;
        }
    }
}
