/*
 * Checks two RadGridView behaviours against devices put into the process-wide
 * DeviceManagerSingleton by Device. The first builds UserForm, adds a row through its private
 * handler and checks the Password cell's text and style; the second builds a bare grid, sends a
 * right press to its inner DataGridView over one of two selected rows, and then runs
 * EditDeviceName.Edit to see which modal form opens.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IP_Installer.Device;
using IP_Installer.UI.Main_Button_Function.AutoIPConfigure;
using IP_Installer.UI.main;
using Telerik.WinControls.UI;
using Xunit;

namespace IP_Installer.Tests
{
    // Grids as the program's screens use them: User Setup marks a password its rule rejects (UserForm's cell
    // formatting makes the cell's font bold); a right click on one of several selected devices keeps them all
    // selected, so Edit Device Name renames them together (EditDeviceName, MultiNameChangeForm).
    public class GridTests
    {
        // a logged-in device in the program's device list
        private static RemoteDevice Device(string mac)
        {
            // Fills the program's user settings when no earlier test has, before the device is
            // added.
            if (UI.Program.GUserInfo == null) UI.Program.GUserInfo = new DeviceConfig();
            RemoteDevice device = null;
            DeviceManagerSingleton.Instance.AddDevice("Cam", "Camera", mac, ref device);
            device.LoginStatus = CommonEnum.DeviceLoginStatus.Ok;
            return device;
        }

        [Fact]
        public void RejectedPasswordIsShownBoldInRed()
        {
            // The device's user limit is set to 10 before UserForm reads the device.
            Device("00:09:18:A0:00:61").SecurityAttributes.Users.Index.Max = 10;
            using (var form = new UserForm(new List<string> { "00:09:18:A0:00:61" }))
            {
                var grid = (RadGridView)typeof(UserForm).GetField("userGridView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // Handles of the grid and every parent are created, so the grid works without the
                // form being shown.
                for (Control c = grid; c != null; c = c.Parent) Assert.NotEqual(System.IntPtr.Zero, c.Handle);
                typeof(UserForm).GetMethod("buttonAdd_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
                grid.Rows[0].Cells["Name"].Value = "user1";
                grid.Rows[0].Cells["Password"].Value = "abc";
                var table = grid.Controls.OfType<DataGridView>().Single();
                // Messages are pumped until the inner DataGridView holds the added row.
                Assert.True(MessagePump.Until(() => table.RowCount == 1));
                // the table formats the cell to show it
                Assert.Equal("***", table.Rows[0].Cells[grid.Columns["Password"].Index].FormattedValue);
                GridCellElement cell = grid.TableElement.GetCellElement(grid.Rows[0], grid.Columns["Password"]);
                // The three-character "abc" fails the password rule, so its cell is styled bold
                // and red while showing ***.
                Assert.True(cell.Font.Bold);
                Assert.Equal(Color.Red, cell.ForeColor);
            }
        }

        [Fact]
        public void RightClickOnASelectedRowKeepsTheSelectionForEditDeviceName()
        {
            Device("00:09:18:A0:00:71");
            Device("00:09:18:A0:00:72");
            using (var form = new Form())
            {
                var grid = new RadGridView { Dock = DockStyle.Fill, MultiSelect = true };
                grid.Columns.Add(new GridViewTextBoxColumn("Status"));
                grid.Columns.Add(new GridViewTextBoxColumn("MacAddress"));
                // Cancelling the context menu keeps a popup from opening on the right press.
                grid.ContextMenuOpening += (s, e) => e.Cancel = true;
                form.Controls.Add(grid);
                form.Show();
                grid.Rows.Add("Login OK", "00:09:18:A0:00:71");
                grid.Rows.Add("Login OK", "00:09:18:A0:00:72");
                grid.SelectAll();
                var table = grid.Controls.OfType<DataGridView>().Single();
                Assert.True(MessagePump.Until(() => table.SelectedRows.Count == 2));
                // a right press on the second row
                Rectangle row = table.GetCellDisplayRectangle(0, 1, false);
                // The right press goes straight to the table's OnMouseDown at a point 5 pixels
                // inside row 1's first cell.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(table, new object[] { new MouseEventArgs(MouseButtons.Right, 1, row.X + 5, row.Y + 5, 0) });
                // A condition that is never true just pumps messages for 300 ms.
                MessagePump.Until(() => false, 300);
                Assert.Equal(2, grid.SelectedRows.Count);

                var opened = new List<string>();
                using (var timer = new Timer { Interval = 100 })
                {
                    // Each tick records and closes every modal form, so Edit can return and the
                    // forms it opened are known.
                    timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => { opened.Add(f.GetType().Name); f.Close(); });
                    timer.Start();
                    EditDeviceName.Edit(grid, DeviceManagerSingleton.Instance, new ContextMenuStrip());
                }
                // One MultiNameChangeForm, with no dialog per device, means both selected devices
                // are renamed together.
                Assert.Equal(new[] { "MultiNameChangeForm" }, opened);
            }
        }
    }
}
