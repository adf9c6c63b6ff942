/*
 * Zooms out the CameraSide camera each frame until this object becomes visible, and sets
 * Global.go_move back to true once 0.5 seconds pass with it false.
 */
using System;
using UnityEngine;
[Serializable]
public class Camera : MonoBehaviour {
    public bool stop;
    public float time;
    public Camera() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        if (!this.stop) {
            // Grows by 0.3 per frame, so the zoom speed depends on frame rate.
            GameObject.Find("CameraSide").camera.orthographicSize += 0.3F;
        }
        if (!Global.go_move) {
            this.time += Time.deltaTime;
            if (this.time > 0.5F) {
                this.time = 0;
                Global.go_move = true;
            }
        }
    }
    public virtual void OnBecameVisible() {
        this.stop = true;
    }
    public virtual void Main() {
    }
}
