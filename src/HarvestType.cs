using UnityEngine;
/**
 * HarvestType.cs
 * Enum to store harvest types.
 */
public enum HarvestType {
    /**
     * Use an axe.
     */
    Axe,
    /**
     * Use a pick.
     */
    Pickaxe,
    /**
     * Don't use either.
     */
    None
}
