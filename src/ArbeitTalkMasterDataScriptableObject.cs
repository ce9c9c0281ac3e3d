/*
 * Keeps, in a ScriptableObject, a list of relations between a left and a right character, each
 * tagged with a pair id. Clear sets up the list and RelationAdd appends to it.
 */
using UnityEngine;

public class ArbeitTalkMasterDataScriptableObject : ScriptableObject
{
    public ArbeitTalkRelationData[] relationList;

    /// <summary>
    /// リレーションリストに要素を追加
    /// </summary>
    /// <param name="data_">新規リレーション</param>
    public void RelationAdd(ArbeitTalkRelationData data_)
    {
        // If relationList is null, the new relation is dropped silently, so Clear must run first.
        if (relationList == null)
        {
            return;
        }

        int relationLength = relationList.Length;

        // An empty array grows to one slot. A length-1 array holding a null is filled in place.
        if (relationLength == 0 || relationList[relationLength - 1] != null)
        {
            System.Array.Resize<ArbeitTalkRelationData>(ref relationList, relationLength + 1);
            relationList[relationLength] = data_;
        }
        else
        {
            relationList[relationLength - 1] = data_;
        }
    }

    /// <summary>
    /// リレーションリストを初期化
    /// </summary>
    public void Clear()
    {
        relationList = new ArbeitTalkRelationData[1];
    }
}

[System.Serializable]
public class ArbeitTalkRelationData : System.Object
{
    public int pairId;
    public int charaLeftId;
    public int charaRightId;
    public string relation;
}
