/*
 * Plain data holder pairing a number and URL with a UITexture and indicator object.
 */
using UnityEngine;

internal class BannerData
{
    public int num;
    public string bannerUrl;
    public UITexture uiTexture;
    public GameObject indicator;
}
