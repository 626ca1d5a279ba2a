/*
 * Reads SNMP and trap settings from every listed device when the form loads. On Apply it writes
 * the typed settings to each checked device, then reads them back. Reading is a chain of callbacks
 * per device: GetSnmp, UpdateSnmp, GetSnmpTrap, then UpdateTrap. Writing is an optional
 * GetPWRsaKey, then SetSnmp, SetSnmpTrap and the same read chain. A step that doesn't report
 * "Success" ends the chain and shows its message in the row, and the settings to write sit in form
 * fields shared by every device's chain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Common.Value;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.SNMP
{
    /// <summary>
    /// Reads and sets SNMP and SNMP trap on the checked devices (network.cgi snmp / snmptrap).
    /// Each device gets its requests one after another: snmp, then snmptrap.
    /// </summary>
    public partial class SnmpSetupForm : Form
    {
        private readonly List<RemoteDevice> _devices;
        /// <summary>
        /// Built once per Apply and read later by UpdateRsaKey and UpdateSetSnmp, so a second Apply
        /// replaces them for chains still running.
        /// </summary>
        private SnmpData _snmp;
        private SnmpTrapData _trap;
        /// <summary>
        /// Set by the first successful read, so the controls are filled once. Later reads,
        /// including those after Apply, only update the grid.
        /// </summary>
        private bool _controlsFilled;

        public SnmpSetupForm(List<string> macList)
        {
            InitializeComponent();
            TranslateFormLanguage();
            DeviceResultGrid.Init(radGridViewDevice, true, "Snmp:SNMP", "Trap:SNMP Trap");
            _devices = DeviceResultGrid.Fill(radGridViewDevice, macList);
            toolStripState.Text = DeviceResultGrid.Count(radGridViewDevice);
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("SNMP");
            checkBoxV1.Text = "SNMP v1";
            checkBoxV2.Text = "SNMP v2c";
            checkBoxV3.Text = "SNMP v3";
            labelRead.Text = MultilingualOperation.GetTransText("Read community");
            labelWrite.Text = MultilingualOperation.GetTransText("Write community");
            labelPassword.Text = MultilingualOperation.GetTransText("Password");
            checkBoxTrap.Text = MultilingualOperation.GetTransText("SNMP Trap");
            labelTrapAddress.Text = MultilingualOperation.GetTransText("IP Address");
            labelTrapCommunity.Text = MultilingualOperation.GetTransText("Community");
            checkBoxAuthFail.Text = MultilingualOperation.GetTransText("Authentication failure");
            checkBoxLinkUp.Text = MultilingualOperation.GetTransText("Link up");
            buttonApply.Text = MultilingualOperation.GetTransText("Apply");
        }

        private void SnmpSetupForm_Load(object sender, EventArgs e)
        {
            foreach (RemoteDevice device in _devices)
            {
                DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () => device.GetSnmp(UpdateSnmp));
            }
        }

        public void UpdateSnmp(RemoteDevice device, string resultMessage, object arg)
        {
            // The match is exact; any other text, including a differently cased one, stops the
            // chain here.
            if (resultMessage.Equals("Success"))
            {
                device.GetSnmpTrap(UpdateTrap);
                return;
            }
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
        }

        public void UpdateTrap(RemoteDevice device, string resultMessage, object arg)
        {
            // UpdateTrap also runs after a failed trap read, so the cells show whatever the device
            // objects hold at that point.
            SnmpData snmp = device.Network.SnmpData;
            SnmpTrapData trap = device.Network.SnmpTrap;
            DeviceResultGrid.Post(this, () =>
            {
                // A null version counts as off, since only == true passes. For Version1 = true,
                // Version2 = null and Version3 = false, v1 gets Enable(true)'s text and v2c and v3
                // get Enable(false)'s.
                DeviceResultGrid.Set(radGridViewDevice, device, "Snmp", string.Format("v1:{0} v2c:{1} v3:{2}", Converter.Enable(snmp.Version1 == true), Converter.Enable(snmp.Version2 == true), Converter.Enable(snmp.Version3 == true)));
                // With traps on, the cell shows the trap address; otherwise it shows the disabled
                // text.
                DeviceResultGrid.Set(radGridViewDevice, device, "Trap", trap.VersionTrap == true ? trap.IPAddress : Converter.Enable(false));
                // Only the first device whose trap read succeeds fills the controls. The password
                // box is never filled, so Apply sends whatever was typed.
                if (!_controlsFilled && resultMessage.Equals("Success"))
                {
                    _controlsFilled = true;
                    checkBoxV1.Checked = snmp.Version1 == true;
                    checkBoxV2.Checked = snmp.Version2 == true;
                    checkBoxV3.Checked = snmp.Version3 == true;
                    textBoxRead.Text = snmp.ReadCommunity;
                    textBoxWrite.Text = snmp.WriteCommunity;
                    checkBoxTrap.Checked = trap.VersionTrap == true;
                    textBoxTrapAddress.Text = trap.IPAddress;
                    textBoxTrapCommunity.Text = trap.Community;
                    checkBoxAuthFail.Checked = trap.AuthenticationFailure;
                    checkBoxLinkUp.Checked = trap.LinkUp;
                }
                DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
            });
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // Both objects are built once from the controls and sent unchanged to every checked
            // device.
            _snmp = new SnmpData
            {
                Version1 = checkBoxV1.Checked,
                Version2 = checkBoxV2.Checked,
                Version3 = checkBoxV3.Checked,
                ReadCommunity = textBoxRead.Text,
                WriteCommunity = textBoxWrite.Text,
                UserPassword = textBoxPassword.Text
            };
            _trap = new SnmpTrapData
            {
                VersionTrap = checkBoxTrap.Checked,
                IPAddress = textBoxTrapAddress.Text,
                Community = textBoxTrapCommunity.Text,
                AuthenticationFailure = checkBoxAuthFail.Checked,
                LinkUp = checkBoxLinkUp.Checked
            };
            foreach (GridViewRowInfo row in DeviceResultGrid.Checked(radGridViewDevice))
            {
                RemoteDevice device = (RemoteDevice)row.Tag;
                // Devices that want an encrypted v3 password fetch their RSA key first, and
                // UpdateRsaKey then sends the same SetSnmp.
                DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () => device.NetworkAttributes.Snmp.IsPasswordEncrypted
                    ? device.GetPWRsaKey(UpdateRsaKey) : device.SetSnmp(_snmp, UpdateSetSnmp));
            }
        }

        /// <summary>
        /// Where the device wants the v3 password RSA-encrypted, its key is read first (as the user form does).
        /// </summary>
        public void UpdateRsaKey(RemoteDevice device, string resultMessage, object arg)
        {
            // Failure is judged by the device's login status, not by resultMessage.
            if (device.LoginStatus != CommonEnum.DeviceLoginStatus.Ok)
            {
                DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, MultilingualOperation.GetTransText("Failed to get RSAKey"));
                return;
            }
            // Strips the PublicKey= prefix, PEM BEGIN and END lines with or without RSA, newlines
            // and spaces. A header line, MIIB and a footer line become MIIB, and a null key
            // becomes empty.
            device.PasswordRsaKey = System.Text.RegularExpressions.Regex.Replace(device.PasswordRsaKey ?? "", "PublicKey=|-----(BEGIN|END) (RSA )?PUBLIC KEY-----|\n| ", "");
            device.SetSnmp(_snmp, UpdateSetSnmp);
        }

        public void UpdateSetSnmp(RemoteDevice device, string resultMessage, object arg)
        {
            if (resultMessage.Equals("Success"))
            {
                // The trap is set only after SNMP succeeds, so a failed SNMP set leaves the trap
                // untouched.
                device.SetSnmpTrap(_trap, UpdateSetTrap);
                return;
            }
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
        }

        /// <summary>
        /// After both sets the values are read back, so the grid shows what the device kept.
        /// </summary>
        public void UpdateSetTrap(RemoteDevice device, string resultMessage, object arg)
        {
            if (resultMessage.Equals("Success"))
            {
                // Restarts the read chain, which ends in UpdateTrap refreshing the row.
                device.GetSnmp(UpdateSnmp);
                return;
            }
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
        }
    }
}
