/*
 * Holds the application name that titles the main window and message boxes.
 */
namespace EVDARIA.Meterbox.Community
{
    public class TempLangString
    {
        public const string AppName = "Meterbox iMIT";
    }
}
