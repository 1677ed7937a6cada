// Stand-in for PlayMaker (HutongGames.PlayMaker): the state machine that drives the game's actions. Here the host
// or a test sets an action's Owner and Fsm and calls OnEnter; events are written on the console.
using System;
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker
{
    public enum ActionCategory
    {
        Application
    }

    public sealed class ActionCategoryAttribute : Attribute
    {
        public ActionCategoryAttribute(ActionCategory category)
        {
        }
    }

    public class FsmEvent
    {
        public FsmEvent(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class FsmString
    {
        public string Value { get; set; }
    }

    public class Fsm
    {
        public void Event(FsmEvent fsmEvent)
        {
            if (fsmEvent != null)
            {
                Debug.Log("Event: " + fsmEvent.Name);
            }
        }
    }

    public abstract class FsmStateAction
    {
        public Fsm Fsm { get; set; }
        public GameObject Owner { get; set; }
        public bool Finished { get; private set; }

        public virtual void Awake()
        {
        }

        public virtual void OnEnter()
        {
        }

        public void Finish()
        {
            Finished = true;
        }
    }
}

namespace HutongGames.PlayMaker.Actions
{
    // PlayMaker's own actions: the game's scripts import the namespace and call none of them.
    internal static class Actions
    {
    }
}

public class PlayMakerFSM : MonoBehaviour
{
    public Fsm Fsm { get; } = new Fsm();

    /// <summary>
    /// This only logs; PlayMaker's SendEvent fires the event in this FSM.
    /// </summary>
    public void SendEvent(string eventName)
    {
        Debug.Log(gameObject.name + ": " + eventName);
    }
}
