/*
 * Settings holder carrying only the selected theme as an Enums.Theme.
 */
namespace BrareFen
{
    public class SettingInformation
    {
        public Enums.Theme Theme_ { get; set; }
    }
}
