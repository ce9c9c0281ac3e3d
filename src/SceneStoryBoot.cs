/*
 * Boots the story scene in steps spread over several frames. Awake adds the app manager
 * components, disables the scene manager and creates the start enumerator. Each Update advances
 * that enumerator one step through m_proc. The sequence waits for static strings, then for the
 * StoryMain category to load. It then shows m_app, creates the fade UI and colliders, and waits
 * about one second before showing m_scene.
 */
using UnityEngine;

public class SceneStoryBoot : MonoBehaviour {
	[SerializeField] private GameObject m_app;
	[SerializeField] private GameObject m_scene;
	[SerializeField] private AppSceneManager m_appSceneManager;

	private System.Collections.IEnumerator m_enumerator;
	private Procedure m_proc = new Procedure();

	private void Awake() {

		gameObject.AddComponent<App>();
		gameObject.AddComponent<AppResourceManager>();
		gameObject.AddComponent<AppSaveDataManager>();
		gameObject.AddComponent<AppScreenCollider>();
		gameObject.AddComponent<AppUICollider>();
		gameObject.AddComponent<PrideRia.FixedStringManager>();

		m_appSceneManager.enabled = false;
		App.SetOrientation();

		m_enumerator = start();
		m_proc.Func = update;
	}

	private void Update() {
		m_proc.Update();
	}

	private void update() {
		if(m_enumerator != null) {
			// Runs at most one step per frame. Once the enumerator finishes, it is cleared so
			// later frames skip it.
			while(m_enumerator.MoveNext()) {	return;	}
			m_enumerator = null;
		}
	}

	System.Collections.IEnumerator start() {
		AppSceneManager.CreateStaticString();
		while(!AppSceneManager.IsStaticString) {
			yield return null;
		}

		//ストーリーシーンで使用するカテゴリデータを取得
		PrideRia.FixedStringManager.Instance.LoadCategoryAsync(FixedStringAppCategory.ID.StoryMain);

		//読み込み完了まで待つ
		while(!PrideRia.FixedStringManager.Instance.IsLoaded(FixedStringAppCategory.ID.StoryMain)) {
			yield return null;
		}

		m_app.SetActive(true);
		AppUIManager.CreateInstance("Prefab/UI/Dialog/Fade", App.UI.System, "TagStatic");
		MonoSingleton<AppScreenCollider>.Instance.Create("TagStatic");
		MonoSingleton<AppUICollider>.Instance.Create("TagStatic");

		// Adds AppTime.deltaTime each frame until about one second has passed, and only then
		// activates m_scene.
		float sec = 0.0f;
		while(sec < 1.0f) {
			sec += AppTime.deltaTime;
			yield return null;
		}
		m_scene.SetActive(true);
	}
}
