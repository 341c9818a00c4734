namespace BrareFen
{
    /// <summary>
    /// Holds the wallet row type that the wallet pages store and load back.
    /// </summary>
    public class TotalWalletViewModel
    {
        public TotalWalletViewModel()
        {
        }

        /// <summary>
        /// A wallet row as saved in the user's store; the parameterless constructor lets Json.NET
        /// rebuild it.
        /// </summary>
        public class ThisWalletData : WalletViewModel.WalletData
        {
            public ThisWalletData() { }
        }
    }
}
