/*
 * Carries out friend requests, friendships, blocks and profile posts for the Profile page. Each
 * friendship action goes through ChangeFriendshipAsync. It loads every row between the two users
 * in both directions and lets the action stage adds, removes or status changes on the context. It
 * then saves once and returns to the other user's profile. In a row, UserId is the side that sent
 * the request or made the block.
 */
using DormBuddy.Data;
using DormBuddy.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace DormBuddy.Controllers
{
    // Friends, blocks and posts, from the Profile page's buttons and forms.
    [Authorize]
    public class ImgurController : Controller
    {
        private readonly ApplicationDbContext _context;
        private readonly UserManager<ApplicationUser> _userManager;

        public ImgurController(ApplicationDbContext context, UserManager<ApplicationUser> userManager)
        {
            _context = context;
            _userManager = userManager;
        }

        public Task<IActionResult> AddFriend(string username)
        {
            return ChangeFriendshipAsync(username, (me, other, rows) =>
            {
                // A request is only made when no row of any kind exists either way, so an existing
                // friendship, request or block makes this a no-op.
                if (rows.Count == 0)
                {
                    _context.Friends.Add(new FriendModel { UserId = me, FriendId = other, Status = FriendModel.Pending });
                }
            });
        }

        public Task<IActionResult> RemoveFriend(string username)
        {
            // Only the friendship goes; blocks and pending requests stay.
            return ChangeFriendshipAsync(username, (me, other, rows) =>
                _context.Friends.RemoveRange(rows.Where(f => f.Status == FriendModel.Accepted)));
        }

        public Task<IActionResult> BlockUser(string username)
        {
            return ChangeFriendshipAsync(username, (me, other, rows) =>
            {
                // Friendship and requests in both directions are dropped, but the other user's
                // block is kept; the signed-in user's own block is added once.
                _context.Friends.RemoveRange(rows.Where(f => f.Status != FriendModel.Blocked));
                if (!rows.Any(f => f.UserId == me && f.Status == FriendModel.Blocked))
                {
                    _context.Friends.Add(new FriendModel { UserId = me, FriendId = other, Status = FriendModel.Blocked });
                }
            });
        }

        public Task<IActionResult> UnblockUser(string username)
        {
            return ChangeFriendshipAsync(username, (me, other, rows) =>
                _context.Friends.RemoveRange(rows.Where(f => f.UserId == me && f.Status == FriendModel.Blocked)));
        }

        // decision: accept or deny the sender's request, or cancel one's own request to the sender
        [HttpPost]
        public Task<IActionResult> AcceptOrDenyPending(string sender, string decision)
        {
            return ChangeFriendshipAsync(sender, (me, other, rows) =>
            {
                // For accept and deny the request is the one the sender made; for cancel it is the
                // one the signed-in user made. Any other decision changes nothing but still saves
                // and redirects.
                var request = rows.Where(f => f.Status == FriendModel.Pending && f.UserId == (decision == "cancel" ? me : other)).ToList();
                if (decision == "accept")
                {
                    // Accepting flips the row in place, so its UserId stays the sender's.
                    request.ForEach(f => f.Status = FriendModel.Accepted);
                }
                else if (decision == "deny" || decision == "cancel")
                {
                    _context.Friends.RemoveRange(request);
                }
            });
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> ProfilePostArea(string message, int Reply_Id, string targetUsername)
        {
            var target = await _userManager.FindByNameAsync(targetUsername);
            if (target == null)
            {
                return NotFound();
            }
            // A blank message adds nothing, but the redirect back to the profile still happens.
            // Reply_Id -1 marks a top-level post; any other value is the id of the post replied
            // to.
            if (!string.IsNullOrWhiteSpace(message))
            {
                _context.ProfilePosts.Add(new Profile_PostsModel
                {
                    UserId = _userManager.GetUserId(User)!,
                    TargetUserId = target.Id,
                    Message = message,
                    CreatedAt = DateTime.UtcNow,
                    Reply_Id = Reply_Id,
                });
                await _context.SaveChangesAsync();
            }
            return RedirectToAction("Profile", "Account", new { username = targetUsername });
        }

        // Applies a change to the rows between the signed-in user and the other one, then shows the other's profile.
        private async Task<IActionResult> ChangeFriendshipAsync(string username, Action<string, string, List<FriendModel>> change)
        {
            var me = _userManager.GetUserId(User)!;
            var other = await _userManager.FindByNameAsync(username);
            if (other == null)
            {
                return NotFound();
            }
            change(me, other.Id, await _context.FriendsBetween(me, other.Id).ToListAsync());
            await _context.SaveChangesAsync();
            return RedirectToAction("Profile", "Account", new { username });
        }
    }
}
