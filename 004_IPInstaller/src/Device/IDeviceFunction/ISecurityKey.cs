/*
 * Contract for the key, nonce and initial-password steps, each reporting a FunctionErrorCode.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISecurityKey
    {
        FunctionErrorCode GetRSAKey();

        FunctionErrorCode SetInitPWwithRSAKey(RemoteDevice device);

        FunctionErrorCode GetNonce();
    }
}
