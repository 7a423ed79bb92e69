/*
 * Countdown dialog whose remaining seconds and running flag are static. A count already running
 * keeps going instead of restarting when the dialog shows again. At zero it tells
 * UI_NoJems_WatchVideoOrWait to show its play-again panel, and Reset_Dialog returns both values to
 * the idle state of -1 and false.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UI_WaitForAMinTimer : MyDialog
{
	public static UI_WaitForAMinTimer Instance;
	
	public Text WaitTimerText;
	
	static int m_WaitTime = -1;
	static bool isRunning = false;
	void Awake()
	{
		Instance = this;
	}
	
	public void Reset_Dialog() {
		StopAllCoroutines ();
		m_WaitTime = -1;
		isRunning = false;
	}
	
	public override void ShowDialog () {
		if(m_WaitTime == 0) {
			UI_NoJems_WatchVideoOrWait.Instance.EnableNoJems_PlayAgainPanel();
		} else if(isRunning == false){
			// It starts at 91 because the loop decrements before showing, so the first text reads
			// "1:30" and the last reads "00:00" about 90 s later.
			m_WaitTime = 91;
			StartCoroutine (TimeCounter ());
		}
	}
	
	IEnumerator TimeCounter () 
	{
		isRunning = true;
		while (m_WaitTime >= 1)
		{
			--m_WaitTime;
			if (m_WaitTime >= 60)
			{
				int min = (m_WaitTime/60);
				// Seconds in two digits, e.g. 65 shows "1:05" and 60 "1:00".
				WaitTimerText.text = "" + min + ":" + (m_WaitTime%60).ToString("00");
			}
			else
			{
				WaitTimerText.text = "00:" + m_WaitTime.ToString("00");
			}
			yield return new WaitForSeconds(1f);
		}
		isRunning = false;
		UI_NoJems_WatchVideoOrWait.Instance.EnableNoJems_PlayAgainPanel();
	}
}
