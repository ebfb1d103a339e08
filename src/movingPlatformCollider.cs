using System;
using UnityEngine;

[Serializable]
public class movingPlatformCollider : MonoBehaviour
{
    /// <summary>
    /// Parents the player to the platform while they stand in the trigger, so they ride along. A
    /// hit on any obstacle, or any non-player collider, is unparented instead.
    /// </summary>
    public virtual void OnTriggerStay(Collider other)
    {
        if ((other.gameObject.tag == "Player" && !obstacle.hitObstacle))
        {
            other.transform.parent = this.gameObject.transform;
        }
        else
        {
            other.transform.parent = null;
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            other.transform.parent = null;
        }
    }
}
