/*
 * Rebuilds database tables for a list of types by opening the connection, then calling each type's
 * static TableDelete and TableCreate through reflection.
 */
using System;
using System.Collections.Generic;
using DatabaseLayer;

namespace DataFeeder
{
    public class DBTableInstaller
    {
        public void testdbattribute()
        {

        }

        public void doInstall(DataBaseInfo dbInfo, List<Type> clsTypes)
        {
            if (dbInfo.connect())
            {
                foreach (Type clsType in clsTypes)
                {
                    // Invoke with a null target and no arguments only fits static parameterless
                    // methods, and a type lacking either method makes GetMethod return null so the
                    // call throws.
                    clsType.GetMethod("TableDelete").Invoke(null, null);
                    clsType.GetMethod("TableCreate").Invoke(null, null);
                }
                dbInfo.close();
            }
            else
            {
                throw new Exception("db connect fail");
            }
        }
    }
}
