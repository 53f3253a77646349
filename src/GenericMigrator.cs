using System.IO;
using Torrimex.Navsuite.DataCommon;

namespace Torrimex.Navsuite.GenericDataMigration
{
	/// <summary>Raw file migration that renames and relocates data files</summary>
	public static class GenericMigrator
	{
		/// <summary>Moves the files of the set that the data type selects from one directory into another</summary>
		public static void Migrate(DirectoryInfo migrationFromSubdirectory, DirectoryInfo migrationToSubdirectory, DataType dataType)
		{
			migrationToSubdirectory.Create();
			foreach (FileInfo file in migrationFromSubdirectory.GetFiles())
			{
				if (dataType == DataType.GlobalData && file.Extension.ToLower() == ".xml")
				{
					file.MoveTo(Path.Combine(migrationToSubdirectory.FullName, file.Name), true);
				}
			}
		}
	}
}
