/*
 * A lazily created singleton that keeps the latest PlayerVip built by setPlayerVip. Clear drops
 * both the record and the instance.
 */
using UnityEngine;
using Msg = PBMessage;

public class PlayerVipMessage {
	private PlayerVip playerVip;
	private static PlayerVipMessage message = null;
	public static PlayerVipMessage getInterface()
	{
		if(message == null)
		{
			message = new PlayerVipMessage();
		}
		return message;
	}
	public PlayerVip getVip()
	{
		if(playerVip == null)
			return null;
		return playerVip;
	}

	public void Clear()
	{
		playerVip = null;
		message = null;
	}

	public void setPlayerVip(Msg.GM_VIP vip)
	{
		playerVip = new PlayerVip(vip);
	}
}
