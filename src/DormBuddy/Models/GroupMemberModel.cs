/*
 * One row per user in a group; Join never adds duplicates.
 */
namespace DormBuddy.Models
{
    public class GroupMemberModel
    {
        public int Id { get; set; }
        public int GroupId { get; set; }
        public string UserId { get; set; } = "";
    }
}
