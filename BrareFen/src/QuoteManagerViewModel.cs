/*
 * Each view() call creates a new QuoteManagerView, without binding any state.
 */
namespace BrareFen
{
    public class QuoteManagerViewModel : IView
    {
        public System.Windows.Controls.Control view()
        {
            var qv = new QuoteManagerView();
            return qv;
        }
    }
}
