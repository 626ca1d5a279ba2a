/*
 * Carries a response string plus an Error with string code, details and reason.
 */
namespace AlvaLix.DataModel
{
    public class PutConfigurationTrafficjamdetectionModel
    {
        public string response { get; set; }
        public Error error { get; set; }
    }
}
