/*
 * Holds one row of 3v3 ranking data. Each private field is exposed through a plain get/set
 * property with no checks, so any value is stored exactly as given, including a null Name or a
 * negative Rank.
 */
using UnityEngine;

public class PK3V3Ranking
{
    private int _Rank;
    private string _Name;
    private int _Profession;
    private uint _Count;
    private int _sha;
    private int _si;

    public int Rank
    {
        get { return _Rank; }
        set { _Rank = value; }
    }

    public string Name
    {
        get { return _Name; }
        set { _Name = value; }
    }

    public int Profession
    {
        get { return _Profession; }
        set { _Profession = value; }
    }

    public uint Count
    {
        get { return _Count; }
        set { _Count = value; }
    }

    public int Sha
    {
        get { return _sha; }
        set { _sha = value; }
    }

    public int Si
    {
        get { return _si; }
        set { _si = value; }
    }
}
