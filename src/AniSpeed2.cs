/*
 * Animator speed follows taps: Fire1 adds 1.2, the up arrow 0.3, and a per-frame decay of 0.023
 * stops once speed is 0.01 or less. One Fire1 tap therefore runs out after about 52 frames.
 * Reaching normalizedTime 1 on layer 0 loads build scene 5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AniSpeed2 : MonoBehaviour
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
            SceneManager.LoadScene(5);
        }

    }
}
