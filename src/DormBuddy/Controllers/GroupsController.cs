/*
 * Lists all groups with their member users and lets a signed-in user create or join one. Create
 * saves the group first to get its id, then calls Join directly. The creator thus becomes its
 * first member, and both paths end on the Index page.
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
    public class GroupsController : Controller
    {
        private readonly ApplicationDbContext _context;
        private readonly UserManager<ApplicationUser> _userManager;

        public GroupsController(ApplicationDbContext context, UserManager<ApplicationUser> userManager)
        {
            _context = context;
            _userManager = userManager;
        }

        // Each group with its members.
        public async Task<IActionResult> Index()
        {
            // Every group and membership is loaded, not just the user's, and matched in memory.
            var members = await _context.GroupMembers.ToListAsync();
            var memberIds = members.Select(m => m.UserId).Distinct().ToList();
            var users = await _context.Users.Where(u => memberIds.Contains(u.Id)).ToListAsync();
            // Each entry pairs a group with the users whose membership rows name it; a group with
            // no members gets an empty list.
            var groups = (await _context.Groups.ToListAsync())
                .Select(g => Tuple.Create(g, users.Where(u => members.Any(m => m.GroupId == g.Id && m.UserId == u.Id)).ToList()))
                .ToList();
            ViewBag.UserId = _userManager.GetUserId(User);
            return View(groups);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Create(string? name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                TempData["error"] = "A group needs a name.";
                return RedirectToAction("Index");
            }
            // Whitespace-only names were refused above; the rest are stored trimmed.
            var group = new GroupModel { Name = name.Trim() };
            _context.Groups.Add(group);
            await _context.SaveChangesAsync();
            return await Join(group.Id);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Join(int groupId)
        {
            if (!await _context.Groups.AnyAsync(g => g.Id == groupId))
            {
                return NotFound();
            }
            var userId = _userManager.GetUserId(User)!;
            // Joining twice adds no second row.
            if (!await _context.GroupMembers.AnyAsync(m => m.GroupId == groupId && m.UserId == userId))
            {
                _context.GroupMembers.Add(new GroupMemberModel { GroupId = groupId, UserId = userId });
                await _context.SaveChangesAsync();
            }
            return RedirectToAction("Index");
        }
    }
}
