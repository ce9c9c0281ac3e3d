/*
 * Spawns effect prefabs and two groups of SdChr character models under anchor objects, then gives
 * every model a texture from card or rival data. OnInit runs as an enumerator. It first creates
 * the mob UI and effects, then five deck models and a guest model, textures each of those one per
 * step, and finally creates and textures six rival models. A texture reaches a model through a
 * chain of setSdTexture overloads: card number to card id, card id to resource path, path to
 * loaded texture, and texture to the model's CharactorSdScript. Only the first own-side, guest and
 * lead rival models are kept in fields for outside access.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.User.UDeckPerformance;

#pragma warning disable 1591

public class EtudeMainAll : MonoBehaviour
{
    [SerializeField]
    private GameObject m_ctrlPosition;
    /// <summary>
    /// Parent object for the mob UI prefab spawned in OnInit.
    /// </summary>
    [SerializeField]
    private GameObject m_ctrlScale;

    /// <summary>
    /// Shared parent for the passive effect and all five active-effect instances.
    /// </summary>
    [SerializeField]
    private GameObject m_linkObj;

    /// <summary>
    /// Anchor for the first own-side model; the heart effect is also parented here.
    /// </summary>
    [SerializeField]
    private GameObject m_linkSdChrMy01;
    [SerializeField]
    private GameObject m_linkSdChrMy11;
    [SerializeField]
    private GameObject m_linkSdChrMy21;
    [SerializeField]
    private GameObject m_linkSdChrMy31;
    [SerializeField]
    private GameObject m_linkSdChrMy41;
    /// <summary>
    /// Anchor for the guest model, which is built from m_guestCardId.
    /// </summary>
    [SerializeField]
    private GameObject m_linkSdChrMy03;
    /// <summary>
    /// Anchors for the lead rival (02) and the five rival mobs (12 to 52), textured in that order
    /// from m_rivalLead and m_rivalMob01 to m_rivalMob05.
    /// </summary>
    [SerializeField]
    private GameObject m_linkSdChrEnm02;
    [SerializeField]
    private GameObject m_linkSdChrEnm12;
    [SerializeField]
    private GameObject m_linkSdChrEnm22;
    [SerializeField]
    private GameObject m_linkSdChrEnm32;
    [SerializeField]
    private GameObject m_linkSdChrEnm42;
    [SerializeField]
    private GameObject m_linkSdChrEnm52;
    
    /// <summary>
    /// Background image, replaced through SetTexture.
    /// </summary>
    [SerializeField]
    private SpriteTexture m_imgBg;

    /// <summary>
    /// These stay null until OnInit reaches the step that spawns them, and are exposed through the
    /// properties below.
    /// </summary>
    private GameObject m_sdChrMy01 = null;
    private GameObject m_sdChrEnm02 = null;
    private GameObject m_sdChrMy03 = null;

    /// <summary>
    /// Input for OnInit. m_deckInfo supplies card numbers for the five own-side models,
    /// m_guestCardId is used directly as a card id, and each rival string is passed to
    /// SysPath.GetEtudeRivalSD to get that model's texture path.
    /// </summary>
    public class InnerEtudeMainAll
    {
        public UDeckPerformanceObject m_deckInfo;
        public int m_guestCardId;
        public string m_rivalLead;
        public string m_rivalMob01;
        public string m_rivalMob02;
        public string m_rivalMob03;
        public string m_rivalMob04;
        public string m_rivalMob05;
    }

    private InnerEtudeMainAll m_innerEtudeMainAll = null;

    public GameObject SdChrMy01
    {
        get
        {
            return m_sdChrMy01;
        }
    }

    public GameObject SdChrEnm02
    {
        get
        {
            return m_sdChrEnm02;
        }
    }

    public GameObject SdChrMy03
    {
        get
        {
            return m_sdChrMy03;
        }
    }

    /// <summary>
    /// Each yield hands control back to whatever drives the enumerator, so spawning and the
    /// one-at-a-time texture loads are spread over many steps; the last yield returns true and all
    /// others return false. innerEtudeMainAll and its m_deckInfo must be non-null because both are
    /// dereferenced without checks.
    /// </summary>
    public IEnumerator OnInit(InnerEtudeMainAll innerEtudeMainAll)
    {
        this.m_innerEtudeMainAll = innerEtudeMainAll;

        var m_effMob = AppUIManager.CreateInstance("Prefab/UI/EtudeMain/EtudeMain_Mob.prefab", m_ctrlScale, "EtudeMain");

        var m_effChrPassive = AppUIManager.CreateInstance("Prefab/3D/EtudeMain/Eff/Eff_ChrPassive.prefab", m_linkObj, "EtudeMain");

        // Only the first active effect is created through AppUIManager; the other four are copies
        // of it.
        var m_effChrActive10 = AppUIManager.CreateInstance("Prefab/3D/EtudeMain/Eff/Eff_ChrActive.prefab", m_linkObj, "EtudeMain");
        m_effChrActive10.name = "Eff_ChrActive10";
        var m_effChrActive20 = Instantiate(m_effChrActive10);
        m_effChrActive20.name = "Eff_ChrActive20";
        // Instantiate leaves a copy unparented, so it is moved under m_linkObj. Assigning
        // transform.parent keeps the world scale, so localScale is then copied from the original
        // to make the copies match it.
        m_effChrActive20.transform.parent = m_linkObj.transform;
        m_effChrActive20.transform.localScale = m_effChrActive10.transform.localScale;
        var m_effChrActive30 = Instantiate(m_effChrActive10);
        m_effChrActive30.name = "Eff_ChrActive30";
        m_effChrActive30.transform.parent = m_linkObj.transform;
        m_effChrActive30.transform.localScale = m_effChrActive10.transform.localScale;
        var m_effChrActive40 = Instantiate(m_effChrActive10);
        m_effChrActive40.name = "Eff_ChrActive40";
        m_effChrActive40.transform.parent = m_linkObj.transform;
        m_effChrActive40.transform.localScale = m_effChrActive10.transform.localScale;
        var m_effChrActive50 = Instantiate(m_effChrActive10);
        m_effChrActive50.name = "Eff_ChrActive50";
        m_effChrActive50.transform.parent = m_linkObj.transform;
        m_effChrActive50.transform.localScale = m_effChrActive10.transform.localScale;

        var m_effHeart = AppUIManager.CreateInstance("Prefab/3D/EtudeMain/Eff/Eff_Heart.prefab", m_linkSdChrMy01, "EtudeMain");

        yield return false;

        // Five own-side models come from the SdChr01 prefab and are renamed 01, 11, 21, 31 and 41
        // to match their anchors; only the first is kept in a field.
        m_sdChrMy01 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr01.prefab", m_linkSdChrMy01, "EtudeMain");
        m_sdChrMy01.name = "SdChr01";
        var m_sdChrMy11 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr01.prefab", m_linkSdChrMy11, "EtudeMain");
        m_sdChrMy11.name = "SdChr11";
        var m_sdChrMy21 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr01.prefab", m_linkSdChrMy21, "EtudeMain");
        m_sdChrMy21.name = "SdChr21";
        var m_sdChrMy31 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr01.prefab", m_linkSdChrMy31, "EtudeMain");
        m_sdChrMy31.name = "SdChr31";
        var m_sdChrMy41 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr01.prefab", m_linkSdChrMy41, "EtudeMain");
        m_sdChrMy41.name = "SdChr41";

        m_sdChrMy03 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr03.prefab", m_linkSdChrMy03, "EtudeMain");
        m_sdChrMy03.name = "SdChr03";

        yield return false;

        // Deck slots 1 to 5 texture the own-side models in anchor order.
        setSdTexture(m_sdChrMy01, innerEtudeMainAll.m_deckInfo.card_no_1);

        yield return false;

        setSdTexture(m_sdChrMy11, innerEtudeMainAll.m_deckInfo.card_no_2);

        yield return false;

        setSdTexture(m_sdChrMy21, innerEtudeMainAll.m_deckInfo.card_no_3);

        yield return false;

        setSdTexture(m_sdChrMy31, innerEtudeMainAll.m_deckInfo.card_no_4);

        yield return false;

        setSdTexture(m_sdChrMy41, innerEtudeMainAll.m_deckInfo.card_no_5);

        yield return false;

        // m_guestCardId is an int, so this call picks the overload that skips the card lookup and
        // treats the value as a card id.
        setSdTexture(m_sdChrMy03, innerEtudeMainAll.m_guestCardId);

        yield return false;

        m_sdChrEnm02 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr02.prefab", m_linkSdChrEnm02, "EtudeMain");
        m_sdChrEnm02.name = "SdChr02";
        var m_sdChrEnm12 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr02.prefab", m_linkSdChrEnm12, "EtudeMain");
        m_sdChrEnm12.name = "SdChr12";
        var m_sdChrEnm22 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr02.prefab", m_linkSdChrEnm22, "EtudeMain");
        m_sdChrEnm22.name = "SdChr22";
        var m_sdChrEnm32 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr02.prefab", m_linkSdChrEnm32, "EtudeMain");
        m_sdChrEnm32.name = "SdChr32";
        var m_sdChrEnm42 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr02.prefab", m_linkSdChrEnm42, "EtudeMain");
        m_sdChrEnm42.name = "SdChr42";
        var m_sdChrEnm52 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr02.prefab", m_linkSdChrEnm52, "EtudeMain");
        m_sdChrEnm52.name = "SdChr52";

        yield return false;

        // Each rival string becomes a texture path through SysPath.GetEtudeRivalSD and goes
        // through the public path overload.
        setSdTexture(m_sdChrEnm02, SysPath.GetEtudeRivalSD(m_innerEtudeMainAll.m_rivalLead));

        yield return false;

        setSdTexture(m_sdChrEnm12, SysPath.GetEtudeRivalSD(m_innerEtudeMainAll.m_rivalMob01));

        yield return false;

        setSdTexture(m_sdChrEnm22, SysPath.GetEtudeRivalSD(m_innerEtudeMainAll.m_rivalMob02));

        yield return false;

        setSdTexture(m_sdChrEnm32, SysPath.GetEtudeRivalSD(m_innerEtudeMainAll.m_rivalMob03));

        yield return false;

        setSdTexture(m_sdChrEnm42, SysPath.GetEtudeRivalSD(m_innerEtudeMainAll.m_rivalMob04));

        yield return false;

        setSdTexture(m_sdChrEnm52, SysPath.GetEtudeRivalSD(m_innerEtudeMainAll.m_rivalMob05));

        yield return true;
    }

    /// <summary>
    /// Replaces the background image on m_imgBg.
    /// </summary>
    public void SetTexture(Texture texture)
    {
        this.m_imgBg.Texture = texture;
    }

    /// <summary>
    /// Resolves a card number to its card through SysUser.GetCardObject, then textures the model by
    /// that card's card_id. A null cardNo makes the cast throw InvalidOperationException.
    /// </summary>
    private void setSdTexture(GameObject sdChr, long? cardNo)
    {
        var cardCheck = SysUser.GetCardObject((long)cardNo);

        setSdTexture(sdChr, cardCheck.card_id);
    }

    /// <summary>
    /// Builds the texture path from the card id with SysPath.GetSdChr and loads it with the same
    /// "EtudeMain" argument used for every load in this class.
    /// </summary>
    private void setSdTexture(GameObject sdChr, int cardId)
    {
        var texture = AppResourceManager.Load<UnityEngine.Texture>(SysPath.GetSdChr(cardId), "EtudeMain");

        setSdTexture(sdChr, texture);
    }

    /// <summary>
    /// Public so that callers can retexture a model, such as the one returned by SdChrMy01, from
    /// any resource path.
    /// </summary>
    public void setSdTexture(GameObject sdChr, string path)
    {
        var texture = AppResourceManager.Load<UnityEngine.Texture>(path, "EtudeMain");

        setSdTexture(sdChr, texture);
    }

    /// <summary>
    /// Every overload chain ends here. sdChr must carry a CharactorSdScript, or GetComponent
    /// returns null and the next call throws.
    /// </summary>
    private void setSdTexture(GameObject sdChr, Texture texture)
    {
        var charactorSdScript = sdChr.GetComponent<CharactorSdScript>();

        charactorSdScript.SetTexture(texture);
    }
}

#pragma warning restore 1591
