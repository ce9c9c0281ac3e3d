/*
 * Draws a score as up to nine digit sprites with thousands and millions comma sprites. The stored
 * value is decrypted, floored and turned into characters. Each character becomes a sprite named
 * "Digest_" followed by that character. digit1 is the ones place, and unused higher slots and
 * commas get no sprite.
 */
using UnityEngine;

public class DigestGetScoreMain : MonoBehaviour
{
	//----------------------------------------
	//! @biref : setScoreSprite
	//!
	//! @param score_
	//----------------------------------------
	public void setScoreSprite(long score_)
	{
		// The decrypted value is a double; flooring drops any fraction before it is turned into
		// text.
		char[] chars = System.Math.Floor(ProtectionSorceryDouble.Decrypt(score_)).ToString().ToCharArray();
        int n = chars.Length;
        comma1000.spriteName = "Digest_Comma";
        comma1000000.spriteName = "Digest_Comma";
        // Commas show only when enough digits exist: four or more for the thousands comma, seven
        // or more for the millions comma.
        if (n < 4)
        {
            comma1000.spriteName = null;
        }
        if (n < 7)
        {
            comma1000000.spriteName = null;
        }
        UISprite[] digitSprites = { digit1, digit2, digit3, digit4, digit5, digit6, digit7, digit8, digit9 };
        int charIndex = 0;
        // Fills slots from the highest index down while reading characters left to right. For
        // 12345 (n = 5), digit5 gets '1' and digit1 gets '5', and digit6 to digit9 are cleared.
        // With more than nine characters, the lowest-order ones go unused.
        for (int i = digitSprites.Length - 1; i >= 0; i--)
        {
            if (i < n)
            {
                digitSprites[i].spriteName = "Digest_" + chars[charIndex];
                charIndex++;
            }
            else
            {
                digitSprites[i].spriteName = null;
            }
        }
	}

    /// <summary>
    /// Declared in display order from the ones digit up, with the commas placed between the groups
    /// they separate.
    /// </summary>
    public UISprite digit1;
    public UISprite digit2;
    public UISprite digit3;
    public UISprite comma1000;
    public UISprite digit4;
    public UISprite digit5;
    public UISprite digit6;
    public UISprite comma1000000;
    public UISprite digit7;
    public UISprite digit8;
    public UISprite digit9;
} // DigestGetScoreMain
