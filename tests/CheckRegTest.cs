/*
 * Tests registration checks by running them in a hosted ASP.NET domain on simulated requests;
 * Site.Check returns flags for the code check, the keyless check and the redirect check, in that
 * order.
 */
using System;
using System.IO;
using System.Web.Hosting;
using Xunit;

namespace Calsarex.Authorize.Tests
{
    public class CheckRegTest
    {
        private const string Code = "not-a-valid-code";
        /// <summary>
        /// The application root is the parent of the test output folder.
        /// </summary>
        private static readonly Site site = (Site)ApplicationHost.CreateApplicationHost(typeof(Site), "/",
            Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..")));

        [Fact]
        public void IsRegWithCode()
        {
            Assert.False(site.Check("http://www.site.example/", Code)[0]);
            Assert.True(site.Check("http://localhost/", Code)[0]);
            Assert.False(site.Check("http://localhost/", " ")[0]);
        }

        [Fact]
        public void IsRegWithRegKey()
        {
            Assert.False(site.Check("http://www.site.example/", Code)[1]);
            Assert.True(site.Check("http://localhost/", Code)[1]);
        }

        [Fact]
        public void IsRegSystemRedirect()
        {
            // Redirect is expected only for an admin path on a non-local host.
            Assert.True(site.Check("http://www.site.example/admin/", Code)[2]);
            Assert.False(site.Check("http://www.site.example/", Code)[2]);
            Assert.False(site.Check("http://localhost/admin/", Code)[2]);
        }
    }
}
