using UnityEngine;
/**
 * CraftingStationType.cs
 * Enum to store different types of crafting stations.
 */
public enum CraftingStationType {
    /**
     * Anvil crafting station.
     */
    Anvil,
    /**
     * Smelter crafting station.
     */
    Smelter,
    /**
     * Pot crafting station.
     */
    Pot,
    /**
     * Cauldron crafting station.
     */
    Cauldron,
    /**
     * Oven crafting station.
     */
    Oven,
    /**
     * Loom crafting station.
     */
    Loom,
    /**
     * Sewing crafting station.
     */
    Sewing,
    /**
     * Tannery crafting station.
     */
    Tannery,
    /**
     * Masonry crafting station.
     */
    Masonry,
    /**
     * Alchemy crafting station.
     */
    Alchemy,
    /// <summary>
    /// Desk sits between Alchemy and Sawmill, so its value is 10, Sawmill is 11 and None is 12.
    /// Anything storing these as numbers depends on this order.
    /// </summary>
    Desk,
    /**
     * Sawmill crafting station.
     */
    Sawmill,
    /**
     * Default station, not a crafting station.
     */
    None
}
