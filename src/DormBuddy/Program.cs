/*
 * Sets up SQLite-backed Identity, MVC and Razor Pages, hooks the auth cookie's sign-in and
 * sign-out events to SetOnlineAsync, creates the database if absent and runs the app.
 */
using System.Security.Claims;
using DormBuddy.Data;
using DormBuddy.Models;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddDbContext<ApplicationDbContext>(options =>
    options.UseSqlite(builder.Configuration.GetConnectionString("DefaultConnection")));
builder.Services.AddDefaultIdentity<ApplicationUser>(options =>
    {
        // Lets a newly registered user sign in without confirming the email first.
        options.SignIn.RequireConfirmedAccount = false;
        // Identity checks an email address only when it must be unique
        options.User.RequireUniqueEmail = true;
    })
    .AddEntityFrameworkStores<ApplicationDbContext>();
builder.Services.ConfigureApplicationCookie(options =>
{
    // On sign-in the user is in context.Principal, because HttpContext.User isn't set yet; on
    // sign-out HttpContext.User is still the departing user.
    options.Events.OnSigningIn = context => SetOnlineAsync(context.HttpContext, context.Principal, true);
    options.Events.OnSigningOut = context => SetOnlineAsync(context.HttpContext, context.HttpContext.User, false);
});
builder.Services.AddSingleton<TimeZoneService>();
builder.Services.AddControllersWithViews();
builder.Services.AddRazorPages();

var app = builder.Build();

using (var scope = app.Services.CreateScope())
{
    // Builds the schema from the model when no database exists; it applies no migrations.
    scope.ServiceProvider.GetRequiredService<ApplicationDbContext>().Database.EnsureCreated();
}

// money shows in dollars whatever the server's locale
app.UseRequestLocalization("en-US");
app.UseStaticFiles();
app.UseRouting();
app.UseAuthentication();
app.UseAuthorization();

// An empty path goes to Account/Dashboard.
app.MapControllerRoute(
    name: "default",
    pattern: "{controller=Account}/{action=Dashboard}/{id?}");
app.MapRazorPages();

app.Run();

// Keeps the user's online status and last sign-in (UTC) that the Profile page shows.
static async Task SetOnlineAsync(HttpContext httpContext, ClaimsPrincipal? principal, bool online)
{
    var userManager = httpContext.RequestServices.GetRequiredService<UserManager<ApplicationUser>>();
    // Unknown or missing users are skipped rather than updated.
    var user = principal == null ? null : await userManager.GetUserAsync(principal);
    if (user == null)
    {
        return;
    }
    user.IsOnline = online;
    if (online)
    {
        user.LastLogin = DateTime.UtcNow;
    }
    await userManager.UpdateAsync(user);
}
