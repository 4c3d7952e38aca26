using UnityEngine;
/**
 * DialogueType.cs
 * Enum to store different Npc Dialogue types.
 */
public enum DialogueType {
    /**
     * Standard Npc Chat.
     */
    Chat,
    /**
     * Npc has options to select.
     */
    Options,
    /**
     * Quest Offer is an new quest.
     */
    QuestOffer,
    /**
     * Quest Progress is an existing quest in progress.
     */
    QuestProgress,
    /**
     * Quest Conclusion is an existing quest ready to turn back in.
     */
    QuestConclusion
}
