/*
 * Base for NPCs that talk through a shared dialogue panel. Each Interact shows the next line of
 * conversationStrings and stops the player. The press after the last line hides the panel,
 * restores moveSpeed to 1 and calls Act, which subclasses override.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class ConversationNpc : Interactable
{
    public string[] conversationStrings;
    public int linesRead;
    public Image panelImage;

    Text dialogueText;
    public PlayerControl playerScript;

    void Start()
    {
        playerScript = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerControl>();

        GameObject dialogue = GameObject.FindWithTag("Dialogue");
        dialogueText = dialogue.GetComponentInChildren<Text>();
        panelImage = dialogue.GetComponent<Image>();
    }

    public override void Interact()
    {
        //Conversation logic: If we have more dialogue exit to further logic and stop with the line reading
        if (linesRead < conversationStrings.Length)
        {
            playerScript.moveSpeed = 0f;
            panelImage.enabled = true;
            dialogueText.text = conversationStrings[linesRead];
            linesRead++;
        }
        else
        {
            panelImage.enabled = false;
            dialogueText.text = string.Empty;
            playerScript.moveSpeed = 1f;
            Act();
        }
    }

    public virtual void Act()
    {

    }
}
