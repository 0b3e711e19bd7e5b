/*
 * Drives the profile pages over HTTP as two freshly registered users, each with its own client,
 * and checks the rendered HTML for friend, privacy, posting and blocking behaviour. The helpers
 * build the profile and /imgur action URLs with the user name escaped, and DecideAsync first loads
 * a profile and then posts to whatever form action that page renders, so the tests follow the same
 * links a browser would. Each test depends on the order of its requests, because every action
 * changes server state that the next page load must show.
 */
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;

namespace DormBuddy.Tests
{
    public class ProfileTests : IClassFixture<AppFactory>
    {
        /// <summary>
        /// Text shown on a profile when either side has blocked the other; it is matched verbatim,
        /// so it must stay identical to the page's wording.
        /// </summary>
        private const string NotAllowed = "Your are not allowed to view this page!";
        /// <summary>
        /// One instance is shared by every test in the class through IClassFixture, so data from
        /// one test can still exist when the next runs; the tests always use the names
        /// RegisterAsync returns, not the prefixes they pass.
        /// </summary>
        private readonly AppFactory factory;

        public ProfileTests(AppFactory factory) => this.factory = factory;

        private static Task<string> ProfileAsync(HttpClient client, string userName)
        {
            // Escaping keeps names with reserved characters intact in the query string, and
            // GetStringAsync throws on a non-success status, so a missing profile fails the test
            // at this call.
            return client.GetStringAsync("/Account/Profile?username=" + Uri.EscapeDataString(userName));
        }

        private static Task<HttpResponseMessage> ActAsync(HttpClient client, string action, string userName)
        {
            // Returns the raw response so callers can either ignore it or read the page the action
            // returns.
            return client.GetAsync($"/imgur/{action}?username=" + Uri.EscapeDataString(userName));
        }

        // Submits the Profile page's form for this decision, as the browser does (that form has no token).
        private static async Task<string> DecideAsync(HttpClient client, string userName, string decision)
        {
            var html = await ProfileAsync(client, userName);
            // Captures the whole action attribute of the first form whose URL contains the given
            // decision; an empty capture means the page offered no such form, and the assert turns
            // that into a failure.
            var action = Regex.Match(html, $"<form action=\"([^\"]*decision={decision}[^\"]*)\"").Groups[1].Value;
            Assert.NotEmpty(action);
            // The captured attribute is HTML-encoded (for example &amp; between query parameters),
            // so it is decoded before posting; the body is empty because the decision is carried
            // in the URL.
            var response = await client.PostAsync(WebUtility.HtmlDecode(action), new FormUrlEncodedContent(new Dictionary<string, string>()));
            return await response.Content.ReadAsStringAsync();
        }

        [Fact]
        public async Task ShowsOwnProfileAndAnothers()
        {
            var (alice, aliceName) = await factory.RegisterAsync("alice");
            var (bob, bobName) = await factory.RegisterAsync("bob");

            var own = await alice.GetStringAsync("/Account/Profile");
            Assert.Contains("@" + aliceName, own);
            Assert.Contains("Settings?page=ProfileSettings", own);
            Assert.DoesNotContain("/imgur/AddFriend", own);
            // The \s+ lets the whitespace and line breaks between the status box and its label
            // vary without breaking the match.
            Assert.Matches(@"status-box online"">\s+Online", own);
            Assert.DoesNotContain("<td>Never</td>", own);

            var other = await ProfileAsync(alice, bobName);
            Assert.Contains("@" + bobName, other);
            Assert.Contains("/imgur/AddFriend?username=", other);
            Assert.Contains("Currently no friends!", other);
            // Logging bob out is what should flip his status box to offline in alice's view.
            await AppFactory.PostFormAsync(bob, "/Account/Dashboard", new Dictionary<string, string>(), "/Identity/Account/Logout");
            Assert.Matches(@"status-box offline"">\s+Offline", await ProfileAsync(alice, bobName));

            // Uses GetAsync rather than the string helper so the 404 can be asserted instead of
            // thrown.
            Assert.Equal(HttpStatusCode.NotFound, (await alice.GetAsync("/Account/Profile?username=nobody")).StatusCode);
        }

        [Fact]
        public async Task AcceptedRequestMakesFriendsOnBothSidesUntilUnfriended()
        {
            var (alice, aliceName) = await factory.RegisterAsync("alice");
            var (bob, bobName) = await factory.RegisterAsync("bob");

            await ActAsync(alice, "AddFriend", bobName);
            // Once a request is sent, the sender's view of the recipient offers a cancel form
            // instead of the add link.
            Assert.Contains("decision=cancel", await ProfileAsync(alice, bobName));

            // The page returned by bob's accept is already alice's updated profile, listing bob
            // among her friends.
            var bobSees = await DecideAsync(bob, aliceName, "accept");
            Assert.Contains("/imgur/RemoveFriend", bobSees);
            Assert.Contains($"data-username=\"{bobName}\"", bobSees);
            var aliceSees = await ProfileAsync(alice, bobName);
            Assert.Contains("/imgur/RemoveFriend", aliceSees);
            Assert.Contains("Friends (1)", aliceSees);
            Assert.Contains($"data-username=\"{aliceName}\"", aliceSees);

            // Removing from one side is enough: both profiles return to the add-friend state.
            await ActAsync(alice, "RemoveFriend", bobName);
            Assert.Contains("/imgur/AddFriend", await ProfileAsync(bob, aliceName));
            Assert.Contains("Currently no friends!", await ProfileAsync(alice, bobName));
        }

        [Theory]
        [InlineData("deny")]
        [InlineData("cancel")]
        public async Task DeniedOrCancelledRequestIsDropped(string decision)
        {
            var (alice, aliceName) = await factory.RegisterAsync("alice");
            var (bob, bobName) = await factory.RegisterAsync("bob");
            await ActAsync(alice, "AddFriend", bobName);

            // A deny is made by the recipient on the sender's profile and a cancel by the sender
            // on the recipient's profile, matching where each decision's form is offered.
            var page = decision == "deny" ? await DecideAsync(bob, aliceName, decision) : await DecideAsync(alice, bobName, decision);

            Assert.Contains("/imgur/AddFriend", page);
            Assert.Contains("/imgur/AddFriend", await ProfileAsync(alice, bobName));
            Assert.Contains("/imgur/AddFriend", await ProfileAsync(bob, aliceName));
        }

        [Fact]
        public async Task PrivateProfileIsHiddenFromOthersOnly()
        {
            var (alice, aliceName) = await factory.RegisterAsync("alice");
            var (bob, _) = await factory.RegisterAsync("bob");
            await AppFactory.SaveSettingsAsync(alice, "PrivacySettings", new() { ["ProfileVisibleToPublic"] = "false" });

            // Other users get the private notice while alice still sees her full profile tabs.
            Assert.Contains("Profile is set to not be visible to the public!", await ProfileAsync(bob, aliceName));
            Assert.Contains("id=\"profileTabs\"", await alice.GetStringAsync("/Account/Profile"));
        }

        [Fact]
        public async Task PostAndReplyShowInTheViewersTimeZone()
        {
            var (alice, _) = await factory.RegisterAsync("alice");
            var (bob, bobName) = await factory.RegisterAsync("bob");
            // Bob loads the page that is inspected, so his time zone is the one the timestamps
            // must be shown in.
            await AppFactory.SaveSettingsAsync(bob, "GeneralSettings", new() { ["TimeZone"] = "Asia/Tokyo" });
            var profileUrl = "/Account/Profile?username=" + Uri.EscapeDataString(bobName);
            // Reply_Id of -1 makes a top-level post and a post id makes a reply to it;
            // targetUsername ties every post to bob's profile.
            Task<HttpResponseMessage> PostAsync(HttpClient client, string message, string replyId) => AppFactory.PostFormAsync(
                client, profileUrl, new Dictionary<string, string> { ["message"] = message, ["Reply_Id"] = replyId, ["targetUsername"] = bobName }, "/imgur/ProfilePostArea");

            // Before and after bracket all posts, and "g" shows only minutes, so either bound may
            // be the shown time: 05:59:59 UTC before shows as 2:59 PM in Tokyo and 06:00:01 UTC
            // after as 3:00 PM.
            var before = DateTime.UtcNow;
            await PostAsync(alice, "Hello from Alice", "-1");
            // A whitespace-only message, which the single-post assert below expects to create no
            // post.
            await PostAsync(alice, " ", "-1");
            var postId = Regex.Match(await bob.GetStringAsync(profileUrl), "data-post-id=\"(\\d+)\"").Groups[1].Value;
            var page = await (await PostAsync(bob, "Hi Alice", postId)).Content.ReadAsStringAsync();
            var after = DateTime.UtcNow;

            // Exactly one post proves the blank message was dropped.
            Assert.Single(Regex.Matches(page, "data-post-id="));
            // The reply must sit inside the replies container for that post id, titled with bob's
            // name; the name is regex-escaped because it is interpolated into a pattern.
            Assert.Matches($"<div class=\"replies mt-3\" id=\"replies-for-{postId}\">\\s*<div class=\"card mb-2 ms-3\">\\s*<div class=\"card-body\">\\s*<h6 class=\"card-title\">{Regex.Escape(bobName)}</h6>\\s*<p class=\"card-text\">Hi Alice</p>", page);
            var tokyo = TimeZoneInfo.FindSystemTimeZoneById("Asia/Tokyo");
            var shown = new[] { before, after }.Select(t => TimeZoneInfo.ConvertTimeFromUtc(t, tokyo).ToString("g", new CultureInfo("en-US")));
            // Decoding lets the plain formatted times match even if the page encodes characters
            // inside them.
            var text = WebUtility.HtmlDecode(page);
            // Passes when one bound's string appears as both the Posted and the Replied time.
            Assert.Contains(shown, t => text.Contains("Posted " + t) && text.Contains("Replied " + t));
        }

        [Fact]
        public async Task BlockHidesBothSidesUntilUnblocked()
        {
            var (alice, aliceName) = await factory.RegisterAsync("alice");
            var (bob, bobName) = await factory.RegisterAsync("bob");
            // A pending request exists before the block, so the checks below also show that
            // blocking leaves bob no decision form.
            await ActAsync(alice, "AddFriend", bobName);

            // The page returned by the block action is alice's view of bob, with the unblock link
            // and the not-allowed notice.
            var aliceSees = await (await ActAsync(alice, "BlockUser", bobName)).Content.ReadAsStringAsync();
            Assert.Contains("/imgur/UnblockUser", aliceSees);
            Assert.Contains(NotAllowed, aliceSees);
            var bobSees = await ProfileAsync(bob, aliceName);
            Assert.Contains(NotAllowed, bobSees);
            // Bob's view has no /imgur/ action link at all and no decision form, not even for the
            // pending request.
            Assert.DoesNotContain("/imgur/", bobSees);
            Assert.DoesNotContain("decision=", bobSees);

            // After unblocking, both sides show add-friend again, so the earlier pending request
            // is gone too.
            await ActAsync(alice, "UnblockUser", bobName);
            Assert.Contains("/imgur/AddFriend", await ProfileAsync(alice, bobName));
            Assert.Contains("/imgur/AddFriend", await ProfileAsync(bob, aliceName));
        }
    }
}
