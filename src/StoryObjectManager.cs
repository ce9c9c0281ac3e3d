/*
 * Wraps Unity's deferred Destroy and immediate DestroyImmediate as public methods taking a
 * GameObject.
 */
using UnityEngine;

public class StoryObjectManager : MonoBehaviour
{
    public void destroy( GameObject obj_ )
    {
        Destroy( obj_ );
        obj_		= null;
    }

    public void destroyImmediate( GameObject obj_ )
    {
        DestroyImmediate( obj_ );
        obj_		= null;
    }
}
