/*
 * Fire1 taps add 1.2 and up-arrow taps add 0.3 to a speed that is written to the Animator every
 * frame after a 0.023 decay. anim and animator both hold this object's Animator. Once layer 0's
 * state reaches normalizedTime 1, build scene 9 loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class AniSpeed4 : MonoBehaviour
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

            
            SceneManager.LoadScene(9);
        }

    }
}
