namespace DormBuddy.Models
{
    // UserId asked FriendId (pending), they are friends (accepted), or UserId blocked FriendId (blocked)
    public class FriendModel
    {
        public const string Pending = "pending";
        public const string Accepted = "accepted";
        public const string Blocked = "blocked";

        public int Id { get; set; }
        public string UserId { get; set; } = "";
        public string FriendId { get; set; } = "";
        public string Status { get; set; } = Pending;
    }
}
