/*
 * Checks the settings page and its sections over HTTP as a registered user: the shell page names
 * which section to load, each section is fetched from /Account/LoadSettings, and values saved
 * through AppFactory.SaveSettingsAsync must show up both in the reloaded sections and on the
 * profile page. Rejected values are checked by reading the errorMessage from the URL the save
 * response ended at and passing it back to the section loader.
 */
using System.Net;
using System.Text.RegularExpressions;
using System.Web;

namespace DormBuddy.Tests
{
    public class SettingsTests : IClassFixture<AppFactory>
    {
        /// <summary>
        /// Shared by every test in the class, so each test registers its own user.
        /// </summary>
        private readonly AppFactory factory;

        public SettingsTests(AppFactory factory) => this.factory = factory;

        [Fact]
        public async Task SettingsPageNamesItsFirstSectionAndUnknownSectionsAreNotFound()
        {
            var (client, _) = await factory.RegisterAsync();
            var html = await client.GetStringAsync("/Account/Settings?page=ProfileSettings");
            // The named section is handed to the page script as the one to load first.
            Assert.Contains("var initialPage = 'ProfileSettings'", html);
            // only the fallback for no page loads General Settings, so no second load races the named one
            Assert.Single(Regex.Matches(html, @"loadSettings\('GeneralSettings'\);"));
            Assert.Contains("url: '/Account/LoadSettings'", html);
            // An unknown section name gives 404 rather than an empty section.
            Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync("/Account/LoadSettings?settingsPage=Nothing")).StatusCode);
        }

        [Fact]
        public async Task EachSectionIsStoredAndShowsAgainAndOnTheProfile()
        {
            var (client, _) = await factory.RegisterAsync();
            // The Guid keeps this address distinct from any other user's email in the shared
            // fixture.
            var email = $"ada-{Guid.NewGuid():N}@example.test";

            var saved = await AppFactory.SaveSettingsAsync(client, "GeneralSettings", new() { ["TimeZone"] = "Asia/Tokyo", ["Preferred_Language"] = "Esperanto" });
            // The save ends on the settings page for the same section, as the final request URI
            // shows.
            Assert.Equal("/Account/Settings?page=GeneralSettings", saved.RequestMessage!.RequestUri!.PathAndQuery);
            await AppFactory.SaveSettingsAsync(client, "AccountSettings", new() { ["FirstName"] = "Ada", ["LastName"] = "Lovelace", ["Email"] = email });
            await AppFactory.SaveSettingsAsync(client, "PrivacySettings", new() { ["ProfileVisibleToPublic"] = "false" });
            await AppFactory.SaveSettingsAsync(client, "ProfileSettings", new()
            {
                ["Bio"] = "Counting engines",
                ["DateOfBirth"] = "1990-05-17",
                ["JobTitle"] = "Analyst",
                ["FacebookUrl"] = "https://facebook.example/ada",
            });

            var general = await client.GetStringAsync("/Account/LoadSettings?settingsPage=GeneralSettings");
            Assert.Contains("selected=\"selected\" value=\"Asia/Tokyo\"", general);
            Assert.Contains("value=\"Esperanto\"", general);
            var account = await client.GetStringAsync("/Account/LoadSettings?settingsPage=AccountSettings");
            Assert.Contains("value=\"Lovelace\"", account);
            Assert.Contains($"value=\"{email}\"", account);
            // With public visibility off, the privacy section has no checked box.
            Assert.DoesNotContain("checked", await client.GetStringAsync("/Account/LoadSettings?settingsPage=PrivacySettings"));
            var profileSettings = await client.GetStringAsync("/Account/LoadSettings?settingsPage=ProfileSettings");
            Assert.Contains("Counting engines</textarea>", profileSettings);
            Assert.Contains("value=\"1990-05-17\"", profileSettings);

            var profile = await client.GetStringAsync("/Account/Profile");
            // The profile must reflect every section: the full name and email from account
            // settings, the language, "Private" from privacy, the profile fields, and the Facebook
            // URL rendered as a link.
            foreach (var shown in new[] { "Ada Lovelace", email, "Esperanto", "Private", "Analyst", "1990-05-17", "<a href=\"https://facebook.example/ada\"" })
                Assert.Contains(shown, profile);
        }

        [Theory]
        [InlineData("GeneralSettings", "TimeZone", "Mars/Olympus_Mons", "Unknown time zone: Mars/Olympus_Mons", "selected=\"selected\" value=\"UTC\"")]
        [InlineData("AccountSettings", "Email", "not-an-email", "Email &#x27;not-an-email&#x27; is invalid.", "@example.test\"")]
        public async Task RejectedValueComesBackWithItsMessage(string page, string field, string value, string message, string kept)
        {
            var (client, _) = await factory.RegisterAsync();

            var response = await AppFactory.SaveSettingsAsync(client, page, new() { [field] = value });

            // The error comes back in the query string of the URL the save ended at, so it is
            // parsed out to be replayed to the loader.
            var query = HttpUtility.ParseQueryString(response.RequestMessage!.RequestUri!.Query);
            Assert.Equal(page, query["page"]);
            // The errorMessage is escaped again because ParseQueryString decoded it.
            var section = await client.GetStringAsync($"/Account/LoadSettings?settingsPage={page}&errorMessage={Uri.EscapeDataString(query["errorMessage"]!)}");
            Assert.Contains(message, section);
            Assert.Contains(kept, section);
        }
    }
}
