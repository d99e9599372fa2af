/*
 * Loads per-character skill definitions from an XML text asset into nested dictionaries:
 * characters keyed by their fbx attribute, and each character's skills keyed by integer id, with
 * lists of hits, moves and effects. The single static instance is reached through Instance(), and
 * characters stays null until the LoadXml coroutine has been run to completion. LoadXml waits for
 * the resource load, builds an XmlDocument and hands it to Parse. Parse rebuilds the whole
 * dictionary on each call, reading attributes into fields and sorting each skill's hits with
 * HitComparision.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

namespace FallenTitan
{
	public class FTSkillConfig
	{
		/// <summary>
		/// Created when the type is initialised; every caller of Instance() shares this object and
		/// its characters dictionary.
		/// </summary>
		static FTSkillConfig mFTSkillConfig = new FTSkillConfig();
		
		public static FTSkillConfig Instance()
		{
			return mFTSkillConfig;
		}

		public Dictionary<string, Character> characters;

		public enum AffectedSpeed
		{
			Defaut,
			Move,
			Attack,
			Cast
		}

		/// <summary>
		/// Each member is a distinct bit, so several can be combined; for example
		/// "CloseRange|BodyLoop" in a skill gives 1|8 = 9.
		/// </summary>
		[Flags]
		public enum CollisionType
		{
			None					= 0,
			CloseRange				= 1<<0,		// 小于或等于碰撞盒大小的近战伤害
			CloseRangeLoop			= 1<<1,		// 小于或等于碰撞盒大小的循环的近战伤害
			BodyOnce				= 1<<2,		// 伤害盒一次性伤害
			BodyLoop				= 1<<3,		// 伤害盒循环伤害
			EffectColliderOnce	= 1<<4,		// 特效盒一次性伤害
			EffectColliderLoop	= 1<<5,		// 特效盒循环伤害
			EffectRange			= 1<<6,		// 特效
		}

		public enum DamageType
		{
			NonDamage,
			Physics,
			Magic
		}

		public enum CastType
		{
			Instant,
			Chant,
			AccumulatePower
		}

		public class Hit
		{
			public float time;
			public float distance;
			public float degreeMin;
			public float degreeMax;
			public CollisionType type;
			public float hitBack;
		}

		public class ActionMove
		{
			public enum Dir
			{
				Forward,
				Backward,
				UseDir,
			}
			public float begin;
			public float end;
			public float speed;

			public Vector3 dir;
			public Dir useDir;
		}
		
		public class Effect
		{
			public float begin;
			public string name;
			public float life;
			public Vector3 position;
			public bool separate;
			/// <summary>
			/// Not read from the XML by Parse; asset keeps its default null and created its default
			/// false after loading.
			/// </summary>
			public GameObject asset;
			public bool created;

			/// <summary>
			/// MemberwiseClone is shallow: position is a struct and is copied, while asset and name
			/// still point to the same objects as the source.
			/// </summary>
			public Effect GetCopy()
			{
				return this.MemberwiseClone() as Effect;
			}
		}

		public class Damage
		{
			public float fix = 0;
			public float percent = 1.0f;
		}

		public class Skill
		{
			public string animClipName;
			public int id;
			public string name;
			public CastType castType;
			public float timeLength;
			public AffectedSpeed affectedSpeed;
			public DamageType damageType;
			/// <summary>
			/// Bitmask of CollisionType values ORed together from the pipe-separated attribute; it
			/// stays 0 when the attribute is missing or empty.
			/// </summary>
			public uint collisionType;
			public float loopDuration;	//伤害盒子持续时间

			public List<Hit> hits;
			public List<ActionMove> moves;
			public List<Effect> effects;
		}

		public class Character
		{
			public string fbx;
			public Dictionary<int, Skill> skills;
		}

		/// <summary>
		/// Must be started as a coroutine; the load itself is run on FTSceneManager's coroutine
		/// runner, and parsing starts only after that load has finished.
		/// </summary>
		public IEnumerator LoadXml()
		{
			ZalveFen.GTResourceManager.ObjectHolder holder = new ZalveFen.GTResourceManager.ObjectHolder ();
			
			yield return FTSceneManager.GetManager().StartCoroutine (ZalveFen.GTResourceManager.ResourcesLoadAsync (holder, "text/skill.txt", typeof(TextAsset)));

			TextAsset asset = holder.obj as TextAsset;
			XmlDocument xml = new XmlDocument();
			xml.LoadXml(asset.text);
			
			Parse(xml);
		}

		void Parse(XmlDocument xml)
		{
			// A fresh dictionary replaces any earlier data, so a second LoadXml call discards the
			// first result.
			characters = new Dictionary<string, Character>();
			// Every child is cast to XmlElement, and a comment or text node in the document gives
			// null and is skipped.
			foreach (XmlNode node in xml.DocumentElement.ChildNodes) {
				XmlElement characterElement = node as XmlElement;
				if (characterElement == null) continue;
				Character character = new Character();
				character.fbx = characterElement.GetAttribute("fbx");				
				character.skills = new Dictionary<int, Skill>();
				foreach (XmlNode subNode in characterElement.ChildNodes) {
					XmlElement skillElement = subNode as XmlElement;
					if (skillElement == null) continue;
					Skill skill = new Skill();
					skill.animClipName = skillElement.GetAttribute("AnimClipName");
					// Id, CastType, TimeLength, AffectedSpeed and DamageType are required: an
					// empty string makes Convert or Enum.Parse throw, which stops the whole parse.
					skill.id = Convert.ToInt32(skillElement.GetAttribute("Id"));
					skill.name = skillElement.GetAttribute("Name");
					skill.castType = (CastType)Enum.Parse(typeof(CastType), skillElement.GetAttribute("CastType"));
					// Convert.ToSingle parses with the current culture, so the decimal separator
					// in the file must match it.
					skill.timeLength = Convert.ToSingle(skillElement.GetAttribute("TimeLength"));
					skill.affectedSpeed = (AffectedSpeed)Enum.Parse(typeof(AffectedSpeed), skillElement.GetAttribute("AffectedSpeed"));
					skill.damageType = (DamageType)Enum.Parse(typeof(DamageType), skillElement.GetAttribute("DamageType"));

					string collisionType = skillElement.GetAttribute("CollisionType");
					if (!string.IsNullOrEmpty(collisionType)) {
						// Enum.Parse is case-sensitive here, so each piece must match a member
						// name exactly.
						string[] types = collisionType.Split('|');
						foreach (string type in types) {
							CollisionType val = (CollisionType)Enum.Parse(typeof(CollisionType), type);
							skill.collisionType |= (uint)val;
						}
					}

					string loopDuration = skillElement.GetAttribute("LoopDuration");
					if (!string.IsNullOrEmpty(loopDuration))
					{
						skill.loopDuration = Convert.ToSingle(loopDuration);
					}

					skill.hits = new List<Hit>();
					skill.moves = new List<ActionMove>();
					skill.effects = new List<Effect>();
					// Children are matched by element name only; any other name, including
					// comments or text, is ignored.
					foreach (XmlNode subSubNode in skillElement.ChildNodes) {
						if (subSubNode.Name == "Hit") {
							XmlElement hitElement = subSubNode as XmlElement;
							Hit hit = new Hit();
							hit.time = Convert.ToSingle(hitElement.GetAttribute("time"));
							hit.distance = Convert.ToSingle(hitElement.GetAttribute("distance"));
							string degreeRange = hitElement.GetAttribute("degreeRange");
							// Expects "min,max"; with any other number of parts, including an
							// empty attribute, both angles stay 0.
							string[] degree = degreeRange.Split(',');
							if (degree.Length == 2) {
								hit.degreeMin = Convert.ToSingle(degree[0]);
								hit.degreeMax = Convert.ToSingle(degree[1]);
							}
							string type = hitElement.GetAttribute("type");
							if (!string.IsNullOrEmpty(type)) {
								hit.type = (CollisionType)Enum.Parse(typeof(CollisionType), type);
							}
							string hitBack = hitElement.GetAttribute("hitBack");
							if (!string.IsNullOrEmpty(hitBack)) {
								hit.hitBack = Convert.ToSingle(hitBack);
							}
							skill.hits.Add(hit);
						} else if (subSubNode.Name == "ActionMove") {
							XmlElement actionMoveElement = subSubNode as XmlElement;
							ActionMove actionMove = new ActionMove();
							actionMove.begin = Convert.ToSingle(actionMoveElement.GetAttribute("begin"));
							actionMove.end = Convert.ToSingle(actionMoveElement.GetAttribute("end"));
							actionMove.speed = Convert.ToSingle(actionMoveElement.GetAttribute("speed"));
							// dir is not read here, so it stays the zero vector; only useDir comes
							// from the XML and falls back to Forward.
							string useDir = actionMoveElement.GetAttribute("useDir");
							if (!string.IsNullOrEmpty(useDir)) {
								actionMove.useDir = (ActionMove.Dir)Enum.Parse(typeof(ActionMove.Dir), useDir);
							} else {
								actionMove.useDir = ActionMove.Dir.Forward;
							}
							skill.moves.Add(actionMove);
						} else if (subSubNode.Name == "Effect") {
							XmlElement effectElement = subSubNode as XmlElement;
							Effect effect = new Effect();
							effect.begin = Convert.ToSingle(effectElement.GetAttribute("begin"));
							effect.name = effectElement.GetAttribute("name");
							effect.life = Convert.ToSingle(effectElement.GetAttribute("life"));
							string position = effectElement.GetAttribute("position");
							if (!string.IsNullOrEmpty(position)) {
								//位置相对于人物当前所处位置的偏移。xml中配置方式为：（x,y,z）
								effect.position = FTComponent.StringToVector3(position);
							} else {
								effect.position = Vector3.zero;
							}
							string separate = effectElement.GetAttribute("separate");
							if (!string.IsNullOrEmpty(separate)) {
								// Convert.ToBoolean accepts "true" or "false" in any letter case
								// and throws on other text.
								effect.separate = Convert.ToBoolean(separate);
							} else {
								effect.separate = false;
							}
							skill.effects.Add(effect);
						}
					}
					// Orders hits by type value first, then by time; for example CloseRange at
					// 0.5, BodyOnce at 0.1 and CloseRange at 0.2 sort to CloseRange 0.2,
					// CloseRange 0.5, BodyOnce 0.1.
					skill.hits.Sort(HitComparision);
					// Dictionary.Add throws on a repeated skill Id within one character, as does
					// the Add below on a repeated fbx.
					character.skills.Add(skill.id, skill);
				}

				characters.Add(character.fbx, character);
			}
		}

		/// <summary>
		/// Same type compares by time ascending; different types return the difference of their
		/// values, for example CloseRange (1) minus BodyOnce (4) gives -3, so CloseRange sorts
		/// first.
		/// </summary>
		int HitComparision(Hit x, Hit y)
		{
			if (x.type == y.type) {
				if (x.time == y.time) {
					return 0;
				} else if (x.time < y.time) {
					return -1;
				} else {
					return 1;
				}
			} else {
				return (int)x.type - (int)y.type;
			}
		}
	}
}
