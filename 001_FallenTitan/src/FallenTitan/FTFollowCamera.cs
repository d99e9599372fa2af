/*
 * Keeps a follow camera aimed from behind the player toward a monster, or at the player when no
 * monster is found. FollowCamera drives each update: it finds a stronghold and a monster under the
 * camera's parent, then either places the camera itself or hands off to RotateCamera. RotateCamera
 * eases the camera over time using the public static fields, which it shares with FollowCamera's
 * no-monster path. Afterwards FollowCamera compares the scene camera's offset to the player before
 * and after, and raises a scene-camera-move event when it changed.
 */
using System;
using UnityEngine;

namespace FallenTitan
{
    public class FTFollowCamera
    {
        //Find the first monster that is not the local player
        public static Transform							FindBoss( Transform root )
        {
            if( root == null )
            {
                return null;
            }

            // GetComponentsInChildren includes root's own components and, by default, skips
            // inactive objects.
            CharacterAi[] objs = root.GetComponentsInChildren<CharacterAi>(); 
            foreach( CharacterAi member in objs )
            {
                // Returns the first match in hierarchy order: a monster-type owner whose name
                // differs from the local player's object name.
                if( member != null && member.name != FTPlayerLocal.Instance().obj.name && member.Owner != null && member.Owner.type == CharacterType.CT_Monster)
                {
                    CharacterController controller = member.gameObject.GetComponent<CharacterController>();
                    // As a side effect, the chosen monster's controller step offset is forced to
                    // zero before its transform is returned.
                    if(controller != null && controller.stepOffset != 0 )
                    {
                        controller.stepOffset = 0;
                    }
                    return member.transform;
                }
            }

            return null;
        }

        public static FTNPCStronghold					FindBossHold( Transform root, string path )
        {
            if( root == null || string.IsNullOrEmpty( path ) )
            {
                return null;
            }

            // The found transform only gates the search; the result comes from the global
            // stronghold group.
            Transform tTrans = root.Find( path );
            if( tTrans == null )
            {
                return null;
            }

            FTNPCStronghold[] tStongholds = FTNPCStrongholdGroup.GetInstance().AllStrongHold.ToArray();
            foreach( FTNPCStronghold mem in tStongholds )
            {
                // Returns the first stronghold whose box monster id list is non-empty, regardless
                // of the path.
                if( mem.attribute.boxMonsterIds.Count > 0 )
                {
                    return mem;
                }
            }

            return null;
        }

        private static readonly float       m_adjust_heigh = 1.5f;

        public static float					m_start_time = 0f;
        public static bool                  m_is_start = false;
        public static bool					m_is_end = false;
        public static bool                  m_is_rotation_end = false;
        public static Vector3               m_role_start_pos = Vector3.zero;

        public static void RotateCamera(Transform camera, Transform player, Vector3 dir, Vector3 origin, bool is_move_camera )
        {
            if( camera == null || player == null )
            {
                return;
            }

            // Start time and start position are captured only while both flags are false; once
            // m_is_end is set, later calls keep easing from the same start.
            if( !m_is_end && !m_is_rotation_end )
            {
                m_start_time = Time.time;
                m_role_start_pos = camera.position;           
                m_is_end = true;
            }

            // Vector3.Slerp clamps t to 0..1, so the camera reaches the target once the curve
            // value hits 0.5; a curve value of 0.25 gives t = 0.5, halfway.
            float t = GTDialog.mTweenCurve.Evaluate( Time.time - m_start_time ) *2;

            float distance = 10.0f;
            Vector3 target_pos = player.position + dir * distance;

            // The target sits 10 units from the player along dir but keeps the starting camera
            // height.
            target_pos.Set( target_pos.x, m_role_start_pos.y, target_pos.z );
            camera.position = Vector3.Slerp( m_role_start_pos, target_pos, t );

            m_is_rotation_end = Helper.JudgeIsEnd( camera.position, target_pos, false,0.5f );
        }

        public static void FollowCamera( Transform camera, Transform player )
        {
            if( player == null )
            {
                return;
            }
            if( camera == null )
            {
                return;
            }

            Camera sceneCamera = FTCharacterManager.GetManager().GetScene().getSceneCamera();
            if ( sceneCamera == null )
            {
                return;
            }

            //calulated sceneCamera pos when not rotation     
            Vector3 lastPos = sceneCamera.gameObject.transform.position;
            // Distance from the scene camera to the player before this update moves anything,
            // compared at the end.
            Vector3 deltaPos = player.position - lastPos;
            float tDis = deltaPos.magnitude;

            FTGameScene game_scene = FTGameScene.m_current_instance;
            string roomId = string.Empty;
            if( game_scene != null )
            {
                roomId = game_scene.currentRoom.attribute.id;
            }

            bool boss_speical = false;
            FTNPCStronghold tBossHold = FindBossHold( camera.parent, "FTGameScene/FTGameRoom " + roomId + "/FTGroup FTNPCStronghold" );
            Vector3 bossHoldPos = Vector3.zero;
            if( tBossHold != null )
            {
                bossHoldPos = FTComponent.StringToVector3( tBossHold.attribute.position );
            }

            Transform boss = FindBoss( camera.parent );

            if( boss == null )
            {
                // Without a monster the camera sits 10 units past the player on the line from the
                // stronghold position, or from the world origin when no stronghold was found,
                // through the player.
                Vector3 lastPosition = player.position + (player.position - bossHoldPos).normalized * 10.0f;
                float startPosy = 0;
                // A zero start position means nothing was recorded yet; camera y 6 gives height
                // 4.5 and stores the current position. RotateCamera also writes this field.
                if( m_role_start_pos == Vector3.zero )
                {
                    startPosy = camera.position.y - m_adjust_heigh;          
                    m_role_start_pos = camera.position;
                }
                else
                {
                    startPosy = Math.Abs( m_role_start_pos.y - m_adjust_heigh );
                }

                lastPosition.Set( lastPosition.x, startPosy, lastPosition.z );
                camera.position = lastPosition;

                camera.LookAt( FTPlayerLocal.Instance().obj.transform );
                return;
            }

            // The monster counts as at its stronghold when its local position lies within 1.01 of
            // the stronghold position on every axis.
            if( boss != null && tBossHold != null
                && CompareVector3( bossHoldPos, boss.localPosition ) )
            {
                boss_speical = true;
            }

            Vector3 dir;
            Vector3 bossPos;
            bossPos = boss.position;
            bossPos.Set( boss.position.x, player.position.y, boss.position.z );
            // Pointing from the monster to the player puts the target on the far side of the
            // player, so the monster stays in view.
            dir = player.position - boss.position;

            if( boss_speical )
            {
                RotateCamera( camera,
                              player,
                              dir.normalized,
                              bossHoldPos,
                              boss_speical );
            }
            else
            {
                RotateCamera( camera, 
                              player, 
                              dir.normalized, 
                              boss.position, 
                              boss_speical );
            }

            //camera look at boss
            if( boss != null )
            {
                camera.LookAt( boss );
            }
            else
            {
                camera.LookAt( FTPlayerLocal.Instance().obj.transform );
            }

            //calulated sceneCamera pos when after rotation     
            Vector3 curPos = sceneCamera.gameObject.transform.position;
            Vector3 deltaPos2 = player.position - curPos;      
            float tDis2 = deltaPos2.magnitude; 

            //player move or not 
            bool isMove = false;
            // Either a distance change of at least 0.05 or an angle change of at least 3 degrees
            // counts as movement; 10 versus 10.03 fails the distance test and falls through to the
            // angle test.
            if( Math.Abs( tDis2 - tDis ) >= 0.05f )
            {
                isMove = true;
            }
            else if( Vector3.Angle( deltaPos2, deltaPos ) >= 3.0f )
            {
                isMove = true;
            }

            if( isMove )                  
            {
                ClientEvent.singleton().sendEvent( EventId.SceneCameraMoveByPlayerLocal, new EventBase() );                
            }
        }

        public static bool          CompareVector3( Vector3 start, Vector3 end )
        {
            float extro = 1.01f;
            // Each axis is tested separately, giving a box rather than a sphere: (0,0,0) and
            // (1,1,1) match, while (1.02,0,0) does not.
            bool tDiff1 = Mathf.Abs( start.x - end.x ) <= extro;
            bool tDiff2 = Mathf.Abs( start.y - end.y ) <= extro;
            bool tDiff3 = Mathf.Abs( start.z - end.z ) <= extro;
            return tDiff1 && tDiff2 && tDiff3;
        }

    } //FTFollowCamera
} //FallenTitan
