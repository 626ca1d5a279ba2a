/*
 * Carries only a response string; unlike ResponseErrorModel it has no error field.
 */
namespace AlvaLix.DataModel
{
    public class ResponseConfigurationImagetransferPutModel
    {
        public string response { get; set; }
    }

}
