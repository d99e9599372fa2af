/*
 * Group node from the scene XML: SetAttribute keeps the typeName and renames the GameObject to the
 * runtime class name, a space and that typeName, such as "FTGroup x".
 */
using System;
using UnityEngine;
using System.Xml.Serialization;

public class FTGroup: FTComponent
{
	[Serializable]
	[XmlRootAttribute("FTGroup")]
	public class Attribute:FTAttribute
	{
		[XmlAttribute]
		public string typeName;
	}
	[HideInInspector]
	public Attribute attribute = new Attribute();
	public override FTAttribute GetAttribute ()
	{
		return UpdateTransform (attribute);
	}
	public override void SetAttribute(FTAttribute attr)
	{
		base.SetAttribute (attr);
		attribute = attr as Attribute;
		gameObject.name = GetType ().Name + " " + attribute.typeName;
	}
}
