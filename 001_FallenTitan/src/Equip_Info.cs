/*
 * Plain holder pairing an equip's gmid with its grade value.
 */
using UnityEngine;

public class Equip_Info
{
    public long gmid;
    public int grade;
}
