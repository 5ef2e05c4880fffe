/*
 * Holds one node of the survey template as Json.NET reads it, mapping the lowercase id, name and
 * children keys; children nest to any depth.
 */
using Newtonsoft.Json;

namespace NORVITRA.Application.Classes.Survey
{
    public class SurveyItem
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "children")]
        public SurveyItem[] Children { get; set; }

        /// <summary>
        /// False both for a null and for an empty children array.
        /// </summary>
        public bool HasChildren { get { return Children != null && Children.Length > 0; } }
    }
}
