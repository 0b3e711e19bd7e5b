/*
 * Per-user profile data, one row per UserId, created on first need by GetProfileAsync and edited
 * through the settings forms.
 */
namespace DormBuddy.Models
{
    public class UserProfile
    {
        public int Id { get; set; }
        public string UserId { get; set; } = "";
        /// <summary>
        /// Not loaded by queries; GetProfileAsync sets it.
        /// </summary>
        public ApplicationUser? User { get; set; }
        public string? Bio { get; set; }
        public string? ProfileImageUrl { get; set; }
        public string? BannerImageUrl { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string? Preferred_Language { get; set; }
        /// <summary>
        /// New profiles start out public until the privacy form sets otherwise.
        /// </summary>
        public bool ProfileVisibleToPublic { get; set; } = true;
        public string? JobTitle { get; set; }
        public string? CompanyName { get; set; }
        public string? SchoolName { get; set; }
        public string? FacebookUrl { get; set; }
        public string? TwitterUrl { get; set; }
        public string? LinkedInUrl { get; set; }
        public string? InstagramUrl { get; set; }
        /// <summary>
        /// No settings form binds this field.
        /// </summary>
        public bool Verified { get; set; }
        // an id that TimeZoneInfo knows
        public string TimeZone { get; set; } = "UTC";
    }
}
