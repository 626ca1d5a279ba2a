/*
 * Holds one SSL policy string in a plain field behind an overridable property.
 */
namespace IP_Installer.Common
{
    /// <summary>
    /// SSL установка
    /// </summary>
    public class SslData
    {
        private string policy;

        public virtual string Policy
        {
            get { return policy; }
            set { policy = value; }
        }
    }
}
