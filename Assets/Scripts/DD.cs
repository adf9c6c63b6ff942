/*
 * Empty MonoBehaviour: Start, Update and Main all do nothing.
 */
using System;
using UnityEngine;
[Serializable]
public class DD : MonoBehaviour {
    public DD() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void Main() {
    }
}
