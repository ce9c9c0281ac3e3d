/*
 * Shows the result screen of a round: the coins earned, the coin balance and the items received.
 * It then animates the earned coins into the balance and plays each item's reveal in turn. A
 * caller fills the state with SetCoin, SetBonusCoin, SetBonusItem and SetGetItem, which can be
 * chained because each returns this, and then calls Run. Run plays the "In" animation. After it,
 * the resultAction coroutine counts the coins up in coinEffect and hands over to itemEffect, which
 * chains the item animations and ends with the caller's callback. DoForceEnd sets the shared end
 * flag, which shortens both stages.
 */
using System;
using System.Collections;
using UnityEngine;

public class ArbeitResultMain : MonoBehaviour
{
	#region UI

	[Serializable]
	public class UI
	{
		[Serializable]
		public class GetCoin : CoinBase
		{
			public PrideRia.WidgetColorContainerMaster colorContainer = null;
		}

		[Serializable]
		public class HaveCoin : CoinBase
		{
		}

		/// <summary>
		/// Draws a number with digit sprites and comma sprites laid out by an NGUI table; the
		/// sprite arrays are wired in the inspector.
		/// </summary>
		public class CoinBase
		{
			public UITable table = null;

			public UISprite[] numList = null;
			public UISprite[] commaList = null;

			public void Set(int coin_)
			{
				// Digits of the value as characters, most significant first; for example, 1234567
				// gives seven characters.
				char[] size = coin_.ToString().ToCharArray();

				int max = size.Length;
				int commaCount = 0;
				int commaMax = commaList.Length;

				// One comma per full group of three after the leading digit: 1234567 has seven
				// digits, so (7 - 1) / 3 = 2 commas are shown, while 999 gives 0.
				commaCount = (max - 1) / 3;

				for (int i = 0; i < commaMax; ++i)
				{
					if (i < commaCount)
					{
						commaList[i].gameObject.SetActive(true);
					}
					else
					{
						commaList[i].gameObject.SetActive(false);
					}
				}

				int sortIndex = 0;

				int numMax = numList.Length - 1;

				// Walks the slots from the highest index down, so the leading digit lands in slot
				// max - 1 and the last digit in slot 0. For 1234 with six slots, slots 5 and 4 are
				// hidden and slots 3 to 0 get 1, 2, 3, 4.
				for (int i = numMax; i >= 0; --i)
				{
					if (i < max)
					{
						numList[i].gameObject.SetActive(true);
						numList[i].spriteName = "Num_Coin_" + size[sortIndex];
						++sortIndex;
					}
					else
					{
						numList[i].gameObject.SetActive(false);
					}
				}

				// Re-lays the table so that hidden digits and commas leave no gaps.
				table.Reposition();
			}
		}


		[Serializable]
		public class Bonus
		{
			public BonusLabel coin = null;
			public BonusLabel item = null;
		}

		/// <summary>
		/// A toggled object plus its text, used for the coin bonus line and the item bonus line.
		/// </summary>
		[Serializable]
		public class BonusLabel
		{
			public GameObject obj = null;
			public UILabel label = null;

			public void Enable()
			{
				obj.SetActive(true);
			}

			public void Disable()
			{
				obj.SetActive(false);
			}

			public void SetText(string text_)
			{
				label.text = text_;
			}
		}

		/// <summary>
		/// One item slot on the result screen.
		/// </summary>
		[Serializable]
		public class DropItem
		{
			public Animator animator = null;
			public GameObject boxObj = null;

			public UISprite boxSprite = null;

			public GameObject imgObj = null;
			public UILabel imgNumLabel = null;
			public UITexture imgTexture = null;
		}

		public Animator anim = null;

		public DropItem[] getItem;
		public Bonus bonus;
		public GetCoin getCoin;
		public HaveCoin haveCoin;
	}

	[SerializeField]
	private UI m_ui = null;

	#endregion UI

	#region Work

	private Procedure m_proc = null;
	private Action m_resultAction = null;
	private int m_haveCoin = 0;
	private int m_getCoin = 0;

	/// <summary>
	/// Set by SetCoin when the balance did not change; resultAction then skips the count-up.
	/// </summary>
	private bool m_coinOver = false;

	/// <summary>
	/// Number of filled item slots. SetGetItem adds to it, endInit resets it, and itemEffect chains
	/// this many slot animations starting at slot 0.
	/// </summary>
	private int m_getItemKindCount = 0;

	private Vector3[] m_getCoinVector3;
	private Vector3[] m_haveCoinVector3;

	/// <summary>
	/// Set by DoForceEnd or at the end of the item chain. While it is set, coinEffect stops
	/// counting and item slots play "After" instead of "Change".
	/// </summary>
	private bool m_endFlg = false;

	private void Start()
	{
	}

	#endregion Work

	#region Function

	public bool IsEnd()
	{
		return m_endFlg;
	}

	const string CueNameCoin = "1";

	private AppCueSheet m_cueSheet = null;

	/// <summary>
	/// When the balance changed, the balance before the gain is shown so the count-up can add it
	/// back: prev 100, have 150, get 50 shows 100 and animates to 150. When it did not change, the
	/// balance is shown as is and the count-up is skipped. The earned-coin table stays hidden until
	/// Run's intro finishes.
	/// </summary>
	public ArbeitResultMain SetCoin(int prevCoin_, int haveCoin_, int getCoin_)
	{
		m_coinOver = false;

		if (prevCoin_ != haveCoin_)
		{
			m_haveCoin = haveCoin_ - getCoin_;
		}
		else
		{
			m_haveCoin = haveCoin_;

			m_coinOver = true;
		}

		m_getCoin = getCoin_;


		m_ui.haveCoin.Set(m_haveCoin);
		m_ui.getCoin.Set(m_getCoin);
		m_ui.getCoin.table.gameObject.SetActive(false);

		return this;
	}

	/// <summary>
	/// An empty text hides the coin bonus line; any other text shows it with that text.
	/// </summary>
	public ArbeitResultMain SetBonusCoin(string text_ = "")
	{
		if (0 < text_.Length)
		{
			m_ui.bonus.coin.Enable();
			m_ui.bonus.coin.SetText(text_);
		}
		else
		{
			m_ui.bonus.coin.Disable();
		}

		return this;
	}

	/// <summary>
	/// An empty text hides the item bonus line; any other text shows it with that text.
	/// </summary>
	public ArbeitResultMain SetBonusItem(string text_ = "")
	{
		if (0 < text_.Length)
		{
			m_ui.bonus.item.Enable();
			m_ui.bonus.item.SetText(text_);
		}
		else
		{
			m_ui.bonus.item.Disable();
		}

		return this;
	}

	/// <summary>
	/// Fills the item slots in order with items whose type is not 2, found via getEnableItemIdx,
	/// and hides the remaining slots. With items of types 1, 2, 1 and three slots, slot 0 gets item
	/// 0 and slot 1 skips to item 2. Slot 2 finds no item left and is hidden, so two kinds are
	/// counted. A null list hides every slot.
	/// </summary>
	public ArbeitResultMain SetGetItem(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] itemList_, string tagName_)
	{
		int enableItemMax = itemList_ != null ? itemList_.Length : 0;
		int itemMax = m_ui.getItem.Length;

		int index = 0;
		int enableItemIndex = 0;

		for (; index < itemMax; ++index)
		{
			enableItemIndex = getEnableItemIdx(enableItemIndex, itemList_);

			// Both checks are needed: index limits slots by list length, and enableItemIndex stops
			// once skipping has run past the end of the list.
			if (index < enableItemMax && enableItemIndex < enableItemMax)
			{
				m_getItemKindCount += 1;

				Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject item = itemList_[enableItemIndex];

				m_ui.getItem[index].animator.gameObject.SetActive(true);
				m_ui.getItem[index].imgTexture.mainTexture = getItemTexture(item.type, item.option_id, tagName_);
				m_ui.getItem[index].imgNumLabel.text = "x" + item.num;
			}
			else
			{
				m_ui.getItem[index].animator.gameObject.SetActive(false);
			}

			++enableItemIndex;
		}

		return this;
	}

	/// <summary>
	/// Returns the first index at or after idx_ whose item type is not 2. Once the index reaches
	/// the list length, or the list is null, it returns that index unchanged.
	/// </summary>
	private int getEnableItemIdx(int idx_, Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] itemList_)
	{
		// 最大値以上はチェックしない
		if(itemList_ == null)
		{
			return idx_;
		}

		if(itemList_.Length <= idx_)
		{
			return idx_;
		}

		// 種別2のアイテムは除外する
		if (itemList_[idx_].type == 2)
		{
			return getEnableItemIdx(idx_ + 1, itemList_);
		}

		return idx_;
	}

	public void DoForceEnd()
	{
		m_endFlg = true;
	}

	/// <summary>
	/// Plays the "Out" animation; when it ends, the callback runs first and this object is
	/// deactivated after it.
	/// </summary>
	public void UIOut(Action result_ = null)
	{
		AnimatorHelper.Get(m_ui.anim).Play("Out", (go) =>
		{
			if(result_ != null)
			{
				result_();
			}

			gameObject.SetActive(false);

		}, null);
	}

	/// <summary>
	/// Clears the coin values, the item count and the end flag so the next round starts from zero.
	/// It runs after the result callback, so the callback still sees IsEnd as true.
	/// </summary>
	private void endInit()
	{
		m_haveCoin = 0;
		m_getCoin = 0;

		m_getItemKindCount = 0;

		m_endFlg = false;
	}

	/// <summary>
	/// SetCoin and SetGetItem must have run first, because the intro callback shows their stored
	/// values. The result sound sheet is looked up here for the coin sound played in coinEffect.
	/// </summary>
	public void Run(Action result_ = null)
	{
		m_cueSheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(SysSound.GeResultSe().cueSheetName);

		m_resultAction = result_;

		m_endFlg = false;

		gameObject.SetActive(true);

		AnimatorHelper.Get(m_ui.anim).Play("In", (go) =>
		{
			// Color index 0 while coins remain to be added; resultAction switches it to 1 once
			// they have moved.
			m_ui.getCoin.colorContainer.ApplyColorIndex = 0;
			m_ui.getCoin.table.gameObject.SetActive(true);

			m_ui.getCoin.Set(m_getCoin);
			m_ui.haveCoin.table.Reposition();

			StartCoroutine(resultAction());

		}, null);
	}

	#region Action

	private IEnumerator resultAction()
	{
		yield return new WaitForSeconds(0.5f);

		// After the count-up, the final values are set outright, so a forced end still leaves the
		// full balance and a zero earned amount.
		if (m_coinOver == false)
		{
			yield return StartCoroutine(coinEffect());

			m_ui.haveCoin.Set(m_haveCoin + m_getCoin);
			m_ui.getCoin.Set(0);
			m_ui.getCoin.colorContainer.ApplyColorIndex = 1;
		}

		yield return new WaitForSeconds(0.2f);

		itemEffect();
	}

	private IEnumerator waitForSeconds(float waitseconds, Action action_)
	{
		yield return new WaitForSeconds(waitseconds);
		action_();
	}

	#region Coin

	/// <summary>
	/// Moves the earned coins into the balance over 1.5 seconds of AppTime while the coin sound
	/// plays. For example, 300 earned onto 100 gives an update of 150 at 0.75 s, so the balance
	/// shows 250 and the earned amount 150. The loop stops when the full amount is reached, at once
	/// if it is 0, or when the end flag is set; the sound is then stopped.
	/// </summary>
	private IEnumerator coinEffect()
	{
		yield return false;

		float _time = 1.5f;
		float _timeCurrent = 0.0f;

		m_cueSheet.playSe(CueNameCoin, null);

		while (true)
		{
			_timeCurrent = Mathf.Min(_timeCurrent + AppTime.deltaTime, _time);

			// At the end time the exact amount is used instead of the lerped value, so the exit
			// check below is met.
			int _updateValue = (_timeCurrent >= _time) ? m_getCoin : (int)Mathf.Lerp(0, m_getCoin, _timeCurrent / _time);

			int _minus = m_getCoin - _updateValue;
			int _plus = m_haveCoin + _updateValue;

			m_ui.haveCoin.Set(_plus);
			m_ui.getCoin.Set(_minus);

			if (m_endFlg)
			{
				break;
			}

			if (m_getCoin <= _updateValue)
			{
				break;
			}

			yield return false;
		}

		m_cueSheet.stop(CueNameCoin, false);

		yield return true;
	}

	#endregion Coin

	#region Item

	/// <summary>
	/// With no item slots filled, the end action runs at once. Otherwise the slot animations are
	/// chained so that the last one finishes by running the end action.
	/// </summary>
	private void itemEffect()
	{
		// Marks the end, calls the callback given to Run, then resets the state through endInit.
		GameObjectDelegate endAction = (go) =>
		{
			m_endFlg = true;

			if (m_resultAction != null)
			{
				m_resultAction();
			}

			endInit();
		};

		if (m_getItemKindCount < 1)
		{
			endAction(gameObject);
			return;
		}

		int idx = m_getItemKindCount;
		GameObjectDelegate action = getItemAction(idx - 1, endAction);
		action(gameObject);
	}

	/// <summary>
	/// Builds the chain backwards. The action for slot current_ continues with endDel_, then the
	/// call recurses one slot lower with that action as its continuation. For three kinds, slot 0
	/// plays first, its end starts slot 1, then slot 2, then endDel_.
	/// </summary>
	private GameObjectDelegate getItemAction(int current_, GameObjectDelegate endDel_)
	{
		// Local copy captured by the lambda, because current_ is decremented afterwards in the
		// recursive call.
		int current = current_;

		GameObjectDelegate action = (go) =>
		{
			// Checked when the slot starts, so after a forced end the remaining slots play
			// "After".
			if (!m_endFlg)
			{
				AnimatorHelper.Get(m_ui.getItem[current].animator)
					.Play("Change", endDel_, null);
			}
			else
			{
				AnimatorHelper.Get(m_ui.getItem[current].animator)
					.Play("After", endDel_, null);
			}
		};

		if (current_ < 1)
		{
			return action;
		}

		return getItemAction((current_ -= 1), action);
	}

	#endregion Item

	#endregion Action

	/// <summary>
	/// Loads the icon for the item type and option id under the given resource tag.
	/// </summary>
	private Texture getItemTexture(int itemType_, int? optionId_, string tagName_)
	{
		return AppResourceManager.Load<Texture>(SysPath.GetIcon(itemType_, optionId_), tagName_);
	}

	#endregion Function
}
