/*
 * Serves the signed-in user's dashboard, profile pages and settings. Profile gathers a user's
 * profile row, accepted friends, top-level posts with their replies, the viewer's friendship
 * status and a last-login time shifted into the viewer's time zone. Each settings partial posts to
 * its own Save action. That action binds only the partial's fields onto the tracked profile or
 * user, saves, and redirects back to Settings with the page name and any error. GetProfileAsync is
 * the one way profiles are read, and it creates a row the first time a user needs one, so every
 * page works for users who never saved settings.
 */
using DormBuddy.Data;
using DormBuddy.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace DormBuddy.Controllers
{
    [Authorize]
    public class AccountController : Controller
    {
        /// <summary>
        /// The only partial names LoadSettings will render; any other settingsPage gets 404, so the
        /// view path it builds stays among these four.
        /// </summary>
        private static readonly string[] SettingsPages = { "GeneralSettings", "AccountSettings", "PrivacySettings", "ProfileSettings" };

        private readonly ApplicationDbContext _context;
        private readonly UserManager<ApplicationUser> _userManager;
        private readonly SignInManager<ApplicationUser> _signInManager;
        private readonly TimeZoneService _timeZoneService;

        public AccountController(ApplicationDbContext context, UserManager<ApplicationUser> userManager, SignInManager<ApplicationUser> signInManager, TimeZoneService timeZoneService)
        {
            _context = context;
            _userManager = userManager;
            _signInManager = signInManager;
            _timeZoneService = timeZoneService;
        }

        public IActionResult Dashboard()
        {
            return View();
        }

        public async Task<IActionResult> Profile(string? username)
        {
            // [Authorize] means a user is signed in, hence the null-forgiving operator; with no
            // username the viewer's own profile is shown.
            var viewer = (await _userManager.GetUserAsync(User))!;
            var user = username == null ? viewer : await _userManager.FindByNameAsync(username);
            if (user == null)
            {
                return NotFound();
            }
            var profile = await GetProfileAsync(user);
            var viewerTimeZone = (await GetProfileAsync(viewer)).TimeZone;

            // Accepted rows count in either direction, and each row yields the id on the other
            // side: a row with UserId=A, FriendId=B, seen from B, gives A.
            var friendIds = await _context.Friends
                .Where(f => f.Status == FriendModel.Accepted && (f.UserId == user.Id || f.FriendId == user.Id))
                .Select(f => f.UserId == user.Id ? f.FriendId : f.UserId)
                .ToListAsync();
            var friends = new List<UserProfile>();
            // Each friend goes through GetProfileAsync, which may insert a profile row for a
            // friend who has none.
            foreach (var friend in await _context.Users.Where(u => friendIds.Contains(u.Id)).ToListAsync())
            {
                friends.Add(await GetProfileAsync(friend));
            }

            // Reply_Id of -1 marks a top-level post. These come newest first, while the replies
            // below, matched by Reply_Id to these posts' ids, come oldest first.
            var posts = await _context.ProfilePosts.Include(p => p.User)
                .Where(p => p.TargetUserId == user.Id && p.Reply_Id == -1)
                .OrderByDescending(p => p.CreatedAt)
                .ToListAsync();
            var postIds = posts.Select(p => p.Id).ToList();

            ViewData["FriendshipStatus"] = await FriendshipStatusAsync(viewer.Id, user.Id);
            ViewData["FriendCount"] = friends.Count;
            ViewData["Friends"] = friends;
            ViewData["Posts"] = posts;
            ViewData["Posts_Reply"] = await _context.ProfilePosts.Include(p => p.User)
                .Where(p => postIds.Contains(p.Reply_Id))
                .OrderBy(p => p.CreatedAt)
                .ToListAsync();
            ViewData["CurrentTimeZone"] = viewerTimeZone;
            ViewData["profile_online_status"] = user.IsOnline ? "Online" : "Offline";
            // LastLogin is stored in UTC and shown in the viewer's time zone, not the profile
            // owner's; "g" formats it with the request culture's short date and time.
            ViewData["AdjustedLastLogin"] = user.LastLogin.HasValue
                ? _timeZoneService.getCurrentTimeFromUTC(user.LastLogin.Value, viewerTimeZone).ToString("g")
                : "Never";
            return View("Dashboard/Profile", profile);
        }

        public IActionResult Settings(string? page)
        {
            ViewBag.LoadPage = page;
            return View("Dashboard/Settings");
        }

        [HttpGet]
        public async Task<IActionResult> LoadSettings(string settingsPage, string? errorMessage)
        {
            if (!SettingsPages.Contains(settingsPage))
            {
                return NotFound();
            }
            ViewBag.ErrorMessage = errorMessage;
            return PartialView("Dashboard/" + settingsPage, await CurrentProfileAsync());
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> SaveGeneralSettings()
        {
            var profile = await CurrentProfileAsync();
            // Binds only TimeZone and Preferred_Language from the form onto the tracked profile;
            // other columns keep their stored values.
            await TryUpdateModelAsync(profile, "", p => p.TimeZone, p => p.Preferred_Language);
            // An unknown id is turned away before saving, because TimeZoneService throws for ids
            // TimeZoneInfo can't find and Profile converts with the stored id; the unsaved
            // in-memory change goes away with this request's context.
            if (!TimeZoneInfo.TryFindSystemTimeZoneById(profile.TimeZone ?? "", out _))
            {
                return SettingsPage("GeneralSettings", $"Unknown time zone: {profile.TimeZone}");
            }
            await _context.SaveChangesAsync();
            return SettingsPage("GeneralSettings");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> SaveAccountSettings(string? firstName, string? lastName, string email)
        {
            var user = (await _userManager.GetUserAsync(User))!;
            user.FirstName = firstName;
            user.LastName = lastName;
            var emailChanged = user.Email != email;
            // SetEmailAsync also writes the user, so the name changes are stored on either branch.
            // A duplicate email fails under RequireUniqueEmail, and its error descriptions come
            // back joined by spaces.
            var result = emailChanged ? await _userManager.SetEmailAsync(user, email) : await _userManager.UpdateAsync(user);
            if (!result.Succeeded)
            {
                return SettingsPage("AccountSettings", string.Join(" ", result.Errors.Select(e => e.Description)));
            }
            if (emailChanged)
            {
                // a new email renews the security stamp, which the sign-in cookie must carry
                await _signInManager.RefreshSignInAsync(user);
            }
            return SettingsPage("AccountSettings");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> SavePrivacySettings()
        {
            var profile = await CurrentProfileAsync();
            await TryUpdateModelAsync(profile, "", p => p.ProfileVisibleToPublic);
            await _context.SaveChangesAsync();
            return SettingsPage("PrivacySettings");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> SaveProfileSettings()
        {
            var profile = await CurrentProfileAsync();
            // Only these fields bind; Verified, UserId and TimeZone can't be changed through this
            // form.
            await TryUpdateModelAsync(profile, "", p => p.Bio, p => p.ProfileImageUrl, p => p.BannerImageUrl, p => p.DateOfBirth,
                p => p.JobTitle, p => p.CompanyName, p => p.SchoolName, p => p.FacebookUrl, p => p.TwitterUrl, p => p.LinkedInUrl, p => p.InstagramUrl);
            await _context.SaveChangesAsync();
            return SettingsPage("ProfileSettings");
        }

        private IActionResult SettingsPage(string page, string? errorMessage = null)
        {
            // Redirecting after each post sends the browser to Settings with page and errorMessage
            // in the query string; Settings itself reads only page.
            return RedirectToAction("Settings", new { page, errorMessage });
        }

        private async Task<UserProfile> CurrentProfileAsync()
        {
            return await GetProfileAsync((await _userManager.GetUserAsync(User))!);
        }

        private async Task<string> FriendshipStatusAsync(string viewerId, string userId)
        {
            if (viewerId == userId)
            {
                return "";
            }
            var rows = await _context.FriendsBetween(viewerId, userId).ToListAsync();
            bool Has(string fromId, string status) => rows.Any(f => f.UserId == fromId && f.Status == status);
            // Checks run in priority order: the viewer's block, then the other's block, then an
            // accepted row either way, then a request the viewer can accept, then one the viewer
            // sent. So mutual blocks read as "blocked".
            if (Has(viewerId, FriendModel.Blocked)) return "blocked";
            if (Has(userId, FriendModel.Blocked)) return "blocked_me";
            if (rows.Any(f => f.Status == FriendModel.Accepted)) return "friends";
            if (Has(userId, FriendModel.Pending)) return "pending_accept";
            if (Has(viewerId, FriendModel.Pending)) return "pending_other";
            return "not friends";
        }

        // A user's profile, made on first need, with its User.
        private async Task<UserProfile> GetProfileAsync(ApplicationUser user)
        {
            // The row is tracked by the context, so callers that edit the returned profile persist
            // it with SaveChangesAsync.
            var profile = await _context.UserProfiles.FirstOrDefaultAsync(p => p.UserId == user.Id);
            if (profile == null)
            {
                profile = new UserProfile { UserId = user.Id };
                _context.UserProfiles.Add(profile);
                // Saved at once, so the new row has its Id and exists even if the caller never
                // saves.
                await _context.SaveChangesAsync();
            }
            // User is set from the given user, not loaded by the query, so views can read names
            // and online state through the profile.
            profile.User = user;
            return profile;
        }
    }
}
