/*
 * Builds the player's block shape and the matching target shape, choosing blocks by game mode and
 * adding random blocks during play. Start caches the dimension, block style and level settings, so
 * it must run before CreatePlayer. CreatePlayer places the origin block, then replays a level's
 * stored positions, generates a random non-symmetric level, adds random blocks, or prints
 * generated level code. New blocks pass from CalculateNewPosition to the InstantiateBlock
 * coroutine, which can animate them onto player and target, adds a copy under rigid and chains
 * into ShrinkPlayer, which can widen the grid and clears the game manager's flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class BuildPlayer : MonoBehaviour
{

    [Header("General")]
    public GameManager gameManager;
    public MovesManager movesManager;
    /// <summary>
    /// Filled in Start; level 0 entries are overwritten in place by the random generator so that a
    /// restart can replay them.
    /// </summary>
    private List<LevelSettings> levelSettings;
    [Header("Player")]
    public Transform rotator;
    public Transform rigid;
    public GameObject rigidPlayerPrefab;
    public GameObject blockAddedEffect;
    public RotatePlayer rotatePlayer;
    public AnimationCurve shrinkCurve;
    public int startBlockAmount = 3;
    public float animationSpeed = 1f;
    public float shrinkSpeed = 1f;
    /// <summary>
    /// Selected block style; it supplies the origin and block prefabs, the random rotation flag and
    /// the effect materials.
    /// </summary>
    private BlockData blockData = null;
    [Header("Target")]
    public Transform target;
    public TargetRotation targetRotation;
    /// <summary>
    /// Scratch copy used only by the symmetry test in CreatePlayer, turned to each unique rotation
    /// while the real rotator stays put.
    /// </summary>
    public Transform phonyRotator;
    public Transform phonyRigid;
    public GameObject targetPrefab;
    public Material targetMaterial;
    public Transform targetRotator;
    public Transform targetRigid;

    /// <summary>
    /// Rotator rotation saved by AddRandomBlocks; InstantiateBlock copies it onto targetRotator so
    /// target blocks line up with the player.
    /// </summary>
    private Quaternion rotation;
    /// <summary>
    /// Counts blocks including the origin; each finished InstantiateBlock adds one and
    /// ClearPlayerBlocks resets it to 1.
    /// </summary>
    private int blockAmount = 1;
    /// <summary>
    /// Edge length of the cube grid in cells; CalculateNewPosition keeps each coordinate within
    /// (dimension - 1) / 2 of the origin.
    /// </summary>
    private int dimension;

    private void Start()
    {
        // Starts at 1 because the origin block created in CreatePlayer counts as well.
        blockAmount = 1;
        dimension = LevelManager.instance.GetDimension();
        Utility.UpdateScale(transform);
        blockData = SettingsManager.instance.GetSelectedBlockData();
        levelSettings = BlockManager.instance.GetLevelSettings();
    }

    public void CreatePlayer()
    {
        // The origin sits at local zero under rotator, with its copy at zero under rigid; later
        // checks against Vector3.zero rely on this to skip the origin.
        GameObject playerBlock = Instantiate(blockData.originPrefab, rotator);
        playerBlock.transform.localPosition = Vector3.zero;
        playerBlock = Instantiate(rigidPlayerPrefab, rigid);
        playerBlock.transform.localPosition = Vector3.zero;

        switch (LevelManager.instance.GetMode())
        {
            case "Level":
                int level = 0;
                level = LevelManager.instance.GetLevel();
                // A level past the end of the list, or one with no stored blocks, returns to the
                // menu and skips the final target rotation.
                if (level >= levelSettings.Count || levelSettings[level].blocks.Length == 0)
                {
                    LevelManager.instance.LoadScene("Menu");
                    return;
                }
                else if (level == 0)
                {
                    // On restart, level 0 replays the blocks stored by the previous random
                    // generation instead of making a new shape.
                    if (LevelManager.instance.IsRestart())
                    {
                        dimension = levelSettings[level].dimension;
                        for (int i = 0; i < levelSettings[level].blocks.Length; i++)
                        {
                            StartCoroutine(InstantiateBlock(levelSettings[level].blocks[i]));
                        }
                    }
                    else
                    {
                        // Random.Range with ints excludes the maximum, so the dimension is 3 or 5
                        // and moveAmount is 20, 30, 40 or 50; with 30 moves the star limits become
                        // 38, 34 and 30.
                        dimension = 3 + Random.Range(0, 2) * 2;
                        levelSettings[level].dimension = dimension;
                        int moveAmount = 20 + Random.Range(0, 4) * 10;
                        levelSettings[level].rotations = BlockManager.instance.GenerateRandomLevel(moveAmount);
                        levelSettings[level].maxMovesPerStar = new int[] { moveAmount + 8, moveAmount + 4, moveAmount };
                        bool isSymmetric = false;
                        // Regenerates the shape until none of the unique rotations maps it onto
                        // itself.
                        do
                        {
                            isSymmetric = false;
                            ClearPlayerBlocks();
                            targetRotation.ClearBlocks();
                            // With dimension 3 this adds 6 to 11 blocks, with dimension 5 it adds
                            // 10 to 19.
                            AddRandomBlocks(Random.Range(dimension*2, dimension*4));

                            Vector3[] directions = BlockManager.instance.GetUniqueRotations();
                            List<Vector3> playerBlocks = new List<Vector3>();
                            List<Vector3> phonyBlocks = new List<Vector3>();
                            Utility.UpdateList(phonyBlocks, rotator, rigid);
                            for (int i = 0; i < directions.Length; i++)
                            {
                                // Each test starts from the player's current rotation, so only the
                                // tested rotation differs between the two lists.
                                phonyRotator.rotation = rotator.rotation;
                                phonyRotator.Rotate(directions[i], Space.Self);

                                Utility.UpdateList(playerBlocks, phonyRotator, phonyRigid);
                                if (Utility.CompareLists(playerBlocks, phonyBlocks))
                                {
                                    isSymmetric = true;
                                    print("The Block is symmetric! New block was generate!");
                                    break;
                                }
                            }
                        } while (isSymmetric);

                        List<Vector3> blocks = new List<Vector3>();

                        foreach (Transform child in rotator)
                        {
                            // Skips the origin at local zero, which CreatePlayer always creates
                            // itself.
                            if (child.localPosition != Vector3.zero)
                                blocks.Add(child.localPosition);
                        }

                        // Storing the positions lets the restart path above rebuild this exact
                        // shape.
                        levelSettings[level].blocks = blocks.ToArray();
                        movesManager.UpdateStarMoves();
                    }
                }
                else
                {
                    // Other levels always replay stored positions; without animation each
                    // coroutine does all its work before its first yield, so the blocks exist once
                    // the loop ends.
                    for (int i = 0; i < levelSettings[level].blocks.Length; i++)
                    {
                        StartCoroutine(InstantiateBlock(levelSettings[level].blocks[i]));
                    }
                }

                // The dimension is read back from the settings on every level path, then player
                // and target are rescaled to it.
                dimension = levelSettings[level].dimension;
                LevelManager.instance.SetDimension(dimension);
                Utility.UpdateScale(transform);
                Utility.UpdateScale(targetRotation.transform);
                break;
            case "Endless":
                //First block (origin) is part of startBlockAmount
                AddRandomBlocks(startBlockAmount-1);
                break;
            case "Development":
                // Builds one random shape in a 5-wide grid, using level1MoveCount as its block
                // count, and prints C# text for three levels sharing that shape with 30, 40 and 50
                // generated moves.
                dimension = 5;
                int level1MoveCount = 18;
                int level2MoveCount = 30;
                int level3MoveCount = 40;
                int level4MoveCount = 50;
                LevelManager.instance.SetDimension(dimension);
                AddRandomBlocks(level1MoveCount);
                string blocksText = string.Empty;
                // Each coordinate is followed by ".0f", giving text such as new Vector3(1.0f,
                // 0.0f, -1.0f) for whole-number positions.
                foreach (Transform child in rotator)
                {
                    if (child.localPosition != Vector3.zero)
                        blocksText += "new Vector3(" + child.localPosition.x + ".0f, " + child.localPosition.y + ".0f, " + child.localPosition.z + ".0f), ";
                }
                // Substring drops the trailing comma and space left by the last entry.
                blocksText = "levelSetting.blocks = new Vector3[] { " + blocksText.Substring(0, blocksText.Length - 2) + " };\n";
                string newLevel = "//level\n";
                newLevel += "levelSetting = new LevelSettings();\n";
                newLevel += "levelSetting.dimension = " + dimension + ";\n";
                newLevel += blocksText;
                newLevel += BlockManager.instance.GenerateRandomLevelForDevelopment(level2MoveCount) + "\n";
                // Star limits are the move count plus 4, plus 2 and plus 0, so 30 moves gives 34,
                // 32 and 30.
                newLevel += "levelSetting.maxMovesPerStar = new int[] { " + (level2MoveCount + 4) + ", " + (level2MoveCount + 2) + ", " + (level2MoveCount) + " };\n";
                newLevel += "levelSettings.Add(levelSetting);\n\n";
                newLevel += "//level\n";
                newLevel += "levelSetting = new LevelSettings();\n";
                newLevel += "levelSetting.dimension = " + dimension + ";\n";
                newLevel += blocksText;
                newLevel += BlockManager.instance.GenerateRandomLevelForDevelopment(level3MoveCount) + "\n";
                newLevel += "levelSetting.maxMovesPerStar = new int[] { " + (level3MoveCount + 4) + ", " + (level3MoveCount + 2) + ", " + (level3MoveCount) + " };\n";
                newLevel += "levelSettings.Add(levelSetting);\n\n";
                newLevel += "//level\n";
                newLevel += "levelSetting = new LevelSettings();\n";
                newLevel += "levelSetting.dimension = " + dimension + ";\n";
                newLevel += blocksText;
                newLevel += BlockManager.instance.GenerateRandomLevelForDevelopment(level4MoveCount) + "\n";
                newLevel += "levelSetting.maxMovesPerStar = new int[] { " + (level4MoveCount + 4) + ", " + (level4MoveCount + 2) + ", " + (level4MoveCount) + " };\n";
                newLevel += "levelSettings.Add(levelSetting);\n\n";
                // The text goes only to the console; levelSettings is left unchanged in this mode.
                print(newLevel);
                break;
            default:
                LevelManager.instance.LoadScene("Menu");
                break;
        }

        // Runs for every mode except the early return above, including the default branch after
        // the menu load is requested.
        targetRotation.RotateTarget();
    }

    /// <summary>
    /// The blockAmount parameter hides the field of the same name, whose count InstantiateBlock
    /// raises instead. The rotator is held at identity while positions are picked and each
    /// coroutine runs up to its first yield, then restored.
    /// </summary>
    public void AddRandomBlocks(int blockAmount, bool animate = false, bool updateScale = false)
    {
        Utility.UpdateScale(transform);

        rotation = rotator.rotation;

        rotator.rotation = Quaternion.identity;
        for (int i = 0; i < blockAmount; i++)
        {
            Vector3 position = CalculateNewPosition();
            StartCoroutine(InstantiateBlock(position, animate, updateScale));
        }
        rotator.rotation = rotation;
    }

    /// <summary>
    /// Places one block at a local grid position under rotator, optionally with a random
    /// quarter-turn rotation on each axis.
    /// </summary>
    IEnumerator InstantiateBlock(Vector3 position, bool animate = false, bool updateScale = false)
    {
        GameObject playerBlock = Instantiate(blockData.prefab, rotator);
        playerBlock.transform.localPosition = position;
        if (blockData.randomRotation)
        {
            float x = Random.Range(0, 4) * 90.0f;
            float y = Random.Range(0, 4) * 90.0f;
            float z = Random.Range(0, 4) * 90.0f;
            playerBlock.transform.rotation = Quaternion.Euler(x, y, z);
        }

        // Plays a sound, spawns a particle burst with a random effect material, adds the same
        // block to the target, then grows both from scale 0 to 1 at animationSpeed per second (one
        // second at speed 1), updating every 0.05 seconds.
        if (animate)
        {
            AudioManager.instance.PlaySound("BlockAddedSound");

            // Set here and cleared only at the end of ShrinkPlayer.
            gameManager.SetAnimating(true);
            float startTime = Time.time;
            float fractionLerp = (Time.time - startTime) * animationSpeed;

            GameObject playerBlockEffect = Instantiate(blockAddedEffect, rotator);
            Utility.UpdateScale(playerBlockEffect.transform);
            playerBlockEffect.GetComponent<ParticleSystemRenderer>().material = blockData.blockAddedEffectMaterial[Random.Range(0, blockData.blockAddedEffectMaterial.Length)];
            playerBlockEffect.transform.localPosition = position;
            // Both effects are destroyed after 2 seconds; once the growth ends they are moved
            // under transform and target.
            Destroy(playerBlockEffect, 2);


            targetRotator.rotation = rotation;
            GameObject targetBlock = Instantiate(targetPrefab, targetRotator);
            targetBlock.transform.localPosition = position;
            GameObject targetBlockEffect = Instantiate(blockAddedEffect, targetRotator);
            Utility.UpdateScale(targetBlockEffect.transform);
            targetBlockEffect.GetComponent<ParticleSystemRenderer>().material = targetMaterial;
            targetBlockEffect.transform.localPosition = position;
            Destroy(targetBlockEffect, 2);

            while (fractionLerp < 1)
            {
                fractionLerp = Mathf.Clamp((Time.time - startTime) * animationSpeed, 0, 1);
                Vector3 scale = Vector3.one * fractionLerp;
                playerBlock.transform.localScale = scale;
                targetBlock.transform.localScale = scale;
                yield return new WaitForSeconds(0.05f);
            }
            playerBlockEffect.transform.parent = transform;
            targetBlockEffect.transform.parent = target;
            yield return new WaitForSeconds(0.5f);
        }

        // The rigid copy is added only after any animation, then the player list is rebuilt from
        // rotator and rigid so later position picks see the new block.
        playerBlock = Instantiate(rigidPlayerPrefab, rigid);
        playerBlock.transform.localPosition = position;

        Utility.UpdatePositions(rotator, rigid);
        Utility.UpdateList(rotatePlayer.GetPlayerList(), rotator, rigid);

        blockAmount++;

        // With animate and updateScale both false, nothing yields before the work is done, so the
        // block, its copy and the count exist as soon as StartCoroutine returns.
        StartCoroutine(ShrinkPlayer(animate, updateScale));

        yield return null;
    }

    /// <summary>
    /// Finishes a block addition: optionally widens the grid, refreshes the target and clears the
    /// running and animating flags.
    /// </summary>
    IEnumerator ShrinkPlayer(bool animate = false, bool updateScale = false)
    {

        float startTime = Time.time;
        float fractionLerp = (Time.time - startTime) * animationSpeed;

        if (updateScale)
        {
            //player and target is allways the same
            float oldScale = transform.localScale.x;
            float newScale = oldScale;
            if (updateScale)
            {
                // Growing by 2 keeps the grid centred; going from 3 to 5 raises the coordinate
                // limit in CalculateNewPosition from 1 to 2.
                dimension += 2;
                LevelManager.instance.SetDimension(dimension);
                newScale = Utility.CalcScale(dimension);
                while (fractionLerp < 1)
                {
                    fractionLerp = Mathf.Clamp((Time.time - startTime) * shrinkSpeed, 0, 1);
                    // Scale is newScale plus (oldScale - newScale) times the curve value, so a
                    // curve value of 1 gives oldScale and 0 gives newScale; player and target get
                    // the same scale.
                    Vector3 localScale = Vector3.one * newScale + Vector3.one * (oldScale - newScale) * shrinkCurve.Evaluate(fractionLerp);
                    transform.localScale = localScale;
                    target.localScale = localScale;
                    yield return new WaitForSeconds(0.05f);
                }
            }
        }

        // Runs whether or not the grid grew.
        targetRotation.UpdateRotator();

        if (animate)
        {
            targetRotation.RotateTarget();
        }

        if (gameManager.IsRunning())
            gameManager.SetRunning(false);

        gameManager.SetAnimating(false);
        yield return null;
    }

    /// <summary>
    /// Returns a random free cell next to an existing block, inside the grid, for which
    /// Utility.CheckImpossible returns false.
    /// </summary>
    Vector3 CalculateNewPosition()
    {
        // Half-extent of the grid: dimension 5 gives 2, so each coordinate stays within -2 to 2.
        int x = (dimension - 1) / 2;

        List<Vector3> blocks = new List<Vector3>();
        Utility.UpdateList(blocks, rotator, rigid);

        Vector3 blockAddition;
        List<Vector3> neighbors = new List<Vector3>();
        List<Vector3> newBlocks = rotatePlayer.GetPlayerList();
        do
        {
            // Tries the six axis neighbours of a random block and keeps those inside the grid and
            // not already taken; Mathf.Round keeps coordinates on whole numbers so Contains can
            // match them.
            do
            {
                int randomIndex = Random.Range(0, blocks.Count);
                for (int dimIndex = 0; dimIndex <= 2; dimIndex++)
                {
                    for (int direction = -1; direction <= 1; direction += 2)
                    {
                        Vector3 newBlock = blocks[randomIndex];
                        newBlock[dimIndex] = Mathf.Round(newBlock[dimIndex] + direction);
                        if (Mathf.Abs(newBlock[dimIndex]) <= x && !blocks.Contains(newBlock))
                        {
                            neighbors.Add(newBlock);
                        }
                    }
                }
            } while (neighbors.Count == 0);
            // The candidate list is not cleared between outer retries, so earlier candidates can
            // be picked again.
            blockAddition = neighbors[Random.Range(0, neighbors.Count)];
            // Rebuilds the list from the current blocks and appends the candidate before the
            // CheckImpossible test; a rejected candidate leads to another pick.
            Utility.UpdateList(newBlocks, rotator, rigid);
            newBlocks.Add(blockAddition);
        } while (Utility.CheckImpossible(newBlocks));

        return blockAddition;
    }

    public int GetStartBlockAmount()
    {
        return startBlockAmount;
    }

    public int GetBlockAmount()
    {
        return blockAmount;
    }

    /// <summary>
    /// Removes every block except the origin at local zero from rotator and rigid; iterating
    /// backwards keeps indices valid because DestroyImmediate removes each child at once.
    /// </summary>
    private void ClearPlayerBlocks()
    {
        for (int i = rotator.childCount - 1; i >= 0; i--)
        {
            Transform child = rotator.GetChild(i);
            if (child.localPosition != Vector3.zero)
                DestroyImmediate(child.gameObject);
        }

        for (int i = rigid.childCount - 1; i >= 0; i--)
        {
            Transform child = rigid.GetChild(i);
            if (child.localPosition != Vector3.zero)
                DestroyImmediate(child.gameObject);
        }

        blockAmount = 1;
    }
}
