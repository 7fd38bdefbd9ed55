/*
 * Drives the Animator's Speed parameter: 1 while a movement key is held, the player is not
 * sleeping and no dog dialogue panel is showing, otherwise 0.
 */
using UnityEngine;

public class PlayerAnimation : MonoBehaviour
{
    private Animator animator;
    private FatigueManager sleep;

    DogDeathInteraction conversation;
    bool isInDialogue;
    bool hasConversation;
   


    void Start()
    {
        // The dog dialogue check is active only when a Dog-tagged object exists at Start;
        // otherwise isInDialogue stays false.
        if(GameObject.FindGameObjectWithTag("Dog"))
        {
            conversation = GameObject.FindGameObjectWithTag("Dog").GetComponent<DogDeathInteraction>();
            hasConversation = true;
        }
        animator = GetComponent<Animator>();
        // Requires a GameController-tagged object carrying FatigueManager; its isSleeping flag
        // suppresses the walk animation.
        sleep = GameObject.FindGameObjectWithTag("GameController").GetComponent<FatigueManager>();
        
    }
    void Update()
    {
        if (hasConversation)
        {
            // Dialogue counts as open exactly while the dog's panel image is enabled, read fresh
            // every frame.
            isInDialogue = conversation.panelImage.enabled;
        }
        
        if (!isInDialogue)
        {
            // Any one of these eight keys counts, the same keys PlayerControl moves on.
            if ((Input.GetKey("up") || Input.GetKey("down") || Input.GetKey("left") || Input.GetKey("right") || Input.GetKey("a") ||
                     Input.GetKey("w") || Input.GetKey("d") || Input.GetKey("s")) && !sleep.isSleeping)
            {
                animator.SetFloat("Speed", 1);
            }
            else
            {
                animator.SetFloat("Speed", 0);
            }
        }
        else
        {
            animator.SetFloat("Speed", 0);
        }
    }
}
