/*
 * Declares FTWindowEmail, a GTWindow subclass with an empty body and no overrides.
 */
using UnityEngine;


public class FTWindowEmail : GTWindow 
{
}
