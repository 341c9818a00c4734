/*
 * Declares one parameterless method whose body does nothing.
 */
using DatabaseLayer;

namespace DataFeeder
{
    public class DataBaseManager
    {
        public void CreateNewSQLITE3()
        { 
        }
    }
}
