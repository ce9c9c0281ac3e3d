using Comm.Core.Api.Communications;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User.UCardInfo;
using Comm.Core.Api.GenericObjects.User.UItem;
using Comm.Core.Api.GenericObjects.User.UMaterials;
using Comm.Core.Api.GenericObjects.User.UUser;
using Comm.Ulibrary;
using UnityEngine;

public class LessonEtudeCutin : MonoBehaviour {
	/// <summary>
	/// Holds only the cut-in object, and other scripts drive it.
	/// </summary>
	public GameObject ctrlCutin;
}
