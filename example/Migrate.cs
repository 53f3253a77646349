/*
 * Runs the schema 4 to 5 global data migration from one directory into another.
 */
#:project ../src/DataMigration.csproj
using Torrimex.Navsuite.DataMigration;

bool succeeded = GlobalDataFromSchema_4_ToSchema_5_Migrator.Migrate(new DirectoryInfo(args[0]), new DirectoryInfo(args[1]));
Console.WriteLine(succeeded ? "Migration succeeded" : "Migration failed");
// Exit code 0 means success, 1 failure.
return succeeded ? 0 : 1;
