/*
 * Forwards animation events to code: an animation event that calls playEvent with an int passes
 * that index on to the handler assigned to Event.
 */
using UnityEngine;


/*==========================================================================================
* Class :   AnimationEventHelper
* Data :    2015/06/16
* Brief :   Animationに入るイベントを整理
*==========================================================================================
*/
public class AnimationEventHelper : MonoBehaviour {
    // AnimationEventで呼ばれるイベント一覧
	public System.Action<int>	Event;

    /*
    =================================================
        イベント
    =================================================
    */
    private void playEvent(int index) {
        // With no handler assigned, the event is silently dropped.
        if (Event != null) {
            Event(index);
        }
    }
}
