using System.Data;

namespace Torrimex.Navsuite.Data.GlobalData
{
	/// <summary>Typed data set of the alarm configuration file</summary>
	public class AlarmConfiguration : DataSet
	{
		/// <summary>The alarms, keyed by AlarmName</summary>
		public AlarmDataTable Alarm { get; } = new AlarmDataTable();

		/// <summary>Creates the data set with its Alarm table</summary>
		public AlarmConfiguration() : base("AlarmConfiguration")
		{
			Tables.Add(Alarm);
		}

		/// <summary>Alarm table with one string column per alarm setting</summary>
		public class AlarmDataTable : DataTable
		{
			/// <summary>Creates the columns with AlarmName as the primary key</summary>
			public AlarmDataTable() : base("Alarm")
			{
				foreach (string name in ("AlarmName AlarmText AlarmGroup Source Enabled Value EnabledSettable Latching Delay Audible Colour Repeat AlarmIfNoDataSettable AlarmIfNoData " +
					"LowLimitUnits LowLimit HighLimitUnits HighLimit RangeUnits Range ValueUnits ValueFormat MinimumValue MaximumValue Acknowledged Sound Silenced").Split(' '))
				{
					Columns.Add(name);
				}
				PrimaryKey = new DataColumn[] { Columns["AlarmName"] };
			}

			/// <summary>Adds an alarm row from values given in column order</summary>
			public DataRow AddAlarmRow(params object[] values)
			{
				return Rows.Add(values);
			}
		}
	}
}
