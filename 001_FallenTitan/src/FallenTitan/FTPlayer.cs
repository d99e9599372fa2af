/*
 * Builds a player character on top of FTCharacter: it loads the animation asset for its
 * profession, drives a three-step attack combo from animation events, and swaps equipment meshes
 * at runtime. Load must run first, because it creates mAnimation and mController, which the combo
 * and equipment code use. PlayAttack and OnAnimationPlayTo share the two combo flags to buffer one
 * follow-up input per attack. ChangeEquipment loads an equipment prefab, rebinds its skinned mesh
 * to the body's bones by name, moves its particles onto the body, copies its animation clips into
 * the body's animation, and then destroys the prefab instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;

namespace FallenTitan
{
	public class FTPlayer : FTCharacter
	{
		public enum Type
		{
			Local,
			Remote,
		}

		/// <summary>
		/// These names are also used through part.ToString() as the names of the body's child
		/// objects, and COUNT sizes mEquipments.
		/// </summary>
		public enum EQUIPMENT_PART
		{
			back,
			face,
			gloves,
			head,
			jacket,
			pants,
			shoes,
			weapon,
			COUNT,
		}

		/// <summary>
		/// Records, for one part, the id that was last applied, the particle objects moved onto the
		/// body and the clips added to the body's animation; each field is null until a change
		/// succeeds.
		/// </summary>
		public class Equipment
		{
			public string id;
			public GameObject[] particles;
			public AnimationClip[] clips;

			public Equipment()
			{
				id = null;
				particles = null;
				clips = null;
			}
		}

		protected Type mType;
		/// <summary>
		/// Set by a HIT animation event, this opens the window in which a new attack input is
		/// buffered.
		/// </summary>
		protected bool mCanContinueAttack;
		/// <summary>
		/// Holds a buffered follow-up attack, which the next END event consumes.
		/// </summary>
		protected bool mContinueAttack;
		protected Equipment[] mEquipments;

		public int id;
		public Profession pro;
		public bool autoAttack;

		protected override void Reset()
		{
			base.Reset();

			this.autoAttack = false;

			mCanContinueAttack = false;
			mContinueAttack = false;
		}

		/// <summary>
		/// Indexed by the low four bits of ProfessionCode minus one, so only values 1 to 4 in those
		/// bits select an entry.
		/// </summary>
		static private readonly string[] OCC_ANIM_ASSETBUNDLE_NAMES = new string[] {
			"anim/character/warrior/warrior.prefab",
			"anim/character/mage/mage.fbx",
			"anim/character/archer/archer.fbx",
			"anim/character/warrior/warrior.prefab",
		};
		
		/// <summary>
		/// Indexed by (int)pro, so the Profession values must stay within these twelve entries.
		/// </summary>
		static private readonly ushort[] ProfessionCode = new ushort[] {
			0x0001,
			0x0002,
			0x0003,
			0x0004,
			0x0011,
			0x0021,
			0x0012,
			0x0022,
			0x0032,
			0x0013,
			0x0014,
			0x0024,
		};

		public FTPlayer(Type type, Profession p)
		{
			mFaction = FACTION.JUSTICE;

			this.id = -1;
			mType = type;
			this.pro = p;
			this.autoAttack = false;
			
			mCanContinueAttack = false;
			mContinueAttack = false;
			// Creates one record per part so that ChangeEquipment can index any part without a
			// null check.
			mEquipments = new Equipment[(int)EQUIPMENT_PART.COUNT];
			for (int i = 0; i < mEquipments.Length; ++i)
			{
				mEquipments[i] = new Equipment();
			}
		}

		public virtual IEnumerator Load()
		{
			// The asset name comes from the profession code; for example 0x0012 & 0x0F is 2, minus
			// one gives index 1, which is the mage asset.
			yield return FTSceneManager.GetManager().StartCoroutine(
				LoadAnimation(OCC_ANIM_ASSETBUNDLE_NAMES[(ProfessionCode[(int)this.pro] & 0x0F) - 1]));

			// mAnimation is only available once LoadAnimation has finished, so the controller is
			// attached here and given its character before the animation is set up and the effects
			// are loaded.
			mController = mAnimation.gameObject.AddComponent<FTCharacterController>();
			mController.character = this;
			SetupAnimation();

			yield return FTSceneManager.GetManager().StartCoroutine(mController.LoadEffects());

			yield break;
		}

		protected override void OnAnimationPlayTo(int id)
		{
			base.OnAnimationPlayTo(id);

			ANIMATION_EVENT eid = (ANIMATION_EVENT)id;
			switch (eid)
			{
				case ANIMATION_EVENT.ATTACK_1_END:	// 出招结束
				case ANIMATION_EVENT.ATTACK_2_END:	// 出招结束
				case ANIMATION_EVENT.ATTACK_3_END:	// 出招结束
				{
					// Any END event closes the input window, whether or not a follow-up was
					// buffered.
					mCanContinueAttack = false;
					if (mContinueAttack)
					{
						mContinueAttack = false;
						
						// A buffered input chains attack 1 into 2 and 2 into 3; after attack 3 the
						// combo ends and the weapon collision is switched off.
						if (eid == ANIMATION_EVENT.ATTACK_1_END)
						{
							mController.PlayAttack2();
						}
						else if (eid == ANIMATION_EVENT.ATTACK_2_END)
						{
							mController.PlayAttack3();
						}
						else
						{
							EnableWeaponCollision(false);
							break;
						}
						
						// The status stays ATTACK, so PlayAttack keeps buffering instead of
						// starting a new attack.
						mStatus = STATUS.ATTACK;
					}
					else
					{
						EnableWeaponCollision(false);
					}
					break;
				}
					
				case ANIMATION_EVENT.ATTACK_1_HIT:	// 可以连续输入
				case ANIMATION_EVENT.ATTACK_2_HIT:	// 可以连续输入
				case ANIMATION_EVENT.ATTACK_3_HIT:	// 可以连续输入
				{
					mCanContinueAttack = true;
					break;
				}
			}
		}

		public override void PlayAttack()
		{
			if (mStatus == STATUS.ATTACK)
			{
				// Input that arrives during an attack but outside the HIT to END window is
				// dropped.
				if (mCanContinueAttack)
				{
					mCanContinueAttack = false;
					mContinueAttack = true;
				}
			}
			else if (IsCanAttack())
			{
				mController.PlayAttack();
				mStatus = STATUS.ATTACK;

				OnPlayAttack();

				// Weapon collision stays on through the whole chain and is switched off only when
				// an END event arrives with nothing buffered, or after attack 3.
				EnableWeaponCollision(true);
			}
		}

		public IEnumerator ChangeEquipment(EQUIPMENT_PART part, string id)
		{
			// Requesting the id that is already applied does nothing; a null id also matches a
			// part that has never been changed.
			if (mEquipments[((int)part)].id == id)
			{
				yield break;
			}

			string equipAssetBundleName = null;
			switch (part)
			{
				case EQUIPMENT_PART.back:
				{
					equipAssetBundleName = "anim/character/warrior/equipment/back/back_1/back_1";
					break;
				}

				case EQUIPMENT_PART.gloves:
				{
					equipAssetBundleName =	"anim/character/warrior/equipment/gloves/gloves_1/gloves_1";
					break;
				}

				case EQUIPMENT_PART.head:
				{
					equipAssetBundleName = "anim/character/warrior/equipment/head/head_1/head_1";
					break;
				}

				case EQUIPMENT_PART.jacket:
				{
					equipAssetBundleName = "anim/character/warrior/equipment/jacket/jacket_1/jacket_1";
					break;
				}

				case EQUIPMENT_PART.pants:
				{
					equipAssetBundleName = "anim/character/warrior/equipment/pants/pants_1/pants_1";
					break;
				}

				case EQUIPMENT_PART.shoes:
				{
					equipAssetBundleName = "anim/character/warrior/equipment/shoes/shoes_1/shoes_1";
					break;
				}

				case EQUIPMENT_PART.weapon:
				{
					// Only weapon ids "1" and "2" map to an asset; every other part uses one fixed
					// asset whatever the id.
					if (id == "1")
					{
						equipAssetBundleName = "anim/character/warrior/equipment/weapon/weapon_1/weapon_1";
					}

					if (id == "2")
					{
						equipAssetBundleName = "anim/character/warrior/equipment/weapon/weapon_2/weapon_2";
					}

					break;
				}
			}

			// The face part and unknown weapon ids end here without any change.
			if (equipAssetBundleName == null)
			{
				yield break;
			}

			GameObject body = mAnimation.gameObject;
			GameObject partObj = body.transform.FindChild(part.ToString()).gameObject;
			SkinnedMeshRenderer smr = partObj.GetComponent<SkinnedMeshRenderer>();

			GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
			yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, equipAssetBundleName, true));
			
			GameObject equip = holder.obj;
			SkinnedMeshRenderer smr_equip = equip.GetComponentInChildren<SkinnedMeshRenderer>();

			// The equipment mesh's bones are replaced by the body's bones with the same names,
			// searched from "root" down, so that the new mesh deforms with the body's skeleton.
			GameObject anim_bones_root = body.transform.FindChild("root").gameObject;
			List<Transform> anim_bones = new List<Transform>();
			anim_bones.Add(anim_bones_root.transform);
			anim_bones.AddRange(anim_bones_root.GetComponentsInChildren<Transform>());
			Transform[] bones = new Transform[smr_equip.bones.Length];
			for (int i = 0; i < bones.Length; ++i)
			{
				Transform t = null;
				foreach (Transform bone in anim_bones)
				{
					if (smr_equip.bones[i].name == bone.name)
					{
						t = bone;
						break;
					}
				}

				// One missing bone stops the whole change: the loaded instance is destroyed and
				// the part keeps its old id, mesh and particles.
				if (t == null)
				{
					Helper.LogError("can't find bone " + smr_equip.bones[i].name);
					GameObject.DestroyImmediate(equip);
					yield break;
				}

				bones[i] = t;
			}

			smr.bones = bones;

			smr.sharedMesh = smr_equip.sharedMesh;
			smr.material = smr_equip.material;
			smr.materials = smr_equip.materials;

			// Aligns the instance with the body so that the particles keep their placement when
			// their local pose is copied below.
			equip.transform.position = body.transform.position;
			equip.transform.rotation = body.transform.rotation;
			equip.transform.localScale = body.transform.localScale;

			ParticleRenderer[] particles = equip.GetComponentsInChildren<ParticleRenderer>();
			foreach (ParticleRenderer p in particles)
			{
				List<Transform> parents = new List<Transform>();

				{
					Transform t = p.gameObject.transform.parent;
					// Collects the chain of parents from the particle up to, but not including,
					// the equipment root.
					while (t != equip.transform)
					{
						parents.Add(t);
						t = t.parent;
					}
				}

				{
					Transform t = body.transform;
					// Replays that chain by name from the body downward; for example a particle
					// under root/hand is looked for under body/root/hand.
					for (int i = parents.Count - 1; i >= 0; --i)
					{
						t = t.FindChild(parents[i].gameObject.name);
						if (t == null)
						{
							Helper.LogError("particles can't find bone " + parents[i].gameObject.name);
							break;
						}
					}

					if (t != null)
					{
						// The local position and rotation are saved before reparenting and
						// restored afterwards, so the particle sits at the same offset from the
						// matching body bone.
						Vector3 pos = p.gameObject.transform.localPosition;
						Quaternion rot = p.gameObject.transform.localRotation;
						p.gameObject.transform.parent = t;
						p.gameObject.layer = t.gameObject.layer;
						p.gameObject.transform.localPosition = pos;
						p.gameObject.transform.localRotation = rot;
					}
				}
			}

			mEquipments[(int)part].id = id;

			// The old particles of this part are destroyed only after the new mesh is in place.
			if (mEquipments[(int)part].particles != null)
			{
				for (int i = 0; i < mEquipments[(int)part].particles.Length; ++i)
				{
					GameObject.DestroyImmediate(mEquipments[(int)part].particles[i]);
				}
				mEquipments[(int)part].particles = null;
			}

			if (particles != null && particles.Length > 0)
			{
				mEquipments[(int)part].particles = new GameObject[particles.Length];
				for (int i = 0; i < particles.Length; ++i)
				{
					mEquipments[(int)part].particles[i] = particles[i].gameObject;
				}
			}

			AddEquipmentAnim(body, equip, part);

			// The clips and particles have already been moved to the body, so the instance itself
			// is no longer needed.
			GameObject.DestroyImmediate(equip);
			yield return 0;
		}

		/// <summary>
		/// Replaces the clips this part added before with the equipment's own clips, and records
		/// them so that the next change can remove them.
		/// </summary>
		void AddEquipmentAnim(GameObject body, GameObject equip, EQUIPMENT_PART part)
		{
			int i = 0;

			if (mEquipments[(int)part].clips != null)
			{
				for (i = 0; i < mEquipments[(int)part].clips.Length; ++i)
				{
					AnimationClip clip = mEquipments[(int)part].clips[i];
					body.animation.RemoveClip(clip);
					GameObject.DestroyImmediate(clip);
				}
				mEquipments[(int)part].clips = null;
			}

			if (equip.animation.GetClipCount() > 0)
			{
				mEquipments[(int)part].clips = new AnimationClip[equip.animation.GetClipCount()];
			}

			i = 0;
			foreach (AnimationState state in equip.animation)
			{
				// Each clip is registered under the instance name plus the clip name, for example
				// "X idle", so that clips from different parts do not collide.
				var animName = equip.name + " " + state.clip.name;
				body.animation.AddClip(state.clip, animName);
				// Layer 10 with full weight and looping lets these clips play alongside the body's
				// own animations rather than replacing them.
				body.animation[animName].layer = 10;
				body.animation[animName].wrapMode = WrapMode.Loop;
				body.animation[animName].enabled = true;
				body.animation[animName].weight = 1.0f;

				mEquipments[(int)part].clips[i] = body.animation.GetClip(animName);

				++i;
			}
		}
	}
}
