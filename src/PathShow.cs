/*
 * Draws editor gizmo lines that join each child transform to the next one, in hierarchy order.
 */
using UnityEngine;

public class PathShow : MonoBehaviour
{
    public Transform[] AllPaths;
    public Color Cgizmoz;
    void OnDrawGizmos()
    {
        AllPaths = GetComponentsInChildren<Transform>();

        for (int i = 0; i < AllPaths.Length; i++)
        {

            // Index 0 is this object itself, so starting at 2 skips the line from the root to the
            // first child.
            if (i > 1 && AllPaths[i] != transform)
            {
                Gizmos.DrawLine(AllPaths[i - 1].position, AllPaths[i].position);
            }
        }
    }
}
