using System;
using System.IO;
using System.Web;

namespace Calsarex.Authorize.Tests
{
    public class Site : MarshalByRefObject
    {
        /// <summary>
        /// IsReg(code), IsReg() and IsRegSystemRedirect(), in this ASP.NET domain, on a request for url
        /// </summary>
        public bool[] Check(string url, string code)
        {
            HttpContext.Current = new HttpContext(new HttpRequest("", url, ""), new HttpResponse(new StringWriter()));
            return new[] { CheckReg.IsReg(code), CheckReg.IsReg(), CheckReg.IsRegSystemRedirect() };
        }
    }
}
