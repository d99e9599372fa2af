/*
 * Holds a small sorting test: Mytest fills a list of Heros, sorts it by Id with the complete
 * comparer twice and logs every entry, and t1 and t2 each log and return a fixed string.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class Heros
{
    public int Id;
    public string name;
    public Heros(int id, string name)
    {
        Id = id;
        this.name = name;
    }
}
public class complete : IComparer<Heros>
{
    /// <summary>
    /// Orders by Id; equal Ids give -1, so two entries with the same Id each compare as smaller
    /// than the other.
    /// </summary>
    public int Compare(Heros h1, Heros h2)
    {
        if (h1.Id == h2.Id)
        {
            return -1;
        }
        else
        {
            return h1.Id.CompareTo(h2.Id);
        }
    }
}
public class heroStruct
{
    int sex;
    int weaponId;
    int hairId;
    int headId;
    int bodyId;
    int pantsId;
    int armId;
    int capId;
    int capeId;
    int faceId;
    int gloveId;
    int longcoatId;
    int shieldId;
    int shoeId;
    int tamingId;
    public heroStruct()
    {

    }



}

public class QiuText : MonoBehaviour {

    private printf p ;
    void Start () {
	
	}
	

	void Update () {
	
	}

    void Mytest()
    {
        List<Heros> l = new List<Heros>();
        Heros m = new Heros(1, "sdfds");
        l.Add(m);
        Heros k = new Heros(2, "greyfd");
        l.Add(k);
        Heros ll = new Heros(2, "uijfgnf");
        l.Add(ll);

        Heros ik = new Heros(4, "kkjhmnb");
        l.Add(ik);

        // The list holds two entries with Id 2, and each of the two passes sorts and then logs all
        // entries followed by a separator line.
        for (int i = 0; i < 2; i++)
        {
            l.Sort(new complete());
            for (int j = 0; j < l.Count; j++)
            {
                Heros hh = l[j];
                Helper.LogError("Id:" + hh.Id + "    name:" + hh.name);

            }
            Helper.LogError("--------------------------------");
        }

    }

    string  t1() 
    {
        Helper.LogError("1");
        return "1";
    }

    string t2()
    {
        Helper.LogError("2");
        return "2";
    }

}
