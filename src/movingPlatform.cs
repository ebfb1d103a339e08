/*
 * Moves an object back and forth between two target objects with eased motion, running one
 * MoveObject coroutine per leg. A string state in target chains the legs and flips the direction
 * of a mesh animation at each end. When Restartable is set and the player's health reaches zero,
 * Reset snaps the platform back to targetA after two seconds.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class movingPlatform : MonoBehaviour
{
    public GameObject targetA;
    public GameObject targetB;
    public GameObject AnimatedMesh;
    public Vector3 pointA;
    public Vector3 pointB;
    public float speed;
    /// <summary>
    /// Progress of the current leg from 0 to 1, shared between MoveObject, which advances it, and
    /// Update, which waits for it to reach 1.
    /// </summary>
    public float i;
    public bool Restartable;
    private float distance;
    /// <summary>
    /// State string: "targetB" or "targetA" starts a leg, and "emptyB" or "emptyA" means a leg is
    /// running.
    /// </summary>
    public string target;
    public bool launched;
    private bool restarted;

    public movingPlatform()
    {
        this.speed = 0.1f;
        this.target = "targetB";
        this.launched = true;
    }

    public virtual void Start()
    {
        // The endpoints are captured here. Later movement of the target objects is ignored until
        // Start runs again from Reset.
        this.pointA = this.targetA.transform.position;
        this.pointB = this.targetB.transform.position;
        this.transform.position = this.targetA.transform.position;
        this.distance = Vector3.Distance(this.targetA.transform.position, this.targetB.transform.position);
        this.AnimatedMesh.animation["MeshAnimation"].speed = 0f;
    }

    public virtual void Update()
    {
        if (this.launched)
        {
            if (this.AnimatedMesh.animation["MeshAnimation"].speed == 0)
            {
                this.AnimatedMesh.animation["MeshAnimation"].speed = -1f;
            }
            if (this.target == "targetB")
            {
                // Leg duration is distance divided by speed. For example, 5 units at 0.1 gives 50
                // seconds.
                this.StartCoroutine_Auto(this.MoveObject(this.transform, this.pointA, this.pointB, this.distance / this.speed));
                this.target = "emptyB";
            }
            if (this.target == "targetA")
            {
                this.StartCoroutine_Auto(this.MoveObject(this.transform, this.pointB, this.pointA, this.distance / this.speed));
                this.target = "emptyA";
            }
            // A finished leg toward B queues the return leg and plays the mesh animation forward.
            // The leg toward A plays it backward.
            if ((this.target == "emptyB" && !(this.i < 1)))
            {
                this.target = "targetA";
                this.AnimatedMesh.animation["MeshAnimation"].speed = 1f;
            }
            if ((this.target == "emptyA" && !(this.i < 1)))
            {
                this.target = "targetB";
                this.restarted = false;
                this.AnimatedMesh.animation["MeshAnimation"].speed = -1f;
            }
        }
        // restarted keeps repeated frames at zero health from starting more than one Reset.
        if ((this.Restartable && Player.CurHealth() <= 0 && !this.restarted))
        {
            this.restarted = true;
            this.StartCoroutine_Auto(this.Reset());
        }
    }

    public virtual IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        this.i = 0;
        // i advances by deltaTime divided by time each frame, reaching 1 after roughly time
        // seconds.
        float rate = 1 / time;
        while (!(this.i >= 1f) && this.launched)
        {
            i += Time.deltaTime * rate;
            // Smoothstep easing, i²(3−2i): i=0.25 maps to about 0.156 and i=0.5 maps to 0.5, so
            // the platform starts and stops gently.
            thisTransform.position = Vector3.Lerp(startPos, endPos, this.i * this.i * (3 - 2 * this.i));
            yield return null;
        }
    }

    public virtual IEnumerator Reset()
    {
        yield return new WaitForSeconds(2);
        // Clearing launched stops any running MoveObject loop. Start then snaps the platform to
        // targetA and zeroes the animation speed, and it stays still until launched is set true
        // again.
        this.launched = false;
        this.Start();
        this.restarted = false;
        this.target = "targetB";
    }

    public virtual void OnDrawGizmos()
    {
        Gizmos.color = new Color(1f, 0f, 0f, 0.5f);
        Gizmos.DrawCube(this.targetA.transform.position, new Vector3(3.5f, 1f, 1f));
        Gizmos.color = new Color(0f, 1f, 0f, 0.5f);
        Gizmos.DrawCube(this.targetB.transform.position, new Vector3(3.5f, 1f, 1f));
        Gizmos.color = new Color(1f, 1f, 0f, 1f);
        Gizmos.DrawLine(this.targetA.transform.position, this.targetB.transform.position);
    }
}
