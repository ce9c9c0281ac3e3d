/*
 * Voice list for one character, with a character panel and a speech balloon above it. Init creates
 * the data holder, and SetUp loads one character's data asynchronously before wiring the panel and
 * the sort controls to it. The scroll view is built on the first load, and later loads (such as
 * after a sort change) only refilter its existing rows. Tapping a row downloads and plays the
 * voice. Any voice still marked new is collected, and on Out those ids are sent with
 * SysRequestVoice.Read before the finish callback runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MVoice;
using PrideRia;


[Serializable]
public class MenuVoiceMainList
	: MenuVoiceMainBase
{
	[SerializeField]
	private UIScrollViewCamera m_camera;
	[SerializeField]
	private GameObject m_link;
	[SerializeField]
	private UILabel m_blank;
	[SerializeField, Header("ソート")]
	private MenuVoiceMainListSort m_sort;
	[SerializeField, Header("キャラクタ")]
	private MenuVoiceMainListCharactor m_chara;
	

	/// <summary>
	/// Read from m_data, so Init must have run first.
	/// </summary>
	public int CharaId
	{
		get { return m_data.CharaId; }
	}

	private MenuVoiceDataList		m_data;
	private MenuVoiceDialogNotGet	m_dialog;
	private Action					m_finish;
	/// <summary>
	/// True until the first create; it decides whether setUp builds the scroll items or just
	/// updates them.
	/// </summary>
	private bool					m_isFirst;

	// 発声したボイスデータ
	private List<int>				m_playedList;
	/// <summary>
	/// Voice ids in the current sort and filter order; scroll index i shows voice m_list[i].
	/// </summary>
	private List<int>				m_list;
	
	public override void In(
		Action finish_ = null
		)
	{
		base.In();
		
		// ソートの初期値がデフォルトと違う場合、もしくは選択で抽出してるのが0件の場合
		if (!this.empty() || m_sort.IsFilter()) m_sort.In();
		
		m_chara.In(finish_);
	}

	public override void Out(
		Action finish_ = null
		)
	{
		m_sort.Out();
		m_chara.Out();

		// connectCheck wraps finish_, so the read request is sent only after the base out
		// animation ends.
		base.Out(this.connectCheck(finish_));
	}

	public void Remove()
	{
		if (m_data != null) m_data.Remove();
		m_chara.Remove();
	}

	public override void Init(
		MonoBehaviour mono_
		, string tagName_
		)
	{
		base.Init(mono_, tagName_);

		// Both panels stay hidden until In turns them on.
		m_sort.Active(false);
		m_chara.Active(false);

		m_data = new MenuVoiceDataList(mono_, tagName_);

		m_playedList = new List<int>();
		m_isFirst = true;
		m_dialog = new MenuVoiceDialogNotGet();
	}

	public override void SetUp(
		Action finish_,
		int charaId_ = -1
		)
	{
		// For ids below 1, nothing is set up and finish_ is never called.
		if(charaId_ < 1)
		{
			// 音声が登録されていないキャラが発生したさいのエラー対策、何も表示しないようにする
			return;
		}

		m_finish = finish_;

		// Data loads asynchronously, then setUp runs on success; error is an empty handler.
		m_data.SetUp(charaId_, this.setUp, this.error);
	}

	protected override void setTitle()
	{
		StaticMenu.Instance.SetTitleBarText(
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Voice, 8292),
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Voice, 8295),
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Voice, 8294)
			);
	}

	// 音声再生リストに中に１件でも存在したら新規フラグを消す処理通信を実行する
	private Action connectCheck(
		Action finish_
		)
	{
		return () =>
		{
			// The array copy is used only to test whether any played voice is pending.
			int[] ary = m_playedList.ToArray();

			if(ary.Length < 1)
			{
				finish_();
				return;
			}

			this.connect(finish_);
		};
	}
	
	private void connect(
		Action finish_
		)
	{
		// On OK the pending ids are cleared so they are not sent again, then finish_ runs. Any
		// other status opens the network error dialog, and finish_ is not called.
		SysRequestVoice.Read(m_playedList.ToArray(), statusCode_ =>
		{
			if(statusCode_ == Comm.Api.enStatusCode.OK)
			{
				m_playedList.Clear();
				finish_();
			}
			else
			{
				DialogNetworkError.OpenTop(statusCode_);
				return;
			}
		});
	}
	
	private void error()
	{
	}
	
	private void setUp()
	{
		m_chara.SetUp(m_data);
		m_sort.SetUp(m_data.Sort, this.changeSort);
		this.setList();

		// Only the first setUp creates the scroll items; every later one reuses them.
		if(!m_isFirst)
		{
			// ソートで戻ってくる
			this.update();
		}
		else
		{
			this.create();
		}
	}
	
	private void update()
	{
		this.updateItems();

		if(m_finish != null) m_finish();
	}
	
	private void updateItems()
	{
		int count = m_list.Count;

		// Reuses the existing items and tells the scroll view the new row count.
		m_camera.OnFilter(count, true);
	}
	
	private void create()
	{
		m_isFirst = false;
		
		this.createItems();
		
		if(m_finish != null) m_finish();
	}
	
	private void createItems()
	{
		int count = m_list.Count;

		// Creates the scroll items from PathItem under the data's tag, with setItem filling each
		// index.
		m_camera.OnStart(
			MenuVoiceDataList.PathItem,
			count,
			m_data.TagName,
			this.setItem
			);
	}

	private void setList()
	{
		// ソート込みのリスト
		m_list = m_data.GetSortList();

		this.blank();
	}
	
	private void setItem(int idx_, GameObject obj_)
	{
		MenuVoiceListItemMain item = obj_.GetComponent<MenuVoiceListItemMain>();
		
		// Maps the scroll index to a voice id through m_list; the VoiceList indexer throws if that
		// id is missing.
		int voiceId = m_list[idx_];
		
		MenuVoiceDataList.ItemData itemData = m_data.VoiceList[voiceId];

		// 再生ボタン設定
		item.SetUp(itemData, this.playClick, this.notGetClick);
	}
	
	private void playClick(
		int voiceId_
		)
	{
		AppUICollider.On();

		// Input is blocked during the download and unblocked in the callback, whether or not
		// playback started.
		m_data.VoiceDownload(voiceId_, () =>
		{
			if(m_chara.PlayVoice(voiceId_, this.voicePlayEnd))
			{
				this.voicePlayUIUpdate(voiceId_);
			}

			AppUICollider.Off(); 
		});
	}

	private void notGetClick(
		int voiceId_
		)
	{
		m_dialog.MoveDel(this.moveExChange).In();
	}

	private void voicePlayUIUpdate(
		int voiceId_
		)
	{
		MenuVoiceDataList.ItemData play = m_data.VoiceList[voiceId_];

		// 新規フラグをここから消す
		if(play.newFlg)
		{
			m_playedList.Add(voiceId_);
			play.newFlg = false;
		}

		// Stays true until voicePlayEnd clears it; OnRefresh redraws the rows with the new flags.
		play.playFlg = true;
		
		m_camera.OnRefresh();
	}
	
	private void voicePlayEnd(int voiceId_)
	{
		MenuVoiceDataList.ItemData play = m_data.VoiceList[voiceId_];

		play.playFlg = false;
		
		m_camera.OnRefresh();
	}

	// ロック中を含めたリストが0件か
	private bool empty()
	{
		bool flag = false;

		if(m_list.Count < 1) flag = true;

		return flag;
	}

	// ソート後にキャラ内の絞り込み上状態を反映
	private void blank()
	{
		// The "empty" label shows exactly when the sorted and filtered list has no entries.
		m_blank.gameObject.SetActive(this.empty());
	}

	/// <summary>
	/// Passed to the sort bar and called after any filter, order or have change.
	/// </summary>
	private void changeSort()
	{
		this.setList();
		
		this.updateItems();
	}

	private void moveExChange()
	{
		// Leaving goes through Out, so played voices are reported before the exchange scene opens.
		this.moveScene(this.nextExchange);
	}

	private void nextExchange()
	{
		AppSceneExchange.Next(AppSceneExchange.TabType_Ex.Voice);
	}
	
	private void moveScene(Action nextSecene_)
	{
		AppUICollider.On();

		this.Out(nextSecene_);
	}
}


/// <summary>
/// Character panel for the voice list. It shows the character's image and a balloon with the spoken
/// line, and it owns the voice player. SetUp must run before Out, which stops any voice, hides the
/// balloon and frees the texture once the character's out animation ends.
/// </summary>
[Serializable]
public class MenuVoiceMainListCharactor
{
	[SerializeField]
	private Balloon m_balloon;
	[SerializeField]
	private Charactor m_chara;

	// 一覧と共有
	private MenuVoiceDataList	m_data;
	/// <summary>
	/// Created on the first SetUp and kept afterwards.
	/// </summary>
	private MenuVoiceMainListVoice m_voice;
	
	public void SetUp(
		MenuVoiceDataList data_
		)
	{
		m_data = data_;
		
		this.setUp();
	}

	public void In(
		Action finish_ = null
		)
	{
		this.active(true);
		
		m_chara.In(finish_);
	}

	public void Out(
		Action finish_ = null
		)
	{
		m_voice.Stop();
		
		this.outBalloon();
		
		// The texture is released and finish_ runs before the panel is deactivated.
		m_chara.Out(() =>
		{
			this.release();

			if(finish_ != null) finish_();

			this.active(false);
		});
	}

	// 親をActive制御できないので必要
	private void active(
		bool on_
		)
	{
		m_chara.Active(on_);
		m_balloon.Active(on_);
	}
	
	public void Active(
		bool on_
		)
	{
		this.active(on_);
	}
	
	public bool PlayVoice(
		int voiceId_,
		Action<int> voiceFinish_
		)
	{
		return this.playVoice(voiceId_, voiceFinish_);
	}
	
	public void Remove()
	{
		if(m_voice != null) m_voice.Remove();
	}

	private void setUp()
	{
		this.setUpVoice();
		this.setUpCharactor();
		this.setUpBalloon();
	}

	private void setUpVoice()
	{
		if (m_voice == null) m_voice = new MenuVoiceMainListVoice(m_data);
	}
	
	private void setUpCharactor()
	{
		// Loaded under the data's tag and released again in release().
		m_chara.img.mainTexture = AppResourceManager.Load<Texture>(m_data.PathImg(), m_data.TagName);
	}

	private void setUpBalloon()
	{
		var chara = SysMaster.GetCharaObject(m_data.CharaId);
		m_balloon.name.text = SysString.GetD_FirstName(chara.chara_first_name_id);

		// Empty text makes Balloon.isAnim false, so Out skips the balloon animation until a line
		// has been shown.
		m_balloon.text.text = string.Empty;
	}

	private bool playVoice(
		int voiceId_,
		Action<int> finish_
		)
	{
		// The callback fires when the voice stops, either at its end or through Stop. It hides the
		// balloon and then reports the id.
		bool play = m_voice.Play(voiceId_, id_ =>
		{
			// 吹き出し削除
			this.outBalloon();

			finish_(id_);
		});

		if(play)
		{
			// 吹き出し表示
			this.inBalloon(voiceId_);
		}

		return play;
	}
	
	private void inBalloon(
		int voiceId_
		)
	{
		MenuVoiceDataList.ItemData dataItem;

		// Looks up the line text for the balloon from the same VoiceList the list uses.
		m_data.VoiceList.TryGetValue(voiceId_, out dataItem);

		string text = dataItem.mVoice.serif;

		m_balloon.In(text);
	}

	private void outBalloon()
	{
		m_balloon.Out();
	}

	private void release()
	{
		AppResourceManager.Release(m_chara.img.mainTexture, m_data.TagName);
		m_chara.img.mainTexture = null;
	}

	
	
	/// <summary>
	/// The balloon animates in with the given text. Out animates it away only while text is shown
	/// and clears the text afterwards.
	/// </summary>
	[Serializable]
	public class Balloon
	{
		public AnimatorObject	anim;
		public UILabel			name;
		public UILabel			text;

		public void In(
			string text_,
			Action finish_ = null)
		{
			text.text = text_;
			
			anim.In(finish_);
		}
		
		public void Out(
			Action finish_ = null
			)
		{
			if(!this.isAnim()) return;
			
			anim.Out(() =>
			{
				text.text = string.Empty;

				if(finish_ != null) finish_();
			});
		}
		
		public void Active(bool on_)
		{
			anim.Active(on_);
		}

		// 画面初表示時falseする
		private bool isAnim()
		{
			// Non-empty text means the balloon is currently shown.
			return (text.text.Length > 0);
		}
	}

	[Serializable]
	public class Charactor
	{
		public AnimatorObject	anim;
		public UITexture		img;
		
		public void In(Action finish_ = null)
		{
			anim.In(finish_);
		}

		public void Active(bool on_)
		{
			anim.Active(on_);
		}

		public void Out(Action finish_ = null)
		{
			anim.Out(finish_);
		}
	}

	/// <summary>
	/// Plays a named animator clip ("In", "Out", "On" or "Off") and then invokes the stored
	/// callback. If the animator is missing or inactive, the callback runs at once, so callers'
	/// chains still continue.
	/// </summary>
	[Serializable]
	public class AnimatorObject
	{
		[SerializeField]
		Animator	m_anime;
		AnimatorHelper	m_animeHelper;
		
		protected Action	m_finishDel;
		
		public void Active(bool on_)
		{
			m_anime.gameObject.SetActive(on_);
		}
		
		private void play(
			string clipName_,
			Action finish_)
		{
			// Only the latest callback is kept; each new play replaces it.
			m_finishDel = finish_;

			var helper_ = helper;
			
			if(helper_ == null)
			{
				onFinish();
				return;
			}
			
			helper_.Play(clipName_, go =>
			{
				onFinish();
			});
		}

		private AnimatorHelper helper
		{
			get
			{
				if(m_anime == null) return null;
				// An inactive object cannot animate, and returning null makes play call the
				// callback synchronously.
				if(!m_anime.gameObject.activeInHierarchy) return null;
				
				if(m_animeHelper == null)
				{
					// The helper is fetched once and cached; a later access stops the running clip
					// before the next one plays.
					m_animeHelper = AnimatorHelper.Get(m_anime);
				}
				else
				{
					m_animeHelper.Stop();
				}

				return m_animeHelper;
			}
		}
		
		public void In(
			Action finishDel = null)
		{
			this.play("In", finishDel);
		}
		
		public void Out( Action finishDel = null )
		{
			this.play("Out", finishDel);
		}
		
		public void On( Action finishDel = null )
		{
			this.play("On", finishDel);
		}
		
		public void Off( Action finishDel = null )
		{
			this.play("Off", finishDel);
		}
		
		protected void onFinish()
		{
			if(m_finishDel != null)	m_finishDel();
		}
	}
}
