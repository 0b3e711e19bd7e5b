namespace DormBuddy.Models
{
    public class Profile_PostsModel
    {
        public int Id { get; set; }
        // the author
        public string UserId { get; set; } = "";
        public ApplicationUser? User { get; set; }
        // whose profile it stands on
        public string TargetUserId { get; set; } = "";
        public string Message { get; set; } = "";
        // in UTC
        public DateTime CreatedAt { get; set; }
        // -1 for a post, else the Id of the post it answers
        public int Reply_Id { get; set; } = -1;
    }
}
