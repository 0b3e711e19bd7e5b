/*
 * Converts a stored UTC time into a system time zone by id; an unknown id throws, which
 * SaveGeneralSettings guards against.
 */
namespace DormBuddy.Models
{
    public class TimeZoneService
    {
        public DateTime getCurrentTimeFromUTC(DateTime utc, string timeZoneId)
        {
            var zone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
            return TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(utc, DateTimeKind.Utc), zone);
        }
    }
}
