/*
 * Carries a single response string and nothing else.
 */
namespace AlvaLix.DataModel
{
    public class PutConfigurationAnalyticsexcludesettingsModel
    {
        public string response { get; set; }
    }
}
