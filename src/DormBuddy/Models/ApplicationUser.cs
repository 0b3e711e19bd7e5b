using Microsoft.AspNetCore.Identity;

namespace DormBuddy.Models
{
    public class ApplicationUser : IdentityUser
    {
        public string? FirstName { get; set; }
        public string? LastName { get; set; }
    }
}
