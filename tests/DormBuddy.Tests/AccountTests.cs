namespace DormBuddy.Tests
{
    public class AccountTests : IClassFixture<AppFactory>
    {
        private readonly AppFactory factory;

        public AccountTests(AppFactory factory) => this.factory = factory;

        [Fact]
        public async Task RegisteredUserGetsDashboardAndAnonymousIsSentToLogin()
        {
            var (client, userName) = await factory.RegisterAsync();
            var html = await client.GetStringAsync("/Account/Dashboard");
            Assert.Contains(userName, html);
            foreach (var link in new[] { "/Account/Profile", "/Expenses/Index", "/Groups/Index", "/Account/Settings" })
                Assert.Contains($"href=\"{link}\"", html);

            var anonymous = await factory.CreateClient().GetAsync("/Account/Dashboard");
            Assert.Equal("/Identity/Account/Login", anonymous.RequestMessage!.RequestUri!.AbsolutePath);
        }
    }
}
