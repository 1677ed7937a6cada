/*
 * Hold-to-move control. While pressed, every frame sends "right" (slider above 0.5) or "left" to
 * the knight's FSM. A change of direction sends "moveOver" first. Releasing recentres the slider
 * and sends "moveOver" 0.1 s later, and pressing again before then cancels that pending send.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public  class MoveButton:MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
	string eventName;

	public Slider slider;
	bool isDown;

	void Update()
	{
		if (isDown)
		{
			if (slider.value>0.5f)
			{
				Move("right");
			}
			else
			{
				Move("left");
			}
		}
	}

	void Move(string dir)
	{
		// Only a switch from one direction to another sends moveOver. Holding the same direction
		// resends it every frame.
		if (!String.IsNullOrEmpty(eventName)&&!eventName.Equals(dir))
		{
			FatKnight.Instance.playMakerFSM.SendEvent("moveOver");
		}

		eventName = dir;
		FatKnight.Instance.playMakerFSM.SendEvent(eventName);

		
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		isDown = true;
		StopAllCoroutines();
	}

	private void OnDisable()
	{
		// Disabling mid-press resets the state and sends moveOver at once instead of after the
		// delay.
		if (isDown)
		{
			Stop();
			FatKnight.Instance.playMakerFSM.SendEvent("moveOver");
		}
	}
        
        
	void Stop()
	{
		isDown = false;
		slider.value = 0.5f;
		eventName = null;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		Stop();
		StartCoroutine(Delay());
	}

	static IEnumerator Delay()
	{
		yield return new WaitForSeconds(0.1f);
		FatKnight.Instance.playMakerFSM.SendEvent("moveOver");
	}
}
