/*
 * Holds the reward package info attached to an activity object.
 */
using UnityEngine;

public class Active_Gift : MonoBehaviour {
    //活动的奖励信息
    public GiftBagInfo info = null;
}
