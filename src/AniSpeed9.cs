/*
 * Fire1 and up-arrow presses add 1.2 and 0.3 to the speed written to the Animator each frame, less
 * a 0.023 decay while it is above 0.01. With normalizedTime at 1 or more on layer 0, build scene
 * 19 loads; the check repeats every frame until then.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class AniSpeed9 : MonoBehaviour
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
            SceneManager.LoadScene(19);
        }

    }
}
