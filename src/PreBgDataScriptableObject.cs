/*
 * Stores id-to-path pairs for background images as a serializable list. Add appends without
 * checking for duplicates, GetPath returns the first pair with a matching id or null, GetDict
 * hands out the live list itself, and Clear empties it in place.
 */
using UnityEngine;
using System.Collections.Generic;

public class PreBgDataScriptableObject : ScriptableObject
{
    [SerializeField] List<PathSet> m_pathSetList = new List<PathSet>();

    [System.Serializable]
    public class PathSet
    {
        [SerializeField] int m_id;
        [SerializeField] string m_path;

        public PathSet(int id, string path)
        {
            m_id = id;
            m_path = path;
        }

        public int Id { get { return m_id; } }
        public string Path { get { return m_path; } }
    }

    public void Add(int id, string path)
    {
        m_pathSetList.Add(new PathSet(id, path));
    }

    public void Clear()
    {
        m_pathSetList.Clear();
    }

    public List<PathSet> GetDict()
    {
        return m_pathSetList;
    }

    public string GetPath(int id)
    {
        int count = m_pathSetList.Count;
        for (int i = 0; i < count; ++i)
        {
            var pathSet = m_pathSetList[i];
            // A linear scan, so with duplicate ids the earliest added pair wins.
            if (pathSet.Id == id) return pathSet.Path;
        }
        return null;
    }
}
