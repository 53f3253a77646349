using System.Data;

namespace Torrimex.Navsuite.Data.GlobalData
{
	/// <summary>Typed data set of the system-wide measurement and display formats file</summary>
	public class SystemWideFormatDataset : DataSet
	{
		/// <summary>The measurement formats, keyed by MeasurementFormatId</summary>
		public MeasurementFormatsDataTable MeasurementFormats { get; } = new MeasurementFormatsDataTable();

		/// <summary>The display formats, keyed by DisplayFormatId</summary>
		public DisplayFormatDataTable DisplayFormat { get; } = new DisplayFormatDataTable();

		/// <summary>Creates the data set with its MeasurementFormats and DisplayFormat tables</summary>
		public SystemWideFormatDataset() : base("SystemWideFormatDataset")
		{
			Tables.Add(MeasurementFormats);
			Tables.Add(DisplayFormat);
		}

		/// <summary>MeasurementFormats table, whose rows are <see cref="MeasurementFormatsRow"/>s</summary>
		public class MeasurementFormatsDataTable : DataTable
		{
			/// <summary>Creates the MeasurementType and MeasurementFormatId columns</summary>
			public MeasurementFormatsDataTable() : base("MeasurementFormats")
			{
				Columns.Add("MeasurementType");
				PrimaryKey = new DataColumn[] { Columns.Add("MeasurementFormatId", typeof(int)) };
			}

			/// <summary>Adds a measurement format row</summary>
			public MeasurementFormatsRow AddMeasurementFormatsRow(string measurementType, int measurementFormatId)
			{
				return (MeasurementFormatsRow)Rows.Add(measurementType, measurementFormatId);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new MeasurementFormatsRow(builder);
			}
		}

		/// <summary>One measurement format</summary>
		public class MeasurementFormatsRow : DataRow
		{
			internal MeasurementFormatsRow(DataRowBuilder builder) : base(builder)
			{
			}
		}

		/// <summary>DisplayFormat table</summary>
		public class DisplayFormatDataTable : DataTable
		{
			/// <summary>Creates the DisplayFormatId, MeasurementFormatId, DisplayName, UnitFormat and NumberFormat columns</summary>
			public DisplayFormatDataTable() : base("DisplayFormat")
			{
				PrimaryKey = new DataColumn[] { Columns.Add("DisplayFormatId", typeof(int)) };
				Columns.Add("MeasurementFormatId", typeof(int));
				Columns.Add("DisplayName");
				Columns.Add("UnitFormat");
				Columns.Add("NumberFormat");
			}

			/// <summary>Adds a display format row for the given measurement format</summary>
			public DataRow AddDisplayFormatRow(int displayFormatId, MeasurementFormatsRow measurementFormatsRow, string displayName, string unitFormat, string numberFormat)
			{
				return Rows.Add(displayFormatId, measurementFormatsRow["MeasurementFormatId"], displayName, unitFormat, numberFormat);
			}
		}
	}
}
