using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;

namespace DormBuddy.Tests
{
    // The real program on its own SQLite file.
    public class AppFactory : WebApplicationFactory<Program>
    {
        public const string Password = "Passw0rd!";
        private readonly string dbPath = Path.Combine(Path.GetTempPath(), $"dormbuddy-test-{Guid.NewGuid():N}.db");

        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            builder.UseSetting("ConnectionStrings:DefaultConnection", $"Data Source={dbPath}");
        }

        // Registers a new user through the Identity UI page; the client keeps the sign-in cookie.
        public async Task<(HttpClient Client, string UserName)> RegisterAsync(string name = "user")
        {
            var client = CreateClient();
            var userName = $"{name}-{Guid.NewGuid():N}@example.test";
            var response = await PostFormAsync(client, "/Identity/Account/Register", new Dictionary<string, string>
            {
                ["Input.Email"] = userName,
                ["Input.Password"] = Password,
                ["Input.ConfirmPassword"] = Password,
            });
            // a new user lands on the Dashboard, signed in
            Assert.Contains("<title>Dashboard - DormBuddy</title>", await response.Content.ReadAsStringAsync());
            return (client, userName);
        }

        // Opens a page as a browser would, then posts a form with that page's antiforgery token.
        public static async Task<HttpResponseMessage> PostFormAsync(HttpClient client, string pageUrl, IEnumerable<KeyValuePair<string, string>> fields, string? postUrl = null)
        {
            var html = await client.GetStringAsync(pageUrl);
            var token = Regex.Match(html, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
            return await client.PostAsync(postUrl ?? pageUrl, new FormUrlEncodedContent(fields.Append(KeyValuePair.Create("__RequestVerificationToken", token))));
        }

        // Saves a settings section through the form that LoadSettings gives.
        public static Task<HttpResponseMessage> SaveSettingsAsync(HttpClient client, string page, Dictionary<string, string> fields)
        {
            return PostFormAsync(client, "/Account/LoadSettings?settingsPage=" + page, fields, "/Account/Save" + page);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            SqliteConnection.ClearAllPools();
            File.Delete(dbPath);
        }
    }
}
