using System.Windows.Forms;
using IP_Installer.Device;

namespace IP_Installer.Common
{
    /// <summary>
    /// 1개의 인자를 받는 delegate 클래스
    /// </summary>
    /// <param name="arg">(Argument = Any Object)</param>
    public delegate void DelegateCallback3Boolean(bool arg);

    /// <summary>
    /// 1개의 인자를 받는 delegate 클래스
    /// </summary>
    /// <param name="arg">(Argument = Any Object)</param>
    public delegate void DelegateCallback3Object(object arg);

    /// <summary>
    /// 2개의 인자를 받는 delegate 클래스
    /// </summary>
    /// <param name="sender">Argument (= void)</param>
    /// <param name="e">System event arguments</param>
    public delegate void DelegateCallback2VoidAndEventArgs(object sender, System.EventArgs e);

    /// <summary>
    /// 2개의 인자를 받는 delegate 클래스
    /// </summary>
    /// <param name="sender">Argument (= Any Object)</param>
    /// <param name="e">System event arguments</param>
    public delegate void DelegateCallback2ObjectAndEventArgs(object sender, System.EventArgs e);

    /// <summary>
    /// 2개의 인자를 받는 delegate 클래스
    /// </summary>
    /// <param name="sender">Argument (= Any Object)</param>
    /// <param name="e">Mouse event arguments</param>
    public delegate void DelegateCallback2ObjectAndMouseEventArgs(object sender, System.Windows.Forms.MouseEventArgs e);

    /// <summary>
    /// 3개의 인자를 받는 delegate 클래스
    /// </summary>
    /// <param name="device">Remote device info</param>
    /// <param name="resultMessage">Result Message</param>
    /// <param name="arg">Any Object</param>
    public delegate void DelegateCallback3RemoteDeviceAndStringAndObject(RemoteDevice device, string resultMessage, object arg);

    /// <summary>
    /// 3개의 인자를 받는 delegate 클래스
    /// </summary>
    /// <param name="groupId">Group ID</param>
    /// <param name="groupChannel">Group Channel</param>
    /// <param name="arg">Any Object</param>
    public delegate void DelegateCallback3GroupIDAndChannelAndObject(string groupId, int groupChannel, object arg);

    /// <summary>
    /// 3개의 인자를 받는 delegate 클래스
    /// </summary>
    /// <param name="sender">Device Object</param>
    /// <param name="e">Key Arguments</param>
    /// <param name="arg">Any Object</param>
    public delegate void DelegateCallback3ObjectAndKeyEventArgsAndObject(object sender, KeyEventArgs e, object arg);

    /// <summary>
    /// Takes the whole list as one argument. List&lt;T&gt; is a reference type, so the callee gets
    /// the caller's own list object, and any items it adds, removes or reorders are visible to the
    /// caller afterwards.
    /// </summary>
    public delegate void DelegateCallback4GroupInfoList(System.Collections.Generic.List<GroupInformation> list);
}
