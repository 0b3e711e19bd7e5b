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
    }
}
