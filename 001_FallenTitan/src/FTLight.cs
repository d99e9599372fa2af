/*
 * Holds a scene's lighting and fog settings as one XML-serializable attribute block and provides
 * one shared FTLight per scene. Instance() creates a "Light" object under the current scene when
 * none exists. Awake fills default intensities, colors, ranges and a directional angle; these
 * defaults last only until SetAttribute replaces the whole block with loaded data. OnLoadedXml
 * makes the loaded object the shared instance, and GetAttribute passes the block through
 * UpdateTransform for saving.
 */
using System.Xml.Serialization;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class FTLight : FTSceneObject
{
	/// <summary>
	/// The shared instance is set either by Instance() when it is empty or by OnLoadedXml on the
	/// loaded object; OnLoadedXml overwrites it without checking whether one already exists.
	/// </summary>
	static FTLight m_instance;

    /// <summary>
    /// 角色父节点
    /// </summary>
    [HideInInspector]
    public GameObject m_role_root;
    [HideInInspector]
    public GameObject m_camera_root;
    [HideInInspector]
    public Camera mCamera;
    [HideInInspector]
    public Object m_load_model;
    [HideInInspector]
    public GameObject m_directional_light;
    [HideInInspector]
    public GameObject m_local_player_light;
    [HideInInspector]
    public GameObject m_player_light;
    [HideInInspector]
    public GameObject m_ground_light;
    [HideInInspector]
    public Attribute attribute = new Attribute();

    /// <summary>
    /// Vectors and colors are stored as text because XmlSerializer can only write simple types such
    /// as strings, numbers and bools as XML attributes; every field lands as an attribute of one
    /// FTLight element.
    /// </summary>
    [System.Serializable]
    [XmlRootAttribute("FTLight")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
        [XmlAttribute]
        public string LocalRootPos;

        [XmlAttribute]
        public string PlayerSelfLightPos;
        [XmlAttribute]
        public string PlayerSelfLightColor;

        [XmlAttribute]
        public string AmbientLightColor;

        [XmlAttribute]
        public float PlayerSelfLightIntensity;
        [XmlAttribute]
        public float PlayerSelfLightRange;

        [XmlAttribute]
        public string PlayerAroundLightPos;
        [XmlAttribute]
        public string PlayerAroundLightAngle;
        [XmlAttribute]
        public float SpotAngle;

        [XmlAttribute]
        public string PlayerAroundLightColor;

        [XmlAttribute]
        public float PlayerAroundLightIntensity;
        [XmlAttribute]
        public float PlayerAroundLightRange;

        [XmlAttribute]
        public string GroundAroundLightPos;
        [XmlAttribute]
        public string GroundAroundLightAngle;

        [XmlAttribute]
        public string GroundAroundLightColor;

        [XmlAttribute]
        public float GroundAroundLightIntensity;
        [XmlAttribute]
        public float GroundAroundLightRange;

        [XmlAttribute]
        public string GolbalDirectionalLightAngle;

        [XmlAttribute]
        public string GolbalDirectionalLightColor;

        [XmlAttribute]
        public float GolbalDirectionalLightIntensity;

        [XmlAttribute]
        public bool IsFog;

        [XmlAttribute]
        public string FogColor;

        [XmlAttribute]
        public float FogDensity;
        [XmlAttribute]
        public float FogStart;
        [XmlAttribute]
        public float FogEnd;
	}

	void Awake()
	{
		// Colors go through their ToString text and DeleteColorRGBA, and vectors through
		// DeleteNullChar, so each default is stored in the same text form that the XML fields
		// hold.
		attribute.AmbientLightColor = DeleteColorRGBA(Color.white.ToString());

		attribute.IsFog = false;

		attribute.GolbalDirectionalLightIntensity = 0.5f;
		// Casting Color32 to Color maps each channel to 0..1, so 128 becomes about 0.502 and 255
		// becomes 1.0.
		attribute.GolbalDirectionalLightColor = DeleteColorRGBA(((Color)new Color32(128, 128, 128, 255)).ToString());
		attribute.GolbalDirectionalLightAngle = DeleteNullChar(new UnityEngine.Vector3(54.0f, 254.0f, 315.0f).ToString());

		attribute.PlayerSelfLightIntensity = 0.8f;
		attribute.PlayerSelfLightColor = DeleteColorRGBA(((Color)new Color32(255, 255, 255, 255)).ToString());
		attribute.PlayerSelfLightRange = 40.0f;

		attribute.PlayerAroundLightIntensity = 1.6f;
		attribute.PlayerAroundLightColor = DeleteColorRGBA(((Color)new Color32(255, 255, 255, 255)).ToString());
		attribute.PlayerAroundLightRange = 7.0f;
	}

    public static FTLight Instance()
    {
        if (m_instance == null)
        {
            GameObject obj = new GameObject("Light");
            obj.transform.parent = FTSceneManager.GetManager().currentScene().transform;

            m_instance = obj.AddComponent<FTLight>();
        }

        return m_instance;
    }

	public override FTComponent.FTAttribute GetAttribute()
	{
        return UpdateTransform(attribute);
	}

	public override void SetAttribute(FTComponent.FTAttribute attr)
	{
		base.SetAttribute(attr);

		// This is a cast with as, so an argument of another attribute type stores null here.
		attribute = attr as Attribute;
	}

	public override void OnCreateSceneObject()
	{
	}

    public override IEnumerator OnLoadedXml()
	{
        m_instance = this;
		yield return 0;
	}
}
