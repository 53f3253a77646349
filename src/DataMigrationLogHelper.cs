using System;

namespace Torrimex.Navsuite.DatabaseServer
{
	/// <summary>Writes data migration log messages</summary>
	public static class DataMigrationLogHelper
	{
		/// <summary>Writes the message as one line to standard output</summary>
		public static void LogMessage(string message)
		{
			Console.WriteLine(message);
		}
	}
}
