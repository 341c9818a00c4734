namespace BrareFen
{
    /// <summary>
    /// Empty view model of ExchangeBalanceCommonView; nothing in the program creates either.
    /// </summary>
    public class ExchangeBalanceCommonViewModel
    {
        public ExchangeBalanceCommonViewModel()
        {

        }
    }
}
