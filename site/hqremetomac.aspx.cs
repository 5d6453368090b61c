/*
 * Looks up the MAC address of the requesting client with an ARP request and writes the result as
 * plain text. The reply is 0:, the IP and the dash-separated MAC, or fail: and a reason when no
 * MAC comes back or an exception is raised.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Runtime.InteropServices;

public class hqremetomac : System.Web.UI.Page
{
    protected HtmlForm form1;

    [DllImport("Iphlpapi.dll")]
    private static extern int SendARP(Int32 dest, Int32 host, ref Int64 mac, ref Int32 length);

    [DllImport("Ws2_32.dll")]
    private static extern Int32 inet_addr(string ip);

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            string ip = Request.UserHostAddress;

            Int32 ldest = inet_addr(ip.Trim()); //目的地的ip   

            Int64 macinfo = new Int64();

            Int32 len = 6;

            // len gives the MAC buffer size in bytes; failure is detected by macinfo staying zero,
            // not by the return value.
            SendARP(ldest, 0, ref macinfo, ref len);
    
            string mac_dest = macinfo.ToString("X");         

            if (mac_dest == "0")
            {
                if (ip == "127.0.0.1")
                {
                    Response.Write("fail:目标IP地址和本地IP地址一样，请更换目标IP再测试");
                }
                else
                {

                    Response.Write("fail:找不到目的机器" + ip + ".可能是防火墙或者对方没有打开远程开关");
                }
                return;
            }

            // The X format drops leading zeros, which belong to the last MAC byte, so the string
            // is padded back to 12 hex digits.
            while (mac_dest.Length < 12)
            {
                mac_dest = mac_dest.Insert(0, "0");
            }

            string temp = "";

            // The bytes sit reversed in the Int64's hex, so each even i prepends the next pair:
            // 665544332211 becomes 11-22-33-44-55-66, and only i = 10 adds no dash.
            for (int i = 0; i < 11; i++)
            {
                if (i % 2 == 0)
                {
                    if (i == 10)
                    {
                        temp = temp.Insert(0, mac_dest.Substring(i, 2));
                    }
                    else
                    {
                        temp = "-" + temp.Insert(0, mac_dest.Substring(i, 2));
                    }
                }
            }

            Response.Write("0:" + ip + ":" + temp);
        }

        catch (Exception ex)
        {
            Response.Write("fail:" + ex.Message);
        }

    }
}
