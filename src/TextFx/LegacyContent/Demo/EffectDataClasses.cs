/*
 * Serializable settings for the TextFX demo scene: BasicEffectData holds a name with random and
 * sync EffectManager references, and SceneEffectData holds a name, a sync EffectManager and a
 * position offset.
 */
using UnityEngine;

namespace TextFx.LegacyContent.Demo
{
	/*************************************************************************
     * Effect configuration classes used in the TextFX demo scene.           *
    *************************************************************************/

	[System.Serializable]
	public class BasicEffectData
	{
		public string m_name;
		public EffectManager m_effect_random;
		public EffectManager m_effect_sync;
	}

	[System.Serializable]
	public class SceneEffectData
	{
		public string m_name;
		public EffectManager m_effect_sync;
		public Vector3 m_position_offset;
	}

}
