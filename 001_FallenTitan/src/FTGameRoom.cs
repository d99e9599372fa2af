/*
 * Describes one room of a scene: its id, camera mode and placement, bounds, audio, sky box and
 * boss position. Before saving, GetAttribute gathers bounds from a child FTGroundArea and
 * positions from children named camera and bossPos. On load, SetAttribute renames the object and
 * may announce the camera type. GetBounds and the gizmo rebuild bounds from the stored strings.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using FallenTitan;
using ZalveFen;

public class FTGameRoom:FTComponent
{    
    [Serializable]
    [XmlRoot("FTGameRoom")]
    public class Attribute : FTAttribute
    {
        public enum CameraType 
        {
            Type_Static,
            Type_Follow
        }
        [XmlAttribute]
        public string id;
        [XmlAttribute]
        public CameraType cameraType;
        [XmlAttribute]
        public string boundsCenter;
        [XmlAttribute]
        public string boundsSize;
        [XmlAttribute]
        public string cameraLocalPostion;
        [XmlAttribute]
        public string cameraLocalEulerAngles;
        [XmlAttribute]
        public string audioName;
        [XmlAttribute]
        public string skyBox;
		[XmlAttribute]
		public string bossPos;
    }

    [HideInInspector]
    public FTGameRoom.Attribute attribute = new FTGameRoom.Attribute();
    
    [HideInInspector]
    public UnityEngine.Object groundArea = new FTGroundArea();

    public override FTAttribute GetAttribute()
    {
        this.ComputeBounds();
        SetCameraLocalEulerAngles();
		setBossPos();
        return UpdateTransform(attribute);
    }
    public override void SetAttribute(FTAttribute attr)
    {
        base.SetAttribute(attr);
        attribute = attr as Attribute;
        string typeName = string.Empty;
        if (FTSceneObject.m_current_factory != null)
        {
            typeName = FTSceneObject.m_current_factory.GetTypeName();
        }
        // The name joins the class name, the id and the factory suffix: id "2" loaded through the
        // light factory gives "FTGameRoom 2 light".
        gameObject.name = this.GetType().Name + " " + attribute.id + typeName;
        // The camera event fires only while playing and when no factory is set or its suffix is
        // empty, so light and trigger loads leave the camera alone.
        if (string.IsNullOrEmpty(typeName) && Application.isPlaying)
        {
            ClientEvent.singleton().sendEvent(EventId.CameraType, new EventCameraCreate(attribute.cameraType));
        }
    }

    public FTGroup GetGroup(Type type)
    {
        // Only direct children are checked, and the first whose group type name equals type.Name
        // wins; returns null if none matches.
        foreach (Transform trans in this.transform)
        {          
            FTGroup  group = trans.GetComponent<FTGroup>();
            if(group != null && group.attribute.typeName == type.Name)
            {
                return group;
            }
        } 
        return null;
    }

    public void ComputeBounds()
    {
        // Without a ground area, the previous bounds strings stay unchanged.
        FTGroundArea area = gameObject.GetComponentInChildren<FTGroundArea>();
        if (area == null)
        {
            return;
        }
        Bounds bounds = GTModel.GetBounds(area.gameObject);
        attribute.boundsCenter = bounds.center.ToString();
        attribute.boundsSize = bounds.size.ToString();
    }

    private void SetCameraLocalEulerAngles()
    {
        Transform t = transform.Find("camera");
        if (t != null)
        {
            attribute.cameraLocalPostion = t.localPosition.ToString();
            attribute.cameraLocalEulerAngles = t.localEulerAngles.ToString();
        }
        else
        {
            // The stored camera values keep their old contents when the child is missing.
            Helper.LogError("game room lost camera");
        }
    }

    private void OnDrawGizmos()
    {
        // Unset or unparsable strings become zero, so the cube collapses to a point at the origin.
        Vector3 center = FTComponent.StringToVector3(attribute.boundsCenter);
        Vector3 size = FTComponent.StringToVector3(attribute.boundsSize);
        Gizmos.color = Color.white;
        Gizmos.DrawWireCube(center, size);
    }

    public Bounds GetBounds()
    {
        Bounds bounds = new Bounds(FTComponent.StringToVector3(attribute.boundsCenter), FTComponent.StringToVector3(attribute.boundsSize));
        return bounds;
    }

	private void setBossPos()
	{
		Transform t = transform.Find("bossPos");
		
		if(t!=null)
		{
			attribute.bossPos = t.localPosition.ToString();
		}
	}
}
