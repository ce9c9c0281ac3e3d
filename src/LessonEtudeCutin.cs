/*
 * Only holds a public reference to a cut-in GameObject and has no behavior.
 */
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User.UItem;
using UnityEngine;

public class LessonEtudeCutin : MonoBehaviour {
	public GameObject ctrlCutin;
}
