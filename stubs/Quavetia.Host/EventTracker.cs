// Stand-in for the analytics service behind IEventTracker: writes each usage event, with its
// parameters, as one line to standard error.
using System;
using System.Collections.Generic;
using System.Linq;
using Quavetia.SmallActions;

namespace Quavetia.Host
{
    public class EventTracker : IEventTracker
    {
        public void SendEvent(string eventId) => SendEvent(eventId, new Dictionary<string, string>());

        public void SendEvent(string eventId, string paramName, string value) =>
            SendEvent(eventId, new Dictionary<string, string> { { paramName, value } });

        public void SendEvent(string eventId, IDictionary<string, string> parameters) =>
            Console.Error.WriteLine(string.Join(" ", new[] { "event: " + eventId }.Concat(parameters.Select(p => $"{p.Key}={p.Value}"))));
    }
}
