/*
 * Serializable speech bubble settings: type, owner (character index or Other), m_otherObj, message
 * id, font size, offset, Z rotation and flip flags.
 */
using UnityEngine;

namespace Flux
{
	/// <summary>
	/// 吹き出しのデータ
	/// </summary>
	[System.Serializable]
	public class FMessageData
	{
		public FMessageType		m_type;
		public FMessageOwner	m_target;
		public GameObject		m_otherObj;
		public int				m_messageId;
		public int				m_fontSize;
		public Vector2			m_localPos;
		public float			m_rotateZ;
		public bool				m_reverseAll;
		public bool				m_reverseText;
	}
}
