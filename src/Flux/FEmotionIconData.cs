/*
 * Serializable emotion icon settings: type, action, owner (a character index, or Other at -1),
 * other object or path, reverse flag and offset.
 */
using UnityEngine;

namespace Flux
{
	/// <summary>
	/// エモーションアイコンのデータ
	/// </summary>
	[System.Serializable]
	public class FEmotionIconData
	{
		public FEmotionIconType		m_type;
		public FEmotionIconAction	m_action;
		public FEmotionIconOwner	m_target;
		public GameObject			m_otherObj;
		public string				m_otherPath = string.Empty;
		public bool					m_reverse;
		public Vector2				m_localPos;
	}
}
