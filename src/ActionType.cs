using UnityEngine;
/**
 * ActionType.cs
 * Enum to store the type of an action.
 */
public enum ActionType {
    /**
     * Ability Action.
     */
    Ability,
    /**
     * Item are stored in hotbar.
     */
    Item,
    /**
     * Default action type.
     */
    None
}
