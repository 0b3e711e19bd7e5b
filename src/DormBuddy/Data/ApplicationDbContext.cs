/*
 * Entity Framework context over the Identity tables plus profiles, posts, expenses, groups,
 * memberships and friend rows.
 */
using DormBuddy.Models;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

namespace DormBuddy.Data
{
    public class ApplicationDbContext : IdentityDbContext<ApplicationUser>
    {
        public ApplicationDbContext(DbContextOptions<ApplicationDbContext> options) : base(options)
        {
        }

        public DbSet<UserProfile> UserProfiles { get; set; }
        public DbSet<Profile_PostsModel> ProfilePosts { get; set; }
        public DbSet<ExpenseModel> Expenses { get; set; }
        public DbSet<GroupMemberModel> GroupMembers { get; set; }
        public DbSet<GroupModel> Groups { get; set; }
        public DbSet<FriendModel> Friends { get; set; }

        // every friendship, request or block between two users, either way
        public IQueryable<FriendModel> FriendsBetween(string userId, string otherId)
        {
            // Returns a query, not a list, so callers can add filters or load it; loaded rows are
            // tracked, so edits to them are saved by SaveChangesAsync.
            return Friends.Where(f => (f.UserId == userId && f.FriendId == otherId) || (f.UserId == otherId && f.FriendId == userId));
        }
    }
}
