/*
 * Checks the global data migration end to end in a temporary directory. A helper writes three XML
 * files and one text file, runs the migrator, and returns both directories and its result. The
 * tests then read the moved files back through the typed data sets. One test expects every update
 * to succeed. The other feeds inputs that the updates cannot apply and expects failure, with those
 * files left as they were.
 */
using System;
using System.Data;
using System.IO;
using Torrimex.Navsuite.Data.GlobalData;
using Xunit;

namespace Torrimex.Navsuite.DataMigration.Tests
{
	public class MigratorTests
	{
		/// <summary>
		/// Two settings, in this order, whose default values the migration is expected to replace.
		/// </summary>
		private const string Radar = "<RadarSettingsData><Setting><SettingName>GZSensitivity</SettingName><SettingDefaultValue>1</SettingDefaultValue></Setting>" +
			"<Setting><SettingName>DangerZoneDistanceInMetres</SettingName><SettingDefaultValue>2</SettingDefaultValue></Setting></RadarSettingsData>";

		/// <summary>
		/// The name chooses which alarm the file holds, so a test can include or leave out the
		/// alarm whose no-data flags should change.
		/// </summary>
		private static string Alarms(string name)
		{
			return "<AlarmConfiguration><Alarm><AlarmName>" + name + "</AlarmName><AlarmIfNoDataSettable>Y</AlarmIfNoDataSettable><AlarmIfNoData>Y</AlarmIfNoData></Alarm></AlarmConfiguration>";
		}

		/// <summary>
		/// Passing 71 reuses the id that the first test expects the migration to add, and the
		/// second test expects that to fail.
		/// </summary>
		private static string Formats(int id)
		{
			return "<SystemWideFormatDataset><MeasurementFormats><MeasurementType>Depth</MeasurementType><MeasurementFormatId>" + id + "</MeasurementFormatId></MeasurementFormats></SystemWideFormatDataset>";
		}

		private static (DirectoryInfo, DirectoryInfo, bool) Migrate(string alarms, string formats)
		{
			DirectoryInfo from = Directory.CreateTempSubdirectory();
			DirectoryInfo to = new DirectoryInfo(Path.Combine(from.FullName, "to"));
			File.WriteAllText(Path.Combine(from.FullName, "AlarmConfiguration.xml"), alarms);
			// The upper-case extension checks that XML files are found regardless of case.
			File.WriteAllText(Path.Combine(from.FullName, "systemwideformatdataset.XML"), formats);
			File.WriteAllText(Path.Combine(from.FullName, "RadarSettingsData.xml"), Radar);
			// This file is not XML, so it should stay behind in the source directory.
			File.WriteAllText(Path.Combine(from.FullName, "notes.txt"), "");
			return (from, to, GlobalDataFromSchema_4_ToSchema_5_Migrator.Migrate(from, to));
		}

		private static void AssertRadarRewritten(DirectoryInfo to)
		{
			string radar = File.ReadAllText(Path.Combine(to.FullName, "RadarSettingsData.xml"));
			// Newlines are removed because . does not match them, so each name must come before
			// its new value.
			Assert.Matches("GZSensitivity.*192.*DangerZoneDistanceInMetres.*370", radar.Replace("\n", ""));
		}

		[Fact]
		public void MigrateMovesAndRewritesTheGlobalDataFiles()
		{
			(DirectoryInfo from, DirectoryInfo to, bool succeeded) = Migrate(Alarms("Nav.Waypoint.Next.XTE"), Formats(1));

			Assert.True(succeeded);
			// Only the text file remains, so every XML file was moved.
			Assert.Equal(new[] { "notes.txt" }, Array.ConvertAll(from.GetFiles(), file => file.Name));
			AlarmConfiguration alarms = new AlarmConfiguration();
			alarms.ReadXml(Path.Combine(to.FullName, "AlarmConfiguration.xml"));
			Assert.Equal("Simnet Signal Lost", alarms.Alarm.Rows.Find("BusOff")["AlarmText"]);
			DataRow xte = alarms.Alarm.Rows.Find("Nav.Waypoint.Next.XTE");
			Assert.Equal(new object[] { "N", "N" }, new[] { xte["AlarmIfNoDataSettable"], xte["AlarmIfNoData"] });
			SystemWideFormatDataset formats = new SystemWideFormatDataset();
			formats.ReadXml(Path.Combine(to.FullName, "systemwideformatdataset.XML"));
			Assert.Equal("Angle", formats.MeasurementFormats.Rows.Find(71)["MeasurementType"]);
			Assert.Equal(71, formats.DisplayFormat.Rows.Find(71)["MeasurementFormatId"]);
			AssertRadarRewritten(to);
		}

		[Fact]
		public void FailedUpdatesLeaveTheirFilesAsMovedAndReportFailure()
		{
			(DirectoryInfo from, DirectoryInfo to, bool succeeded) = Migrate(Alarms("Other"), Formats(71));

			Assert.False(succeeded);
			// Comparing with the exact input text shows the file was moved without being
			// rewritten.
			Assert.Equal(Alarms("Other"), File.ReadAllText(Path.Combine(to.FullName, "AlarmConfiguration.xml")));
			Assert.Equal(Formats(71), File.ReadAllText(Path.Combine(to.FullName, "systemwideformatdataset.XML")));
			AssertRadarRewritten(to);
		}
	}
}
