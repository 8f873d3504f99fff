/*
 * Lets the player drive this object's Animator by tapping: a Fire1 press adds 1.2 to the speed and
 * an up-arrow press adds 0.3. Each frame above 0.01 takes 0.023 away. When layer 0's current state
 * completes one pass, build scene 0 loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class AniSpeed10 : MonoBehaviour
{
    private Animator anim;
    private Animator animator;
    private float aspeed = 0.0f;
    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
        anim = GetComponent<Animator>();
        // Holds the animation still until input raises aspeed.
        anim.speed = aspeed;

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Fire1"))
        {
            aspeed = aspeed + 1.2f;


        }
        else if (Input.GetKeyDown("up"))
        {
            aspeed = aspeed + 0.3f;
        }
        if (aspeed > 0.01f)
        {
            aspeed = aspeed - 0.023f;

        }
        anim.speed = aspeed;
        Debug.Log(aspeed.ToString());

        if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f)
        {
            
            SceneManager.LoadScene(0);
        }

    }
}
