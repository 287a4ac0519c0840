/*
 * Contract for sending named tracking events with no parameter, one named parameter, or a
 * dictionary of parameters.
 */
using System.Collections.Generic;

namespace Quavetia.SmallActions
{
    public interface IEventTracker
    {
        void SendEvent(string eventId);
        void SendEvent(string eventId, string paramName, string value);
        void SendEvent(string eventId, IDictionary<string, string> parameters);
    }
}
