/*
 * Holds a parameterless callback and its display text for one event entry.
 */
using UnityEngine;

public class EventsList {

	public delegate void notifyEvent();
	public notifyEvent notify = null;
    public string text = string.Empty;
}
