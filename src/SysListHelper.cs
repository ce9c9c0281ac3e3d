/*
 * Generic binary search over an index-addressed list sorted by ascending id, with element access
 * and id extraction supplied as delegates.
 */
using System;

public static partial class Sys
{
    /// <summary>
    /// IDの昇順に並んだリストから二分探索で対象を取得する
    /// </summary>
    /// <param name="key">探すID</param>
    /// <param name="length">リストの長さ</param>
    /// <param name="getInstanceFunc">indexから要素を取得する処理</param>
    /// <param name="getID">要素からIDを取得する処理</param>
    /// <returns>見つからなければnull</returns>
    public static T GetBinarySearch<T>(long key, int length, Func<int, T> getInstanceFunc, Func<T, long> getID) where T : class
    {
        // Ids of zero or below are treated as never present and return null without reading the
        // list.
        if (key <= 0)
        {
            return null;
        }

        int low = 0;
        int high = length - 1;
        // Loops while more than one candidate remains; the last candidate, at low, is checked
        // after the loop.
        while (high - low > 0)
        {
            int mid = (low + high) / 2;
            T target = getInstanceFunc(mid);
            long diff = getID(target) - key;
            if (diff == 0)
            {
                return target;
            }

            if (diff < 0)
            {
                low = mid + 1;
            }
            else
            {
                high = mid - 1;
            }
        }

        // high below low means the range emptied; for example, length 0 gives high -1, and the
        // short-circuit skips the element read. Otherwise the single remaining element is compared
        // with key.
        if (high - low < 0 || getID(getInstanceFunc(low)) != key)
        {
            return null;
        }
        return getInstanceFunc(low);
    }
}
