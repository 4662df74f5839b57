/*
 * Tests the redirect page end to end: RunningSite starts the app once per test class through
 * xUnit's class fixture, and each test reads the Location header of a 302. Expected values show
 * the site and item URL joined and encoded into the viewer's url parameter. A metaurl for the
 * list's display form is added only in the cases that name a known list and a nonzero item id.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using Xunit;

namespace EvtaDex.SharePoint.Portal.Tests
{
    // Runs the README's start command, waits until the page answers, and ends the whole process tree at the end.
    public sealed class RunningSite : IDisposable
    {
        /// <summary>
        /// Auto-redirect is off so the 302 and its Location can be read instead of followed.
        /// </summary>
        public readonly HttpClient Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false })
        {
            BaseAddress = new Uri("http://127.0.0.1:8080/METAViewer/METARedirect.aspx"),
            Timeout = TimeSpan.FromMinutes(2),
        };
        private readonly Process start;

        public RunningSite()
        {
            // Climbs four levels from the test output folder to the folder holding the start
            // script.
            string root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
            start = Process.Start(new ProcessStartInfo("bash", "start") { WorkingDirectory = root });
            // Polls once a second for up to three minutes, stopping early if the start process
            // exits.
            for (DateTime until = DateTime.Now.AddMinutes(3); DateTime.Now < until && !start.HasExited; Thread.Sleep(1000))
            {
                // A refused connection surfaces from .Result as AggregateException and just means
                // try again.
                try
                {
                    // 502 counts as not ready; any other status, even an error, ends the wait.
                    if (Client.GetAsync("").Result.StatusCode != HttpStatusCode.BadGateway) return;
                }
                catch (AggregateException)
                {
                }
            }
            // Kills the started tree before throwing, so a failed start leaves nothing running.
            Dispose();
            throw new TimeoutException("The page did not answer after the start command.");
        }

        public void Dispose()
        {
            // Kill(true) ends the whole process tree, not just bash.
            start.Kill(true);
            start.WaitForExit();
        }
    }

    public class METARedirectTests : IClassFixture<RunningSite>
    {
        private const string Viewer = "/ssp/admin/Content/metaviewer.aspx?url=";
        private const string TasksList = "6f1c2a9e-3b4d-4e5f-8a7b-1c2d3e4f5a6b";
        private readonly HttpClient client;

        public METARedirectTests(RunningSite site)
        {
            client = site.Client;
        }

        private string Location(string itemId, string itemUrl, string listId)
        {
            // RecurrenceId stays an unfilled token, and SiteUrl is fixed.
            var response = client.GetAsync("?ItemId=" + itemId + "&ItemUrl=" + itemUrl + "&ListId=" + listId
                + "&SiteUrl=http://intranet.test/sites/a&RecurrenceId={RecurrenceId}").Result;
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            return response.Headers.GetValues("Location").Single();
        }

        // The Documents list's display form is web-relative (no leading slash).
        [Theory]
        [InlineData("Tasks", TasksList)]
        [InlineData("Documents", "0d9e8c7b-6a5f-4e3d-9c2b-1a0f9e8d7c6b")]
        public void FullLinkRedirectsWithItemAndDisplayFormUrls(string list, string listId)
        {
            Assert.Equal(Viewer + "http%3a%2f%2fintranet.test%2fsites%2fa%2fLists%2f" + list + "%2f12_.000"
                + "&metaurl=http%3a%2f%2fintranet.test%2fsites%2fa%2fLists%2f" + list + "%2fDispForm.aspx%3fID%3d12",
                Location("12", "/Lists/" + list + "/12_.000", listId));
        }

        [Theory]
        [InlineData("{ItemId}", "/Lists/Tasks/12_.000")]
        [InlineData("12", "{ItemUrl}")]
        public void UnfilledTokensSendTheSiteAlone(string itemId, string itemUrl)
        {
            // Either token left unfilled sends the site URL alone.
            Assert.Equal(Viewer + "http%3a%2f%2fintranet.test%2fsites%2fa", Location(itemId, itemUrl, TasksList));
        }

        [Theory]
        [InlineData("12", "nope")]
        [InlineData("12", "11111111-2222-3333-4444-555555555555")]
        [InlineData("0", TasksList)]
        public void NoListOrNoItemIdSendsNoMetaUrl(string itemId, string listId)
        {
            // An unparsable list id, an unknown list id or ItemId 0 each keep the item URL but
            // drop metaurl.
            Assert.Equal(Viewer + "http%3a%2f%2fintranet.test%2fsites%2fa%2fLists%2fTasks%2f12_.000",
                Location(itemId, "/Lists/Tasks/12_.000", listId));
        }
    }
}
