/*
 * Holds the one file name that entries are loaded from and saved to.
 */
namespace Controller
{
	public static class Constants
	{
		public static class Filenames
		{
			public static string FileName = "XMLData.xml";
		}
	}
}
