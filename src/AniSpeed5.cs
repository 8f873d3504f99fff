/*
 * Each tap raises the Animator speed, Fire1 by 1.2 and the up arrow by 0.3, and each frame lowers
 * it by 0.023 while it is above 0.01. The value is logged every frame. Finishing one pass of layer
 * 0's current state loads build scene 11.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class AniSpeed5 : MonoBehaviour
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
            SceneManager.LoadScene(11);
        }

    }
}
