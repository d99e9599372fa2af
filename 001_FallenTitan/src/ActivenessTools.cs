/*
 * Static helpers for the activeness sub-window: a localized popup explaining why a task is
 * unavailable, a check of server time against a daily range, and an exact black-colour test used
 * as a button's disabled state.
 */
using UnityEngine;
using System;
using FallenTitan;

public class ActivenessTools
{
	public enum Inform
	{
		NoLevel = 1,
		NoTime = 2
	}
	
	public static void PopupInform(Inform value)
	{
		// Any value outside the two cases pops up an empty string.
		string inform = string.Empty;
		
		switch (value)
		{
			case Inform.NoLevel:
				inform = Localization.Localize("Activeness_SubNoLevel");
				break;
				
			case Inform.NoTime:
				inform = Localization.Localize("Activeness_SubNoTime");
				break;
		}
		
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, inform);
	}
	
	/// <summary>
	/// Range must be "HH:MM-HH:MM" (digits at 0-1 and 3-4 of each side), compared against server
	/// time on the current day. An end earlier than the begin means the next day, e.g.
	/// "20:00-00:30" ends at 00:30 tomorrow. Both ends are inclusive.
	/// </summary>
	public static bool IsInTime(string range)
	{
		string[] split = range.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

		int beginHour = int.Parse(split[0].Substring(0, 2));
		int beginMinute = int.Parse(split[0].Substring(3, 2));
		
		int finishHour = int.Parse(split[1].Substring(0, 2));
		int finishMinute = int.Parse(split[1].Substring(3, 2));
		
		DateTime dataTime = FTServerTimer.Instance().getServerDataTime();
		
		DateTime beginTime = new DateTime(dataTime.Year, dataTime.Month, dataTime.Day, beginHour, beginMinute, 0);
		DateTime finishTime = new DateTime(dataTime.Year, dataTime.Month, dataTime.Day, finishHour, finishMinute, 0);
		
		// For example, "22:00-02:00" at 01:00 has its finish before its begin and the time is at
		// or before the finish, so the begin moves to yesterday 22:00 and 01:00 counts as inside.
		if (finishTime < beginTime) 
		{
			if (dataTime <= finishTime)
			{
				beginTime = beginTime.AddDays(-1);
			}
			else
			{
				finishTime = finishTime.AddDays(1);
			}
		}
		
		int begin = dataTime.CompareTo(beginTime);
		int finish = dataTime.CompareTo(finishTime);
		
		if (begin != -1 && finish != 1) 
		{
			return true;
		} 
		else 
		{
			return false;
		}
	}
	
	public static bool IsBlack(Transform trans)
	{
		// Compares for exact equality with Color.black, so any other tint counts as not black.
		UISprite sprite = trans.GetComponent<UISprite>();
		
		if (sprite.color == Color.black)
		{
			return true;
		} 
		else 
		{
			return false;
		}
	}
	
	private bool IsInArray(int[] array, int element)
	{
		for (int i = 0; i < array.Length; i++) 
		{
			if (array[i] == element)
			{
				return true;
			}
		}
		
		return false;
	}
}
