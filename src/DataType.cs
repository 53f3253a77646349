namespace Torrimex.Navsuite.DataCommon
{
	/// <summary>Selects the set of data files that a migration handles</summary>
	public enum DataType
	{
		/// <summary>The global data files</summary>
		GlobalData
	}
}
