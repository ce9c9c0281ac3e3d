/*
 * Drives a paged tutorial dialog. Init stores the image paths and texts, sets page 1, hooks up the
 * back, close and next clicks, then hides the object; it must run before In, which uses the
 * animator helper Init creates. Next and back change the page counter and redraw through onUpdate.
 * Closing replays "In" and then hides the dialog, turns AppUICollider off and calls the stored
 * callback.
 */
using UnityEngine;

public class UIDialogTutorial : MonoBehaviour {
  //表示用
  [SerializeField]
  private UITexture       m_texture;    
  [SerializeField]
  private UILabel         m_labelPage;
  [SerializeField]
  private UILabel         m_labelMain;
  [SerializeField]
  private BoxCollider     m_colBack;    //戻るボタンのコライダー
  [SerializeField]
  private PrideRia.WidgetColorContainer m_widgetContainerBack;
  [SerializeField]
  private PrideRia.UILabelColorContainer m_labelContainerBack;

  [SerializeField]
  private BoxCollider     m_colClose;   //ダイアログを閉じる
  [SerializeField]
  private BoxCollider     m_colNext;    //進むボタンのコライダー
  [SerializeField]
  private PrideRia.WidgetColorContainer m_widgetContainerNext;
  [SerializeField]
  private PrideRia.UILabelColorContainer m_labelContainerNext;

  [SerializeField]
  private Animator        m_animeMain;    //ダイアログのアニメーション

  //アニメーション後に実行されるメソッド
  private System.Action   finishDel;

  private AnimatorHelper  m_anime;
  //何ページか保持している変数
  private int m_currentPageNum;
  //最大ページ数
  private int m_maxPageNum;
  //チュートリアルの画像パス
  private string[] m_path;
  //チュートリアルの説明文
  private string[] m_explanation;
  //リソース読み込み用のタグ名
  private string m_tagName;

  public void In(System.Action outFinishDel)
  {

    gameObject.SetActive(true);
    finishDel = outFinishDel;
    AppUICollider.On();
    m_anime.Stop();
    m_anime.Play("In");
  }

  // チュートリアルを初期化
  public void Init(string[] path,string[] explanation,string tagName)
  {
    this.m_path = path;
    this.m_explanation = explanation;
    this.m_tagName = tagName;

    // Pages are numbered from 1 and the count comes from explanation, so path needs at least as
    // many entries. For example, 3 texts give pages 1 to 3 and indexes 0 to 2.
    m_currentPageNum = 1;
    m_maxPageNum = explanation.Length;

    m_anime = AnimatorHelper.Get(m_animeMain);
    //表示の初期化
    onUpdate();

    //進む戻るの監視
    AppClickSoundEventClick.Get(m_colBack.gameObject).onClick +=  pageBack;
    AppClickSoundEventClose.Get(m_colClose.gameObject).onClick += outAnime;
    AppClickSoundEventOk.Get(m_colNext.gameObject).onClick +=  pageNext;

    gameObject.SetActive(false);
  }

  //表示更新
  private void onUpdate()
  {
    //端なら次ページを切る
    enableNext(m_currentPageNum != m_maxPageNum);
    enableBack(m_currentPageNum != 1);
    //表示就職
    var index = m_currentPageNum - 1;
    // A null path or text entry leaves the previous page's image or label on screen.
    if (m_path[index] != null)
    {
      m_texture.mainTexture = AppResourceManager.Load<Texture>(m_path[index],m_tagName);
    }
    m_labelPage.text = m_currentPageNum + "/" + m_maxPageNum;
    if (m_explanation[index] != null)
    {
      m_labelMain.text = m_explanation[index];
    }
  }

  //この画面を閉じる時のアニメ
  private void outAnime(GameObject del)
  {
    AppUICollider.On();

    // Passed to Play as its callback so the dialog is hidden and finishDel is called only after
    // the animation.
    GameObjectDelegate tempDel = (go) =>
    {
      gameObject.SetActive(false);
      AppUICollider.Off();
      if (finishDel != null)
      {
        finishDel();
      }
      ;
    };

    m_anime.Stop();
    m_anime.Play("In",(go) =>
    {
      if (tempDel != null)
      {
        tempDel(go);
      }
      ;
    });
  }

  //進む
  private void pageNext(GameObject del)
  {
    ++m_currentPageNum;
    onUpdate();
  }

  //戻る
  private void pageBack(GameObject del)
  {
    --m_currentPageNum;
    onUpdate();
  }

  private void enableNext(bool enable)
  {
    m_colNext.enabled = enable;
    // Colour index 0 gives the enabled look and index 1 the disabled look.
    m_widgetContainerNext.ApplyColorIndex = enable ? 0 : 1;
    m_labelContainerNext.ApplyColorIndex = enable ? 0 : 1;
  }
  private void enableBack(bool enable)
  {
    m_colBack.enabled = enable;
    m_widgetContainerBack.ApplyColorIndex = enable ? 0 : 1;
    m_labelContainerBack.ApplyColorIndex = enable ? 0 : 1;

  }
}
