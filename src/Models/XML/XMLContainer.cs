/*
 * XML root element that holds a list of input controls; the parameterless constructor lets
 * XmlSerializer create it when reading.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Quavetia.Models.XML
{
	[Serializable]
	[XmlRoot("Container")]
	public class XMLContainer
	{
		public XMLContainer()
		{
		}

		public XMLContainer(List<InputModel> controls)
		{
			Controls = controls;
		}

		[XmlElement("Controls")]
		public List<InputModel> Controls { get; set; }
	}
}
