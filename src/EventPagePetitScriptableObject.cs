/*
 * Stores event sheets in a serialized list: Add appends one, and Clear assigns a fresh empty list
 * instead of emptying the existing one.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// プチEVページマスタクラス.
/// </summary>
public class EventPagePetitScriptableObject:ScriptableObject {
    public List<EventPagePetitEventSheet> charaDataLsit = new List<EventPagePetitEventSheet>();

    public void Add(EventPagePetitEventSheet data_) {
        this.charaDataLsit.Add(data_);
    }

    public void Clear() {
        this.charaDataLsit = new List<EventPagePetitEventSheet>();
    }
}
