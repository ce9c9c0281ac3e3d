//ProtectionSorceryInt.cs
//64bit整数クラス



/*==========================================================================================
* Class :   ProtectionSorceryInt
* Data :    2021/05/25
* Brief :   64bit整数クラス
*==========================================================================================
*/
public struct ProtectionSorceryInt
{
    //サイズ固定
    public const int SIZE = 8;

    //実体値
    byte m_val8;
    byte m_dval8;

    /// <summary>
    /// m_valN holds byte N-1 of the value, counting from the least significant byte. It is paired
    /// with m_dvalN.
    /// </summary>
    byte m_val1;
    byte m_dval1;

    byte m_val2;
    byte m_dval2;

    byte m_val3;
    byte m_dval3;

    byte m_val4;
    byte m_dval4;

    byte m_val5;
    byte m_dval5;

    byte m_val6;
    byte m_dval6;

    byte m_val7;
    byte m_dval7;


    //64bit整数を入力しProtectionSorceryInt型を作る
    public ProtectionSorceryInt(ulong val)
    {
        // Splits the value into bytes, lowest first, and stores each byte's complement next to it.
        // For 0x1234: m_val1 = 0x34 with m_dval1 = 0xCB, m_val2 = 0x12 with m_dval2 = 0xED, and
        // the rest are 0 with complement 0xFF.
        m_val1 = (byte)((val & 0xFF)); m_dval1 = (byte)(m_val1 ^ 0xFF);
        m_val2 = (byte)((val & 0xFF00) >> 8); m_dval2 = (byte)(m_val2 ^ 0xFF);
        m_val3 = (byte)((val & 0xFF0000) >> 16); m_dval3 = (byte)(m_val3 ^ 0xFF);
        m_val4 = (byte)((val & 0xFF000000) >> 24); m_dval4 = (byte)(m_val4 ^ 0xFF);
        m_val5 = (byte)((val & 0xFF00000000) >> 32); m_dval5 = (byte)(m_val5 ^ 0xFF);
        m_val6 = (byte)((val & 0xFF0000000000) >> 40); m_dval6 = (byte)(m_val6 ^ 0xFF);
        m_val7 = (byte)((val & 0xFF000000000000) >> 48); m_dval7 = (byte)(m_val7 ^ 0xFF);
        m_val8 = (byte)((val & 0xFF00000000000000) >> 56); m_dval8 = (byte)(m_val8 ^ 0xFF);
    }

    //8bit整数を入力しProtectionSorceryInt型を作る
    public ProtectionSorceryInt(byte val1, byte val2, byte val3, byte val4, byte val5, byte val6, byte val7, byte val8)
    {
        // Bytes are given lowest first, val1 being the least significant byte; Add builds its
        // result through this constructor.
        m_val1 = val1; m_dval1 = val1;
        m_val2 = val2; m_dval2 = val2;
        m_val3 = val3; m_dval3 = val3;
        m_val4 = val4; m_dval4 = val4;
        m_val5 = val5; m_dval5 = val5;
        m_val6 = val6; m_dval6 = val6;
        m_val7 = val7; m_dval7 = val7;
        m_val8 = val8; m_dval8 = val8;
    }


    //val1を取得
    public byte Val1 {
        get {
            return m_val1;
        }
    }

    //dVal1を取得
    public byte dVal1 {
        get {
            return m_dval1;
        }
    }

    //val2を取得
    public byte Val2 {
        get {
            return m_val2;
        }
    }

    //dVal2を取得
    public byte dVal2 {
        get {
            return m_dval2;
        }
    }

    //val3を取得
    public byte Val3 {
        get {
            return m_val3;
        }
    }

    //dVal3を取得
    public byte dVal3 {
        get {
            return m_dval3;
        }
    }

    //val4を取得
    public byte Val4 {
        get {
            return m_val4;
        }
    }

    //dVal4を取得
    public byte dVal4 {
        get {
            return m_dval4;
        }
    }

    //val5を取得
    public byte Val5 {
        get {
            return m_val5;
        }
    }

    //dVal5を取得
    public byte dVal5 {
        get {
            return m_dval5;
        }
    }

    //val6を取得
    public byte Val6 {
        get {
            return m_val6;
        }
    }

    //dVal6を取得
    public byte dVal6 {
        get {
            return m_dval6;
        }
    }

    //val7を取得
    public byte Val7 {
        get {
            return m_val7;
        }
    }

    //dVal7を取得
    public byte dVal7 {
        get {
            return m_dval7;
        }
    }

    //val8を取得
    public byte Val8 {
        get {
            return m_val8;
        }
    }

    //dVal8を取得
    public byte dVal8 {
        get {
            return m_dval8;
        }
    }


    //値を取得するインデクサ
    byte this[int i] {
        get {
            // Indices 0 to 7 read m_val1 to m_val8, lowest byte first, and 10 to 17 read the
            // paired m_dval fields. Any other index reads 0. Sub and Mul depend on this mapping.
            switch (i) {
                case 0: return m_val1;
                case 10: return m_dval1;
                case 1: return m_val2;
                case 11: return m_dval2;
                case 2: return m_val3;
                case 12: return m_dval3;
                case 3: return m_val4;
                case 13: return m_dval4;
                case 4: return m_val5;
                case 14: return m_dval5;
                case 5: return m_val6;
                case 15: return m_dval6;
                case 6: return m_val7;
                case 16: return m_dval7;
                case 7: return m_val8;
                case 17: return m_dval8;
                default: return 0;
            }
        }
        set {
            if (value < 0) {
                App.LogError("ProtectionSorceryInt Indexer Setter Error!");
                return;
            }
            // An index with no case is ignored.
            switch (i) {
                case 0: m_val1 = value; break;
                case 10: m_dval1 = value; break;
                case 1: m_val2 = value; break;
                case 11: m_dval1 = value; break;
                case 2: m_val3 = value; break;
                case 12: m_dval1 = value; break;
                case 3: m_val4 = value; break;
                case 13: m_dval1 = value; break;
                case 4: m_val5 = value; break;
                case 14: m_dval1 = value; break;
                case 5: m_val6 = value; break;
                case 15: m_dval1 = value; break;
                case 6: m_val7 = value; break;
                case 16: m_dval1 = value; break;
                case 7: m_val8 = value; break;
                case 17: m_dval1 = value; break;
            }
        }
    }


    //演算子オーバーロード↓
    public static ProtectionSorceryInt operator +(ProtectionSorceryInt ps1, ProtectionSorceryInt ps2)
    {
        //足し算
        return Add(ps1, ps2);
    }

    /// <summary>
    /// Operands are taken in order, so a - b requires a &gt;= b, as Sub checks.
    /// </summary>
    public static ProtectionSorceryInt operator -(ProtectionSorceryInt ps1, ProtectionSorceryInt ps2)
    {
        //引き算
        return Sub(ps1, ps2);
    }

    public static ProtectionSorceryInt operator *(ProtectionSorceryInt ps1, ProtectionSorceryInt ps2)
    {
        //掛け算
        return Mul(ps1, ps2);
    }



    //静的メソッド↓

    static void Align(ushort inLowVal, ushort inHighVal, out byte outLowVal, out ushort outHighVal)
    {
        // Moves the carry, the high byte of a column sum, into the next column and keeps the low 8
        // bits. For example, 0xFF + 0x02 = 0x101 leaves 0x01 here and adds 1 to the next column.
        outHighVal = (ushort)(inHighVal + ((inLowVal & 0xFF00) >> 8));
        outLowVal = (byte)(inLowVal & 0xFF);
    }

    static bool LowerBorrows(ProtectionSorceryInt ps1, ProtectionSorceryInt ps2, int i)
    {
        // Scans the bytes below i from the most significant down. At the first byte that differs,
        // it returns true when ps1's lower part is smaller, meaning byte i must lend one to them.
        // All equal lower bytes give false.
        for (int k = i - 1; k >= 0; --k) {
            if (ps1[k] != ps2[k]) {
                return ps1[k] < ps2[k];
            }
        }
        return false;
    }

    public static ProtectionSorceryInt Add(ProtectionSorceryInt ps1, ProtectionSorceryInt ps2)
    {
        byte result1, result2, result3, result4, result5, result6, result7, result8;
        // Column sums cannot overflow ushort: 255 + 255 plus a carry of at most 1 is 511.
        ushort temp1 = (ushort)(ps1.Val1 + ps2.Val1);
        ushort temp2 = (ushort)(ps1.Val2 + ps2.Val2);
        ushort temp3 = (ushort)(ps1.Val3 + ps2.Val3);
        ushort temp4 = (ushort)(ps1.Val4 + ps2.Val4);
        ushort temp5 = (ushort)(ps1.Val5 + ps2.Val5);
        ushort temp6 = (ushort)(ps1.Val6 + ps2.Val6);
        ushort temp7 = (ushort)(ps1.Val7 + ps2.Val7);
        ushort temp8 = (ushort)(ps1.Val8 + ps2.Val8);
        Align(temp1, temp2, out result1, out temp2);
        Align(temp2, temp3, out result2, out temp3);
        Align(temp3, temp4, out result3, out temp4);
        Align(temp4, temp5, out result4, out temp5);
        Align(temp5, temp6, out result5, out temp6);
        Align(temp6, temp7, out result6, out temp7);
        Align(temp7, temp8, out result7, out temp8);
        // Any carry beyond the eighth byte is dropped, so the sum wraps modulo 2^64.
        result8 = (byte)temp8;
        return new ProtectionSorceryInt(result1, result2, result3, result4, result5, result6, result7, result8);
    }


    public static ProtectionSorceryInt Sub(ProtectionSorceryInt ps1, ProtectionSorceryInt ps2)
    {
        // Starts as the default struct, which is the result returned when ps1 < ps2.
        ProtectionSorceryInt result = new ProtectionSorceryInt();
        //ps1、ps2の比較
        for (int i = SIZE - 1; i >= 0; --i) {
            // The first differing byte from the top decides the order. Equal operands fall through
            // and give zero.
            if (ps1[i] > ps2[i]) {
                break;
            }
            else if (ps1[i] < ps2[i]) {
                App.LogError("ProtectionSorcery.Sub is Error!");
                return result;
            }
        }
        //ps1 > ps2とみなせるので、以下方針
        //comp=ps2の反転＋φとする(φ=1)
        //ps1 + comp = 答え(の中であふれてくるもの(None same))となる
        bool none_comped = false;
        // Works from the top byte down. A byte with ps1[i] >= ps2[i] is subtracted directly.
        // Otherwise it is computed as 255 - ps2[i] + ps1[i], plus 1 unless the lower bytes borrow
        // from it, which equals 256 + ps1[i] - ps2[i]. The 256 is then taken back from the nearest
        // higher byte.
        for (int i = SIZE - 1; i >= 0; --i) {
            if ((ps1[i] - ps2[i]) < 0) {
                //切り上げておく
                if (none_comped) {
                    // Takes the borrowed one from the higher bytes already written. Equal bytes,
                    // whose result is 0, wrap to 255, and the walk continues until the first byte
                    // where ps1 exceeds ps2.
                    for (int j = i + 1; j < SIZE; ++j) {
                        if (ps1[j] < ps2[j]) break;
                        result[j] = (byte)(result[j] - 1);
                        if (ps1[j] != ps2[j]) break;
                    }
                    none_comped = false;
                }

                result[i] = (byte)((byte)(255 - ps2[i]) + ps1[i]);
                if (i == 0) {
                    // Nothing lies below byte 0, so it always gets the +1. Tracing 0x0100 -
                    // 0x0001: byte 1 first gives 1. At byte 0, 0 < 1, so byte 1 drops to 0. Byte 0
                    // becomes 254 + 0 + 1 = 255, and the result is 0x00FF.
                    result[i] = (byte)(result[i] + 1);
                }
                else {

                    if (!LowerBorrows(ps1, ps2, i)) {
                        //切り上げ
                        result[i] = (byte)(result[i] + 1);
                    }
                }
            }
            else {
                result[i] = (byte)(ps1[i] - ps2[i]);
                none_comped = true;
            }
        }

        return result;
    }



    public static ProtectionSorceryInt Mul(ProtectionSorceryInt ps1, ProtectionSorceryInt ps2)
    {
        ProtectionSorceryIntMulSupport psims = new ProtectionSorceryIntMulSupport();

        for (int i = 0; i < SIZE; ++i) {
            for (int j = 0; j < SIZE; ++j) {
                // Forms every byte-pair partial product, with each byte shifted to its place.
                // ulong multiplication keeps only the low 64 bits. The helper's Val becomes the
                // result.
                ulong temp1 = (ulong)ps1[i] << (8 * i);
                ulong temp2 = (ulong)ps2[j] << (8 * j);
                psims[i, j] = temp1 * temp2;
            }
        }

        return new ProtectionSorceryInt(psims.Val);
    }

    public ulong Summon()
    {
        // Rebuilds the ulong from m_val1 to m_val8, the reverse of the ulong constructor; the
        // m_dval fields are not read. For 0x0102: 2 + (1 << 8) = 258.
        ulong result = (ulong)(m_val1 & 0xFF);
        ulong temp1 = (ulong)(m_val2 & 0xFF); result += temp1 << 8;
        ulong temp2 = (ulong)(m_val3 & 0xFF); result += temp2 << 16;
        ulong temp3 = (ulong)(m_val4 & 0xFF); result += temp3 << 24;
        ulong temp4 = (ulong)(m_val5 & 0xFF); result += temp4 << 32;
        ulong temp5 = (ulong)(m_val6 & 0xFF); result += temp5 << 40;
        ulong temp6 = (ulong)(m_val7 & 0xFF); result += temp6 << 48;
        ulong temp7 = (ulong)(m_val8 & 0xFF); result += temp7 << 56;
        return result;
    }
}
