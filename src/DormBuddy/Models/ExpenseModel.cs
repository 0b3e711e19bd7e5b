/*
 * One expense, owned by UserId; isSplit, flipped by ToggleStatus, takes a shared expense out of
 * pending payments.
 */
namespace DormBuddy.Models
{
    public class ExpenseModel
    {
        public int Id { get; set; }
        public string UserId { get; set; } = "";
        public string ExpenseName { get; set; } = "";
        public decimal Amount { get; set; }
        // user ids joined by ","
        public string? SharedWith { get; set; }
        public bool isSplit { get; set; }
        public DateTime Date { get; set; }
    }
}
