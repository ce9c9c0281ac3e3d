/*
 * Keeps a double as separate sign, biased exponent and 52-bit mantissa fields. Encrypt inverts
 * each byte of a double and swaps bytes 0/1 and 6/7; the long constructor undoes this to fill the
 * fields, OutputCrypted packs them back into that scrambled long, and Summon turns them into a
 * double. Each operator adjusts exponents, Summons both sides, combines them, Encrypts and
 * reconstructs, then readjusts.
 */
using System;
using UnityEngine;

public struct ProtectionSorceryDouble
{
	public ProtectionSorceryDouble(bool minus, short exponent, long mantissa)
	{
		m_minus = minus;
		m_exponent = exponent;
		m_mantissa = mantissa;
	}

	/// <summary>
	/// For Encrypt(x) on a little-endian platform, re-inverting and the swaps below leave x's top
	/// byte in a, the next in f and the lower six in g, d, e, c, h, b, high to low.
	/// </summary>
	public ProtectionSorceryDouble(long cryptedVal)
	{
		byte a, b, c, d, e, f, g, h;

		byte[] bary = (BitConverter.GetBytes(cryptedVal));

		{
			a = (byte)(bary[7] ^ 255);
			b = (byte)(bary[0] ^ 255);
			c = (byte)(bary[2] ^ 255);
			d = (byte)(bary[4] ^ 255);
			e = (byte)(bary[3] ^ 255);
			f = (byte)(bary[6] ^ 255);
			g = (byte)(bary[5] ^ 255);
			h = (byte)(bary[1] ^ 255);
		}

		{
			var temp = b;
			b = h;
			h = temp;

			temp = a;
			a = f;
			f = temp;
		}

		// a holds the sign bit and the exponent's top 7 bits; f holds the exponent's low 4 bits
		// and the mantissa's top 4.
		m_minus = (a & 0x80) != 0;
		m_exponent = (short)((a & 0x7f) << 4);
		m_exponent += (short)(f >> 4);
		m_mantissa = (long)(f & 0x0f) << 48;
		m_mantissa += (long)g << 40;
		m_mantissa += (long)d << 32;
		m_mantissa += (long)e << 24;
		m_mantissa += (long)c << 16;
		m_mantissa += (long)h << 8;
		m_mantissa += (long)b;
	}

	public static readonly double POW_2_52_MINUS_1 = Math.Pow(2, 52) - 1;
	public static readonly double RECIPROCAL_POW_2_52_MINUS_1 = 1 / POW_2_52_MINUS_1;

	public const int SIZE = 8;

	private bool m_minus;
	private short m_exponent;
	private long m_mantissa;

	public bool Minus
	{
		get
		{
			return m_minus;
		}
	}

	public short Exponent
	{
		get
		{
			return m_exponent;
		}
	}

	public long Mantissa
	{
		get
		{
			return m_mantissa;
		}
	}
	
	public static ProtectionSorceryDouble operator +(ProtectionSorceryDouble psd1, ProtectionSorceryDouble psd2)
	{
		return Add(psd1, psd2);		
	}

	public static ProtectionSorceryDouble operator -(ProtectionSorceryDouble psd1, ProtectionSorceryDouble psd2)
	{
		return Sub(psd1, psd2);		
	}

	public static ProtectionSorceryDouble operator *(ProtectionSorceryDouble psd1, ProtectionSorceryDouble psd2)
	{
		return Mul(psd1, psd2);		
	}

	public static ProtectionSorceryDouble operator /(ProtectionSorceryDouble psd1, ProtectionSorceryDouble psd2)
	{
		return Div(psd1, psd2);		
	}

	public static ProtectionSorceryDouble Add(ProtectionSorceryDouble psd1, ProtectionSorceryDouble psd2)
	{
		// Lowering each exponent by one halves both values, and the increment afterwards doubles
		// the sum back: 3 + 5 gives 1.5 + 2.5 = 4, stored with exponent 1025, bumped to 1026, i.e.
		// 8.
		ProtectionSorceryDouble p1n = new ProtectionSorceryDouble(psd1.Minus, (short)(psd1.Exponent - 1), psd1.Mantissa);
		ProtectionSorceryDouble p2n = new ProtectionSorceryDouble(psd2.Minus, (short)(psd2.Exponent - 1), psd2.Mantissa);

		var crypted = new ProtectionSorceryDouble(Encrypt(p1n.Summon() + p2n.Summon()));
		crypted.incrementExponent();
		return crypted;
	}
	
	public static ProtectionSorceryDouble Sub(ProtectionSorceryDouble psd1, ProtectionSorceryDouble psd2)
	{
		ProtectionSorceryDouble p1n = new ProtectionSorceryDouble(psd1.Minus, (short)(psd1.Exponent - 1), psd1.Mantissa);
		ProtectionSorceryDouble p2n = new ProtectionSorceryDouble(psd2.Minus, (short)(psd2.Exponent - 1), psd2.Mantissa);
		
		var crypted = new ProtectionSorceryDouble(Encrypt(p1n.Summon() - p2n.Summon()));
		crypted.incrementExponent();
		return crypted;
	}
	
	public static ProtectionSorceryDouble Mul(ProtectionSorceryDouble psd1, ProtectionSorceryDouble psd2)
	{
		ProtectionSorceryDouble p1n = new ProtectionSorceryDouble(psd1.Minus, (short)(psd1.Exponent - 1), psd1.Mantissa);
		ProtectionSorceryDouble p2n = new ProtectionSorceryDouble(psd2.Minus, (short)(psd2.Exponent - 1), psd2.Mantissa);
		
		// Each factor was halved, so the product is a quarter size; two increments multiply by 4:
		// 3 * 5 gives 1.5 * 2.5 = 3.75, then 15.
		var crypted = new ProtectionSorceryDouble(Encrypt(p1n.Summon() * p2n.Summon()));
		crypted.incrementExponent();
		crypted.incrementExponent();
		return crypted;
	}
	
	public static ProtectionSorceryDouble Div(ProtectionSorceryDouble psd1, ProtectionSorceryDouble psd2)
	{
		// Raising both exponents by two scales both sides by 4, which cancels in the quotient, so
		// no readjustment follows: 6 / 3 becomes 24 / 12 = 2.
		ProtectionSorceryDouble p1n = new ProtectionSorceryDouble(psd1.Minus, (short)(psd1.Exponent + 2), psd1.Mantissa);
		ProtectionSorceryDouble p2n = new ProtectionSorceryDouble(psd2.Minus, (short)(psd2.Exponent + 2), psd2.Mantissa);
		
		var crypted = new ProtectionSorceryDouble(Encrypt(p1n.Summon() / p2n.Summon()));
		return crypted;
	}

	public static long Encrypt(double tarVal)
	{
		byte[] binary = new byte[SIZE];

		byte[] bary = (BitConverter.GetBytes(tarVal));

		for (int i = 0; i < SIZE; ++i)
		{
			// Inversion and the two swaps commute and each undoes itself, so Decrypt reverses this
			// with the same steps.
			binary[i] = (byte)(bary[i] ^ 255);
		}

		//入れ替える
		{
			var temp = binary[0];
			binary[0] = binary[1];
			binary[1] = temp;

			temp = binary[7];
			binary[7] = binary[6];
			binary[6] = temp;
		}

		return BitConverter.ToInt64(binary, 0);
	}

	public static double Decrypt(long tarVal)
	{
		var binary = new byte[SIZE];

		var bary = (BitConverter.GetBytes(tarVal));
		for (int i = 0; i < SIZE; ++i)
		{
			binary[i] = (byte)(bary[i] ^ 255);
		}

		//入れ替える
		{
			var temp = binary[0];
			binary[0] = binary[1];
			binary[1] = temp;

			temp = binary[7];
			binary[7] = binary[6];
			binary[6] = temp;
		}

		return BitConverter.ToDouble(binary, 0);
	}

	/// <summary>
	/// Packs the fields in the byte layout Encrypt produces, so the long constructor reads them
	/// back unchanged.
	/// </summary>
	public long OutputCrypted()
	{
		byte a = m_minus ? (byte)0x80 : (byte)0x00;
		a += (byte)((m_exponent >> 4) & 0x7f);

		byte f = (byte)((m_exponent & 0x0f) << 4);
		f += (byte)((m_mantissa >> 48) & 0x0f);

		byte g = (byte)((m_mantissa >> 40) & 0xff);
		byte d = (byte)((m_mantissa >> 32) & 0xff);
		byte e = (byte)((m_mantissa >> 24) & 0xff);
		byte c = (byte)((m_mantissa >> 16) & 0xff);
		byte h = (byte)((m_mantissa >> 8) & 0xff);
		byte b = (byte)(m_mantissa & 0xff);

		//バイトオーダーの整理
		{
			var temp = b;
			b = h;
			h = temp;

			temp = a;
			a = f;
			f = temp;
		}

		byte[] arr = new byte[SIZE];

		//暗号化に用いる
		arr[0] = (byte)(b ^ 255);
		arr[1] = (byte)(h ^ 255);
		arr[2] = (byte)(c ^ 255);
		arr[3] = (byte)(e ^ 255);
		arr[4] = (byte)(d ^ 255);
		arr[5] = (byte)(g ^ 255);
		arr[6] = (byte)(f ^ 255);
		arr[7] = (byte)(a ^ 255);

		return BitConverter.ToInt64(arr, 0);
	}

	void incrementExponent()
	{
		// Skipping zero keeps a zero result at exponent 0, which Summon reads as 0.0.
		if (!isZero())
		{
			++m_exponent;
		}
	}
	
	void decrementExponent()
	{
		--m_exponent;
	}

	public double Summon()
	{
		if (isZero())
		{
			return 0;
		}

		// The exponent is biased by 1023 and the mantissa scaled into a fraction: exponent 1023
		// with mantissa 0 gives 1.0, exponent 1024 with minus set gives -2.0.
		double result = Math.Pow(2, m_exponent - 1023);
		result *= 1 + (double)m_mantissa * RECIPROCAL_POW_2_52_MINUS_1;

		if (m_minus)
		{
			result *= -1;
		}

		return result;
	}

	bool isZero()
	{
		return !m_minus && m_exponent == 0 && m_mantissa == 0;
	}
}
