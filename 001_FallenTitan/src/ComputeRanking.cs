/*
 * Plain data holder for one ranking row: rank, name, profession, kill count, experience, gold
 * spent and level, each exposed as a property over a private field with no checks or other logic.
 */
using UnityEngine;
using ZalveFen;
using PBMessage;
using FallenTitan;


public class ComputeRanking
{
    private int _Rank;
    private string _Name;
    private int _Profession;
    /// <summary>
    /// Count, Exp, Gold and Level are unsigned, while Rank and Profession are signed ints, so only
    /// the first group cannot hold negative values.
    /// </summary>
    private uint _Count;

    private uint _Exp;
    private uint _Gold;

    private uint _Level;
    //排名
    public int Rank
    {
        set
        {
            _Rank = value;
        }
        get
        {
            return _Rank;
        }
    }
    //名字
    public string Name
    {
        set
        {
            _Name = value;
        }
        get
        {
            return _Name;
        }
    }
    //职业
    public int Profession
    {
        set
        {
            _Profession = value;
        }
        get
        {
            return _Profession;
        }
    }
    //击杀
    public uint Count
    {
        set
        {
            _Count = value;
        }
        get
        {
            return _Count;
        }
    }
    public uint Exp
    {
        set
        {
            _Exp = value;
        }
        get
        {
            return _Exp;
        }
    }
    //消耗金币
    public uint Gold
    {
        set
        {
            _Gold = value;
        }
        get
        {
            return _Gold;
        }
    }


    //等级
    public uint Level
    {
        set
        {
            _Level = value;
        }
        get
        {
            return _Level;
        }
    }
}
