/*
 * Names eight anchor positions: four corners and four sides.
 */
using UnityEngine;

public enum AnchorPoint {
    TopLeft,
    TopRight,
    BottomLeft,
    BottomRight,
    Top,
    Bottom,
    Left,
    Right
}
