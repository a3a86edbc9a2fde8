/*
 * Holds the shared name of the XML file that entries are saved in.
 */
namespace MVVM.Classes
{
    public static class Constants
    {
        public static class Filenames
        {
            public static string FileName = "XMLData.xml";
        }
    }
}
