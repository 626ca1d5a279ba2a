/*
 * Keeps a device tree view in step with the device manager's list. The tree is expected to have
 * one root whose children are the device-type branches in DeviceType order, and each branch has
 * four status nodes: login OK, login failed (including password needed), connect failed, and any
 * other status. A refresh first clears every status node's leaves, then adds one leaf per device
 * name under its branch and status, and then rewrites the root, branch and status labels with
 * counts. Each step moves itself onto the tree's UI thread with Invoke, and any exception, such as
 * from a tree with too few nodes, is only written to the trace output.
 */
using IP_Installer;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.CommonEnum;
using If.CameraLib;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using _1_Tab_Device_Manager;

namespace IP_Installer.UI.main
{
    static class MainTreeView
    {
        /// <summary>
        /// Full refresh, callable from any thread; Invoke blocks the caller until the UI thread has
        /// run it. Leaves are cleared first because AddTreeNode suppresses duplicates only within
        /// one call, so skipping the clear would append the same names again on every refresh.
        /// Labels are written last so their counts describe the list that was just drawn.
        /// </summary>
        public static void SetTreeviewStatusCount(System.Windows.Forms.TreeView treeViewDevice, DeviceManagerSingleton deviceManager)
        {
            try
            {
                if (treeViewDevice.InvokeRequired)
                {
                    DelegateCallback2TreeViewAndDeviceManagerSingleton de = new DelegateCallback2TreeViewAndDeviceManagerSingleton(SetTreeviewStatusCount);
                    treeViewDevice.Invoke(de, treeViewDevice, deviceManager);
                }
                else
                {
                    DeleteTreeNode(treeViewDevice, deviceManager);
                    AddTreeNode(treeViewDevice, deviceManager);
                    DisplyaTreeView(treeViewDevice, deviceManager);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        /// <summary>
        /// Member order is the tree layout: each value's integer is the index of its branch under
        /// the root, from Camera at 0 to ACS at 8. Unknown is last and has no branch.
        /// DeleteTreeNode skips the final value, and ConvertType never returns it. A new type has
        /// to go before Unknown, with a branch node and its four status children at the same
        /// position.
        /// </summary>
        public enum DeviceType
        {
            Camera,
            Recorder,
            Decoder,
            IOBox,
            NetworkSpeaker,
            NetworkMic,
            LEDBox,
            EmergencyBell,
            ACS,
            Unknown
        }
        /// <summary>
        /// Maps a protocol to its branch. The four recorder protocols collapse to Recorder. Every
        /// protocol not listed, including DeviceIpcam2 and Unknown, falls through to Camera, so the
        /// result is always one of Camera to ACS, which is 0 to 8 as an index.
        /// </summary>
        public static DeviceType ConvertType(DeviceProtocolType type)
        {
            switch (type)
            {
                case DeviceProtocolType.DeviceShr:
                case DeviceProtocolType.DeviceDvr:
                case DeviceProtocolType.DeviceNvr:
                case DeviceProtocolType.DeviceNvr2:
                    return DeviceType.Recorder;
                case DeviceProtocolType.DeviceSpd:
                    return DeviceType.Decoder;
                case DeviceProtocolType.DeviceIOBox:
                    return DeviceType.IOBox;
                case DeviceProtocolType.DeviceNWS:
                    return DeviceType.NetworkSpeaker;
                case DeviceProtocolType.DeviceNWM:
                    return DeviceType.NetworkMic;
                case DeviceProtocolType.DeviceLEDBox:
                    return DeviceType.LEDBox;
                case DeviceProtocolType.DeviceEmergencyBell:
                    return DeviceType.EmergencyBell;
                case DeviceProtocolType.DeviceACS:
                    return DeviceType.ACS;
                // Unknown gets no branch of its own: it breaks out of the switch and lands in
                // Camera along with every other unlisted protocol.
                case DeviceProtocolType.Unknown:
                default:
                    break;
            }
            return DeviceType.Camera;
        }
        /// <summary>
        /// Adds leaves only and never removes any, so it depends on DeleteTreeNode having run
        /// first. The counters here are used only for their name lists, and their numeric counts
        /// stay at zero.
        /// </summary>
        static void AddTreeNode(System.Windows.Forms.TreeView treeViewDevice, DeviceManagerSingleton deviceManager)
        {
            try
            {
                if (treeViewDevice.InvokeRequired)
                {
                    DelegateCallback2TreeViewAndDeviceManagerSingleton de = new DelegateCallback2TreeViewAndDeviceManagerSingleton(AddTreeNode);
                    treeViewDevice.Invoke(de, treeViewDevice, deviceManager);
                }
                else
                {

                    // Protocols not seeded here, such as DeviceDvr or DeviceNvr2, share the entry
                    // of the seeded protocol on their branch, so every device is placed in the tree.
                    Dictionary<DeviceProtocolType, StatusCounter> dicDevice = new Dictionary<DeviceProtocolType, StatusCounter>();


                    string szName = "";

                    // One protocol for each branch, nine in all, covering every value ConvertType
                    // can return; this is what makes the First lookup below always find a match.
                    dicDevice.Add(DeviceProtocolType.DeviceIpcam2, new StatusCounter());
                    dicDevice.Add(DeviceProtocolType.DeviceNvr, new StatusCounter());
                    dicDevice.Add(DeviceProtocolType.DeviceSpd, new StatusCounter());
                    dicDevice.Add(DeviceProtocolType.DeviceIOBox, new StatusCounter());
                    dicDevice.Add(DeviceProtocolType.DeviceNWS, new StatusCounter());
                    dicDevice.Add(DeviceProtocolType.DeviceNWM, new StatusCounter());
                    dicDevice.Add(DeviceProtocolType.DeviceLEDBox, new StatusCounter());
                    dicDevice.Add(DeviceProtocolType.DeviceEmergencyBell, new StatusCounter());
                    dicDevice.Add(DeviceProtocolType.DeviceACS, new StatusCounter());

                    // Repainting is suspended while many leaves are added and happens once at
                    // EndUpdate.
                    treeViewDevice.BeginUpdate();
                    // Several protocols can share one tree branch, and they share its name
                    // lists, so duplicate names are suppressed within a branch and status.
                    foreach (KeyValuePair<string, RemoteDevice> kv in deviceManager.DeviceList)
                    {
                        RemoteDevice remoteDevice = kv.Value;
                        szName = remoteDevice.DeviceName;
                        // For example, DeviceSpd maps to Decoder, which gives index 2.
                        int tree_index = (int)ConvertType(remoteDevice.DeviceProtocol);
                        StatusCounter counter;
                        // The entry is added once per unseeded protocol, so later devices of that
                        // protocol find it directly. First finishes its scan before Add runs, so
                        // the dictionary is not changed while it is being enumerated.
                        if (!dicDevice.ContainsKey(remoteDevice.DeviceProtocol))
                            dicDevice.Add(remoteDevice.DeviceProtocol, dicDevice.First(p => ConvertType(p.Key) == ConvertType(remoteDevice.DeviceProtocol)).Value);
                        // After the step above, this lookup always succeeds.
                        if (dicDevice.TryGetValue(remoteDevice.DeviceProtocol, out counter))
                        {
                            // The status picks the child of the branch: Ok goes to 0, LoginFail
                            // and NeedPW share 1, ConnectFail goes to 2 and any other status goes
                            // to 3. DisplyaTreeView uses the same grouping, so labels and leaves
                            // agree.
                            switch (remoteDevice.LoginStatus)
                            {
                                case DeviceLoginStatus.Ok:

                                    // A name seen twice under the same branch and status is
                                    // added once, while the count in DisplyaTreeView still
                                    // includes both devices.
                                    if (!counter.LoginOK.Contains(szName))
                                    {
                                        // For example, a DeviceDvr named Lobby with status Ok is
                                        // added under Nodes[0].Nodes[1].Nodes[0], which is the
                                        // login-OK node of the Recorder branch.
                                        treeViewDevice.Nodes[0].Nodes[tree_index].Nodes[0].Nodes.Add(szName);
                                        counter.LoginOK.Add(szName);
                                    }

                                    break;
                                case DeviceLoginStatus.LoginFail:
                                case DeviceLoginStatus.NeedPW:
                                    if (!counter.LoginFail.Contains(szName))
                                    {
                                        treeViewDevice.Nodes[0].Nodes[tree_index].Nodes[1].Nodes.Add(szName);
                                        counter.LoginFail.Add(szName);
                                    }
                                    break;
                                case DeviceLoginStatus.ConnectFail:
                                    if (!counter.ConnectFail.Contains(szName))
                                    {
                                        treeViewDevice.Nodes[0].Nodes[tree_index].Nodes[2].Nodes.Add(szName);
                                        counter.ConnectFail.Add(szName);
                                    }
                                    break;
                                // Any status not matched above, whatever its value, is shown under
                                // the fourth status node.
                                default:
                                    if (!counter.Ready.Contains(szName))
                                    {
                                        treeViewDevice.Nodes[0].Nodes[tree_index].Nodes[3].Nodes.Add(szName);
                                        counter.Ready.Add(szName);
                                    }
                                    break;
                            }
                        }
                    }
                    treeViewDevice.EndUpdate();
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        /// <summary>
        /// Removes the device leaves from the 36 status nodes (9 branches times 4), but keeps the
        /// branch and status nodes themselves, along with their labels.
        /// </summary>
        static void DeleteTreeNode(System.Windows.Forms.TreeView treeViewDevice, DeviceManagerSingleton deviceManager)
        {
            try
            {
                if (treeViewDevice.InvokeRequired)
                {
                    DelegateCallback2TreeViewAndDeviceManagerSingleton de = new DelegateCallback2TreeViewAndDeviceManagerSingleton(DeleteTreeNode);
                    treeViewDevice.Invoke(de, treeViewDevice, deviceManager);
                }
                else
                {
                    treeViewDevice.BeginUpdate();
                    // GetValues returns 10 members; leaving out the final Unknown gives 9
                    // branches, indices 0 to 8. Because the count follows the enum, the tree must
                    // have a branch for every member before Unknown, or indexing throws and the
                    // exception is only traced.
                    int nNodeCnt = Enum.GetValues(typeof(DeviceType)).Length - 1;
                    for (int DevicType = 0; DevicType < nNodeCnt; DevicType++)
                    {
                        // Four status nodes per branch, matching the indices AddTreeNode writes
                        // to.
                        for (int LoginTreeType = 0; LoginTreeType < 4; LoginTreeType++)
                        {
                            TreeNode tempnode = treeViewDevice.Nodes[0].Nodes[DevicType].Nodes[LoginTreeType];
                            if (tempnode.Nodes.Count > 0)
                            {
                                tempnode.Nodes.Clear();
                            }
                        }
                    }
                    treeViewDevice.EndUpdate();

                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

        }
        /// <summary>
        /// Works out per-branch counts for each login status and writes them into the node
        /// labels; the leaf nodes are left as they are.
        /// </summary>
        public static void DisplyaTreeView(System.Windows.Forms.TreeView treeViewDevice, DeviceManagerSingleton deviceManager)
        {
            try
            {
                if (treeViewDevice.InvokeRequired)
                {
                    DelegateCallback2TreeViewAndDeviceManagerSingleton de = new DelegateCallback2TreeViewAndDeviceManagerSingleton(DisplyaTreeView);
                    treeViewDevice.Invoke(de, treeViewDevice, deviceManager);
                }
                else
                {
                    // A fresh set of counters is built on every call, so all counts are rebuilt
                    // from zero from the current list rather than added up across refreshes.
                    Dictionary<DeviceProtocolType, StatusCounter> dicDevice = new Dictionary<DeviceProtocolType, StatusCounter>();
                    dicDevice.Add(DeviceProtocolType.DeviceIpcam2, new StatusCounter());
                    dicDevice.Add(DeviceProtocolType.DeviceNvr, new StatusCounter());
                    dicDevice.Add(DeviceProtocolType.DeviceSpd, new StatusCounter());
                    dicDevice.Add(DeviceProtocolType.DeviceIOBox, new StatusCounter());
                    dicDevice.Add(DeviceProtocolType.DeviceNWS, new StatusCounter());
                    dicDevice.Add(DeviceProtocolType.DeviceNWM, new StatusCounter());
                    dicDevice.Add(DeviceProtocolType.DeviceLEDBox, new StatusCounter());
                    dicDevice.Add(DeviceProtocolType.DeviceEmergencyBell, new StatusCounter());
                    dicDevice.Add(DeviceProtocolType.DeviceACS, new StatusCounter());

                    // Example: two DeviceNvr devices, one Ok and one ConnectFail, plus one
                    // DeviceDvr with NeedPW, leave the Recorder counter at nLoginOK 1, nLoginFail
                    // 1, nConnectFail 1 and nReady 0, for a total of 3.
                    foreach (KeyValuePair<string, RemoteDevice> kv in deviceManager.DeviceList)
                    {
                        RemoteDevice remoteDevice = kv.Value;
                        StatusCounter counter;
                        if (dicDevice.TryGetValue(remoteDevice.DeviceProtocol, out counter))
                        {
                            switch (remoteDevice.LoginStatus)
                            {
                                case DeviceLoginStatus.Ok:
                                    counter.nLoginOK++;
                                    break;
                                case DeviceLoginStatus.LoginFail:
                                case DeviceLoginStatus.NeedPW:
                                    counter.nLoginFail++;
                                    break;
                                case DeviceLoginStatus.ConnectFail:
                                    counter.nConnectFail++;
                                    break;
                                default:
                                    counter.nReady++;
                                    break;
                            }
                        }
                        else
                        {
                            // Protocols that were not seeded still get counted. They share the
                            // counter of the seeded protocol on the same branch, for example
                            // DeviceDvr with DeviceNvr for Recorder.
                            dicDevice.Add(remoteDevice.DeviceProtocol, dicDevice.First(p => ConvertType(p.Key) == ConvertType(remoteDevice.DeviceProtocol)).Value);
                            // Indexing through dicDevice reaches the shared counter object, so
                            // these increments also raise the seeded protocol's counts.
                            switch (remoteDevice.LoginStatus)
                            {
                                case DeviceLoginStatus.Ok:
                                    dicDevice[remoteDevice.DeviceProtocol].nLoginOK++;
                                    break;
                                case DeviceLoginStatus.LoginFail:
                                case DeviceLoginStatus.NeedPW:
                                    dicDevice[remoteDevice.DeviceProtocol].nLoginFail++;
                                    break;
                                case DeviceLoginStatus.ConnectFail:
                                    dicDevice[remoteDevice.DeviceProtocol].nConnectFail++;
                                    break;
                                default:
                                    dicDevice[remoteDevice.DeviceProtocol].nReady++;
                                    break;
                            }
                        }
                    }

                    treeViewDevice.BeginUpdate();

                    // The root total is the size of the whole list. Each device is counted in
                    // exactly one branch, so this equals the sum of the branch totals.
                    treeViewDevice.Nodes[0].Text = MultiLanguage.MultilingualOperation.GetTransText("All Devices") + "(" + deviceManager.DeviceList.Count + ")";

                    // Protocols that map to the same branch share one counter, so each writes
                    // the same summed label.
                    foreach (KeyValuePair<DeviceProtocolType, StatusCounter> kv in dicDevice)
                    {
                        // tree_index matches the literal index used in the switch below for the
                        // same branch, because both come from the DeviceType order.
                        int tree_index = (int)ConvertType(kv.Key);
                        switch (ConvertType(kv.Key))
                        {
                            case DeviceType.Camera:
                                treeViewDevice.Nodes[0].Nodes[0].Text = MultiLanguage.MultilingualOperation.GetTransText("IP Camera/Encoder") + "(" + kv.Value.TotalCount() + ")";
                                break;
                            case DeviceType.Recorder:
                                treeViewDevice.Nodes[0].Nodes[1].Text = MultiLanguage.MultilingualOperation.GetTransText("Recorder") + "(" + kv.Value.TotalCount() + ")";
                                break;
                            case DeviceType.Decoder:
                                treeViewDevice.Nodes[0].Nodes[2].Text = MultiLanguage.MultilingualOperation.GetTransText("Decoder") + "(" + kv.Value.TotalCount() + ")";
                                break;
                            case DeviceType.IOBox:
                                treeViewDevice.Nodes[0].Nodes[3].Text = MultiLanguage.MultilingualOperation.GetTransText("IOBox") + "(" + kv.Value.TotalCount() + ")";
                                break;
                            case DeviceType.NetworkSpeaker:
                                treeViewDevice.Nodes[0].Nodes[4].Text = MultiLanguage.MultilingualOperation.GetTransText("NetworkSpeaker") + "(" + kv.Value.TotalCount() + ")";
                                break;
                            case DeviceType.NetworkMic:
                                treeViewDevice.Nodes[0].Nodes[5].Text = MultiLanguage.MultilingualOperation.GetTransText("NetworkMic") + "(" + kv.Value.TotalCount() + ")";
                                break;
                            case DeviceType.LEDBox:
                                treeViewDevice.Nodes[0].Nodes[6].Text = MultiLanguage.MultilingualOperation.GetTransText("LEDBox") + "(" + kv.Value.TotalCount() + ")";
                                break;
                            case DeviceType.EmergencyBell:
                                treeViewDevice.Nodes[0].Nodes[7].Text = MultiLanguage.MultilingualOperation.GetTransText("EmergencyBell") + "(" + kv.Value.TotalCount() + ")";
                                break;
                            case DeviceType.ACS:
                                treeViewDevice.Nodes[0].Nodes[8].Text = MultiLanguage.MultilingualOperation.GetTransText("AccessController") + "(" + kv.Value.TotalCount() + ")";
                                break;
                            // Not reached, since ConvertType never returns Unknown.
                            default:
                                break;
                        }

                        // The status labels use the same child indices that AddTreeNode fills. For
                        // example, Recorder with nLoginOK 1 gives the GetTransText result for
                        // Login OK followed by (1) on Nodes[0].Nodes[1].Nodes[0].
                        treeViewDevice.Nodes[0].Nodes[tree_index].Nodes[0].Text = MultiLanguage.MultilingualOperation.GetTransText("Login OK") + "(" + kv.Value.nLoginOK + ")";
                        treeViewDevice.Nodes[0].Nodes[tree_index].Nodes[1].Text = MultiLanguage.MultilingualOperation.GetTransText("Login Fail") + "(" + kv.Value.nLoginFail + ")";
                        treeViewDevice.Nodes[0].Nodes[tree_index].Nodes[2].Text = MultiLanguage.MultilingualOperation.GetTransText("Connect Fail") + "(" + kv.Value.nConnectFail + ")";
                        treeViewDevice.Nodes[0].Nodes[tree_index].Nodes[3].Text = MultiLanguage.MultilingualOperation.GetTransText("Ready") + "(" + kv.Value.nReady + ")";
                    }
                    treeViewDevice.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
    }

    /// <summary>
    /// Per-branch accumulator shared by every protocol that maps to the same branch.
    /// DisplyaTreeView uses only the four counts and AddTreeNode only the four name lists, each on
    /// instances it creates for a single call.
    /// </summary>
    class StatusCounter
    {
        public int nLoginOK { get; set; }
        public int nLoginFail { get; set; }
        public int nConnectFail { get; set; }
        public int nReady { get; set; }
        /// <summary>
        /// Names already placed under each status node during the current AddTreeNode pass, checked
        /// with a linear Contains.
        /// </summary>
        public List<string> LoginOK = new List<string>();
        public List<string> LoginFail = new List<string>();
        public List<string> ConnectFail = new List<string>();
        public List<string> Ready = new List<string>();
        /// <summary>
        /// Branch total shown in the branch label; the four statuses do not overlap, so each
        /// counted device adds exactly one.
        /// </summary>
        public int TotalCount()
        {
            return nLoginOK + nLoginFail + nConnectFail + nReady;
        }
    }
}
