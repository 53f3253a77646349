using System.Collections;
using System.Data;

namespace Torrimex.Navsuite.Data.GlobalData
{
	/// <summary>Typed data set of the radar settings file</summary>
	public class RadarSettingsData : DataSet
	{
		/// <summary>The radar settings</summary>
		public SettingDataTable Setting { get; } = new SettingDataTable();

		/// <summary>Creates the data set with its Setting table</summary>
		public RadarSettingsData() : base("RadarSettingsData")
		{
			Tables.Add(Setting);
		}

		/// <summary>Setting table, whose rows are <see cref="SettingRow"/>s</summary>
		public class SettingDataTable : DataTable
		{
			/// <summary>Creates the SettingName and SettingDefaultValue columns</summary>
			public SettingDataTable() : base("Setting")
			{
				Columns.Add("SettingName");
				Columns.Add("SettingDefaultValue");
			}

			/// <summary>Enumerates the rows</summary>
			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new SettingRow(builder);
			}
		}

		/// <summary>One radar setting</summary>
		public class SettingRow : DataRow
		{
			internal SettingRow(DataRowBuilder builder) : base(builder)
			{
			}

			/// <summary>The setting's name</summary>
			public string SettingName
			{
				get { return (string)this["SettingName"]; }
			}

			/// <summary>The setting's default value</summary>
			public string SettingDefaultValue
			{
				get { return (string)this["SettingDefaultValue"]; }
				set { this["SettingDefaultValue"] = value; }
			}
		}
	}
}
