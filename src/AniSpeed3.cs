/*
 * Speed follows input, and Fire1 wins over the up arrow in a frame where both are pressed, so only
 * 1.2 is added then. Speed decays by 0.023 per frame, not per second. The end of one pass of layer
 * 0's current state loads build scene 7.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AniSpeed3 : MonoBehaviour
{
    private Animator anim;
    private Animator animator;
    private float aspeed = 0.0f;
    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
        anim = GetComponent<Animator>();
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
            SceneManager.LoadScene(7);
        }

    }
}
