/*
 * Turns the direction this object faces into a dwell-to-select pointer over tagged scene objects.
 * Each frame Update casts a ray forward and keeps iSelectCount running while the same tag stays
 * under it. Once that count passes ShootWait on a listed building, Update flags the building in
 * bBuilding, hides one Btn entry, has the Board's UpdateBoard mark it and adds to FoundNo. When
 * FoundNo reaches the number of Btn entries, Door is shown. Found flags carry between scenes
 * through PlayerPrefs: Start reloads them, and dwelling on the DOOR1 tag saves them before loading
 * build scene 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Collector : MonoBehaviour
{
    /// <summary>
    /// Counts selections made since this scene's Start, which sets it to 0. Buildings restored from
    /// PlayerPrefs are already flagged, so their cases cannot select them and they add nothing
    /// here.
    /// </summary>
    public int FoundNo = 0;
    /// <summary>
    /// Aim must carry a SpriteRenderer: Start fetches it once and Update swaps its sprite whenever
    /// the ray hits nothing or rests on a listed tag.
    /// </summary>
    public GameObject Aim;
    private SpriteRenderer AimSpriteR;
    /// <summary>
    /// Tag under the ray at the last hit. It starts null and a hit object's tag is always a string,
    /// so the very first hit resets iSelectCount.
    /// </summary>
    private string AimTag;
    /// <summary>
    /// Needs at least two entries: index 0 shows while the ray hits nothing, and index 1 shows
    /// while it rests on any listed tag.
    /// </summary>
    public Sprite[] AimSprites;
    /// <summary>
    /// Its length becomes TotalSearch, the number of selections that opens Door. Cases index it
    /// directly with slots 0 to 5. Null entries are skipped, but a slot past the end is not, so Btn
    /// must reach the highest slot of any case that selects.
    /// </summary>
    public GameObject[] Btn;
    /// <summary>
    /// Frames spent on the current target since the last selection or change of target.
    /// </summary>
    public int iSelectCount = 0;
    /// <summary>
    /// Dwell threshold counted in frames, not seconds, so the time to select depends on frame rate;
    /// at 60 frames per second the default 100 means about 1.7 seconds of steady aim.
    /// </summary>
    public int ShootWait = 100;
    public int ViewNo = 1;
    /// <summary>
    /// This script only activates it, once FoundNo reaches TotalSearch, and sets it active again on
    /// every later frame.
    /// </summary>
    public GameObject Door;
    /// <summary>
    /// Public, but Start overwrites it with Btn.Length, so any value set before Start is replaced.
    /// </summary>
    public int TotalSearch;

    /// <summary>
    /// One found flag per building, indexed by casting eBuildingName members to int. Its length
    /// must exceed the largest such index. The same indexes name the PlayerPrefs keys and the
    /// markers passed to the board.
    /// </summary>
    public bool[] bBuilding;

    /// <summary>
    /// Must carry an UpdateBoard component: every selection and every restored flag calls its
    /// SetMarker with the building index.
    /// </summary>
    public GameObject Board;
    // Start is called before the first frame update
    void Start()
    {
        
        // With four Btn entries the door opens after four selections; with none, TotalSearch is 0
        // and the door shows on the first frame.
        TotalSearch = Btn.Length;
        FoundNo = 0;
        // DisableBuildings and then RefreshMarkers leave the flags exactly as saved, with keys
        // never written reading as 0 and so as false.
        DisableBuildings();
        // Restored buildings get their board marker, but their Btn entries stay active and they
        // are not counted in FoundNo.
        RefreshMarkers();
        iSelectCount = 0;
        // Fetched after the restore, but still before any Update, which is the only code that uses
        // AimSpriteR.
        AimSpriteR = Aim.gameObject.GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // 1 << 8 is 256, the bit for layer 8; the next line inverts it into a mask of every other
        // layer, so objects on layer 8 never stop the ray.
        int layerMask = 1 << 8;
        layerMask = ~layerMask;
        RaycastHit hit;


        // Casts from this object's position along its local forward axis converted to world space,
        // with no distance limit, and reports the nearest collider on any layer but 8; objects
        // without a collider are never found.
        if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, Mathf.Infinity, layerMask))
        {
            // Debug rays appear only in the Scene view: the yellow one stops at the hit, and the
            // white one in the miss branch runs 1000 units.
            Debug.DrawRay(transform.position, transform.TransformDirection(Vector3.forward) * hit.distance, Color.yellow);
            Debug.Log(hit.transform.gameObject.tag);
            // The dwell starts again when the ray moves to an object with another tag.
            if (hit.transform.gameObject.tag != AimTag)
            {
                iSelectCount = 0;
                AimTag = hit.transform.gameObject.tag;
            }

            // A string switch compares ordinally, so a tag must match a case label character for
            // character to be handled. hit.transform belongs to the Rigidbody when the collider
            // has one, so the tag read may be that body's tag.
            switch (hit.transform.gameObject.tag)
            {
                // Every building case follows one pattern. It shows the on-target sprite and
                // counts a frame. After more than ShootWait frames it hides its Btn slot, flags
                // the building, marks the board and adds one to FoundNo. With ShootWait 100 the
                // count climbs 0..101, so the selection happens on the 102nd counted frame.
                // A building already found is not selected again.
                case "行政樓":
                    // This case and the next three use Btn slots 0 to 3 in order.
                    AimSpriteR.sprite = AimSprites[1];
                    // Once the building is flagged this test stays false, so the else branch keeps
                    // counting for as long as the ray stays on it.
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.Rush])
                    {
                        if (Btn[0] != null)
                        {
                            Btn[0].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.Rush] = true;
                        // GetComponent runs again on each selection; if Board has no UpdateBoard
                        // it returns null and the SetMarker call fails with a
                        // NullReferenceException.
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.Rush);
                        // The tag has not changed, so counting restarts from 0 on the next frame,
                        // but the flag just set stops a repeat selection.
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                // Uses Btn slot 1, which later cases also hide.
                case "校醫院":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.Hospital])
                    {
                        if (Btn[1] != null)
                        {
                            Btn[1].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.Hospital] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.Hospital);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                case "成教樓":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.CC])
                    {
                        if (Btn[2] != null)
                        {
                            Btn[2].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.CC] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.CC);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                // Last of the first run of slots; Btn[3] is also hidden by the HA and SP10 cases.
                case "教一樓":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.A1])
                    {
                        if (Btn[3] != null)
                        {
                            Btn[3].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.A1] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.A1);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                // Slot numbering starts again at 0 here: the cases flagging A, B and A2 use slots
                // 0, 1 and 2, the same entries the first cases hide.
                case "A座":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.A])
                    {
                        if (Btn[0] != null)
                        {
                            Btn[0].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.A] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.A);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                case "B座":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.B])
                    {
                        if (Btn[1] != null)
                        {
                            Btn[1].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.B] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.B);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                case "教二樓":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.A2])
                    {
                        if (Btn[2] != null)
                        {
                            Btn[2].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.A2] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.A2);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;
                // Slots restart at 0: the cases flagging C, E, F, HA and Lib take slots 0 to 4, so
                // the Lib case needs at least five Btn entries to select.
                case "C座":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.C])
                    {
                        if (Btn[0] != null)
                        {
                            Btn[0].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.C] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.C);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;
                case "E座":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.E])
                    {
                        if (Btn[1] != null)
                        {
                            Btn[1].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.E] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.E);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;
                case "F座":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.F])
                    {
                        if (Btn[2] != null)
                        {
                            Btn[2].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.F] = true;
                        // An extra log of the index passed to SetMarker; only this case writes it.
                        Debug.Log("SetMaker:" + (int)eBuildingName.F);
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.F);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                case "禮堂":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.HA])
                    {
                        if (Btn[3] != null)
                        {
                            Btn[3].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.HA] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.HA);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                // Btn[4] is shared with only the SP11 case.
                case "圖書館":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.Lib])
                    {
                        if (Btn[4] != null)
                        {
                            Btn[4].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.Lib] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.Lib);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                // Slots restart at 0: A3, A4 and SP3 take slots 0 to 2.
                case "教三樓":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.A3])
                    {
                        if (Btn[0] != null)
                        {
                            Btn[0].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.A3] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.A3);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                case "教四樓":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.A4])
                    {
                        if (Btn[1] != null)
                        {
                            Btn[1].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.A4] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.A4);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                case "學生公寓3號樓":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.SP3])
                    {
                        if (Btn[2] != null)
                        {
                            Btn[2].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.SP3] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.SP3);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                // PS and SP4 take slots 0 and 1.
                case "研究生公寓":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.PS])
                    {
                        if (Btn[0] != null)
                        {
                            Btn[0].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.PS] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.PS);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                case "學生公寓4號樓":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.SP4])
                    {
                        if (Btn[1] != null)
                        {
                            Btn[1].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.SP4] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.SP4);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                // EEE and StudentK3 take slots 0 and 1.
                case "電氣與電子工程學院":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.EEE])
                    {
                        if (Btn[0] != null)
                        {
                            Btn[0].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.EEE] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.EEE);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                case "第三學生食堂":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.StudentK3])
                    {
                        if (Btn[1] != null)
                        {
                            Btn[1].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.StudentK3] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.StudentK3);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                // Tennis through SP12 take slots 0 to 5, the longest run of slots in the switch.
                case "網球場":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.Tennis])
                    {
                        if (Btn[0] != null)
                        {
                            Btn[0].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.Tennis] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.Tennis);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                case "籃球場":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.Basket])
                    {
                        if (Btn[1] != null)
                        {
                            Btn[1].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.Basket] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.Basket);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                case "學生公寓9號樓":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.SP9])
                    {
                        if (Btn[2] != null)
                        {
                            Btn[2].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.SP9] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.SP9);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                case "學生公寓10號樓":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.SP10])
                    {
                        if (Btn[3] != null)
                        {
                            Btn[3].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.SP10] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.SP10);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                case "學生公寓11號樓":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.SP11])
                    {
                        if (Btn[4] != null)
                        {
                            Btn[4].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.SP11] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.SP11);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                // The only case that reads Btn[5], so selecting here needs six Btn entries.
                case "學生公寓12號樓":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.SP12])
                    {
                        if (Btn[5] != null)
                        {
                            Btn[5].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.SP12] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.SP12);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                // FootBall and A5 take slots 0 and 1.
                case "足球場":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.FootBall])
                    {
                        if (Btn[0] != null)
                        {
                            Btn[0].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.FootBall] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.FootBall);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                case "教五樓":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.A5])
                    {
                        if (Btn[1] != null)
                        {
                            Btn[1].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.A5] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.A5);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                // SSA and SP14 take slots 0 and 1.
                case "學教工宿舍":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.SSA])
                    {
                        if (Btn[0] != null)
                        {
                            Btn[0].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.SSA] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.SSA);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                case "學生公寓14號樓":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.SP14])
                    {
                        if (Btn[1] != null)
                        {
                            Btn[1].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.SP14] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.SP14);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                // StudtenK1, SP1 and SP2 take slots 0 to 2.
                case "第一學生食堂":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.StudtenK1])
                    {
                        if (Btn[0] != null)
                        {
                            Btn[0].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.StudtenK1] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.StudtenK1);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                // This label starts the same way as the numbered apartment tags, but the switch
                // matches whole strings, so only an exact tag reaches this case.
                case "學生公寓":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.SP1])
                    {
                        if (Btn[1] != null)
                        {
                            Btn[1].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.SP1] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.SP1);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                case "學生公寓2號樓":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait && !bBuilding[(int)eBuildingName.SP2])
                    {
                        if (Btn[2] != null)
                        {
                            Btn[2].gameObject.SetActive(false);
                        }
                        bBuilding[(int)eBuildingName.SP2] = true;
                        Board.gameObject.GetComponent<UpdateBoard>().SetMarker((int)eBuildingName.SP2);
                        iSelectCount = 0;
                        FoundNo = FoundNo + 1;
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                // Unlike the building cases, this one checks no flag and resets nothing: after
                // more than ShootWait frames on the tag it saves every flag and then loads build
                // scene 1.
                case "DOOR1":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait)
                    {
                        // Must run before LoadScene so that a Collector's Start in a later scene
                        // reads these flags back through RefreshMarkers.
                        BackupMarkers();

                        // The load takes effect after this frame, so the rest of this Update,
                        // including the door check, still runs.
                        SceneManager.LoadScene(1);
                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;
                // Uses the same dwell and then calls Application.Quit, which the Unity editor
                // ignores, so this case ends only a built player.
                case "主選單":
                    AimSpriteR.sprite = AimSprites[1];
                    if (iSelectCount > ShootWait)
                    {
                        
                        Application.Quit();

                    }
                    else
                    {
                        iSelectCount = iSelectCount + 1;
                    }
                    break;

                // Unlisted tags leave the aim sprite unchanged and count no frame.
                default:
                    break;
            }

        }
        else
        {
            // A miss switches the aim back to AimSprites[0] but keeps iSelectCount and AimTag. If
            // the ray returns to the same tag, the dwell resumes rather than restarts.
            Debug.DrawRay(transform.position, transform.TransformDirection(Vector3.forward) * 1000, Color.white);
            AimSpriteR.sprite = AimSprites[0];
        }
        // Checked every frame, hit or miss. With four Btn entries the fourth selection in this
        // scene opens the door, and later frames only set it active again.
        if (FoundNo >= TotalSearch)
        {
            Door.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Sets every entry of bBuilding to false in place; the array keeps its length.
    /// </summary>
    void DisableBuildings()
    {
        for (int i = 0; i < bBuilding.Length; i++)
        {
            bBuilding[i] = false;
        }
    }
    /// <summary>
    /// Writes one PlayerPrefs int per flag under keys "B0", "B1" and so on, 1 for found and 0
    /// otherwise. Every key up to the array length is rewritten, so no earlier saved value survives
    /// a call.
    /// </summary>
    void BackupMarkers()
    {
        for (int i = 0; i < bBuilding.Length; i++)
        {
            if (bBuilding[i] == true)
            {
                PlayerPrefs.SetInt("B" + i.ToString(), 1);
            }
            else
            {
                PlayerPrefs.SetInt("B" + i.ToString(), 0);
            }
        }
    }
    /// <summary>
    /// Reads the same keys back. GetInt returns 0 for a key never written, so a first run starts
    /// with every flag false and no markers. Flags saved as 1 are set and marked on the board.
    /// </summary>
    void RefreshMarkers()
    {
        for (int i = 0; i < bBuilding.Length; i++)
        {
            if (PlayerPrefs.GetInt("B" + i.ToString()) == 1)
            {
                bBuilding[i] = true;
                Board.gameObject.GetComponent<UpdateBoard>().SetMarker(i);
            }
            else
            {
                bBuilding[i] = false;
            }
        }
    }
}
