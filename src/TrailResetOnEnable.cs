/*
 * Turns the sibling TrailRenderer on with this component and off with it.
 */
using UnityEngine;

[RequireComponent(typeof(TrailRenderer))]
public class TrailResetOnEnable : MonoBehaviour
{
    private TrailRenderer trailRender;
    void Awake()
    {
        trailRender = this.GetComponent<TrailRenderer>();
    }

    void OnEnable()
    {
        if (trailRender != null)
        {
            trailRender.enabled = true;
        }
    }

    void OnDisable()
    {
		if (trailRender != null)
        {
            // Clearing drops the old trail points, so re-enabling does not draw a streak from the
            // earlier position.
            trailRender.Clear();
            trailRender.enabled = false;
        }
    }

}
