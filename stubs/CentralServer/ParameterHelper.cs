// Stand-in for the central server client library's ParameterHelper: the parameter text of actions and
// events (and config text of other objects) as the server stores it, encoded and decoded per kind.
using System;
using Newtonsoft.Json;

namespace CentralServer
{
    public static class ParameterHelper
    {
        static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        /// <summary>Writes data as the parameters of an action or event (or any object with a Parameters text).</summary>
        public static void Encode(object data, ICSObject target)
        {
            var text = Serialize(data);
            var action = target as Action;
            if (action != null)
            {
                action.Parameters = text;
                return;
            }
            var csEvent = target as Event;
            if (csEvent != null)
            {
                csEvent.Parameters = text;
                return;
            }
            throw new ArgumentException("The object has no parameters.", "target");
        }

        public static string Serialize(object data)
        {
            return data == null ? null : JsonConvert.SerializeObject(data, Settings);
        }

        /// <summary>The parameters read as T; a new T when the text is empty or not of that kind.</summary>
        public static T Deserialize<T>(string text) where T : new()
        {
            if (string.IsNullOrWhiteSpace(text))
                return new T();
            try
            {
                return JsonConvert.DeserializeObject<T>(text, Settings) ?? new T();
            }
            catch (JsonException)
            {
                return new T();
            }
        }

        internal static T DecodeAs<T>(string text) where T : new()
        {
            return Deserialize<T>(text);
        }

        static string ParametersOf(ICSObject source)
        {
            var action = source as Action;
            if (action != null)
                return action.Parameters;
            var csEvent = source as Event;
            return csEvent != null ? csEvent.Parameters : null;
        }

        public static DigitalInputData DecodeAsDigitalInputData(ICSObject source) { return Deserialize<DigitalInputData>(ParametersOf(source)); }

        public static ExternalServiceActionData DecodeAsExternalServiceActionData(ICSObject source) { return Deserialize<ExternalServiceActionData>(ParametersOf(source)); }

        public static ExternalServiceEventData DecodeAsExternalServiceEventData(ICSObject source) { return Deserialize<ExternalServiceEventData>(ParametersOf(source)); }

        public static HttpRequestData DecodeAsHttpRequestData(ICSObject source) { return Deserialize<HttpRequestData>(ParametersOf(source)); }

        public static ScheduledEventData DecodeAsScheduledEventData(ICSObject source) { return Deserialize<ScheduledEventData>(ParametersOf(source)); }

        public static SendEventToClientData DecodeAsSendEventToClientData(ICSObject source) { return Deserialize<SendEventToClientData>(ParametersOf(source)); }

        public static SnmpTrapData DecodeAsSnmpTrapData(ICSObject source) { return Deserialize<SnmpTrapData>(ParametersOf(source)); }

        public static VcaRuleData DecodeAsVcaRuleData(ICSObject source) { return Deserialize<VcaRuleData>(ParametersOf(source)); }
    }
}
