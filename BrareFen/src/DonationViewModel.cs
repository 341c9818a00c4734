using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// Content of the "Donation" popup; it holds no data.
    /// </summary>
    public class DonationViewModel : IView
    {
        public Control view()
        {
            var view = new DonationView();
            return view;
        }
    }
}
