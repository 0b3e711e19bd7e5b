/*
 * Identity user with optional names, plus the online flag and last sign-in that Program's cookie
 * events keep.
 */
using Microsoft.AspNetCore.Identity;

namespace DormBuddy.Models
{
    public class ApplicationUser : IdentityUser
    {
        public string? FirstName { get; set; }
        public string? LastName { get; set; }
        // last sign-in, in UTC
        public DateTime? LastLogin { get; set; }
        public bool IsOnline { get; set; }
    }
}
