/*
 * Sets the Animator speed each frame to the height gained since Start divided by speedScale; 10
 * units up with the default 5 gives speed 2.
 */
using UnityEngine;

public class EyeSpeed : MonoBehaviour
{
    private Animator anim;
    private Animator animator;
    public float startY = 0.0f;
    public float aspeed = 0.0f;
    public int speedScale = +5;
    // Start is called before the first frame update
    void Start()
    {
        startY = transform.position.y;
        animator = GetComponent<Animator>();
        anim = GetComponent<Animator>();
    }
    void Update()
    {
        aspeed = (transform.position.y - startY) / speedScale;
        anim.speed = aspeed;
    }
}
