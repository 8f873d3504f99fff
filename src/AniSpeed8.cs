/*
 * Speed starts at 0, grows with Fire1 (1.2) and up-arrow (0.3) presses, and shrinks by 0.023 each
 * frame it is above 0.01. Because the decay counts frames, higher frame rates slow the animation
 * faster. Ending layer 0's current state once loads build scene 17.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class AniSpeed8 : MonoBehaviour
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
            SceneManager.LoadScene(17);
        }

    }
}
