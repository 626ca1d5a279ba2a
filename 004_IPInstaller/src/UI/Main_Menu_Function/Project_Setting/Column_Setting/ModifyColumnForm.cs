/*
 * Lets the user reorder the columns of a given RadGridView and choose which ones are visible,
 * using a one-row grid of checkboxes. The constructor builds that grid with a leading "All"
 * column, then one column per column of the passed grid in its order, then any names from a fixed
 * set that the passed grid lacks. A CollectionChanged handler keeps "All" first. Ticking "All"
 * sets every box in the row. Save asks for confirmation, rebuilds Program.GUserInfo.MainColumnList
 * from the grid's current column order and checkbox values, saves the configuration and sets
 * isSave.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.Data;
using Telerik.WinControls;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Column_Setting
{
	/// <summary>
	/// Description of SetColumnForm.
	/// </summary>
	public partial class ModifyColumnForm : Form
	{
		/// <summary>
		/// The grid whose columns are read to build the choices; nothing in this form changes it.
		/// </summary>
		RadGridView mainListview;
		public List<ColumnInfo> mainColumnList;
		/// <summary>
		/// Becomes true only after a confirmed save and stays true afterwards.
		/// </summary>
		public bool isSave = false;
		
		/// <summary>
		/// InitializeComponent must run first because DataGridViewInit uses radGridView1.
		/// TranslateFormLanguage must come after DataGridViewInit, since it looks columns up by
		/// name.
		/// </summary>
		public ModifyColumnForm(RadGridView radListview)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			mainListview = radListview;
			
			// column 적용
			DataGridViewInit();
			
			//form 언어 설정
			TranslateFormLanguage();
		}
		
		/// <summary>
		/// Clears and rebuilds the grid's columns and single row. Each call subscribes
		/// Columns_CollectionChanged again, so a caller that reruns it must unsubscribe first.
		/// </summary>
		void DataGridViewInit()
		{
			radGridView1.Columns.Clear();
			radGridView1.Rows.Clear();
			// Subscribed before AddRange, so the handler also runs for the initial add and for
			// later header drags.
			radGridView1.Columns.CollectionChanged += Columns_CollectionChanged;
			
			
			// column 셋팅
			List<GridViewDataColumn> dataColumns = new List<GridViewDataColumn>();
			//전체 선택 checkbox
			GridViewCheckBoxColumn chkColumn = new GridViewCheckBoxColumn();
			chkColumn.AllowReorder = false;
			chkColumn.AllowResize = false;
			chkColumn.HeaderText = MultilingualOperation.GetTransText("Select All");
			chkColumn.Name = "All";
			chkColumn.Width = 70;
			dataColumns.Add(chkColumn);
			
			// Names that must always appear. Names found in the passed grid are removed below, so
			// what remains are the names it lacks.
			List<string> tempContentCheck = new List<string>();
			tempContentCheck.Add("Model");
			tempContentCheck.Add("Status");
			tempContentCheck.Add("Name");
			tempContentCheck.Add("IpMode");
			tempContentCheck.Add("IpAddress");
			tempContentCheck.Add("MacAddress");
			tempContentCheck.Add("FirmwareVersion");
			tempContentCheck.Add("FwStatus");
			tempContentCheck.Add("IspVersion");
			tempContentCheck.Add("MotionBoardVersion");
			tempContentCheck.Add("SerialNumber");
			tempContentCheck.Add("Manufacture Date");
			tempContentCheck.Add("CertValidTo");
			tempContentCheck.Add("IpVersion");
			tempContentCheck.Add("LastRefreshed");
			
			// 현재 게시된 리스트 컬럼
			for (int j=0; j<mainListview.Columns.Count ; j++)
			{
				GridViewCheckBoxColumn tempColumn = new GridViewCheckBoxColumn();
				tempColumn.AllowResize = false;
				tempColumn.HeaderText = mainListview.Columns[j].HeaderText ;
				tempColumn.Name = mainListview.Columns[j].Name;
				// Remove does nothing when the name is not in the list, so columns outside the
				// fixed set are still shown.
				tempContentCheck.Remove(tempColumn.Name);
				
				//column width
				byte[] bytes = Encoding.UTF8.GetBytes(mainListview.Columns[j].HeaderText);
				// Width is 10 pixels per UTF-8 byte of the header. For example, "IP Address" is 10
				// bytes, giving 100. Non-ASCII characters take 2 to 4 bytes each, so they widen
				// the column more.
				tempColumn.Width = bytes.Length * 10;
				dataColumns.Add(tempColumn);
			}
			
			//최초에 생성되지 않은 patch version
			foreach (string tempName in tempContentCheck)
			{
				GridViewCheckBoxColumn tempColumn = new GridViewCheckBoxColumn();
				tempColumn.AllowResize = false;
				// No header text is set here; TranslateFormLanguage assigns it by name.
				tempColumn.Name = tempName;
				//column width
				byte[] bytes = Encoding.UTF8.GetBytes(tempName);
				// For example, "SerialNumber" is 12 bytes, giving a width of 120.
				tempColumn.Width = bytes.Length * 10;
				dataColumns.Add(tempColumn);
			}

			// "All" is already first in this list, so the handler finds index 0 and moves nothing.
			radGridView1.Columns.AddRange(dataColumns);
			
			// A single row holds every checkbox. Its cells are looked up by column name.
			GridViewDataRowInfo rowInfo = new GridViewDataRowInfo(radGridView1.MasterView);
			foreach (var column in dataColumns)
			{
				// Columns the main list shows start checked; the others, including "All", start
				// unchecked.
				if (rowInfo.Cells[column.Name] != null)
				{
					rowInfo.Cells[column.Name].Value = mainListview.Columns[column.Name] != null
						&& mainListview.Columns[column.Name].IsVisible;
				}
			}
			radGridView1.Rows.Add(rowInfo);
			
			return;
		}
		
		/// <summary>
		/// Runs on every column change, including the user dragging another header in front of
		/// "All". Move changes the collection again and re-enters this handler, but "All" is then
		/// at index 0, so it stops.
		/// </summary>
		void Columns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
         // check가 항상 첫번째 column이 되도록. 
			int chkColumnIndex = radGridView1.Columns["All"].Index;
			if (chkColumnIndex != 0)
				radGridView1.Columns.Move(chkColumnIndex, 0);
		}
		
		/// <summary>
		/// EndEdit commits the clicked box so CurrentCell.Value holds the new state. Only column 0,
		/// which the handler above keeps as "All", spreads its value. The loop also writes "All"
		/// itself.
		/// </summary>
		void radGridView1_ValueChanged(object sender, EventArgs e)
		{
			// If active editor is not CheckBoxEditor bail out
			if (radGridView1.ActiveEditor is RadCheckBoxEditor)
			{
				radGridView1.EndEdit(); // Commit the changed value
				// If current cell is not Select column bail out
				if (radGridView1.CurrentCell != null && radGridView1.CurrentCell.ColumnIndex == 0)
				{
					foreach (var row in radGridView1.Rows) // Iterate and modify values in the other cells
					{
						for (int i=0; i<radGridView1.Columns.Count; i++)
						{
							if (row.Cells[i] != null)
							{
								// A null value counts as unticked. Ticking "All" sets every cell
								// to true; unticking it sets every cell to false.
								if( radGridView1.CurrentCell.Value != null && (bool)radGridView1.CurrentCell.Value)
									row.Cells[i].Value = true;
								else
									row.Cells[i].Value = false;
							}
						}
					}
				}
			}
		}

		void buttonReset_Click(object sender, EventArgs e)
		{
			// DataGridViewInit subscribes again, so without this the handler would run twice per
			// change.
			radGridView1.Columns.CollectionChanged -= Columns_CollectionChanged;
			DataGridViewInit();
		}
		
		/// <summary>
		/// Answering anything but Yes leaves the stored list untouched.
		/// </summary>
		void buttonSave_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(MultilingualOperation.GetTransText("Save changes?")+"\n("+MultilingualOperation.GetTransText("The list of searched devices is initialized.")+")", MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			
			// The stored list is rebuilt from scratch in the grid's current display order.
			Program.GUserInfo.MainColumnList.Clear();

			foreach (var column in radGridView1.Columns)
			{
				if (((GridViewColumn)column).Name != "All")
				{
					ColumnInfo tempColumnInfo = new ColumnInfo();
					tempColumnInfo.Name = ((GridViewColumn)column).Name;
					// Subtracting 1 skips "All" at position 0. For example, the third column, at
					// index 2, is stored with Index 1.
					tempColumnInfo.Index = ((GridViewColumn)column).Index -1;
					// If the cell or its value is null, IsCheck keeps its default of false.
					if ((radGridView1.Rows[0].Cells[((GridViewColumn)column).Index]) != null
					    && (radGridView1.Rows[0].Cells[((GridViewColumn)column).Index].Value) != null)
						tempColumnInfo.IsCheck = (bool)radGridView1.Rows[0].Cells[((GridViewColumn)column).Index].Value;
					
					Program.GUserInfo.MainColumnList.Add(tempColumnInfo);
				}
			}
			
			//modify Column save
			Program.GUserInfo.SaveConfiguration();
			// The form stays open after saving; only isSave records that a save happened.
			isSave = true;
		}
		
		void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		/// <summary>
		/// The designer sets KeyPreview, so Escape reaches the form even while the grid has focus.
		/// </summary>
		void SetColumnForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}
		
		/// <summary>
		/// Every name looked up here exists, because the fixed name list guarantees each one a
		/// column. Some headers are built from parts, for example "F/W " plus the translated
		/// "Version".
		/// </summary>
		void TranslateFormLanguage()
		{
			radGridView1.Columns["All"].HeaderText = MultilingualOperation.GetTransText("Select All");
			radGridView1.Columns["Model"].HeaderText = MultilingualOperation.GetTransText("Model");
			radGridView1.Columns["Status"].HeaderText = MultilingualOperation.GetTransText("Status");
			radGridView1.Columns["Name"].HeaderText = MultilingualOperation.GetTransText("Name");
			radGridView1.Columns["IpMode"].HeaderText = MultilingualOperation.GetTransText("IP mode");
			radGridView1.Columns["IpAddress"].HeaderText = MultilingualOperation.GetTransText("IP Address");
			radGridView1.Columns["MacAddress"].HeaderText = MultilingualOperation.GetTransText("MAC Address");
			radGridView1.Columns["FirmwareVersion"].HeaderText = "F/W "+ MultilingualOperation.GetTransText("Version");
			radGridView1.Columns["FwStatus"].HeaderText = "F/W "+ MultilingualOperation.GetTransText("Status");
			radGridView1.Columns["IspVersion"].HeaderText = MultilingualOperation.GetTransText("ISP");
			radGridView1.Columns["MotionBoardVersion"].HeaderText = MultilingualOperation.GetTransText("Motion B/D");
			radGridView1.Columns["SerialNumber"].HeaderText = MultilingualOperation.GetTransText("S/N");
			radGridView1.Columns["CertValidTo"].HeaderText = MultilingualOperation.GetTransText("Certificates")+" "+MultilingualOperation.GetTransText("Valid To");
			radGridView1.Columns["Manufacture Date"].HeaderText = MultilingualOperation.GetTransText("Manufacture Date");
			radGridView1.Columns["IpVersion"].HeaderText = MultilingualOperation.GetTransText("IP Version");
			radGridView1.Columns["LastRefreshed"].HeaderText = MultilingualOperation.GetTransText("Last refreshed");
            
			buttonSave.Text = MultilingualOperation.GetTransText("Save");
			buttonClose.Text = MultilingualOperation.GetTransText("Close");
            // The Reset button is labelled with the translated "Clear".
            buttonReset.Text = MultilingualOperation.GetTransText("Clear");
			
			label1.Text = MultilingualOperation.GetTransText("Change column position: Click the column header to move it to the position to change.");
			label2.Text =  MultilingualOperation.GetTransText("Column hidden setting: Uncheck the column to be hidden.");
			
			this.Text = MultilingualOperation.GetTransText("Column Setting");
		}
	}
}
