/*
 * Pairs a response string with an Error whose code, details and reason are all strings; several
 * Put models reuse Error.
 */
namespace AlvaLix.DataModel
{
    public class ResponseErrorModel
    {
        public string response { get; set; }
        public Error error { get; set; }
    }
    public class Error
    {
        public string code { get; set; }
        public string details { get; set; }
        public string reason { get; set; }
    }
}
