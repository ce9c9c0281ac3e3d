/*
 * Switches a UI2DSprite between regions of its texture, described by parallel rect, bounds and
 * name arrays. Each region's Sprite is built once and then cached by name.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI2DSpriteContainer : MonoBehaviour
{
	public Rect[] m_rectAry;
	public Bounds[] m_boundsAry;
	public string[] m_spriteNameAry;

	private UI2DSprite m_ui2dSprite;
	private Dictionary<string, Sprite> m_dicSprite;

	void Awake()
	{
		m_dicSprite = new Dictionary<string, Sprite>();
	}

	// Use this for initialization
	void Start()
	{
		m_ui2dSprite = gameObject.GetComponent<UI2DSprite>();

		// Caches the starting sprite, so an index whose name matches it reuses that sprite.
		m_dicSprite.Add(m_ui2dSprite.sprite2D.name, m_ui2dSprite.sprite2D);
	}
	
	void OnDestroy()
	{
		m_dicSprite.Clear();
		m_ui2dSprite = null;
		m_rectAry = null;
		m_boundsAry = null;
		m_spriteNameAry = null;
	}

	public void SetSprite(int index)
	{
		// Only m_rectAry is bounds-checked, so m_boundsAry and m_spriteNameAry must be at least as
		// long.
		if (index < 0 || index >= m_rectAry.Length)
		{
			return;
		}

		Sprite sprite = null;
		bool flag = m_dicSprite.TryGetValue(m_spriteNameAry[index], out sprite);
		if (flag)
		{
			m_ui2dSprite.sprite2D = sprite;
		}
		else
		{
			Vector2 pivot;
			pivot.x = m_boundsAry[index].center.x;
			pivot.y = m_boundsAry[index].center.y;

			// The new sprite is cut from the texture of whichever sprite is current, using the
			// rect for the region and the centre of the bounds as the pivot.
			m_ui2dSprite.sprite2D = Sprite.Create(m_ui2dSprite.sprite2D.texture, m_rectAry[index], pivot);
			m_ui2dSprite.sprite2D.name = m_spriteNameAry[index];
			m_dicSprite.Add(m_ui2dSprite.sprite2D.name, m_ui2dSprite.sprite2D);
		}
	}
}
