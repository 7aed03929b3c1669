/*
 * Hashes the UTF-8 bytes of a string with MD5 and returns the digest as 32 uppercase hex
 * characters, with the dashes that BitConverter puts between the pairs removed.
 */
using System.Security.Cryptography;
using System.Text;
namespace SingleNovel.common
{
    /// <summary>
    /// 使用MD5加密
    /// </summary>
    public class MD5Hash
    {
        public static string StrTOMD5(string str)
        {
            //创建MD5对象
            MD5 md5 = new MD5CryptoServiceProvider();

            //转换字节编码
            byte[] data = md5.ComputeHash(Encoding.UTF8.GetBytes(str));

            //返回MD5加密的字符串
            return System.BitConverter.ToString(data).Replace("-", "");
        }
    }
}
