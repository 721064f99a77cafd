/*
 * Decides whether the sponsor at the current level becomes available to approve. It copies the
 * level and meter values from the given startlevelandSponsor, marks that level's waiting flag when
 * the meter allows, and asks the object to refresh its sponsors.
 */
using UnityEngine;

public class sponserUnlock : stringFunctions
{
	private int _sponsorLevel;

	private int _sponsorMeterMax;

	private int _sponsorHighestLevel;

	private int _sponsorMeterCurrent;

	private int _sponsorcurrentunlockLevel;

	private int[] _sponsorUnlockVal = new int[8] { 3, 6, 9, 12, 15, 18, 21, 24 };

	public void unlockfirstsponsor(startlevelandSponsor _sponsordetail)
	{
		// Seeds a fresh sponsor state, with slot 0 waiting and the meter at 25 of 50, before
		// running the normal check.
		if (_sponsordetail.waiting.Length > 0)
		{
			_sponsordetail.waiting[0] = true;
			_sponsordetail.sponsorLevel = 0;
			_sponsordetail.sponsorMeterMax = 50;
			_sponsordetail.sponsorHighestLevel = 0;
			_sponsordetail.sponsorMeterCurrent = 25;
			unlockSponser(_sponsordetail);
		}
	}

	public void unlockSponser(startlevelandSponsor _sponsordetail)
	{
		bool[] sponIds = _sponsordetail.sponIds;
		bool[] waiting = _sponsordetail.waiting;
		_sponsorLevel = _sponsordetail.sponsorLevel;
		_sponsorMeterMax = _sponsordetail.sponsorMeterMax;
		_sponsorHighestLevel = _sponsordetail.sponsorHighestLevel;
		_sponsorMeterCurrent = _sponsordetail.sponsorMeterCurrent;
		_sponsorcurrentunlockLevel = _sponsordetail.sponsorcurrentunlockLevel;
		// At the highest reached level the meter must be at least half full; below it, three
		// quarters. With a max of 50 those thresholds are 25 and 37 by integer division. Both
		// cases also need the level above the last unlocked one and the sponsor not yet approved.
		if (_sponsorLevel == _sponsorHighestLevel)
		{
			if (_sponsorMeterCurrent >= _sponsorMeterMax / 2 && _sponsorcurrentunlockLevel < _sponsorLevel && !sponIds[_sponsorLevel])
			{
				waiting[_sponsorLevel] = true;
			}
		}
		else if (_sponsorLevel < _sponsorHighestLevel && _sponsorMeterCurrent >= _sponsorMeterMax * 3 / 4 && _sponsorcurrentunlockLevel < _sponsorLevel && !sponIds[_sponsorLevel])
		{
			waiting[_sponsorLevel] = true;
		}
		_sponsordetail.waiting = waiting;
		_sponsordetail.updateSponsors();
	}
}
