/*
 * Base for every answer input: Generate builds the Control view, Check grades what the user did
 * with it, and XML serialization skips Control.
 */
using System;
using System.Xml.Serialization;
using Xamarin.Forms;

namespace Quavetia.Models
{
    [Serializable]
    public abstract class InputModel
    {
        [XmlIgnore]
        public View Control { get; set; }

        public abstract bool Check();
        public abstract void Generate();
    }
}
