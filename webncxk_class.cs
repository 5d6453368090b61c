using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Helpers shared by the pages: the encryption whose results are compared with stored values
/// (Wy_user.Mac, Wy_admin.mm, Wy_rjzc.zcm), the server's machine code for the licence check, and
/// the hour and minute items of the clock-in time lists.
/// </summary>
public class webncxk_class
{
    //加密盐
    public static string salt = "wykq_salt_2012";
    //加密密钥
    public static string jmmy = "wykq_jmmy_key";

    /// <summary>
    /// Encrypts text with AES, key and IV derived from key and salt, so the same input always gives
    /// the same Base64 text.
    /// </summary>
    public static string Encrypt(string text, string salt, string key)
    {
        using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(key, Encoding.UTF8.GetBytes(salt)))
        using (Aes aes = Aes.Create())
        {
            aes.Key = kdf.GetBytes(32);
            aes.IV = kdf.GetBytes(16);
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (ICryptoTransform ct = aes.CreateEncryptor())
            {
                return Convert.ToBase64String(ct.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }

    /// <summary>
    /// 机器码：本机第一块非回环网卡的物理地址。
    /// </summary>
    public string LicheckTION()
    {
        return NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
            .Select(n => n.GetPhysicalAddress().ToString())
            .First(m => m.Trim('0') != string.Empty);
    }

    //上午的小时
    public List<string> sw()
    {
        return Enumerable.Range(0, 12).Select(h => h.ToString()).ToList();
    }

    //下午的小时
    public List<string> xw()
    {
        return Enumerable.Range(12, 12).Select(h => h.ToString()).ToList();
    }

    //分钟
    public List<string> fz()
    {
        return Enumerable.Range(0, 60).Select(m => m.ToString()).ToList();
    }
}
