/*
 * Drives an animated result screen: callers fill in two point counters and the dropped items
 * through the chaining Set methods, then call Run. Run loads the result sound cue sheet, plays the
 * panel's In animation, counts both point displays up together, then plays each item's reveal
 * animation one after another. SetTotalPoint and SetOwnPoint must both run before Run, because the
 * coroutines read m_total and m_own without a null check. m_end is shared state: DoForceEnd sets
 * it to cut the count-up short and switch items to their After animation, and the item chain sets
 * it when everything has finished, just before calling the callback passed to Run.
 */
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;
using PrideRia;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 勉強会チャンスリザルトメイン.
/// </summary>
public class EtudeChanceResultMain : MonoBehaviour
{
    /// UI.
    ///----------------------------------------------------------------------------------------

    /// <summary>UI.</summary>
    [SerializeField][Header("UI")]
    private UI m_ui;

    /// <summary>リザルト.</summary>
    private Action m_result;

    /// <summary>キューシート.</summary>
    private AppCueSheet m_cueSheet;

    /// <summary>サウンドマネージャー.</summary>
    private EtudeChanceSoundManager Sound { get { return MonoSingleton<EtudeChanceSoundManager>.Instance; } }

    /// <summary>UI.</summary>
    [System.Serializable]
    public class UI : AnimatorObject
    {
        /// <summary>ptタイトル.</summary>
        [SerializeField][Header("ptタイトル")]
        public UILabel ptTitle;

        /// <summary>itemタイトル.</summary>
        [SerializeField][Header("itemタイトル")]
        public UILabel itemTitle;

        /// <summary>累計pt.</summary>
        [SerializeField][Header("累計pt")]
        public TotalPoint total;

        /// <summary>所持pt.</summary>
        [SerializeField][Header("所持pt")]
        public TotalPoint own;

        /// <summary>取得item.</summary>
        [SerializeField][Header("取得item")]
        public DropItem[] items;

        /// <summary>ポイント表示一式.</summary>
        [System.Serializable]
        public class TotalPoint
        {
            /// <summary>タイトル.</summary>
            public UILabel title;
            /// <summary>現在の点数.</summary>
            public Point have;
            /// <summary>獲得した点数.</summary>
            public PointGet get;
        }

        /// <summary>獲得点数表示.</summary>
        [System.Serializable]
        public class PointGet : Point
        {
            /// <summary>色コンテナ.</summary>
            public WidgetColorContainerMaster colorContainer;

            /// <summary>有効色にする.</summary>
            public void Enable()
            {
                // Index 0 of the colour container is the colour used while the gained points are
                // still counting; run applies it just before the count-up starts.
                colorContainer.ApplyColorIndex = 0;
            }

            /// <summary>無効色にする.</summary>
            public void Disable()
            {
                // Applied once this counter's count-up stage is over, including when the count-up
                // was skipped because the value did not change.
                colorContainer.ApplyColorIndex = 1;
            }
        }

        /// <summary>点数表示.</summary>
        [System.Serializable]
        public class Point
        {
            /// <summary>テーブル.</summary>
            public UITable table;

            /// <summary>数字.</summary>
            [Header("数字")]
            public UISprite[] numList;

            /// <summary>コンマ.</summary>
            [Header("コンマ")]
            public UISprite[] commaList;

            /// <summary>表示切り替え.</summary>
            /// <param name="on_">表示するか.</param>
            public void Active(bool on_)
            {
                // Toggles the whole table, so its digits and commas appear or vanish together.
                table.gameObject.SetActive(on_);
            }

            /// <summary>点数をセットする.</summary>
            /// <param name="point_">点数.</param>
            public void Set(long point_)
            {
                // Example: 12345 gives five digit characters and (5 - 1) / 3 = 1 comma; 999 gives
                // no comma and 1000 gives one.
                char[] digits = point_.ToString().ToCharArray();
                int digitCount = digits.Length;
                int commaCount = (digitCount - 1) / 3;

                // コンマ.
                for (int i = 0; i < commaList.Length; i++)
                {
                    // Commas are shown from the start of commaList, one for each full group of
                    // three digits after the leading group.
                    commaList[i].gameObject.SetActive(i < commaCount);
                }

                // 数字.
                int digitIdx = 0;
                // Walks the slots from the end, so the first visible slot (index digitCount - 1)
                // gets the most significant digit; for 12345, numList[4] shows 1 and numList[0]
                // shows 5, and slots at index digitCount or above stay hidden.
                for (int i = numList.Length - 1; i >= 0; i--)
                {
                    bool visible = i < digitCount;
                    numList[i].gameObject.SetActive(visible);
                    if (visible)
                    {
                        // The sprite name is built from the digit character itself, so each digit
                        // needs a sprite with the matching name.
                        numList[i].spriteName = "Num_Coin_" + digits[digitIdx];
                        digitIdx++;
                    }
                }

                // Re-runs the table layout after the digit and comma visibility has changed.
                table.Reposition();
            }
        }

        /// <summary>取得アイテム.</summary>
        [System.Serializable]
        public class DropItem : AnimatorDrop
        {
            /// <summary>箱オブジェクト.</summary>
            public GameObject boxObj;
            /// <summary>箱スプライト.</summary>
            public UISprite boxSprite;
            /// <summary>画像オブジェクト.</summary>
            public GameObject imgObj;
            /// <summary>個数ラベル.</summary>
            public UILabel imgNumLabel;
            /// <summary>アイテム画像.</summary>
            public UITexture imgTexture;

            /// <summary>個数をセットする.</summary>
            /// <param name="num_">個数.</param>
            public void SetNum(int num_)
            {
                // Shown as x followed by the count, for example x3.
                imgNumLabel.text = "x" + num_;
            }
        }

        /// <summary>取得アイテムのアニメーション.</summary>
        [System.Serializable]
        public class AnimatorDrop : AnimatorBase
        {
            /// <summary>チェンジアニメーション.</summary>
            /// <param name="finishDel">アニメーション終了時デリゲート.</param>
            public void Change(Action finishDel = null)
            {
                // The delegate is stored rather than passed to Play: the Play callback reads
                // m_finishDel only when it fires, so a later animation call on the same object
                // replaces the delegate that will run.
                m_finishDel = finishDel;
                Anime.Play("Change", (go) => { onFinish(); });
            }

            /// <summary>アフターアニメーション.</summary>
            /// <param name="finishDel">アニメーション終了時デリゲート.</param>
            public void After(Action finishDel = null)
            {
                m_finishDel = finishDel;
                Anime.Play("After", (go) => { onFinish(); });
            }
        }
    }

    /// <summary>アニメーションを行うオブジェクト.</summary>
    [System.Serializable]
    public class AnimatorObject : AnimatorBase
    {
        /// <summary>インアニメーション.</summary>
        /// <param name="finishDel">アニメーション終了時デリゲート.</param>
        public void In(Action finishDel = null)
        {
            m_finishDel = finishDel;
            // For m_ui, the finish callback of this In clip is what starts the count-up in Run.
            Anime.Play("In", (go) => { onFinish(); });
        }

        /// <summary>アウトアニメーション.</summary>
        /// <param name="finishDel">アニメーション終了時デリゲート.</param>
        public void Out(Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play("Out", (go) => { onFinish(); });
        }

        /// <summary>オンアニメーション.</summary>
        /// <param name="finishDel">アニメーション終了時デリゲート.</param>
        public void On(Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play("On", (go) => { onFinish(); });
        }

        /// <summary>オフアニメーション.</summary>
        /// <param name="finishDel">アニメーション終了時デリゲート.</param>
        public void Off(Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play("Off", (go) => { onFinish(); });
        }
    }

    /// <summary>アニメーションの基底.</summary>
    [System.Serializable]
    public class AnimatorBase
    {
        /// <summary>アニメーター.</summary>
        [SerializeField]
        private Animator m_anime;
        /// <summary>アニメーターヘルパー.</summary>
        private AnimatorHelper m_animeHelper;
        /// <summary>終了デリゲート.</summary>
        protected Action m_finishDel;

        /// <summary>アニメーターのオブジェクト.</summary>
        public GameObject Obj { get { return m_anime.gameObject; } }

        /// <summary>アニメーターヘルパー.</summary>
        public AnimatorHelper Anime { get { if(m_animeHelper==null){ m_animeHelper = AnimatorHelper.Get(m_anime); } return m_animeHelper; } }

        /// <summary>アニメーション終了時.</summary>
        protected void onFinish()
        {
            // A null delegate, the default for every animation method, means nothing happens when
            // the clip ends.
            if (m_finishDel != null)
            {
                m_finishDel();
            }
        }
    }


    /// リザルトpt.
    ///----------------------------------------------------------------------------------------

    /// <summary>点数データ.</summary>
    public class PointData
    {
        /// <summary>通常時.</summary>
        public long now;
        /// <summary>獲得時.</summary>
        public int  get;
        /// <summary>終わっているか.</summary>
        public bool over;
    }

    /// <summary>累計pt.</summary>
    private PointData m_total;

    /// <summary>所持pt.</summary>
    private PointData m_own;

    /// <summary>取得アイテムの種類数.</summary>
    private int m_getItemKindCount;


    /// リザルトIn.
    ///----------------------------------------------------------------------------------------

    /// <summary>終了フラグ.</summary>
    private bool m_end;

    /// <summary>終了チェック用フラグ.終わっていたらtrueを返す.</summary>
    public bool IstEnd { get { return m_end; } }

    /// <summary>ダウンロードのパスリスト.</summary>
    /// <returns></returns>
    public static string[] DownloadPaths()
    {
        List<string> listPath = new List<string>();

        // リザルトシートの取得.
        listPath.Add(SysSound.GeResultSe().cueSheetAcbDownloadPath);
        // The acb and awb files of the result SE sheet are listed so they can be fetched before
        // Run adds that sheet.
        listPath.Add(SysSound.GeResultSe().cueSheetAwbDownloadPath);

        return listPath.ToArray();
    }

    /// <summary>解放.</summary>
    public void Unload()
    {
        if (MonoSingleton<AppCueSheetManager>.Instance != null)
        {
            // Removes the sheet by the same name Run uses to add it; removal is skipped when the
            // manager instance is null.
            MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(SysSound.GeResultSe().cueSheetName);
        }
    }


    /// リザルトセットアップ.
    ///----------------------------------------------------------------------------------------

    /// <summary>合計pt情報をセットする.</summary>
    /// <param name="prev_ ">前の合計点数.</param>
    /// <param name="now_  ">現在の合計点数.</param>
    /// <param name="get_  ">獲得した点数.</param>
    /// <returns></returns>
    public EtudeChanceResultMain SetTotalPoint(long prev_, long now_, int get_)
    {
        m_total = null;
        // Example: prev 100, now 150, get 50 gives now 100 and over false, so the counter starts
        // at 100 and climbs to 150.
        createPoint(prev_, now_, get_, out m_total);

        m_ui.total.have.Set(m_total.now);

        // When SetOwnPoint has already run, the total's gain is replaced by the owned gain, the
        // same rule SetOwnPoint applies when called second.
        if (m_own != null)
        {
            m_total.get = m_own.get;
        }

        m_ui.total.get.Set(m_total.get);

        // 非アクティブ.
        m_ui.total.get.Active(false);

        return this;
    }

    /// <summary>獲得した点数をセットする.</summary>
    /// <param name="prev_ ">前の所持点数.</param>
    /// <param name="now_  ">現在の所持点数.</param>
    /// <param name="get_  ">獲得した点数.</param>
    /// <returns></returns>
    public EtudeChanceResultMain SetOwnPoint(long prev_, long now_, int get_)
    {
        m_own = null;
        createPoint(prev_, now_, get_, out m_own);

        m_ui.own.have.Set(m_own.now);
        m_ui.own.get.Set(m_own.get);

        // 非アクティブ.
        m_ui.own.get.Active(false);

        // Mirror of the rule in SetTotalPoint: whichever order the two calls come in, the total
        // counter displays and animates the owned gain.
        if (m_total != null)
        {
            m_ui.total.get.Set(m_own.get);
            m_total.get = m_own.get;
        }

        return this;
    }

    /// <summary>
    /// 点数をセットする.
    /// </summary>
    /// <param name="prev_ ">前の点数.</param>
    /// <param name="now_  ">現在の点数.</param>
    /// <param name="get_  ">獲得した点数.</param>
    /// <param name="data_ "></param>
    /// <returns></returns>
    private void createPoint(long prev_, long now_, int get_, out PointData data_)
    {
        // over records that prev_ equals now_; the action coroutines then skip the count-up and
        // leave the counter showing now_.
        data_ = new PointData();
        data_.over = false;
        if (prev_ != now_)
        {
            // The display starts at now_ minus the gain so the count-up ends exactly at now_;
            // prev_ is only compared, never shown.
            data_.now = now_ - (long)get_;
        }
        else
        {
            data_.now = now_;
            data_.over = true;
        }
        // get keeps the raw gain in both cases, so an over counter still shows its gain label,
        // switched to the second colour after the count-up stage.
        data_.get = get_;
    }

    /// <summary>item情報をセットする.</summary>
    /// <param name="itemList_">アイテム情報リスト.</param>
    /// <param name="tagName_ ">タグ名.</param>
    /// <returns></returns>
    public EtudeChanceResultMain SetItem(
        ItemEventInfoObject[] itemList_,
        string tagName_
    )
    {
        // A null list is treated as empty, which hides every slot.
        int length = itemList_ != null ? itemList_.Length : 0;

        int dropItemCount = m_ui.items.Length;

        m_getItemKindCount = 0;

        int n = 0;
        for (int i = 0; i < dropItemCount; i++)
        {
            var ui = m_ui.items[i];

            n = getEnableItemIdx(n, itemList_);
            // Slots past the item count are hidden; m_getItemKindCount is reset on each call, so
            // it counts only the items of the latest SetItem.
            if (i < length && n < length)
            {
                m_getItemKindCount++;
                var item = itemList_[n];

                // Slots fill from index 0, so the visible slots are the first m_getItemKindCount,
                // which itemEffect relies on when it animates slots by index.
                ui.Obj.SetActive(true);
                ui.imgTexture.mainTexture = getItemTexture(item.type, item.option_id, tagName_);
                ui.SetNum(item.num);
            }
            else
            {
                ui.Obj.SetActive(false);
            }

            n++;
        }

        return this;
    }

    /// <summary>有効なアイテムのインデックスを取得する.</summary>
    /// <param name="idx_      "></param>
    /// <param name="itemList_ "></param>
    /// <returns></returns>
    private int getEnableItemIdx(int idx_, ItemEventInfoObject[] itemList_)
    {
        // 当たりがない場合.
        if (itemList_ == null)
        {
            return idx_;
        }

        // 配列オーバーフロー.
        if (idx_ >= itemList_.Length)
        {
            return idx_;
        }

        return idx_;
    }

    /// <summary>強制終了.</summary>
    public void DoForceEnd()
    {
        // Only the flag changes: the count-up checks it each frame and the item chain checks it
        // before each slot's animation, while the callback to Run still comes through the normal
        // end of the chain.
        m_end = true;
    }


    /// リザルト演出.
    ///----------------------------------------------------------------------------------------

    /// <summary>演出の実行.</summary>
    /// <param name="result_ "></param>
    public void Run(Action result_ = null)
    {
        // The result SE sheet is added before any animation starts; Unload removes it by the same
        // name.
        m_cueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(
            SysSound.GeResultSe().cueSheetName, false, SysSound.GeResultSe().cueSheetPath, null);

        m_result = result_;

        // Clears a force end left from an earlier run, so a DoForceEnd made before Run has no
        // effect.
        m_end = false;

        gameObject.SetActive(true);

        m_ui.In(() =>
        {
            run();
        });
    }

    /// <summary>演出を実行する.</summary>
    private void run()
    {
        // SetTotalPoint and SetOwnPoint hid the gain labels; they appear only once the In
        // animation has finished.
        m_ui.total.get.Active(true);
        m_ui.own.get.Active(true);

        m_ui.total.get.Enable();
        m_ui.own.get.Enable();

        // 演出を開始する.
        StartCoroutine(action());
    }

    /// <summary>演出.</summary>
    private IEnumerator action()
    {
        // ptとアイテムアニメのタイミング.
        yield return new WaitForSeconds(0.5f);

        // 現在の終了カウント.
        int endCnt = 0;

        // 終了デリゲート.
        Action result = ()=>
        {
            // Each of the two counter coroutines calls this exactly once, whether or not it
            // animated.
            ++endCnt;
        };

        // Both counters count up at the same time rather than one after the other.
        StartCoroutine(actionTotal(result));
        StartCoroutine(actionOwn(result));

        // Polls once per frame until both counters have reported.
        while (endCnt < 2)
        {
            yield return null;
        }

        // ポイント増加からアイテム表示アニメが行われるまでの空き時間.
        yield return new WaitForSeconds(0.2f);

        itemEffect();
    }

    /// <summary>累計の演出.</summary>
    /// <param name="result_ "></param>
    private IEnumerator actionTotal(Action result_)
    {
        // An over counter skips the count-up, so its display stays at the value set by the Set
        // method.
        if (!m_total.over)
        {
            yield return StartCoroutine(coinEffect(m_total, m_ui.total));
            // The final value is set even when a force end broke the count-up early, so the
            // counter never stays at an in-between value.
            m_ui.total.have.Set(m_total.now + m_total.get);
            m_ui.total.get.Set(0);
        }
        m_ui.total.get.Disable();
        result_();
        yield return null;
    }

    /// <summary>所持pt演出.</summary>
    /// <param name="result_ "></param>
    private IEnumerator actionOwn(Action result_)
    {
        if (!m_own.over)
        {
            yield return StartCoroutine(coinEffect(m_own, m_ui.own));
            m_ui.own.have.Set(m_own.now + m_own.get);
            m_ui.own.get.Set(0);
        }
        m_ui.own.get.Disable();
        result_();
        yield return null;
    }

    /// <summary>コインエフェクト.</summary>
    /// <param name="data_">ポイントデータ.</param>
    /// <param name="ui_  ">指しているもの.</param>
    private IEnumerator coinEffect(PointData data_, UI.TotalPoint ui_)
    {
        // Total count-up time in seconds, the same for any size of gain.
        float _time        = 1.5f;
        float _timeCurrent = 0.0f;

        // Yielding a plain value waits one frame, so the count-up begins on the frame after this
        // coroutine starts.
        yield return false;

        int prevUpValue = 0;

        while (true)
        {
            // Clamped so the last frame lands exactly on 1.5 seconds even after a long frame.
            _timeCurrent = Mathf.Min(_timeCurrent + AppTime.deltaTime, _time);

            // A float keeps about seven significant digits, so on the last frame the value is
            // taken as data_.get itself.
            int _updateValue = (_timeCurrent >= _time) ? data_.get : (int)Mathf.Lerp(0.0f, (float)data_.get, _timeCurrent / _time);

            // Example: a gain of 300 at 0.75 seconds gives an update value of 150, so have shows
            // now + 150 and the gain label shows the remaining 150.
            int _minus = data_.get - _updateValue;
            long _plus = data_.now + _updateValue;

            ui_.have.Set(_plus);
            ui_.get.Set(_minus);

            // 音.
            if (prevUpValue != _updateValue)
            {
                // The point sound plays only on frames where the shown value changed, so a small
                // gain spread over many frames plays fewer sounds.
                prevUpValue = _updateValue;
                Sound.SE.Point();
            }

            // 強制終了検知.
            if (m_end)
            {
                // A force end leaves here without setting the final value; actionTotal and
                // actionOwn set it after this coroutine returns.
                break;
            }

            // ループの終わり.
            if (_updateValue >= data_.get)
            {
                // A gain of 0 ends on the first frame, after one update that plays no sound.
                break;
            }

            yield return false;
        }

        yield return true;
    }

    /// <summary>アイテムエフェクト.</summary>
    private void itemEffect()
    {
        // end is the last link of every chain: it marks the run finished and then calls the
        // callback given to Run.
        Action end = () =>
        {
            m_end = true;
            if (m_result != null)
            {
                m_result();
            }
        };

        // 獲得数が0かその他はエンド.
        if (m_getItemKindCount < 1)
        {
            end();
            return;
        }

        // 終わったらエンドしてもらう.
        // 再起的に処理を呼ぶので最後に呼ばれたものから実行される.
        int  cnt = m_getItemKindCount;
        // Example with three items: the chain plays item 0 Change, then item 1 Change, then item 2
        // Change, then end, each link started from the previous clip's finish callback.
        Action action = getItemAction(cnt - 1, end);
        action();
    }

    /// <summary>獲得したアイテムのアクション.</summary>
    /// <param name="current_ ">現在の要素.</param>
    /// <param name="endDel_  ">終了デリゲート.</param>
    private Action getItemAction(int current_, Action endDel_)
    {
        // Copied so the lambda keeps this call's index, because current_ is decremented below
        // before the recursive call.
        int current = current_;

        Action next = ()=>
        {
            // 強制終わりじゃないなら.
            if (!m_end)
            {
                // m_end is read when this link runs, not when the chain is built, so a force end
                // during the sequence switches the remaining slots to their After clip.
                m_ui.items[current].Change(endDel_);
            }
            else
            {
                m_ui.items[current].After(endDel_);
            }
        };

        // 終わり.
        if (current_ < 1)
        {
            // Index 0 is the outermost link; it is returned up through every recursive call and
            // started by itemEffect.
            return next;
        }

        // Passes this link down as the finish delegate of the previous slot's link.
        return getItemAction(--current_, next);
    }


    /// 他.
    ///----------------------------------------------------------------------------------------

    /// <summary>アセットバンドルからアイテムのテクスチャを取得する.</summary>
    /// <param name="itemType_  ">アイテム種別.</param>
    /// <param name="optionId_  ">オプション情報.</param>
    /// <param name="tagName_   ">タグ名.</param>
    /// <returns>アイテムテクスチャ.</returns>
    private Texture getItemTexture(int itemType_, int? optionId_, string tagName_)
    {
        // The icon path comes from the item type and optional option id; tagName_ is passed to the
        // resource manager unchanged.
        return AppResourceManager.Load<Texture>(SysPath.GetIcon(itemType_, optionId_), tagName_);
    }
}
