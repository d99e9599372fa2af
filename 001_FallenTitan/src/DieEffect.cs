/*
 * A MonoBehaviour that plays a timed dissolve on a material and then calls back. init must run
 * before Start, which reads the delay it sets. Start then begins at once, after the shared mask
 * texture loads, or leaves the start to Update once the delay has passed. begin swaps in the
 * custom shader and mask, Update drives _MainLight and _Amount over m_ShowTime seconds, and end
 * resets the timer to -1 and calls the delegate.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;

internal class DieEffect : MonoBehaviour
{
	public delegate void ShowEndDel();

	private static Texture s_CoverTexture;
	private Material m_Material;
	private ShowEndDel m_ShowEndDel;

	private readonly float m_ShowTime = 2;

	/// <summary>
	/// -1 means idle; Update does nothing in that state.
	/// </summary>
	private float m_CurrentShowTime = -1;


	private float m_DelayTime;

	public DieEffect()
	{
	}

	static Shader s_Shader = null;
	private static Shader shader
	{
		get
		{
			if (s_Shader == null)
			{
				s_Shader = Shader.Find("Custom/myDieEfect");
			}
			return s_Shader;
		}
	}

	private static IEnumerator loadTexture()
	{
		if (s_CoverTexture != null)
		{
			yield break;
		}

		GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.ResourcesLoadAsync(holder, "anim/monster/dieEff.png", typeof(Texture)));

		// Checked again after the await, because another instance's load may have filled the
		// shared texture in the meantime.
		if (s_CoverTexture != null)
		{
			yield break;
		}

		if (holder.obj == null)
		{
			Helper.LogError("DieEffect load dieeffect texutre failed!");
			yield break;
		}

		s_CoverTexture = holder.obj as Texture;
	}

	private void Start()
	{
		if (s_CoverTexture == null)
		{
			if (m_DelayTime == 0)
			{
				StartCoroutine(loadAndBegin());
				return;
			}
			StartCoroutine(loadTexture());
		}

		// A nonzero delay hands the start over to Update, which counts the time in
		// m_CurrentShowTime from 0.
		if (m_DelayTime != 0)
		{
			m_CurrentShowTime = 0;
			return;
		}

		begin();
	}

	private IEnumerator loadAndBegin()
	{
		yield return StartCoroutine(loadTexture());
		begin();
	}

	public void init(Material me, ShowEndDel del, float delayTime)
	{
		m_Material = me;
		m_ShowEndDel = del;
		m_DelayTime = delayTime;
	}

	private void begin()
	{
		// Without a texture or material the effect is skipped and the callback runs at once.
		if (s_CoverTexture == null || m_Material == null)
		{
			end();
			return;
		}
		m_Material.shader = shader;

		m_Material.SetTexture("_MaskMap", s_CoverTexture);
		m_Material.SetColor("_Color", new Color(0, 0, 0, 1));
		m_Material.SetFloat("_MainLight", 1);
		m_CurrentShowTime = 0;
	}

	private void end()
	{
		m_CurrentShowTime = -1;
		if (m_ShowEndDel != null)
		{
			m_ShowEndDel();
		}
	}

	private void Update()
	{
		if (m_DelayTime != 0)
		{
			m_CurrentShowTime += Time.deltaTime;
			if (m_CurrentShowTime >= m_DelayTime)
			{
				m_DelayTime = 0;
				begin();
			}
			return;
		}

		if (m_CurrentShowTime == -1)
		{
			return;
		}

		m_CurrentShowTime += Time.deltaTime;
		float fadeTime = m_ShowTime / 2;//time to fade out and fade in
		// fadeTime is 1, so after 0.3 s _MainLight is 0.7 and _Amount is 1; after 1 s _Amount is
		// 1.7, capped to 1.35; after 2 s it is 1.85 and the effect ends.
		float percent = m_CurrentShowTime / fadeTime;

		if (percent <= 0.5f)
		{
			m_Material.SetFloat("_MainLight", 1 - percent);
		}

		float amout = percent + 0.7f;

		if (amout > 1)
		{
			amout = (amout - 1) * 0.5f + 1;
		}

		m_Material.SetFloat("_Amount", amout);

		if (m_CurrentShowTime >= m_ShowTime)
		{
			end();
		}
	}
}
