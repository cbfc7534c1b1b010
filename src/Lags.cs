/*
 * Component holding frame-rate and time-scale settings that destroys itself in Start, so none of
 * them take effect.
 */
using UnityEngine;




public class Lags : MonoBehaviour
{
	public bool IsLags;
	public int Count;
	public bool FixFPS = false;
	public int CountFPS = 10;
	public float TimeScale = 1;
	public bool IsSpeedTime=false;

	int curFPS = 0;
	bool bb = false;
	bool dity_FixFPS=false;

	void Start()
	{
		Destroy(this);
	}

}
