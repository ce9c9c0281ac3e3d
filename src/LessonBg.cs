/*
 * Pushes the lesson background back to local depth 500 on wake, then loads one fixed story
 * background texture into its sprite.
 */
using UnityEngine;

public class LessonBg : MonoBehaviour {
	// BG.
	public GameObject lessonBg;

	public LessonBg() {
	}

	private void Awake() {
		// BG位置調整.
		lessonBg.gameObject.transform.localPosition = new Vector3(0f, 0f, 500f);
	}

	private void Start() {
		// 画像をセットする.
		gameObject.GetComponent<LessonBg>().lessonBg.GetComponent<SpriteTexture>().Texture = AppResourceManager.Load<Texture>("Img/StoryBg01/StoryBg01_028_01.png", "Lesson");
	}
}
