/*
 * A plain holder for one public cut-in GameObject, with no logic of its own.
 */
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User.UItem;
using UnityEngine;

public class LessonEvCutin : MonoBehaviour {
	//カットイン.
	public GameObject ctrlCutin;
}
