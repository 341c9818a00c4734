using BrareFen;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrareFen.Tests
{
    /// <summary>
    /// The first steps of the MainViewModel constructor (settings, feeds, currencies), run once:
    /// the managers are static and throw when initialized twice.
    /// </summary>
    static class ProgramStart
    {
        static bool started_;

        public static void Run()
        {
            if (started_)
                return;
            MainViewModel.SettingManager_.initialize();
            MainViewModel.DataFeedingManager_.initialize();
            MainViewModel.CurrencyManager_.initialize();
            started_ = true;
        }
    }
}
