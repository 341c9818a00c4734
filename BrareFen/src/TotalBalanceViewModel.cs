/*
 * Holds an empty view-model class with no state or behaviour.
 */
namespace BrareFen
{
    public class TotalBalanceViewModel
    {
        public TotalBalanceViewModel()
        {

        }
    }
}
