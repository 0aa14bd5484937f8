/*
 * Declares shared string constants: a product name and two file names.
 */
namespace LanmeRel.HelpDesk.Resources
{
	/// <summary>
	/// Const values are compiled into each caller, so changing one requires recompiling them.
	/// </summary>
	public static class Constants
	{
		public const string ProductName = "CP HELP DESK";
		public const string LicenseFile = "HelpDesk.key";
		public const string DefaultJobCard = "JobCard.xls";
	}
}
