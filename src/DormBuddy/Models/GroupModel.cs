/*
 * A named group; its members are GroupMemberModel rows by GroupId.
 */
namespace DormBuddy.Models
{
    public class GroupModel
    {
        public int Id { get; set; }
        public string Name { get; set; } = "";
    }
}
