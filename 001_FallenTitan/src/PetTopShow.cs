/*
 * Writes a pet's name, prefixed with an NGUI color tag, into the child label called name. Data
 * that is not a Pet, a missing name child or a missing label leaves the text untouched after the
 * base init.
 */
using UnityEngine;
using System.Text;

public class PetTopShow : TopShow
{
    // Use this for initialization
    public PetTopShow()
    {

    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public override void init(System.Object dataObj)
    {
        base.init(dataObj);
        Pet pet = dataObj as Pet;

        if (pet == null) { return; }

        string priStrColor = "[00FF00]";

        Transform toptirTran = transform.Find("name");
        if (toptirTran != null)
        {
            UILabel toptitleUI = toptirTran.GetComponent<UILabel>();
            if (toptitleUI != null)
            {
                StringBuilder str = new StringBuilder();
                str.Append(priStrColor);
                str.Append(pet.name);
                toptitleUI.text = str.ToString();
            }
        }  
    }
}
