/*
 * Makes the animation advance as the player keeps tapping: Fire1 adds 1.2, up adds 0.3, and a
 * decay of 0.023 per frame brings the speed back near zero. When normalizedTime on layer 0 reaches
 * 1, build scene 13 is loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AniSpeed6 : MonoBehaviour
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
            SceneManager.LoadScene(13);
        }
    }
}
