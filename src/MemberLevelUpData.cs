/*
 * Fills the scroll view's rows from the level-up material card list held by the shared
 * MemberManager. When a row comes into view, the card at that row's index is handed to the row's
 * MemberLevelUpItem.
 */
using UnityEngine;

public class MemberLevelUpData : CommonCamScrollView
{
    private LevelUpSelectData LevelUpSelectDatas
    {
        get
        {
            return MonoSingleton<MemberManager>.Instance.levelUpSelectData;
        }
    }

    protected override void insideCallBack(int index_, GameObject prefab_)
    {
        base.insideCallBack(index_, prefab_);

        // The card is found again by its id, so if two entries share an id, the first match is
        // used.
        MemberCardDataManager.MaterialCardData wMaterialCardData = getMaterialCardData(LevelUpSelectDatas.MaterialCardDataList[index_].CardId);
        prefab_.GetComponent<MemberLevelUpItem>().OnInit(ref wMaterialCardData);
    }

    protected override void outsideCallBack(int index_, GameObject prefab_)
    {
        base.outsideCallBack(index_, prefab_);
    }

    MemberCardDataManager.MaterialCardData getMaterialCardData(int cardId_)
    {
        int wCount = LevelUpSelectDatas.MaterialCardDataList.Count;
        for (int i = 0; i < wCount; i++)
        {
            MemberCardDataManager.MaterialCardData wData = LevelUpSelectDatas.MaterialCardDataList[i];            
            if (cardId_ == wData.CardId)
            {
                return wData;
            }
        }
        // Returned when no card has the given id.
        return null;
    }
}
