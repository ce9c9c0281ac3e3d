//ProtectionSorceryIntMulSupport.cs
//ProtectionSorceryInt.Mul の部分積の受け皿



/*==========================================================================================
* Class :   ProtectionSorceryIntMulSupport
* Brief :   ProtectionSorceryInt.Mul が入れるバイト同士の部分積 [i, j] を持ち、その和 (下位64bit) を返す
*==========================================================================================
*/
public class ProtectionSorceryIntMulSupport
{
    ulong[,] m_partial = new ulong[ProtectionSorceryInt.SIZE, ProtectionSorceryInt.SIZE];

    public ulong this[int i, int j]
    {
        set { m_partial[i, j] = value; }
    }

    //部分積の和。ulong の加算なので 2^64 を超えた分は落ちる
    public ulong Val
    {
        get
        {
            ulong result = 0;
            foreach (ulong p in m_partial) { result += p; }
            return result;
        }
    }
}
