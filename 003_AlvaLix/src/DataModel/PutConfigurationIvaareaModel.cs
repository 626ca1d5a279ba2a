/*
 * Carries a single response string and nothing else.
 */
namespace AlvaLix.DataModel
{
    public class PutConfigurationIvaareaModel
    {
        public string response { get; set; }
    }
}
