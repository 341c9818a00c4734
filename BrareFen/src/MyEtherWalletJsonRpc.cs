/*
 * Sends JSON-RPC 2.0 calls as HTTP POST to one fixed Ethereum endpoint and reads back the "result"
 * string. rpc_function builds the request envelope from a method name and string parameters, or it
 * sends a caller's JObject as it is. Both paths turn the reply body into a resultObj.
 * eth_getBalance uses these paths to get an address balance and turns the hex quantity into a wei
 * count as a double.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BrareFen
{
    public class MyEtherwalletJsonRpc
    {
        /// <summary>
        /// One client serves every request from all the nested classes, so connections are reused
        /// instead of opened per call.
        /// </summary>
        protected static readonly HttpClient client = new HttpClient();

        private static readonly string end_point = "https://api.myetherapi.com/eth";

        public class resultObj
        {
            public int id { get; set; }
            public string jsonrpc { get; set; }
            public string result { get; set; }
        }

        public class parameterObj
        {
            public int id { get; set; }
            public string jsonrpc { get; set; }
            public string method { get; set; }
            public List<string> @params { get; set; }
        }

        public class rpc_function
        {
            /// <summary>
            /// The id is always 1. A null parameter array becomes an empty list, so the JSON always
            /// carries a params array.
            /// </summary>
            protected static async Task<resultObj> _request(string method, params string[] p)
            {
                var data = JsonConvert.SerializeObject(new parameterObj
                {
                    id = 1,
                    jsonrpc = "2.0",
                    method = method,
                    @params = p != null ? new List<string>(p) : new List<string>()
                });

                var stringContent = new StringContent(data, UnicodeEncoding.UTF8, "application/json");

                // The status code is not checked; any reply body goes to the deserializer. A
                // JSON-RPC error reply has no "result" field, so result stays null and to_wei then
                // gives 0.
                var httpResponse = await client.PostAsync(end_point, stringContent);

                var stream = await httpResponse.Content.ReadAsStreamAsync();
                if (stream != null)
                {
                    var sr = new StreamReader(stream);
                    var str = sr.ReadToEnd();

                    // Only id, jsonrpc and result are mapped; other fields in the reply are
                    // ignored.
                    var result = JsonConvert.DeserializeObject<resultObj>(str);
                    return result;
                }
                else
                    return new resultObj();
            }

            /// <summary>
            /// The JObject is sent verbatim, so the caller must supply jsonrpc, method, params and
            /// id itself.
            /// </summary>
            protected static async Task<resultObj> _request(JObject paraJson)
            {
                var data = paraJson.ToString();

                var stringContent = new StringContent(data, UnicodeEncoding.UTF8, "application/json");

                var httpResponse = await client.PostAsync(end_point, stringContent);

                var stream = await httpResponse.Content.ReadAsStreamAsync();
                if (stream != null)
                {
                    var sr = new StreamReader(stream);
                    var str = sr.ReadToEnd();

                    var result = JsonConvert.DeserializeObject<resultObj>(str);
                    return result;
                }
                else
                    return new resultObj();
            }
        }

        public class eth_getBalance : rpc_function
        {
            private parameterObj parameter { get; set; }
            private resultObj result { get; set; }

            public static async Task<double> request(JObject paraJson)
            {
                var result = await _request(paraJson);
                return to_wei(result);
            }

            public static async Task<double> request(string address)
            {
                // The address is sent as the only parameter.
                var result = await _request("eth_getBalance", address);

                return to_wei(result);
            }

            /// <summary>
            /// The hex quantity (for example "0x1bc16d674ec80000", 2e18 wei) is read as a number of
            /// any size, so large balances fit; a null result makes this return 0.
            /// </summary>
            public static double to_wei(resultObj result)
            {
                // Substring(2) removes the "0x" prefix. The added "0" stops the hex parse from
                // reading a high first digit as a negative sign: "0xff" becomes "0ff", which is
                // 255, where "ff" alone would give -1. The result is then cast to double.
                return result.result == null ? 0 : (double)BigInteger.Parse("0" + result.result.Substring(2), NumberStyles.HexNumber);
            }
        }


    }
}
