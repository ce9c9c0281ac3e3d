/*
 * Exposes the link-skill title Animator for other code to play.
 */
using UnityEngine;

public class DigestLinkSkillTitleMain : MonoBehaviour
{
    public UnityEngine.Animator linkSkillTitleAnimator;
}// DigestLinkSkillTitleMain
