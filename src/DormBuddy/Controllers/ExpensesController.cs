/*
 * Lets a user record expenses, share them with members of their groups, mark them split, delete
 * them and read summary figures. Every lookup is filtered by the signed-in user's id through
 * UserId, so a user only ever lists, toggles or deletes expenses they created. Shared users are
 * stored as one comma-joined string, which the stats split again.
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
    public class ExpensesController : Controller
    {
        private readonly ApplicationDbContext _context;
        private readonly UserManager<ApplicationUser> _userManager;

        public ExpensesController(ApplicationDbContext context, UserManager<ApplicationUser> userManager)
        {
            _context = context;
            _userManager = userManager;
        }

        /// <summary>
        /// Read from the sign-in claims with no database query; [Authorize] keeps it non-null.
        /// </summary>
        private string UserId => _userManager.GetUserId(User)!;

        public async Task<IActionResult> Index()
        {
            // Left as a query so it runs as a subquery inside the next one rather than loading
            // first.
            var groupIds = _context.GroupMembers.Where(m => m.UserId == UserId).Select(m => m.GroupId);
            // Members of every group the user belongs to, the user included; someone sharing two
            // groups with the user appears once.
            var members = (await _context.GroupMembers.Where(m => groupIds.Contains(m.GroupId)).ToListAsync())
                .DistinctBy(m => m.UserId)
                .ToList();
            var memberIds = members.Select(m => m.UserId).ToList();
            ViewBag.GroupMembers = members;
            ViewBag.Users = await _context.Users.Where(u => memberIds.Contains(u.Id)).ToListAsync();
            // The view gets the user's expenses and a blank expense carrying the user's id, as one
            // tuple.
            return View("~/Views/Account/Dashboard/Expenses.cshtml", Tuple.Create(await UserExpensesAsync(), new ExpenseModel { UserId = UserId }));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> AddExpense(string? ExpenseName, decimal Amount, List<string> AssignedUserIds, DateTime Date)
        {
            if (string.IsNullOrWhiteSpace(ExpenseName) || Amount <= 0)
            {
                TempData["error"] = "An expense needs a name and an amount above 0.";
                return RedirectToAction("Index");
            }
            _context.Expenses.Add(new ExpenseModel
            {
                UserId = UserId,
                ExpenseName = ExpenseName,
                Amount = Amount,
                SharedWith = AssignedUserIds.Count > 0 ? string.Join(",", AssignedUserIds) : null,
                Date = Date,
            });
            await _context.SaveChangesAsync();
            TempData["message"] = "Expense added.";
            return RedirectToAction("Index");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> DeleteExpense(int expenseId)
        {
            // Scoped to the owner, so another user's expense id reads as not found.
            var expense = await FindExpenseAsync(expenseId);
            if (expense == null)
            {
                TempData["error"] = "Expense not found.";
            }
            else
            {
                _context.Expenses.Remove(expense);
                await _context.SaveChangesAsync();
                TempData["message"] = "Expense deleted.";
            }
            return RedirectToAction("Index");
        }

        [HttpPost]
        public async Task<IActionResult> ToggleStatus(int expenseId)
        {
            var expense = await FindExpenseAsync(expenseId);
            if (expense == null)
            {
                return Json(new { success = false, message = "Expense not found." });
            }
            expense.isSplit = !expense.isSplit;
            await _context.SaveChangesAsync();
            return Json(new { success = true, message = expense.isSplit ? "Expense is split." : "Expense is not split." });
        }

        // The same figures as the top of the Expenses view.
        [HttpGet]
        public async Task<IActionResult> GetExpenseStats()
        {
            // SQLite can't sum decimals: load, then sum
            var expenses = await UserExpensesAsync();
            decimal totalExpenses = expenses.Sum(e => e.Amount);
            // Counts distinct user ids across all the expenses' SharedWith lists; with no shared
            // expenses this is 0, and the average is 0 rather than a division by zero.
            int totalParticipants = expenses.SelectMany(e => (e.SharedWith?.Split(',') ?? new string[0]).Distinct()).Distinct().Count();
            decimal averageExpense = totalParticipants > 0 ? Math.Round(totalExpenses / totalParticipants, 2) : 0;
            var pending = expenses.Where(e => e.SharedWith != null && !e.isSplit).ToList();
            // Each unsplit shared expense adds its per-person share: 30.00 shared by two ids adds
            // 15.00. Toggling isSplit removes it from this sum and from activeSplits.
            decimal pendingPayments = pending.Sum(e => e.Amount / e.SharedWith!.Split(',').Length);
            return Json(new
            {
                success = true,
                stats = new
                {
                    totalExpenses = totalExpenses.ToString("C"),
                    averageExpense = averageExpense.ToString("C"),
                    pendingPayments = pendingPayments.ToString("C"),
                    activeSplits = pending.Count,
                },
            });
        }

        private Task<List<ExpenseModel>> UserExpensesAsync()
        {
            return _context.Expenses.Where(e => e.UserId == UserId).ToListAsync();
        }

        private Task<ExpenseModel?> FindExpenseAsync(int expenseId)
        {
            return _context.Expenses.FirstOrDefaultAsync(e => e.Id == expenseId && e.UserId == UserId);
        }
    }
}
