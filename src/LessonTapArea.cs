/*
 * A MonoBehaviour that exposes one inspector-set tap area object through a static instance. The
 * first Awake to run claims that instance.
 */
using UnityEngine;
using PrideRia;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User;

//=============================================================================
/// <summary>
/// レッスンタップエリア
/// </summary>
public class LessonTapArea : MonoBehaviour
{
	public static LessonTapArea instance = null;

	public GameObject	tapArea;	//タップエリア

	//=========================================================================
	private void Awake()
	{
		// Later instances leave the registered one in place.
		if( instance == null )
		{
			instance = this;
		}
	}
}
