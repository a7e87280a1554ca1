/*
 * Converts an angle in degrees into one of eight grid directions. Each direction covers a
 * 45-degree sector centred on a multiple of 45, with the diagonals held in static fields.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>把摇杆角度划分为八个方向</summary>
public static class MoveStickExtend_
{
    /// <summary>
    /// Each sector's upper bound is inclusive, so 67.5 returns rightUp and 67.6 returns up.
    /// </summary>
    public static Vector2Int AngleSpliter(this float angle)
    {
        // The right sector wraps around 0. Negative angles such as -90 also land here.
        if (angle <= 22.5f || angle > 337.5f)
        {
            return Vector2Int.right;
        }
        else if (angle > 22.5f && angle <= 67.5f)
        {
            return rightUp;
        }
        else if (angle > 67.5f && angle <= 112.5f)
        {
            return Vector2Int.up;
        }
        else if (angle > 112.5f && angle <= 157.5f)
        {
            return leftUp;
        }
        else if (angle > 157.5f && angle <= 202.5f)
        {
            return Vector2Int.left;
        }
        else if (angle > 202.5f && angle <= 247.5f)
        {
            return leftDown;
        }
        else if (angle > 247.5f && angle <= 292.5f)
        {
            return Vector2Int.down;
        }
        else
        {
            // Covers the range above 292.5 up to 337.5. NaN also ends here, because every
            // comparison above is false for it.
            return rightDown;
        }
    }
    /// <summary>
    /// Diagonals are not normalized, so their length is √2.
    /// </summary>
    private static Vector2Int rightUp = new Vector2Int(1, 1);
    private static Vector2Int leftUp = new Vector2Int(-1, 1);
    private static Vector2Int leftDown = new Vector2Int(-1, -1);
    private static Vector2Int rightDown = new Vector2Int(1, -1);
}
