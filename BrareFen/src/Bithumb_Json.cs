/*
 * Balance response shape: a status code plus a flat string-to-string data map.
 */
using System.Collections.Generic;

namespace BrareFen
{
    public class Bithumb_Json{
        public Bithumb_Json() { }
        
        public class balance_API {
            public string status { get; set; }
            public Dictionary<string,string> data { get; set; }
            
        }

       
    }
    


}
