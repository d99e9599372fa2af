/*
 * Holds one motion's settings as public fields with no logic: timing, movement speed and
 * acceleration, aiming, audio, weapon hiding, a 0.1 default cross-fade time and a list of
 * per-frame offsets.
 */
using System.Collections.Generic;
using UnityEngine;
public class MotionInfo
{
	//----------------------------------------------------------------------
	public string name;
	public bool loop;
	public float endMoveTime;
	public float startMoveTime;
	public Vector3 speed;
	public Vector3 acceleration;
	public bool turnAbel;
	public bool autoAimed;
	public float aimedTime;
	public float viturlTime;
	public string audio = string.Empty;
	public bool hideWeapon;
	public bool isAnimClip = true;
	public float crossTime = 0.1f;
	public List<RoleMotion.FrameOffsetInfo> animMoveInfo = new List<RoleMotion.FrameOffsetInfo>();
}
