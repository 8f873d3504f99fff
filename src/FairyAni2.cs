/*
 * Plays a timed legacy Animation sequence once. Start hides TriggerObject1 and TriggerObject2, and
 * the first Update starts AniPlay. AniPlay crossfades to "fly forward" after 12 seconds and shows
 * TriggerObject1, then after 8 more seconds returns to "fly inplace" and shows TriggerObject2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FairyAni2 : MonoBehaviour
{
    Animation ani;
    public GameObject TriggerObject1;
    public GameObject TriggerObject2;
    public GameObject TriggerObject3;
    public GameObject TriggerObject4;
    private bool aniStarted = false;
    // Start is called before the first frame update
    void Start()
    {
        TriggerObject1.gameObject.SetActive(false);
        TriggerObject2.gameObject.SetActive(false);
        ani = GetComponent<Animation>();
        Debug.Log(ani.ToString());
    }

    // Update is called once per frame
    void Update()
    {
        // The flag lets the coroutine start on the first frame only.
        if (!aniStarted)
        {
            aniStarted = true;
            StartCoroutine(AniPlay());
        }
    }

    private IEnumerator AniPlay()
    {
        ani.CrossFade("fly inplace");
        yield return new WaitForSeconds(12);
        ani.CrossFade("fly forward");
        TriggerObject1.gameObject.SetActive(true);
        yield return new WaitForSeconds(8);
        ani.CrossFade("fly inplace");
        TriggerObject2.gameObject.SetActive(true);
        yield return new WaitForSeconds(5);
    }

    public void ActiveObject1()
    {
        TriggerObject1.gameObject.SetActive(true);
    }
}
