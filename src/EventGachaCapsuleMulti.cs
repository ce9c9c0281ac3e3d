/*
 * Plays the multi-draw capsule set for the items in ScoutKamepon. StartAnimation takes the first N
 * of the ten capsule slots into capsuleList, plays Set_In, then chains capsuleSetAnimationPlay,
 * ItemAnimationPlay and OutAnimation. Capsule i always shows item_event_info[i], so the response
 * needs at least as many entries as capsules. Taps on capsuleSetColider skip ahead, and rarity 3
 * or 4 items hand over to the single capsule animation of AppSceneEventGacha. OutAnimation nulls
 * capsuleList so the next StartAnimation rebuilds it.
 */
using System.Collections;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Others;
using UnityEngine;

public class EventGachaCapsuleMulti : MonoBehaviour
{

	public Animator capsuleSetAnimation;	// 複数ガチャのAnimationコンポーネント

	public BoxCollider capsuleSetColider;   // 複数ガチャのタップ判定用コライダー



	/// <summary>
	/// StartAnimation uses these slots in order, taking capsule01 up to the requested count.
	/// </summary>
	public KameponCapsule capsule01;        // シリアライズしてな要素
	public KameponCapsule capsule02;        // シリアライズしてな要素
	public KameponCapsule capsule03;        // シリアライズしてな要素
	public KameponCapsule capsule04;        // シリアライズしてな要素
	public KameponCapsule capsule05;        // シリアライズしてな要素
	public KameponCapsule capsule06;        // シリアライズしてな要素
	public KameponCapsule capsule07;        // シリアライズしてな要素
	public KameponCapsule capsule08;        // シリアライズしてな要素
	public KameponCapsule capsule09;        // シリアライズしてな要素
	public KameponCapsule capsule10;        // シリアライズしてな要素


	// 1件分のカプセルAnimation、ライトカラーAnimationのデータ
	[System.Serializable]
	public class KameponCapsule
	{
		/// <summary>
		/// capsuleAnimation drives both the Capsule_ and the Item_ states, while
		/// ligthColorAnimation only shows the rarity light.
		/// </summary>
		public Animator capsuleAnimation;          // 1体分のカプセルAnimation
		public Animator ligthColorAnimation;       // 1体分のレアリティ別カラーのAnimation
		public SpriteTexture imgItem;             // アイテムのimage

		// カプセルごとの設定
		public void itemSetting(int type_, int? optionId_, int option2Id_)
		{
			// option2Id_ values 1 to 4 map to the N, R, SR and SSR light states; any other value
			// leaves the state name empty when it is passed to Play.
			var rarityLight = string.Empty;
			// 本当はEnumか何かで対応してたいが、
			// GameModeに含まれてて、ガチャでガッツリこのロジックがつく、あと一応でメインの作成者が関わってるので、文字列で対処した。
			switch (option2Id_)
			{
				case 1:
					rarityLight = "Rarity_N";
					break;
				case 2:
					rarityLight = "Rarity_R";
					break;
				case 3:
					rarityLight = "Rarity_SR";
					break;
				case 4:
					rarityLight = "Rarity_SSR";
					break;
				default:
					break;
			}

			AnimatorHelper.Get(ligthColorAnimation).Play(rarityLight);
			// The icon is loaded under the gacha TagName, so it is released together with the
			// scene's other assets.
			var texture = AppResourceManager.Load<Texture>(SysPath.GetIcon(type_, optionId_), AppSceneEventGacha.TagName);
			imgItem.Texture = texture;
		}

		public void CapsuleSetAnimationPlay(string animStr_)
		{
			AnimatorHelper.Get(capsuleAnimation).Play("Capsule_" + animStr_);
		}

		public void CapsuleSetAnimationStop()
		{
			AnimatorHelper.Get(capsuleAnimation).Stop();
		}

		public void ItemAnimationPlay(string animStr_)
		{
			AnimatorHelper.Get(capsuleAnimation).Play("Item_" + animStr_);
		}

		public void ItemAnimationStop()
		{
			AnimatorHelper.Get(capsuleAnimation).Stop();
		}
	}



	// 複数ガチャ用カプセルAnimation
	public IEnumerator StartAnimation(int playCapsuleNum_)
	{
		//ガチャのカプセルセットの初回設定 外からだとなんかわるさされてサイズとか入ってなかったので。
		if (capsuleList == null || capsuleList.Count <= 0)
		{
			// The list is built only when null or empty. Counts above 10 still give ten capsules,
			// and 0 or less gives an empty list, so no items are revealed.
			capsuleList = new List<KameponCapsule>();

			if (playCapsuleNum_ >= 1)
			{
				capsuleList.Add(capsule01);
			}
			if (playCapsuleNum_ >= 2)
			{
				capsuleList.Add(capsule02);
			}
			if (playCapsuleNum_ >= 3)
			{
				capsuleList.Add(capsule03);
			}
			if (playCapsuleNum_ >= 4)
			{
				capsuleList.Add(capsule04);
			}
			if (playCapsuleNum_ >= 5)
			{
				capsuleList.Add(capsule05);
			}
			if (playCapsuleNum_ >= 6)
			{
				capsuleList.Add(capsule06);
			}
			if (playCapsuleNum_ >= 7)
			{
				capsuleList.Add(capsule07);
			}
			if (playCapsuleNum_ >= 8)
			{
				capsuleList.Add(capsule08);
			}
			if (playCapsuleNum_ >= 9)
			{
				capsuleList.Add(capsule09);
			}
			if (playCapsuleNum_ >= 10)
			{
				capsuleList.Add(capsule10);
			}
		}

		//ガチャのカプセルセットの
		bool wait = true;
		// The callback clears wait when Set_In finishes; the loop below yields each frame until
		// then.
		AnimatorHelper.Get(capsuleSetAnimation).Play("Set_In", delegate (GameObject go)
		{
			wait = false;
		});
		while (wait) yield return null;

		//途中でセットアウトできるように別にしました
		yield return StartCoroutine(capsuleSetAnimationPlay());
	}

	private IEnumerator capsuleSetAnimationPlay()
	{

		// The click handler is re-registered every iteration. A tap during one of the 0.1 second
		// waits stops the staggered entry, and the block below then puts every capsule, including
		// those already entered, straight into the On state with its item.
		var tapFlag = false;
		var kamepon = AppScene<AppSceneEventGacha>.Instance.ScoutKamepon.body.kamepon;
		var capsuleCount = capsuleList.Count;
		for (int i = 0; i < capsuleCount; ++i)
		{
			UIEventListener.Get(capsuleSetColider.gameObject).onClick = delegate(GameObject go)
			{
				tapFlag = true;
			};


			if (tapFlag == true)
			{
				break;
			}

			capsuleList[i].CapsuleSetAnimationPlay("In");
			capsuleList[i].itemSetting(kamepon.item_event_info[i].type,kamepon.item_event_info[i].option_id, kamepon.item_event_info[i].option2_id);
			yield return new WaitForSeconds(0.1f);
		}

		if (tapFlag)
		{
			for (int i = 0; i < capsuleCount; ++i)
			{
				capsuleList[i].CapsuleSetAnimationStop();
				capsuleList[i].CapsuleSetAnimationPlay("On");
				capsuleList[i].itemSetting(kamepon.item_event_info[i].type, kamepon.item_event_info[i].option_id, kamepon.item_event_info[i].option2_id);
			}
		}

		yield return StartCoroutine(ItemAnimationPlay());
	}

	private IEnumerator ItemAnimationPlay()
	{
		var kamepon = AppScene<AppSceneEventGacha>.Instance.ScoutKamepon.body.kamepon;
		var capsuleCount = capsuleList.Count;
		var skipFlag = false;

		UIEventListener.Get(capsuleSetColider.gameObject).onClick = delegate (GameObject go)
		{
			skipFlag = true;
		};
		bool wait = false;

		for (int i = 0; i < capsuleCount; ++i)
		{
			// Rarity 3 or 4, which itemSetting shows as SR and SSR, moves the set out and runs the
			// single capsule animation for index i. It then replays Set_In, clearing skipFlag
			// first so an earlier tap does not skip this item.
			if (kamepon.item_event_info[i].option2_id == 3 || kamepon.item_event_info[i].option2_id == 4)
			{
				skipFlag = false;

				wait = true;
				AnimatorHelper.Get(capsuleSetAnimation).Play("Set_Out", delegate(GameObject go)
				{
					wait = false;
				});
				while (wait) yield return null;
				AppScene<AppSceneEventGacha>.Instance.capsuleSingle.capsuleColider.enabled = true;
				yield return StartCoroutine(AppScene<AppSceneEventGacha>.Instance.capsuleSingle.StartCapsuleAnimation(i,(int)AppSceneEventGacha.PlayType.Multiple));
				AppScene<AppSceneEventGacha>.Instance.capsuleSingle.capsuleColider.enabled = false;
				wait = true;
				capsuleList[i].ItemAnimationPlay("On");
				AnimatorHelper.Get(capsuleSetAnimation).Stop();
				AnimatorHelper.Get(capsuleSetAnimation).Play("Set_In", delegate (GameObject go)
				{
					wait = false;
				});
				while (wait) yield return null;

			}
			else
			{
				capsuleList[i].ItemAnimationPlay("In");
			}

			// カプセルが開くまでの時間 カプセルセットのが30fps 60fpsで回してきます
			if (skipFlag)
			{
				capsuleList[i].ItemAnimationStop();
				capsuleList[i].ItemAnimationPlay("On");
				yield return null;
			}
			else
			{
				// アイテム獲得時の演出が始まるまでの待ち時間。Perform 0:30fps 1～4:60fps
				var PerformanceQuality = AppSaveDataManager.GetInt(SysOption.localKeyPerformance);
				var fps = PerformanceQuality == 0 ? 30 : 60;

				//ポーズ中とかも考えて、フレーム単位で回す
				for (int j = 0; j < fps; ++j)
				{
					//念のためもう1回呼んどく
					if (skipFlag)
					{
						capsuleList[i].ItemAnimationStop();
						capsuleList[i].ItemAnimationPlay("On");
					}
					else
					{
						yield return null;
					}

				}
			}
		}
		//アニメーションが終わったらセットアウトできるようにする
		wait = true;
        // Keeps re-registering the handler each frame until a tap clears wait, so the set only
        // leaves after the user taps once all items are shown.
        while (wait)
		{
			UIEventListener.Get(capsuleSetColider.gameObject).onClick = delegate (GameObject go)
			{
				wait = false;
			};
			yield return null;
		}

		//おわり
		yield return StartCoroutine(OutAnimation());
	}

	private IEnumerator OutAnimation()
	{
		bool wait = true;
		// When Set_Out finishes, every capsule is returned to Off and the list is cleared and
		// nulled, which makes the next StartAnimation call rebuild it.
		AnimatorHelper.Get(capsuleSetAnimation).Play("Set_Out", delegate (GameObject go)
		{
			for (int i = 0, count = capsuleList.Count; i < count; ++i)
			{
				capsuleList[i].CapsuleSetAnimationPlay("Off");
			}
			capsuleList.Clear();
			capsuleList = null;
			wait = false;
		});
		while (wait) yield return null;
	}
	private List<KameponCapsule> capsuleList;
}
