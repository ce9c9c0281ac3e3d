/*
 * A Unity asset that holds a list of characters as 16-bit codes, with a helper to convert one
 * character.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CharacterDataSet : ScriptableObject
{

    public List<ushort> charaList;
    public CharacterDataSet()
    {

    }

    public void Add(List<ushort> data_)
    {
        // Replaces rather than appends: the caller's list object itself is kept, so later edits to
        // it show here.
        charaList = data_;
        return ;
    }
    public void Clear()
    {
        charaList = new List<ushort>();
    }
    
    public static ushort ConvertCharacter(char char_)
    {
        // Yields the character's UTF-16 code unit, e.g. 'A' becomes 65.
        return Convert.ToUInt16(char_);
    }

}
