/*
 * Orders gang log entries by ascending time, for use in sorting.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using PBMessage;

public class UnionLogComparer : IComparer<GM_GangLog> {
    public int Compare(GM_GangLog log1, GM_GangLog log2)
    {
        return log1.time.CompareTo(log2.time);
    }
}
