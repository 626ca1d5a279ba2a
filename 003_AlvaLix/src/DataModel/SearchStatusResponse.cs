/*
 * Carries a status string and an error description string.
 */
namespace AlvaLix.DataModel
{
    public class SearchStatusResponse
    {
        public string status { get; set; }
        public string errorDescription { get; set; }
    }
}
