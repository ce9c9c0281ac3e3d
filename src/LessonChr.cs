/*
 * The first instance to wake is kept statically, which exposes its character object.
 */
using UnityEngine;

public class LessonChr : MonoBehaviour {
	public static LessonChr instance = null;

	// Char.
	public GameObject lessonChr;

	private void Awake() {
		if (instance == null)
		{
			instance = this;
		}
	}
}
