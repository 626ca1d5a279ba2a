/*
 * Carries a single response string and nothing else.
 */
namespace AlvaLix.DataModel
{
    public class PutConfigurationLinecrossingModel
    {
        public string response { get; set; }
    }

}
