/*
 * Holds a block reference, a period, timers and a counter as inspector fields; Main is empty.
 */
using System;
using UnityEngine;
[Serializable]
public class AnimPole : MonoBehaviour {
    public GameObject block;
    public float time_period;
    public float time_timer;
    public float time_timer_n;
    public int n;
    public AnimPole() {
        // Defaults are period 0.3 and n 1.
        this.time_period = 0.3F;
        this.n = 1;
    }
    public virtual void Main() {
    }
}
