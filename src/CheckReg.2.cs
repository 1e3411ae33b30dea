/*
 * Decides whether the host of the current web request is licensed. The IsReg overloads let local
 * hosts through. Otherwise they pass a registration code to CheckCode, either the one given or the
 * one read from the RegKey app setting. CheckCode decrypts that code into a SecurityRegCode and
 * checks its expiry and domain list against the host. IsRegSystemRedirect combines that result
 * with the request path.
 */
using System;
using System.Linq;
using System.Web.Script.Serialization;
using Calsarex.Framework;

namespace Calsarex.Authorize
{
    public class CheckReg
    {
        public const string SecurityKey = "REPLACE_WITH_SECURITY_KEY";
        /// <summary>
        /// 是否授权
        /// </summary>
        public static bool IsReg(string code)
        {
            string host = System.Web.HttpContext.Current.Request.Url.Host.ToStr().ToLower();
            if (code.Trim() == "")
                return false;
            // These are substring tests, so any host containing one of these fragments passes
            // without decrypting the code; an empty code is rejected before this.
            if (host.Contains("localhost") || host.Contains("127.0.0.1") || host.Contains(".vendor-site.example")
                || host.Contains(".partner-site.example") || host.Contains(".chinaw3.com")
                || host.Contains(".my3w.com"))
            {
                return true;
            }
            return CheckCode(code);

        }
        public static bool IsReg()
        {
            string host = System.Web.HttpContext.Current.Request.Url.Host.ToStr().ToLower();
            // Only the two local hosts skip the check here, a shorter list than the overload
            // above.
            if (host.Contains("localhost") || host.Contains("127.0.0.1"))
            {
                return true;
            }
            else
            {
                string code = AppSettingUtil.GetString("RegKey").ToStr();
                return CheckCode(code);
            }
        }
        protected static bool CheckCode(string code)
        {
            try
            {
                string host = System.Web.HttpContext.Current.Request.Url.Host.ToStr().ToLower();
                // All spaces and any leading or trailing semicolons are stripped before JSON
                // parsing; a failure in decryption or parsing reaches the catch and yields false.
                code = TripleDESUtil.Decrypt(SecurityKey, code).Replace(" ", "").Trim(new char[] { ';' });
                var js = new JavaScriptSerializer();
                SecurityRegCode securityCode = js.Deserialize<SecurityRegCode>(code);
                if (securityCode == null)
                    return false;
                // Expiry applies only when IsTimeLimit is set, and a limit equal to the current
                // time already counts as expired.
                if (securityCode.IsTimeLimit && securityCode.LimitTime.ToDateTime() <= DateTime.Now)
                    return false;
                string[] webCodes = securityCode.Domain.Split(';').Select(p => p.ToLower().Trim()).Where(p => p.IsNotEmpty()).ToArray();
                if (webCodes.Contains(host))
                    return true;
                webCodes = webCodes.Select(p => p.StartsWith("www.") ? p : "www." + p).ToArray();
                if (webCodes.Contains(host))
                    return true;
            }
            catch
            {
                return false;
            }
            return false;
        }


        public static bool IsRegRedirect()
        {
            return IsReg();
        }
        public static bool IsRegSystemRedirect()
        {
            bool isReg = IsReg();
            string rawUrl = System.Web.HttpContext.Current.Request.RawUrl.ToLower().Replace("\\", "/");
            bool isSystem = rawUrl.Contains("/" + AppSettingUtil.AppSettings["SystemPath"].ToStr().ToLower());
            // True only for an unregistered request whose raw URL, with backslashes made slashes,
            // contains "/" plus the SystemPath setting.
            if (!isReg && isSystem)
            {
                return true;
            }
            else
                return false;

        }
        public static string CheckCode()
        {
            return "calsarex_ezEIP";
        }
        public CheckReg()
        {
        }
    }

    public class SecurityRegCode
    {
        public string Domain
        {
            get;
            set;
        }
        public bool IsTimeLimit
        {
            get;
            set;
        }
        public string LimitTime
        {
            get;
            set;
        }
    }
}
