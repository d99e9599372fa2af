/*
 * Marks a mine point in the scene. It has no settings beyond the base object attribute, which it
 * serializes under the XML root FTMinePoint and returns through UpdateTransform.
 */
using System.Xml.Serialization;
using UnityEngine;

public class FTMinePoint : FTSceneObject
{
	[HideInInspector]
	public Attribute attribute = new Attribute();


	[System.Serializable]
	[XmlRootAttribute("FTMinePoint")]
	public class Attribute : FTSceneObject.ObjectAttribute
	{

	}

	public override FTComponent.FTAttribute GetAttribute()
	{
        return UpdateTransform(attribute);
	}

	public override void SetAttribute(FTComponent.FTAttribute attr)
	{
		base.SetAttribute(attr);

		attribute = attr as Attribute;
    }
}
