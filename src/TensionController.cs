/*
 * Switches the header between the tension counter and the actors-high count, based on the user's
 * remaining_actorshigh. Each mode also plays its own animator state on the main sprite.
 */
using UnityEngine;

/// <summary>
/// ヘッダー内に存在する、
/// TensionとActorsHighのコントローラー
/// </summary>
public class TensionController : MonoBehaviour
{
	private const string NumSpriteName = "Num_Gauge_{0}";

	[SerializeField]
	private UISprite m_spriteMain = null;			// スプライト
	[SerializeField]
	private Animator m_spriteAnime = null;			// スプライトのアニメーター
	[SerializeField]
	private OthersController m_tensionMain = null;	// テンションの親
	[SerializeField]
	private GameObject m_actorsHighMain = null;		// アクターズハイの親
	[SerializeField]
	private UISprite m_actorsHighNum = null;		// アクターズハイの数値

	/// <summary>
	/// 更新の
	/// </summary>
	public void OnUpdate()
	{
		// Without user status, nothing is changed.
		if (SysUser.Instance == null || SysUser.Instance.u_status == null)
		{
			return;
		}

		var actorshigh = SysUser.Instance.u_status.remaining_actorshigh;
		if (actorshigh > 0)
		{
			// activeSelf is checked so SetActive is called only on an actual change.
			if (m_tensionMain.gameObject.activeSelf)
			{
				m_tensionMain.gameObject.SetActive(false);
			}

			if (!m_actorsHighMain.activeSelf)
			{
				m_actorsHighMain.SetActive(true);
			}

			// The whole count goes into one sprite name, so 3 gives "Num_Gauge_3".
			m_actorsHighNum.spriteName = string.Format(NumSpriteName, actorshigh);
			m_spriteAnime.Play("Color_Loop");
		}
		else
		{
			if (!m_tensionMain.gameObject.activeSelf)
			{
				m_tensionMain.gameObject.SetActive(true);
			}

			if (m_actorsHighMain.activeSelf)
			{
				m_actorsHighMain.SetActive(false);
			}

			m_tensionMain.OnUpdate();
			m_spriteAnime.Play("Color_Base");
		}
	}
}
