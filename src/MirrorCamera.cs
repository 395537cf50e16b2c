/*
 * Flips the attached camera's image horizontally once at start by negating the X column of its
 * projection matrix.
 */
using UnityEngine;

public class MirrorCamera : MonoBehaviour
{
    void Start()
    {
        MirrorFlipCamera(gameObject.GetComponent<Camera>());
    }

    private void MirrorFlipCamera(Camera camera)
    {
        var m = camera.projectionMatrix;
        m *= Matrix4x4.Scale(new Vector3(-1, 1, 1));
        camera.projectionMatrix = m;
    }
    // Update is called once per frame
    void Update()
    {

    }
}
