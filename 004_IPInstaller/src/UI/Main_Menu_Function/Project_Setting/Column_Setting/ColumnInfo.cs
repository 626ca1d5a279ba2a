/*
 * Holds one grid column's saved setting: its name, its position among the data columns, and
 * whether its checkbox was ticked.
 */
using System;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Column_Setting
{
	/// <summary>
	/// Description of ColumnInfo.
	/// </summary>
	public class ColumnInfo
	{
		private string name;
		private int index;
		private bool isCheck;
		
		public string Name
		{
			get{return name;}
			set{name = value;}
		}
		
		public int Index
		{
			get{return index;}
			set{index = value;}
		}
		
		public bool IsCheck
		{
			get{return isCheck;}
			set{isCheck = value;}
		}
		
		
	}
}
