/*
 * Integration check of the signed-in round trip: a freshly registered user sees the dashboard and
 * its links, logs out, is sent to the login page, and logs back in.
 */
namespace DormBuddy.Tests
{
    public class AccountTests : IClassFixture<AppFactory>
    {
        private readonly AppFactory factory;

        public AccountTests(AppFactory factory) => this.factory = factory;

        [Fact]
        public async Task RegisteredUserGetsDashboardSignsOutAndSignsInAgain()
        {
            var (client, userName) = await factory.RegisterAsync();
            var html = await client.GetStringAsync("/Account/Dashboard");
            Assert.Contains(userName, html);
            // Each main page must be linked from the dashboard.
            foreach (var link in new[] { "/Account/Profile", "/Expenses/Index", "/Groups/Index", "/Account/Settings" })
                Assert.Contains($"href=\"{link}\"", html);

            // the layout's Log out form
            var signedOut = await AppFactory.PostFormAsync(client, "/Account/Dashboard", new Dictionary<string, string>(), "/Identity/Account/Logout?returnUrl=%2F");
            // Logout redirects to "/", which routes to Account/Dashboard and then, now
            // unauthenticated, on to the login page.
            Assert.Equal("/Identity/Account/Login", signedOut.RequestMessage!.RequestUri!.AbsolutePath);
            Assert.Equal("/Identity/Account/Login", (await client.GetAsync("/Account/Dashboard")).RequestMessage!.RequestUri!.AbsolutePath);

            // The user name serves as the login email.
            var signedIn = await AppFactory.PostFormAsync(client, "/Identity/Account/Login", new Dictionary<string, string>
            {
                ["Input.Email"] = userName,
                ["Input.Password"] = AppFactory.Password,
            });
            Assert.Contains("<title>Dashboard - DormBuddy</title>", await signedIn.Content.ReadAsStringAsync());
        }
    }
}
