/*
 * Stateless view model whose view() returns a new ErrorView on each call.
 */
using System.Windows.Controls;

namespace BrareFen
{
    public class ErrorViewModel : IView
    {
        public Control view()
        {
            ErrorView v = new ErrorView();
            return v;            
        }
    }
}
