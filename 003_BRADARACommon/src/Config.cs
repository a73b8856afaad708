/*
 * Holds fixed settings for the client: the application ID, encryption keys for service calls,
 * store page addresses, UI colours, the local cache folder and the text encoding.
 */
using System;

namespace BRADARA.Common
{
    using System.Drawing;
    using System.IO;
    using System.Text;

    public class Config
    {
        /// <summary>
        /// 应用程序ID
        /// </summary>
        public const int APP_ID = 104;

        public const string AES_KEY = "YOUR_AES_KEY";

        public const string API_AES_IV = "YOUR_API_AES_IV";
        public const string API_AES_KEY = "YOUR_API_AES_KEY";

        /// <summary>
        /// An RSA public key in the .NET XML key format, with Modulus and Exponent elements, as
        /// read by RSA.FromXmlString.
        /// </summary>
        public const string RSA_PUBLIC_KEY = "<RSAKeyValue><Modulus>6GqNlJPRma57sSHGKtn5DPdXnwMQXm4ScqJwX8L2bwPINeXC20rSKcnEnZVCIkh0Vrs9ymegIvSqJTwhLDs1AGxFtKfA4sYrMbW4OXUQt56akJBnbbEUlHN75UzeZJMdubZvBkG74ia0Wa5Sn32LTRLWJdfLvz6GszFhQncBReU=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        public const string RSA_PRIVATE_KEY = "";

        // For Taobao
        public const string TAOBAO_DOMAIN = @"http://www.taobao.com";
        public const string TAOBAO_LOGIN_URL_MINI = "https://login.taobao.com/member/login.jhtml?style=mini";
        public const string TAOBAO_SHOP_URL = @"http://store.taobao.com/shop/view_shop.htm";
        public const string TAOBAO_DESIGN_URL = @"http://siteadmin.taobao.com/design.htm";
        public const string TAOBAO_REFERER = "https://login.taobao.com/member/login.jhtml";
        public const string TAOBAO_MY_URL = @"https://my.taobao.com";

        /// <summary>
        /// Alpha 100 of 255 makes this a semi-transparent black.
        /// </summary>
        public static readonly Color ControlColor = Color.FromArgb(100, 0, 0, 0);
        public static readonly Color DisableColor = Color.FromArgb(199, 199, 199);
        public static readonly Color ForeColor = Color.FromArgb(102, 102, 102);
        /// <summary>
        /// Resolved once when the class is first used; Personal is the user's Documents folder, and
        /// the folder is not created here.
        /// </summary>
        public static readonly string ConfigFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "dataCache");
        /// <summary>
        /// Not readonly, so any code can swap the encoding for every caller.
        /// </summary>
        public static Encoding Encoding = Encoding.UTF8;

        /// <summary>
        /// 当前登录用户：登录成功后由调用方设置
        /// </summary>
        public static Models.User LoginedUser;

        public static Models.User GetLoginedUser()
        {
            return LoginedUser;
        }

        /// <summary>
        /// 当前登录用户的令牌，未登录时为null
        /// </summary>
        public static string Token
        {
            get { return LoginedUser?.Token; }
        }
    }
}
