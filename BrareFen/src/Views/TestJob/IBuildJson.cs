/*
 * Declares a contract for objects that populate themselves from a JSON object.
 */
using Newtonsoft.Json.Linq;

namespace BrareFen.Views.TestJob {
    interface IBuildJson {
        void build_from_json(JObject jobj);
    }
}
