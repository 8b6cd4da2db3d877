/*
 * Keeps a target copy of the player's block shape (rotator plus rigid) and a scratch "phony" copy
 * used to test rotations without touching the target. UpdateRotator mirrors the player's rotation,
 * block count and block positions into both copies and refreshes their shape lists. RotateTarget
 * turns the target by the next scripted rotation in level mode, or by a random rotation that
 * changes its shape in other modes. It then finds which unique rotation takes the player's pose to
 * the new target and turns that index into a perfect move count, credited to MovesManager on the
 * following call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class TargetRotation : MonoBehaviour
{
    [Header("General")]
    public GameManager gameManager;
    public MovesManager movesManager;
    [Header("Player")]
    public Transform playerRotator;
    [Header("Target")]
    public Transform rotator;
    public Transform rigid;
    public Transform phonyRotator;
    public Transform phonyRigid;
    public GameObject rotatorPrefab;
    public GameObject rigidPrefab;
    public GameObject phonyRotatorPrefab;
    public GameObject phonyRigidPrefab;
    /// <summary>
    /// Both arrays are read from BlockManager in Start.
    /// </summary>
    private List<LevelSettings> levelSettings;
    private Vector3[] uniqueRotations;
    [Header("UI")]
    public TextMeshProUGUI solutionsText;
    public Text perfectMoveText;
    private Vector3 randomRotation;
    /// <summary>
    /// targetList holds the target's current shape; newList is refilled for each phony trial.
    /// </summary>
    private List<Vector3> targetList;
    private List<Vector3> newList;
    private int indexLevelRotation;
    /// <summary>
    /// Move count for the current target, credited when the next target is generated; 0 before the
    /// first one.
    /// </summary>
    private int perfectMoves;

    void Start()
    {
        indexLevelRotation = 0;
        
        targetList = new List<Vector3>();
        newList = new List<Vector3>();

        levelSettings = BlockManager.instance.GetLevelSettings();
        uniqueRotations = BlockManager.instance.GetUniqueRotations();

        Utility.UpdateScale(transform);
    }
    void Update()
    {
        // Pressing R generates a new target directly.
        if (Input.GetKeyDown(KeyCode.R))
        {
            RotateTarget();
        }
    }
    /// <summary>
    /// UpdateCount must run before UpdatePosition, because UpdatePosition indexes target children
    /// by the source's count.
    /// </summary>
    public void UpdateRotator()
    {
        Utility.UpdateScale(transform);
        rotator.rotation = playerRotator.rotation;
        phonyRotator.rotation = playerRotator.rotation;
        UpdateCount(playerRotator, rotator, rotatorPrefab);
        UpdateCount(rotator, rigid, rigidPrefab);
        UpdateCount(rotator, phonyRotator, phonyRotatorPrefab);
        UpdateCount(rotator, phonyRigid, phonyRigidPrefab);
        UpdatePosition(playerRotator, rotator);
        UpdatePosition(rotator, rigid);
        UpdatePosition(rotator, phonyRotator);
        UpdatePosition(rotator, phonyRigid);
        Utility.UpdateList(targetList, rotator, rigid);
        Utility.UpdateList(newList, phonyRotator, phonyRigid);
        
    }
    /// <summary>
    /// Adds prefab copies or removes trailing children until the counts match; e.g. source 5 and
    /// target 3 adds 2. Destroy takes effect at the end of the frame, so removed children still
    /// count until then.
    /// </summary>
    private void UpdateCount(Transform source, Transform target, GameObject prefab)
    {
        if (target.childCount < source.childCount)
        {
            for (int i = target.childCount; i < source.childCount; i++)
            {
                Instantiate(prefab, target);
            }
        }
        else if (target.childCount > source.childCount)
        {
            for (int i = source.childCount; i < target.childCount; i++)
            {
                Destroy(target.GetChild(i).gameObject);
            }
        }
    }
    /// <summary>
    /// Copies local positions pairwise by child index; the target needs at least as many children
    /// as the source, and extra target children keep their positions.
    /// </summary>
    private void UpdatePosition(Transform source, Transform target)
    {
        Transform[] targetBlocks = new Transform[target.childCount];
        for (int i = 0; i < targetBlocks.Length; i++)
        {
            targetBlocks[i] = target.GetChild(i);
        }
        Transform[] sourceBlocks = new Transform[source.childCount];
        for (int i = 0; i < sourceBlocks.Length; i++)
        {
            sourceBlocks[i] = source.GetChild(i);
        }
        for (int i = 0; i < sourceBlocks.Length; i++)
        {
            targetBlocks[i].localPosition = sourceBlocks[i].localPosition;
        }
    }
    public void RotateTarget()
    {
        // Credits the previous target's count before a new one is computed; the first call credits
        // 0.
        movesManager.IncreasePerfectMoves(perfectMoves);

        Vector3 axis = Vector3.zero;
        string mode = LevelManager.instance.GetMode();
        if(mode == "Level")
        {
            int level = LevelManager.instance.GetLevel();
            // Once every scripted rotation has been used the level completes and no new target is
            // made; the moves were already credited above.
            if(indexLevelRotation == levelSettings[level].rotations.Length)
            {
                gameManager.LevelComplete();
                return;
            }
            axis = uniqueRotations[levelSettings[level].rotations[indexLevelRotation]];
            // Shows the count before incrementing, so the first target of a 5-rotation level reads
            // "0 / 5".
            solutionsText.text = indexLevelRotation + " / " + levelSettings[level].rotations.Length;
            indexLevelRotation++;
        }
        else
        {
            // Turns the phony copy from the target's pose by one random rotation at a time until its
            // shape differs from the current target, so a random target never repeats.
            do{
                randomRotation = uniqueRotations[UnityEngine.Random.Range(0, uniqueRotations.Length)];
                phonyRotator.rotation = rotator.rotation;
                phonyRotator.Rotate(randomRotation, Space.World);
                Utility.UpdateList(newList, phonyRotator, phonyRigid);
            }while(Utility.CompareLists(newList, targetList));
            axis = randomRotation;
        }
        Vector3 previousRotation = rotator.rotation.eulerAngles;
        rotator.Rotate(axis, Space.World);
        Utility.UpdateList(targetList, rotator, rigid);
        // Finds which unique rotation turns the player's current pose into the new target.
        int indexRandomRotation = CalculatePerfectRotationIndex();

        // Maps the index to a move count: 0–3 give 1, 4–13 give 2, 14–21 give 3, anything higher
        // 4; e.g. index 10 gives 2.
        perfectMoves = 4;
        // 1m
        if(indexRandomRotation < 4)
        {
            perfectMoves = 1;
        }
        // 2m
        else if(indexRandomRotation < 14)
        {
            perfectMoves = 2;
        }
        // 3m
        else if(indexRandomRotation < 22)
        {
            perfectMoves = 3;
        }
        // Shows only the first character of the matching perfect-rotation string.
        perfectMoveText.text = BlockManager.instance.GetPerfectRotations()[indexRandomRotation].Substring(0, 1);
    }
    public void UpdateTarget()
    {
    }
    public List<Vector3> GetTargetList()
    {
        return targetList;
    }
    /// <summary>
    /// Tries each unique rotation on the phony copy from the player's pose and returns the first
    /// whose shape matches the target; no match also returns 0, the same as a match at index 0.
    /// Leaves the phony rotator at the last rotation tried.
    /// </summary>
    public int CalculatePerfectRotationIndex()
    {
        int perfectRotationIndex = 0;
        for(int i = 0; i < uniqueRotations.Length; i++)
        {
            phonyRotator.rotation = playerRotator.rotation;
            phonyRotator.Rotate(uniqueRotations[i], Space.World);
            Utility.UpdateList(newList, phonyRotator, phonyRigid);
            if (Utility.CompareLists(newList, targetList))
            {
                perfectRotationIndex = i;
                break;
            }
        }
        return perfectRotationIndex;
    }
    public void ClearBlocks()
    {
        // Walks backwards because DestroyImmediate removes children at once and shifts later
        // indices. Rotator children at the local origin are kept, while all children of the other
        // three are removed.
        for (int i = rotator.childCount - 1; i >= 0; i--)
        {
            Transform child = rotator.GetChild(i);
            if (child.localPosition != Vector3.zero)
            {
                DestroyImmediate(child.gameObject);
            }
        }
        for (int i = rigid.childCount - 1; i >= 0; i--)
        {
            Transform child = rigid.GetChild(i);
            DestroyImmediate(child.gameObject);
        }
        for (int i = phonyRotator.childCount - 1; i >= 0; i--)
        {
            Transform child = phonyRotator.GetChild(i);
            DestroyImmediate(child.gameObject);
        }
        for (int i = phonyRigid.childCount - 1; i >= 0; i--)
        {
            Transform child = phonyRigid.GetChild(i);
            DestroyImmediate(child.gameObject);
        }
    }
}
