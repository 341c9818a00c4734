using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;

namespace MxWebHelper
{
    /// <summary>
    /// Small HTTP helpers shared by the program.
    /// </summary>
    public static class HttpClientHelper
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Posts body as JSON to url and returns the reply parsed as a JSON object. Blocks until
        /// the reply arrives; a failed request or a reply that is not an object throws.
        /// </summary>
        public static JObject SendPost3(JObject body, string url)
        {
            var content = new StringContent(body.ToString(), Encoding.UTF8, "application/json");
            var response = client.PostAsync(url, content).Result;
            response.EnsureSuccessStatusCode();
            return JObject.Parse(response.Content.ReadAsStringAsync().Result);
        }
    }
}
