/*
 * Holds one report column's data type, name, header text, display position and index, with no
 * checks on any value.
 */
using System;

namespace Drarorix.SystemNucleus.SystemAudit
{
	public class ReportColumnInfo
	{
		public ReportColumnInfo()
		{

		}

		#region Accessors
		public Type DataType { get; set; }

		public string Name { get; set; }

		public string HeaderText { get; set; }

		public int DisplayIndex { get; set; }

		public int Index { get; set; }

		#endregion Accessors
	}
}
