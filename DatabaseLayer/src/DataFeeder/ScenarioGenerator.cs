/*
 * Defines a class whose only member is an empty constructor.
 */
using DatabaseLayer;

namespace DataFeeder
{
    public class ScenarioGenerator
    {
        public ScenarioGenerator()
        {
        }
    }
}
