/*
 * Moves album item objects between the hidden per-tab holders built by AppSceneMenuIllustAlbum and
 * the visible link_Item container. Each tab method first returns the previously shown tab's items
 * to their holder, then moves the chosen tab's items into link_Item and asks the scroll view
 * camera to reposition. Both directions take child 0 once per id in the tab's list, so each
 * container must hold exactly that tab's items.
 */
using System.Collections.Generic;
using UnityEngine;

public class MenuIllustAlbumItemSet : MonoBehaviour
{
    [Header("スクロールビューカメラ")]
    public UIScrollViewCamera uIScrollViewCamera;

    [Header("リンクアイテム")]
    public GameObject link_Item;

    private List<List<int>> PartList
    {
        get
        {
            // Read live from the scene singleton, so the scene's item init must already have
            // filled the lists.
            return AppScene<AppSceneMenuIllustAlbum>.Instance.m_partList;
        }
    }

    private GameObject[] PartObj
    {
        get
        {
            return AppScene<AppSceneMenuIllustAlbum>.Instance.m_partObj;
        }
    }

    /// <summary>
    /// FirstPartを表示
    /// </summary>
    public void FirstPartSet(int rearSection = 0)
    {
        // rearSection is the 1-based section being left; 0 on first display moves nothing back.
        this.migrateChild(rearSection);
        this.bringChild(PartList[0].Count, PartObj[0]);
    }

    /// <summary>
    /// SecondPartを表示
    /// </summary>
    public void SecondPartSet(int rearSection = 0)
    {
        this.migrateChild(rearSection);
        this.bringChild(PartList[1].Count, PartObj[1]);
    }

    /// <summary>
    /// ThirdPartを表示
    /// </summary>
    public void ThirdPartSet(int rearSection = 0)
    {
        this.migrateChild(rearSection);
        this.bringChild(PartList[2].Count, PartObj[2]);
    }

    /// <summary>
    /// OtherPartを表示
    /// </summary>
    public void OtherSet(int rearSection = 0)
    {
        this.migrateChild(rearSection);
        this.bringChild(PartList[3].Count, PartObj[3]);
    }

    /// <summary>
    /// 表示するタブオブジェクト
    /// </summary>
    /// <param name="objCount"></param>
    /// <param name="obj"></param>
    private void bringChild(int objCount, GameObject obj)
    {
        for (int i = 0; i < objCount; i++)
        {
            // Taking child 0 each pass drains the holder in order, so items keep their creation
            // order in link_Item. Setting transform.parent keeps world scale, so localScale is
            // reset to one afterwards.
            var moveObject = obj.transform.GetChild(0).gameObject;
            moveObject.transform.parent = link_Item.transform;
            moveObject.GetComponent<Transform>().localScale = Vector3.one;

        }
        uIScrollViewCamera.Reposition();
    }

    /// <summary>
    /// 表示しているタブを戻す
    /// </summary>
    private void migrateChild(int rearSection)
    {
        // Maps the section left behind to holder index section minus one; leaving Other (4) moves
        // PartList[3].Count children of link_Item back to PartObj[3].
        switch (rearSection)
        {
            case 0:
                break;

            case 1:
                for (int i = 0; i < PartList[0].Count; i++)
                {
                    var moveObject = link_Item.transform.GetChild(0).gameObject;
                    moveObject.transform.parent = PartObj[0].transform;
                }
                break;

            case 2:
                for (int i = 0; i < PartList[1].Count; i++)
                {
                    var moveObject = link_Item.transform.GetChild(0).gameObject;
                    moveObject.transform.parent = PartObj[1].transform;
                }
                break;

            case 3:
                for (int i = 0; i < PartList[2].Count; i++)
                {
                    var moveObject = link_Item.transform.GetChild(0).gameObject;
                    moveObject.transform.parent = PartObj[2].transform;
                }
                break;

            case 4:
                for (int i = 0; i < PartList[3].Count; i++)
                {
                    var moveObject = link_Item.transform.GetChild(0).gameObject;
                    moveObject.transform.parent = PartObj[3].transform;
                }
                break;
        }
    }
}
