/*
 * Checks whether a host answers a single ICMP echo sent with the Don't Fragment flag and a
 * one-second timeout, returning true only for a Success reply.
 */
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace BRADARA.Common.Libs
{
    public class NetUtils
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Ping(string hostNameOrAddress)
        {
            Ping ping = new Ping();//创建Ping对象  
            PingOptions options = new PingOptions();
            options.DontFragment = true;//Internet 协议 (IP) 数据包中一个标志，该标志指示不应对数据进行分段   

            string pingstring = "http://" + "baidu.com";//待Ping的字符串  
            byte[] buf = Encoding.ASCII.GetBytes(pingstring);  //以ASCII字符串数据创建数据报，并转为字节流缓冲区   
            int timeout = 1000;    //选择较短的超时值可以轻松地处理丢失的数据报   

            // Send throws PingException for a host name that cannot be resolved, and that
            // exception propagates to the caller instead of producing false.
            PingReply reply = ping.Send(hostNameOrAddress, timeout, buf, options); //发送Ping  

            if (reply.Status == IPStatus.Success)   //成功收到回应   
                  return true;
            return false;  //未成功收到回应   
        }
    }
}
