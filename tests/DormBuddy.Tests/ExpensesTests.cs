/*
 * Integration tests for groups and expenses, driven through forms and JSON the way a browser
 * would. GroupOfTwoAsync registers two users, names them, and puts them in one new group. It then
 * scrapes their user ids from the Expenses page, and later tests pass those ids as
 * AssignedUserIds. Group names carry a fresh GUID, so the regexes find only the group their own
 * test made.
 */
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace DormBuddy.Tests
{
    public class ExpensesTests : IClassFixture<AppFactory>
    {
        /// <summary>
        /// Expected on the Expenses page for a user in no group.
        /// </summary>
        private const string NotInGroup = "You are not part of any group.";
        private readonly AppFactory factory;

        public ExpensesTests(AppFactory factory) => this.factory = factory;

        /// <summary>
        /// Posts a form from the Groups index page to the given Groups action.
        /// </summary>
        private static Task<HttpResponseMessage> PostGroupsAsync(HttpClient client, string action, Dictionary<string, string> fields)
        {
            return AppFactory.PostFormAsync(client, "/Groups/Index", fields, "/Groups/" + action);
        }

        // Alice makes a group that Bob Builder joins; gives Alice's client and both user ids.
        private async Task<(HttpClient Alice, string AliceId, string BobId)> GroupOfTwoAsync()
        {
            var (alice, _) = await factory.RegisterAsync("alice");
            var (bob, bobName) = await factory.RegisterAsync("bob");
            // The first user gets a new unique email, taking the SetEmailAsync path; the second
            // keeps the name as email, so only names change. These full names are what IdOf
            // matches later.
            await AppFactory.SaveSettingsAsync(alice, "AccountSettings", new() { ["FirstName"] = "Alice", ["LastName"] = "Able", ["Email"] = $"a-{Guid.NewGuid():N}@example.test" });
            await AppFactory.SaveSettingsAsync(bob, "AccountSettings", new() { ["FirstName"] = "Bob", ["LastName"] = "Builder", ["Email"] = bobName });
            var groupName = $"Room {Guid.NewGuid():N}";

            await PostGroupsAsync(alice, "Create", new() { ["name"] = groupName });
            var groups = await bob.GetStringAsync("/Groups/Index");
            // The group's id is read from the hidden groupId field of the Join form that follows
            // the group's name on the second user's Groups page.
            var groupId = Regex.Match(groups, $@"{groupName}</strong>[^<]*<form[^>]*>\s*<input type=""hidden"" name=""groupId"" value=""(\d+)""").Groups[1].Value;
            await PostGroupsAsync(bob, "Join", new() { ["groupId"] = groupId });

            var page = await alice.GetStringAsync("/Expenses/Index");
            // User ids come from the Expenses page's checkbox labels, which list the members of
            // the creator's groups.
            string IdOf(string fullName) => Regex.Match(page, $@"for=""user_([^""]+)"">{fullName}</label>").Groups[1].Value;
            return (alice, IdOf("Alice Able"), IdOf("Bob Builder"));
        }

        private static Task<HttpResponseMessage> AddExpenseAsync(HttpClient client, string name, string amount, params string[] sharedWith)
        {
            var fields = new Dictionary<string, string> { ["ExpenseName"] = name, ["Amount"] = amount, ["Date"] = "2026-12-14T18:30:00" };
            // Each shared id becomes its own AssignedUserIds field, and the repeated keys bind to
            // the list; the date value is fixed so it binds the same on every run.
            return AppFactory.PostFormAsync(client, "/Expenses/Index", fields.Concat(sharedWith.Select(id => KeyValuePair.Create("AssignedUserIds", id))), "/Expenses/AddExpense");
        }

        private static async Task<JsonElement> StatsAsync(HttpClient client)
        {
            // Every stats reply must report success; only the figures are handed back.
            var json = await client.GetFromJsonAsync<JsonElement>("/Expenses/GetExpenseStats");
            Assert.True(json.GetProperty("success").GetBoolean());
            return json.GetProperty("stats");
        }

        [Fact]
        public async Task CreatedAndJoinedGroupOffersTheMateInSharedWith()
        {
            var (loner, _) = await factory.RegisterAsync("loner");
            Assert.Contains(NotInGroup, await loner.GetStringAsync("/Expenses/Index"));
            // A name of one space is refused as whitespace.
            var refused = await PostGroupsAsync(loner, "Create", new() { ["name"] = " " });
            Assert.Contains("A group needs a name.", await refused.Content.ReadAsStringAsync());

            var (alice, aliceId, bobId) = await GroupOfTwoAsync();

            Assert.NotEmpty(aliceId);
            Assert.NotEmpty(bobId);
            Assert.DoesNotContain(NotInGroup, await alice.GetStringAsync("/Expenses/Index"));
        }

        [Fact]
        public async Task SharedExpenseIsListedWithItsTotals()
        {
            var (alice, aliceId, bobId) = await GroupOfTwoAsync();

            // 30.00 shared by both users gives a total of $30.00. Two distinct participants give
            // an average of $15.00. The unsplit share is 30.00 / 2 = $15.00 pending, in one active
            // split.
            var page = await (await AddExpenseAsync(alice, "Pizza", "30.00", aliceId, bobId)).Content.ReadAsStringAsync();

            Assert.Contains("Expense added.", page);
            Assert.Contains("<td>Pizza</td>", page);
            // Either order of the two names is accepted.
            Assert.Matches("<span>(Alice Able, Bob Builder|Bob Builder, Alice Able)</span>", page);
            Assert.Matches(@"\$30\.00</h3>\s*<p class=""stat-label"">Total Expenses", page);
            Assert.Matches(@"\$15\.00</h3>\s*<p class=""stat-label"">Average per Person", page);
            Assert.Matches(@"\$15\.00</h3>\s*<p class=""stat-label"">Pending Payments", page);
            Assert.Matches(@">1</h3>\s*<p class=""stat-label"">Active Splits", page);
        }

        [Fact]
        public async Task ExpenseWithoutNameOrAmountIsRefused()
        {
            var (client, _) = await factory.RegisterAsync();

            // A blank name and a zero amount are each refused, and nothing is saved.
            foreach (var (name, amount) in new[] { ("", "12.00"), ("Soap", "0") })
            {
                var page = await (await AddExpenseAsync(client, name, amount)).Content.ReadAsStringAsync();
                Assert.Contains("An expense needs a name and an amount above 0.", page);
                Assert.Contains("No current expenses...", page);
            }
        }

        [Fact]
        public async Task ToggleChangesTheStatsAndDeleteRemovesTheExpense()
        {
            var (alice, aliceId, bobId) = await GroupOfTwoAsync();
            var page = await (await AddExpenseAsync(alice, "Rent", "900.00", aliceId, bobId)).Content.ReadAsStringAsync();
            // The expense id is read from the view's toggle button call.
            var expenseId = Regex.Match(page, @"toggleExpenseStatus\(this, (\d+)\)").Groups[1].Value;
            // 900.00 shared by two leaves 450.00 pending.
            Assert.Equal("$450.00", (await StatsAsync(alice)).GetProperty("pendingPayments").GetString());

            // as the view's script posts it
            var toggled = await alice.PostAsync("/Expenses/ToggleStatus", new FormUrlEncodedContent(new Dictionary<string, string> { ["expenseId"] = expenseId }));
            Assert.True((await toggled.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("success").GetBoolean());
            var stats = await StatsAsync(alice);
            Assert.Equal("$900.00", stats.GetProperty("totalExpenses").GetString());
            // Once toggled to split, the expense drops out of pending payments and active splits,
            // while the total still counts it.
            Assert.Equal("$0.00", stats.GetProperty("pendingPayments").GetString());
            Assert.Equal(0, stats.GetProperty("activeSplits").GetInt32());
            // Expense ids start at 1, so 0 finds nothing and the reply reports failure.
            var unknown = await alice.PostAsync("/Expenses/ToggleStatus", new FormUrlEncodedContent(new Dictionary<string, string> { ["expenseId"] = "0" }));
            Assert.False((await unknown.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("success").GetBoolean());

            var deleted = await AppFactory.PostFormAsync(alice, "/Expenses/Index", new Dictionary<string, string> { ["expenseId"] = expenseId }, "/Expenses/DeleteExpense");
            var after = await deleted.Content.ReadAsStringAsync();
            Assert.Contains("Expense deleted.", after);
            Assert.Contains("No current expenses...", after);
        }
    }
}
