using UnityEngine;

/// <summary>
/// Holder for the phone's local notifications, referenced from MatchDetail._notification. No
/// script schedules one, and a console host has no notification tray, so it keeps no state.
/// </summary>
public class CustomNotification : MonoBehaviour
{
}
