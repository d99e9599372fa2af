/*
 * Plays named camera paths on the attached transform. startMove loads keyframes from a text asset,
 * caches them per name for all instances, and records the current local pose and field of view.
 * Update then advances time and linearly interpolates position, rotation and, optionally, field of
 * view between the surrounding keyframes. When the run ends, Update restores the recorded pose.
 * startMove must run after Start, which caches the transform and the Camera.
 */
using UnityEngine;
using ZalveFen;
using System.Collections;
using System.Collections.Generic;
//镜头移动

class CameraMove : MonoBehaviour {
    class MoveData {
        public float time;
        public Vector3 offset;
        public Quaternion rorate;
        /// <summary>
        /// -1 means this keyframe gives no field of view.
        /// </summary>
        public float focalDistance = -1; //视野距离
    }

    bool m_Moving = false;
    float m_CurrentTime = 0;
    float m_FullTime = 0;
    int m_CurrentIndex = 0;
    List<MoveData> m_MoveData;
    Transform m_Tran;
    string m_MoveName;
    MoveData m_InitVal = new MoveData();
    bool m_ChangeDis = false;
	bool m_LocalTran=false;
    Camera m_Camera;

    /// <summary>
    /// Shared by every CameraMove, so each path file is parsed once per name.
    /// </summary>
    static Dictionary<string, List<MoveData>> s_MoveData=new Dictionary<string, List<MoveData>>();
    //加载
    public IEnumerator  startMove(string n, bool changeDis, bool isLocalTran) {
        // Ignored while a move is already in progress.
        if (m_Moving == true) yield break;
        m_ChangeDis = changeDis;
		m_LocalTran=isLocalTran;
        List<MoveData> data = null;
        if ( !s_MoveData.TryGetValue(n, out data))
        {
            System.Text.StringBuilder path = new System.Text.StringBuilder();
            path.AppendFormat("text/cameraMove/{0}.txt",n);
            GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
            yield return StartCoroutine(GTResourceManager.ResourcesLoadAsync(holder, path.ToString(), typeof(TextAsset)));
            // Checked again because another instance may have cached the same name during the
            // load.
            if (!s_MoveData.TryGetValue(n, out data))
            {
                data = new List<MoveData>();
                if (holder.obj == null)
                {
                    Helper.LogWarning("CameraMove info load failed,load txt file failed:" + path.ToString());
                    yield break;
                }

                // Each line reads time,x,y,z[,rx,ry,rz[,fov]], with Euler angles in degrees. Lines
                // with fewer than four fields are skipped, and missing fields keep their defaults.
                string[] clipsText = ((TextAsset)holder.obj).text.Replace("\r\n", "\n").Split(new char[] { '\n' });
                for (int i = 0; i != clipsText.Length; ++i)
                {
                    string clip = clipsText[i];
                    string[] value = clip.Split(new char[] { ',' });
                    if (value.Length >= 4)
                    {
                        MoveData mo = new MoveData();
                        Vector3 ro=Vector3.zero;
                        for (int j = 0; j != value.Length; ++j)
                        {
                            float child = System.Convert.ToSingle(value[j]);
                            switch (j)
                            {
                                case 0:
                                    mo.time = child;
                                    break;
                                case 1:
                                    mo.offset.x = child;
                                    break;
                                case 2:
                                    mo.offset.y = child;
                                    break;
                                case 3:
                                    mo.offset.z = child;
                                    break;
                                case 4:
                                    ro.x = child;
                                    break;
                                case 5:
                                    ro.y = child;
                                    break;
                                case 6:
                                    ro.z = child;
                                    break;
                                case 7:
                                    mo.focalDistance = child;
                                    break;
                            }
                        }
                        mo.rorate=Quaternion.Euler(ro);
                        data.Add(mo);
                    }
                }
                // An empty result is not cached, so the next call retries the load.
                if (data.Count != 0)
                {
                    s_MoveData.Add(n, data);
                }
                else yield break;
            }
        }

        
        m_CurrentTime = 0;
        // The run lasts one extra interval past the last keyframe while holding its pose; for
        // example, times 0, 1 and 3 give 3*2-1 = 5 seconds. This requires at least two keyframes.
        m_FullTime = data[data.Count - 1].time * 2 - data[data.Count - 2].time;
        // Starting at index 0 means keyframe 0 is the first interpolation source.
        m_CurrentIndex = 0;
        m_Moving = true;
        m_MoveName = n;
        m_MoveData = data;
        // The initial pose is stored as local values and restored as local values, even for
        // world-space moves.
        m_InitVal.offset = m_Tran.localPosition;
        m_InitVal.rorate = m_Tran.localRotation;
        if (m_Camera != null)
        {
            m_InitVal.focalDistance = m_Camera.fieldOfView;
        }
    }

    // Use this for initialization
    void Start() {
        m_Tran = transform;
        m_Camera = GetComponent<Camera>();
    }
    // Update is called once per frame
    void Update() {
        if (!m_Moving) return;
        m_CurrentTime += Time.deltaTime;
        // Clamped so that the final frame lands exactly on m_FullTime and the finishing block
        // below runs.
        if (m_CurrentTime >= m_FullTime)
        {
            m_CurrentTime = m_FullTime;
        }

        // Advances past every keyframe whose time has passed, so one long frame can skip several
        // keyframes.
        while (m_CurrentIndex < m_MoveData.Count - 1 && m_MoveData[m_CurrentIndex + 1].time <= m_CurrentTime)
        {
            ++m_CurrentIndex;
        }

        if (m_CurrentIndex == m_MoveData.Count - 1)
        {
			if(m_LocalTran)
			{
	            m_Tran.localPosition = m_MoveData[m_CurrentIndex].offset;
	            m_Tran.localRotation=m_MoveData[m_CurrentIndex].rorate;
			}else{
				m_Tran.position = m_MoveData[m_CurrentIndex].offset;
	            m_Tran.rotation=m_MoveData[m_CurrentIndex].rorate;
			}
            if (m_Camera != null && m_MoveData[m_CurrentIndex].focalDistance != -1 && m_ChangeDis==true)
            {
                m_Camera.fieldOfView = m_MoveData[m_CurrentIndex].focalDistance;
            }
        }
        else
        {
            MoveData from = m_MoveData[m_CurrentIndex];
            MoveData to = m_MoveData[m_CurrentIndex + 1];
            // Fraction of the current segment. For example, from.time 1, to.time 3 and a current
            // time of 2 give 0.5, halfway between the two offsets.
            float weight = (m_CurrentTime - from.time) / (to.time - from.time);
            Vector3 pos = to.offset - from.offset;
            pos *= weight;
            pos += from.offset;
            
			if(m_LocalTran)
			{
				m_Tran.localPosition = pos;
            	m_Tran.localRotation = Quaternion.Lerp(from.rorate, to.rorate, weight);
				
			}else{
				m_Tran.position = pos;
            	m_Tran.rotation = Quaternion.Lerp(from.rorate, to.rorate, weight);
			}
			
            // The field of view is interpolated only when both keyframes define one.
            if (m_Camera != null && from.focalDistance != -1 && to.focalDistance != -1 && m_ChangeDis == true)
            {
                m_Camera.fieldOfView = (to.focalDistance - from.focalDistance) * weight + from.focalDistance;
            }
        }
        // On finishing, the recorded pose is restored. The stored field of view is restored and
        // reset to -1 only when this run changed it.
        if (m_CurrentTime >= m_FullTime)
        {
            m_Moving = false;
            m_Tran.localPosition = m_InitVal.offset;
			m_Tran.localRotation = m_InitVal.rorate;
            if (m_InitVal.focalDistance != -1 && m_Camera != null && m_ChangeDis == true)
            {
                m_Camera.fieldOfView = m_InitVal.focalDistance;
                m_InitVal.focalDistance = -1;
            }
            m_ChangeDis = false;
        }
    }
}
