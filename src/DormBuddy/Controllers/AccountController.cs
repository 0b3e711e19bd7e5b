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
        private readonly ApplicationDbContext _context;
        private readonly UserManager<ApplicationUser> _userManager;
        private readonly TimeZoneService _timeZoneService;

        public AccountController(ApplicationDbContext context, UserManager<ApplicationUser> userManager, TimeZoneService timeZoneService)
        {
            _context = context;
            _userManager = userManager;
            _timeZoneService = timeZoneService;
        }

        public IActionResult Dashboard()
        {
            return View();
        }

        public async Task<IActionResult> Profile(string? username)
        {
            var viewer = (await _userManager.GetUserAsync(User))!;
            var user = username == null ? viewer : await _userManager.FindByNameAsync(username);
            if (user == null)
            {
                return NotFound();
            }
            var profile = await GetProfileAsync(user);
            var viewerTimeZone = (await GetProfileAsync(viewer)).TimeZone;

            var friendIds = await _context.Friends
                .Where(f => f.Status == FriendModel.Accepted && (f.UserId == user.Id || f.FriendId == user.Id))
                .Select(f => f.UserId == user.Id ? f.FriendId : f.UserId)
                .ToListAsync();
            var friends = new List<UserProfile>();
            foreach (var friend in await _context.Users.Where(u => friendIds.Contains(u.Id)).ToListAsync())
            {
                friends.Add(await GetProfileAsync(friend));
            }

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
            ViewData["AdjustedLastLogin"] = user.LastLogin.HasValue
                ? _timeZoneService.getCurrentTimeFromUTC(user.LastLogin.Value, viewerTimeZone).ToString("g")
                : "Never";
            return View("Dashboard/Profile", profile);
        }

        private async Task<string> FriendshipStatusAsync(string viewerId, string userId)
        {
            if (viewerId == userId)
            {
                return "";
            }
            var rows = await _context.FriendsBetween(viewerId, userId).ToListAsync();
            bool Has(string fromId, string status) => rows.Any(f => f.UserId == fromId && f.Status == status);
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
            var profile = await _context.UserProfiles.FirstOrDefaultAsync(p => p.UserId == user.Id);
            if (profile == null)
            {
                profile = new UserProfile { UserId = user.Id };
                _context.UserProfiles.Add(profile);
                await _context.SaveChangesAsync();
            }
            profile.User = user;
            return profile;
        }
    }
}
