/*
 * Shows a list of recording entries in an editable grid, one row per entry with the ID locked, and
 * turns the edited cells back into new entries on OK. The constructor fills the grid from the list
 * given in. ButtonOK_Click parses every row, and only when all rows parse does it replace
 * RecordDataList and close the form with OK. Cancel leaves RecordDataList pointing at the input
 * list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_Button_Function.NVR_Setup
{
    /// <summary>
    /// Edits the recorder's recording setup: per camera entry the pre- and post-event times and,
    /// per day, the hourly recording values (numbers separated by commas).
    /// RecordDataList holds the edited copy after OK; the list given in is not changed.
    /// </summary>
    public class RecSetting : Form
    {
        /// <summary>
        /// The grid's day columns follow this order, and it must match the order Schedules returns
        /// and the days[0..7] mapping in ButtonOK_Click, since values are placed by position, not
        /// by name.
        /// </summary>
        private static readonly string[] Days = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Holiday" };
        private readonly DataGridView gridRecord = new DataGridView();
        private readonly Button buttonOK = new Button();
        private readonly Button buttonCancel = new Button();
        private readonly List<recordConfig> source;

        public List<recordConfig> RecordDataList { get; private set; }

        public RecSetting(RemoteDevice device, List<recordConfig> recordList)
        {
            source = recordList ?? new List<recordConfig>();
            // Until OK succeeds, RecordDataList is the list passed in (or a new empty one for
            // null), so a cancelled dialog hands back the input unchanged.
            RecordDataList = source;
            Text = MultilingualOperation.GetTransText("Record Setting") + (device != null ? " - " + device.DeviceName : "");
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(900, 420);

            gridRecord.SetBounds(10, 10, 880, 360);
            gridRecord.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Rows cannot be added or removed, so each grid row index stays equal to its entry's
            // index in source; ButtonOK_Click reads the ID back by that index.
            gridRecord.AllowUserToAddRows = false;
            gridRecord.AllowUserToDeleteRows = false;
            gridRecord.RowHeadersVisible = false;
            // Columns 0 to 2 hold ID, pre event and post event; the eight day columns follow at
            // indexes 3 to 10, which ButtonOK_Click relies on.
            gridRecord.Columns.Add("Id", "ID");
            gridRecord.Columns[0].ReadOnly = true;
            gridRecord.Columns.Add("PreEvent", MultilingualOperation.GetTransText("Pre Event"));
            gridRecord.Columns.Add("PostEvent", MultilingualOperation.GetTransText("Post Event"));
            foreach (string day in Days)
                gridRecord.Columns.Add(day, MultilingualOperation.GetTransText(day));
            foreach (recordConfig record in source)
            {
                // Each day's values become one comma-joined string, e.g. {0,1,1} is shown as
                // "0,1,1".
                gridRecord.Rows.Add(new object[] { record.id, record.preevent, record.postevent }
                    .Concat(Schedules(record).Select(hours => (object)string.Join(",", hours))).ToArray());
            }

            buttonOK.Text = MultilingualOperation.GetTransText("OK");
            buttonOK.SetBounds(734, 380, 75, 28);
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Click += ButtonOK_Click;
            buttonCancel.Text = MultilingualOperation.GetTransText("Cancel");
            buttonCancel.SetBounds(815, 380, 75, 28);
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new System.Windows.Forms.Control[] { gridRecord, buttonOK, buttonCancel });
            CancelButton = buttonCancel;
        }

        private static int[][] Schedules(recordConfig r)
        {
            return new[] { r.Sunday, r.Monday, r.Tuesday, r.Wednesday, r.Thursday, r.Friday, r.Saturday, r.Holiday };
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            var result = new List<recordConfig>();
            try
            {
                foreach (DataGridViewRow row in gridRecord.Rows)
                {
                    int[][] days = new int[Days.Length][];
                    for (int d = 0; d < Days.Length; d++)
                    {
                        // A cell "0, 1,,2" splits into "0", " 1", "2" (the empty piece is dropped)
                        // and parses to {0,1,2}. An empty cell gives an empty array. A piece that
                        // is only spaces or not a number throws FormatException.
                        days[d] = (Convert.ToString(row.Cells[3 + d].Value) ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(v => int.Parse(v.Trim())).ToArray();
                    }
                    result.Add(new recordConfig
                    {
                        id = source[row.Index].id,
                        preevent = Convert.ToString(row.Cells[1].Value),
                        postevent = Convert.ToString(row.Cells[2].Value),
                        Sunday = days[0], Monday = days[1], Tuesday = days[2], Wednesday = days[3],
                        Thursday = days[4], Friday = days[5], Saturday = days[6], Holiday = days[7],
                    });
                }
            }
            catch (FormatException ex)
            {
                // On a bad value no entry is kept and the form stays open, so RecordDataList keeps
                // its earlier value.
                MessageBox.Show(MultilingualOperation.GetTransText("Invalid value.") + "\n" + ex.Message, MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RecordDataList = result;
            // Setting DialogResult closes the modal form and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
