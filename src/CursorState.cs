using UnityEngine;
/**
 * CursorState.cs
 * Enum to store different cursor states
 */
public enum CursorState {
    /**
     * Cast Cursor.
     */
    Cast,
    /**
     * Cast Cursor in error iteration.
     */
    Cast_Error,
    /**
     * Speak Cursor.
     */
    Speak,
    /**
     * Speak Cursor in error iteration.
     */
    Speak_Error,
    /**
     * Attack Cursor.
     */
    Attack,
    /**
     * Attack Cursor in error iteration.
     */
    Attack_Error,
    /**
     * Loot Cursor.
     */
    Loot,
    /**
     * Loot Cursor in error iteration.
     */
    Loot_Error,
    /**
     * Default Cursor.
     */
    Default
}
