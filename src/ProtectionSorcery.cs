/*
 * Demonstrates the ProtectionSorceryDouble wrapper. Plain doubles are turned into long values with
 * Encrypt, wrapped, and combined with the type's arithmetic operators. Each GUI pass then shows
 * the results on screen next to their crypted form and its Decrypt result.
 */
using UnityEngine;

public class ProtectionSorcery : MonoBehaviour
{
	private ProtectionSorceryDouble m_resultDouble;
	private ProtectionSorceryDouble m_resultDouble2;
	void Start()
	{
		//double 
		{
			long doubleValue01 = ProtectionSorceryDouble.Encrypt(50000.0);
			long doubleValue02 = ProtectionSorceryDouble.Encrypt(1.5);
			long doubleValue03 = ProtectionSorceryDouble.Encrypt(0.5);
			long doubleValue04 = ProtectionSorceryDouble.Encrypt(10.0);
			long doubleValue05 = ProtectionSorceryDouble.Encrypt(0.99);
			long doubleValue06 = ProtectionSorceryDouble.Encrypt(2.0);

			ProtectionSorceryDouble doubleNumber01 = new ProtectionSorceryDouble(doubleValue01);
			ProtectionSorceryDouble doubleNumber02 = new ProtectionSorceryDouble(doubleValue02);
			ProtectionSorceryDouble doubleNumber03 = new ProtectionSorceryDouble(doubleValue03);
			ProtectionSorceryDouble doubleNumber04 = new ProtectionSorceryDouble(doubleValue04);
			ProtectionSorceryDouble doubleNumber05 = new ProtectionSorceryDouble(doubleValue05);
			ProtectionSorceryDouble doubleNumber06 = new ProtectionSorceryDouble(doubleValue06);

			// This works out as 50000 * 1.5 = 75000, then 75000 + 0.5 - 10 = 74990.5, then 74990.5
			// * 0.99 = 74240.595, then 74240.595 / 2 = 37120.2975, up to double rounding.
			m_resultDouble = ((doubleNumber01 * doubleNumber02) + doubleNumber03 - doubleNumber04) * doubleNumber05 / doubleNumber06;

			long doubleValue11 = ProtectionSorceryDouble.Encrypt(10000000.0);
			// A single value with no arithmetic, used as a second round-trip check.
			m_resultDouble2 = new ProtectionSorceryDouble(doubleValue11);
		}
	}

	void OnGUI()
	{
		// Each group of three rows shows Summon's value, the crypted value, and Decrypt applied to
		// that crypted value, so the first and third rows can be compared.
		GUI.TextArea(new Rect(50, 50, 200, 50), "(50000 * 1.5 + 0.5 - 10) * 0.99 / 2 = " + m_resultDouble.Summon().ToString());
		GUI.TextArea(new Rect(50, 100, 200, 50), "crypted = " + m_resultDouble.OutputCrypted());
		GUI.TextArea(new Rect(50, 150, 200, 50), "decrypted = " + ProtectionSorceryDouble.Decrypt(m_resultDouble.OutputCrypted()));

		GUI.TextArea(new Rect(50, 250, 200, 50), "10000000 = " + m_resultDouble2.Summon().ToString());
		GUI.TextArea(new Rect(50, 300, 200, 50), "crypted = " + m_resultDouble2.OutputCrypted());
		GUI.TextArea(new Rect(50, 350, 200, 50), "decrypted = " + ProtectionSorceryDouble.Decrypt(m_resultDouble2.OutputCrypted()));
	}
}
