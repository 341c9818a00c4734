/*
 * Keeps view models as IView values in a dictionary keyed by string, starting empty on
 * construction.
 */
using System.Collections.Generic;

namespace BrareFen
{
    public class ViewModelManager
    {
        public ViewModelManager()
        {
            ViewModels_ = new Dictionary<string, IView>();
        }

        public Dictionary<string, IView> ViewModels_ { get; set; }

        public void initialize()
        {
        }
    }
}
