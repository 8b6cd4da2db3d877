/*
 * Holds the puzzle's fixed data and builds it once: a table of 23 Euler rotations, two parallel
 * tables of arrow labels for them, and a list of 121 levels, each with a grid dimension, block
 * offsets, a sequence of rotation indices and three move limits. Awake claims one persistent
 * instance through the static field, and Start then fills the level list on that instance, so
 * GetLevelSettings returns null before Start has run. Rotation indices in the levels and in the
 * random generators all point into the same 23-slot tables, and the generators charge each index a
 * move cost of 1 to 4 by the group it falls in. The three generators share one draw-and-correct
 * algorithm: one returns the indices as an array, one prints them as text, and one prints and
 * returns that text.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Unity drives Awake and Start on this MonoBehaviour; all level data is written in code, so
/// changing a level means editing InstantiateLevelSettings and keeping its indices inside the
/// 23-entry tables.
/// </summary>
public class BlockManager : MonoBehaviour {
    /// <summary>
    /// Shared reference to the surviving BlockManager. It is null until the first Awake runs, so a
    /// script that reads it earlier gets null; Start and every level lookup go through it.
    /// </summary>
    public static BlockManager instance;

    // Unique rotations, how they appear in the levels.
    private static Vector3[] uniqueRotations = { new Vector3 (0, 270, 0), // →
                                                 new Vector3 (0, 90, 0), // ←
                                                 new Vector3 (90, 0, 0), // ↑ 
                                                 new Vector3 (270, 0, 0), // ↓ 
                                                 new Vector3 (0, 180, 0), // → →
                                                 new Vector3 (0, 270, 270), // → ↑
                                                 new Vector3 (0, 270, 90), // → ↓
                                                 new Vector3 (0, 90, 90), // ← ↑
                                                 new Vector3 (0, 90, 270), // ← ↓
                                                 new Vector3 (180, 0, 0), // ↑ ↑
                                                 new Vector3 (90, 0, 90), // ↑ →
                                                 new Vector3 (90, 0, 270), // ↑ ←
                                                 new Vector3 (270, 0, 270), // ↓ →
                                                 new Vector3 (270, 0, 90), // ↓ ←
                                                 new Vector3 (270, 0, 180), // → → ↑
                                                 new Vector3 (90, 0, 180), // → → ↓
                                                 new Vector3 (0, 90, 180), // ↑ ↑ →
                                                 new Vector3 (0, 270, 180), // ↑ ↑ ←
                                                 new Vector3 (0, 180, 270), // → ↑ →
                                                 new Vector3 (0, 0, 270), // → ↑ ←
                                                 new Vector3 (0, 180, 90), // → ↓ →
                                                 new Vector3 (0, 0, 90), // → ↓ ←
                                                 new Vector3 (0, 0, 180) // → → ↑ ↑
                                               };
    /// <summary>
    /// Text labels parallel to uniqueRotations: entry i names the Euler angles at the same index,
    /// for example index 5 is "→  ↑" with (0, 270, 270). The 23 entries fall into four groups by
    /// arrow count, 4 + 10 + 8 + 1, and the group borders 0–3, 4–13, 14–21 and 22 are the same ones
    /// the generators use to charge 1, 2, 3 or 4 moves. Inserting or reordering an entry would
    /// shift the meaning of every stored level index.
    /// </summary>
    private static string[] perfectRotations = { "→", "←", "↑", "↓", // Step 1
                                                 "→  →", "→  ↑", "→  ↓", "←  ↑", "←  ↓", "↑  ↑", "↑  →", "↑  ←", "↓  →", "↓  ←", // Step 2
                                                 "→  →  ↑", "→  →  ↓", "↑  ↑  →", "↑  ↑  ←", "→  ↑  →", "→  ↑  ←", "→  ↓  →", "→  ↓  ←", // Step 3
                                                 "→  →  ↑  ↑",  // Step 4
                                               };
    /// <summary>
    /// Returned in place of perfectRotations only in Endless mode at Inverse difficulty, so it must
    /// also keep 23 entries for any index 0–22 to stay valid. Every entry is a single arrow: the
    /// four one-step entries swap to their opposites (index 0 "→" becomes "←", index 2 "↑" becomes
    /// "↓"), and each multi-step entry holds one arrow, for example index 5 "→  ↑" maps to "←" and
    /// index 22 maps to "←".
    /// </summary>
    private static string[] inversePerfectRotation = { "←", "→", "↓", "↑", // Step 1
                                                       "←", "←", "←", "→", "→", "↓", "↓", "↓", "↑", "↑", // Step 2
                                                       "←", "←", "↓", "↓", "←", "←", "←", "←", // Step 3
                                                       "←" // step 4
                                                     };
    /// <summary>
    /// Filled by InstantiateLevelSettings, where list index i holds level i + 1. It stays null, the
    /// default for a reference field, until that method runs from Start.
    /// </summary>
    private List<LevelSettings> levelSettings;

    /// <summary>
    /// Awake runs before any Start, so the singleton is claimed before Start reads the static
    /// field.
    /// </summary>
    void Awake () {
        // Singleton pattern.
        if (BlockManager.instance == null) {
            // The first instance to wake becomes the shared one.
            BlockManager.instance = this;
            // Keeping the object across scene loads lets the list built once in Start stay
            // available after scene changes.
            DontDestroyOnLoad (this);
        } else if (BlockManager.instance != this) {
            // A later copy, for example one placed in a scene that is loaded again, removes its
            // whole GameObject, so only the first instance holds level data; the != this test
            // keeps an instance that is already registered from destroying itself.
            Destroy (gameObject);
        }
    }

    /// <summary>
    /// Start runs after every Awake of the scene, so the singleton is settled when the list is
    /// built.
    /// </summary>
    void Start () {
        // Goes through the static instance rather than this, so the list is always built on the
        // object that holds the singleton. Each call rebuilds the whole list from scratch and
        // reports the level amount to LevelManager again, which requires LevelManager.instance to
        // be set by then.
        BlockManager.instance.InstantiateLevelSettings ();
    }

    void Update () {

    }

    /// <summary>
    /// Retrieves the unique rotations in vector3 form.
    /// </summary>
    /// <returns>Returns all unique rotation in vector3 form.</returns>
    public Vector3[] GetUniqueRotations () {
        // Returns the static array itself, not a copy, so a caller that writes into it changes the
        // angles for every later caller and for every level index that points at that slot.
        return uniqueRotations;
    }

    /// <summary>
    /// Retrieves the perfect rotation in readable text form.
    /// </summary>
    /// <returns>Returns all perfect rotations in text form.</returns>
    public string[] GetPerfectRotations () {
        // Both tests compare exact strings from LevelManager, so the inverse labels appear only
        // when the mode is "Endless" and the difficulty is "Inverse"; every other pair, including
        // "Inverse" outside Endless, gets the normal labels. The choice is made on each call, so a
        // change of mode shows on the next call.
        if (LevelManager.instance.GetMode () == "Endless" && LevelManager.instance.GetDifficulty () == "Inverse") {
            // Same index layout as the normal labels, so a caller indexing by a level's rotation
            // value can switch tables without any other change.
            return inversePerfectRotation;
        } else {
            // Like the inverse branch, this hands out the shared static array rather than a copy.
            return perfectRotations;
        }

    }

    /// <summary>
    /// Retrieves all the current levels.
    /// </summary>
    /// <returns>Returns all levels with their positional block data, rotations, and stars.</returns>
    public List<LevelSettings> GetLevelSettings () {
        // Returns the live list, so callers share and can change the same LevelSettings objects;
        // before Start has run it returns null.
        return levelSettings;
    }

    /// <summary>
    /// Instatiates the levels. Adding all the levels to a list.
    /// </summary>
    private void InstantiateLevelSettings () {
        // Instantiate the level settings.
        levelSettings = new List<LevelSettings> ();

        // Instantiate the level data (List of all levels and their stars (rotations the player has to perform)).

        LevelSettings level1 = new LevelSettings ();
        // Dimension is 3 for levels 1–61 and 5 for levels 62–121 here; the block offsets of the
        // dimension-3 levels stay within -1..1 on each axis, while those of the dimension-5 levels
        // reach ±2.
        level1.dimension = 3;
        // Block positions are integer offsets stored as Vector3; level 1 uses the same two blocks
        // as levels 5–7.
        level1.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (-1f, 0, 0)
        };
        // Level 1 sets neither rotations nor maxMovesPerStar, so both keep whatever LevelSettings
        // gives them by default; every other level below sets both, so code reading these fields
        // for list index 0 has to cope with that.
        levelSettings.Add (level1);

        // Each level is a new LevelSettings added in order, so its list index depends only on the
        // order of the Add calls: level2 lands at index 1.
        LevelSettings level2 = new LevelSettings ();
        // Levels 2–4 share this dimension and block layout and differ only in rotations and move
        // limits.
        level2.dimension = 3;
        // A single block at (0, 0, -1) for levels 2–4.
        level2.blocks = new Vector3[] {
            new Vector3 (0, 0, -1f)
        };
        // Indices into uniqueRotations and perfectRotations. Indices 0 and 1 cost one move each
        // and 4 costs two, so the list costs 1 + 1 + 2 + 1 + 1 + 2 = 8 moves.
        level2.rotations = new int[] { 0, 0, 4, 1, 1, 4 };
        // Three limits from loosest to tightest. The last one, 8, equals the 8 moves the rotation
        // list costs; the levels checked below show the same match, for example level 4 at 20 and
        // level 7 at 30.
        level2.maxMovesPerStar = new int[] { 10, 9, 8 };
        // Added second, so level 2 sits at list index 1.
        levelSettings.Add (level2);

        LevelSettings level3 = new LevelSettings ();
        level3.dimension = 3;
        level3.blocks = new Vector3[] {
            new Vector3 (0, 0, -1f)
        };
        // Same shape as level 2 on other axes: 2 and 3 cost one move, 9 costs two, for a total of
        // 8, equal to the tightest limit.
        level3.rotations = new int[] { 2, 2, 9, 3, 3, 9 };
		// Same limits as level 2, since both rotation lists cost 8 moves.
		level3.maxMovesPerStar = new int[] { 10, 9, 8 };
        levelSettings.Add (level3);

        LevelSettings level4 = new LevelSettings ();
        level4.dimension = 3;
        level4.blocks = new Vector3[] {
            new Vector3 (0, 0, -1f)
        };
        // Twelve entries: four one-move indices (0, 1, 3, 1) and eight two-move indices (6, 9, 11,
        // 4, 10, 7, 11, 4), so 4 + 16 = 20 moves, equal to the tightest limit.
        level4.rotations = new int[] { 0, 6, 9, 11, 4, 1, 3, 10, 7, 11, 4, 1 };
		// From level 4 through level 46 the limits step down by 4 (28, 24, 20), with the tightest
		// equal to the rotations' cost; from level 47 on, the gap narrows to 2.
		level4.maxMovesPerStar = new int[] { 28, 24, 20 };
        levelSettings.Add (level4);

        LevelSettings level5 = new LevelSettings ();
        level5.dimension = 3;
        // Levels 5–7 use the same two blocks as level 1, at (1, 0, 0) and (-1, 0, 0).
        level5.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (-1f, 0, 0)
        };
        // Indices 0 and 2 cost one move and 5 and 10 cost two: 1 + 1 + 2 + 1 + 1 + 2 + 1 + 1 = 10,
        // the tightest limit.
        level5.rotations = new int[] { 0, 0, 5, 2, 2, 10, 0, 0 };
		// Limits 18, 14, 10 belong to the ten-move lists; the same triple comes back at levels 8,
		// 11, 14, 17, 20, 23, 26 and 29.
		level5.maxMovesPerStar = new int[] { 18, 14, 10 };
        levelSettings.Add (level5);

        LevelSettings level6 = new LevelSettings ();
        level6.dimension = 3;
        level6.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (-1f, 0, 0)
        };
        // Fourteen entries, eight at one move and six at two: 8 + 12 = 20 moves.
        level6.rotations = new int[] { 0, 0, 5, 10, 0, 0, 5, 2, 2, 10, 0, 0, 5, 10 };
		level6.maxMovesPerStar = new int[] { 28, 24, 20 };
        levelSettings.Add (level6);

        LevelSettings level7 = new LevelSettings ();
        level7.dimension = 3;
        level7.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (-1f, 0, 0)
        };
        // Twenty-one entries with no three- or four-move index: twelve cost one move and nine cost
        // two, so 12 + 18 = 30, the tightest limit 30.
        level7.rotations = new int[] { 0, 0, 0, 2, 2, 2, 10, 5, 10, 0, 0, 5, 2, 2, 10, 5, 10, 5, 2, 2, 10 };
		level7.maxMovesPerStar = new int[] { 38, 34, 30 };
        levelSettings.Add (level7);

        LevelSettings level8 = new LevelSettings ();
        level8.dimension = 3;
        // Levels 8–10 add a third block at (0, 1, 0) to the two of levels 5–7.
        level8.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (-1f, 0, 0),
            new Vector3 (0f, 1, 0),
        };
        // 1 + 1 + 1 + 2 + 2 + 2 + 1 = 10 moves.
        level8.rotations = new int[] { 0, 0, 2, 9, 10, 5, 0 };
		level8.maxMovesPerStar = new int[] { 18, 14, 10 };
        levelSettings.Add (level8);

        LevelSettings level9 = new LevelSettings ();
        level9.dimension = 3;
        level9.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (-1f, 0, 0),
            new Vector3 (0f, 1, 0),
        };
        // First list with three-move indices (18, 21, 14): 1 + 2 + 3 + 2 + 1 + 1 + 3 + 3 + 2 + 1 +
        // 1 = 20.
        level9.rotations = new int[] { 0, 5, 18, 9, 3, 0, 21, 14, 8, 0, 3 };
		level9.maxMovesPerStar = new int[] { 28, 24, 20 };
        levelSettings.Add (level9);

        LevelSettings level10 = new LevelSettings ();
        level10.dimension = 3;
        level10.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (-1f, 0, 0),
            new Vector3 (0f, 1, 0),
        };
        // Fifteen entries costing 30 moves, with five three-move indices (18, 21, 19, 18, 20).
        level10.rotations = new int[] { 0, 2, 18, 11, 21, 4, 13, 0, 3, 19, 18, 10, 0, 8, 20 };
		level10.maxMovesPerStar = new int[] { 38, 34, 30 };
        levelSettings.Add (level10);

        LevelSettings level11 = new LevelSettings ();
        level11.dimension = 3;
        // Levels 11–13 move the third block from (0, 1, 0) to (1, 1, 0).
        level11.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (-1f, 0, 0),
            new Vector3 (1f, 1, 0),
        };
        // 1 + 1 + 2 + 2 + 2 + 1 + 1 = 10 moves.
        level11.rotations = new int[] { 0, 2, 4, 12, 5, 1, 3 };
		level11.maxMovesPerStar = new int[] { 18, 14, 10 };
        levelSettings.Add (level11);

        LevelSettings level12 = new LevelSettings ();
        level12.dimension = 3;
        level12.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (-1f, 0, 0),
            new Vector3 (1f, 1, 0),
        };
        // 1 + 2 + 3 + 2 + 3 + 2 + 3 + 1 + 1 + 2 = 20 moves.
        level12.rotations = new int[] { 1, 4, 14, 9, 20, 7, 16, 1, 3, 13 };
		level12.maxMovesPerStar = new int[] { 28, 24, 20 };
        levelSettings.Add (level12);

        LevelSettings level13 = new LevelSettings ();
        level13.dimension = 3;
        level13.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (-1f, 0, 0),
            new Vector3 (1f, 1, 0),
        };
        // First list using 22, the only four-move index: 1 + 1 + 2 + 3 + 2 + 3 + 1 + 4 + 2 + 3 + 1
        // + 1 + 3 + 2 + 1 = 30.
        level13.rotations = new int[] { 3, 1, 9, 19, 12, 15, 0, 22, 5, 18, 3, 1, 19, 4, 0 };
		level13.maxMovesPerStar = new int[] { 38, 34, 30 };
        levelSettings.Add (level13);

        LevelSettings level14 = new LevelSettings ();
        level14.dimension = 3;
        // Levels 14–16 use four blocks: the three of level 11 plus (0, -1, 0).
        level14.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (-1f, 0, 0),
            new Vector3 (1f, 1, 0),
            new Vector3 (0f, -1, 0)
        };
        // 1 + 2 + 2 + 1 + 2 + 1 + 1 = 10 moves.
        level14.rotations = new int[] { 1, 5, 8, 0, 9, 3, 2 };
		level14.maxMovesPerStar = new int[] { 18, 14, 10 };
        levelSettings.Add (level14);

        LevelSettings level15 = new LevelSettings ();
        level15.dimension = 3;
        level15.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (-1f, 0, 0),
            new Vector3 (1f, 1, 0),
            new Vector3 (0f, -1, 0)
        };
        // 1 + 2 + 3 + 3 + 1 + 2 + 1 + 3 + 2 + 2 = 20 moves.
        level15.rotations = new int[] { 0, 10, 20, 14, 1, 8, 0, 19, 10, 4 };
		level15.maxMovesPerStar = new int[] { 28, 24, 20 };
        levelSettings.Add (level15);

        LevelSettings level16 = new LevelSettings ();
        level16.dimension = 3;
        level16.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (-1f, 0, 0),
            new Vector3 (1f, 1, 0),
            new Vector3 (0f, -1, 0)
        };
        // 1 + 2 + 2 + 3 + 2 + 3 + 1 + 4 + 3 + 2 + 2 + 1 + 3 + 1 = 30 moves, including one
        // four-move 22.
        level16.rotations = new int[] { 3, 12, 4, 17, 9, 20, 0, 22, 18, 9, 4, 1, 17, 0 };
		level16.maxMovesPerStar = new int[] { 38, 34, 30 };
        levelSettings.Add (level16);

        LevelSettings level17 = new LevelSettings ();
        level17.dimension = 3;
        // Levels 17–19 go back to two blocks, (1, 0, 0) and (1, 1, 0).
        level17.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0)
        };
        // 1 + 2 + 1 + 2 + 2 + 1 + 1 = 10 moves.
        level17.rotations = new int[] { 2, 6, 0, 10, 6, 1, 2 };
		level17.maxMovesPerStar = new int[] { 18, 14, 10 };
        levelSettings.Add (level17);

        LevelSettings level18 = new LevelSettings ();
        level18.dimension = 3;
        level18.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0)
        };
        // 1 + 1 + 2 + 3 + 2 + 2 + 1 + 3 + 2 + 2 + 1 = 20 moves.
        level18.rotations = new int[] { 1, 3, 7, 19, 6, 12, 0, 14, 7, 8, 2 };
		level18.maxMovesPerStar = new int[] { 28, 24, 20 };
        levelSettings.Add (level18);

        LevelSettings level19 = new LevelSettings ();
        level19.dimension = 3;
        level19.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0)
        };
        // Fifteen entries costing 30 moves, one of them the four-move 22.
        level19.rotations = new int[] { 1, 1, 8, 4, 19, 12, 22, 6, 17, 0, 3, 10, 15, 13, 2 };
		level19.maxMovesPerStar = new int[] { 38, 34, 30 };
        levelSettings.Add (level19);

        LevelSettings level20 = new LevelSettings ();
        level20.dimension = 3;
        // Levels 20–22 add (0, 0, 1), and levels 23–25 then add (-1, 0, 0); up to level 31, each
        // group of three keeps one block set while the rotation lists grow from 10 to 20 to 30
        // moves.
        level20.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 0, 1)
        };
        // 1 + 2 + 2 + 1 + 1 + 2 + 1 = 10 moves.
        level20.rotations = new int[] { 2, 10, 12, 0, 2, 6, 1 };
		level20.maxMovesPerStar = new int[] { 18, 14, 10 };
        levelSettings.Add (level20);

        LevelSettings level21 = new LevelSettings ();
        level21.dimension = 3;
        level21.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 0, 1)
        };
        // 1 + 1 + 2 + 3 + 2 + 3 + 1 + 2 + 1 + 3 + 1 = 20 moves.
        level21.rotations = new int[] { 0, 3, 8, 19, 10, 21, 0, 4, 2, 16, 1 };
		level21.maxMovesPerStar = new int[] { 28, 24, 20 };
        levelSettings.Add (level21);

        LevelSettings level22 = new LevelSettings ();
        level22.dimension = 3;
        level22.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 0, 1)
        };
        // 1 + 2 + 2 + 1 + 3 + 1 + 4 + 2 + 3 + 2 + 1 + 3 + 2 + 2 + 1 = 30 moves.
        level22.rotations = new int[] { 0, 9, 13, 1, 21, 0, 22, 6, 16, 6, 3, 20, 13, 7, 2 };
		level22.maxMovesPerStar = new int[] { 38, 34, 30 };
        levelSettings.Add (level22);

        LevelSettings level23 = new LevelSettings ();
        level23.dimension = 3;
        level23.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, 0, 0)
        };
        // Only five entries yet 10 moves, because 20 costs three and 6, 11 and 7 cost two each: 1
        // + 2 + 2 + 3 + 2.
        level23.rotations = new int[] { 2, 6, 11, 20, 7 };
		level23.maxMovesPerStar = new int[] { 18, 14, 10 };
        levelSettings.Add (level23);

        LevelSettings level24 = new LevelSettings ();
        level24.dimension = 3;
        level24.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, 0, 0)
        };
        // 1 + 2 + 2 + 3 + 4 + 3 + 3 + 1 + 1 = 20 moves.
        level24.rotations = new int[] { 2, 9, 7, 19, 22, 21, 17, 0, 3 };
		level24.maxMovesPerStar = new int[] { 28, 24, 20 };
        levelSettings.Add (level24);

        LevelSettings level25 = new LevelSettings ();
        level25.dimension = 3;
        level25.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, 0, 0)
        };
        // Sixteen entries costing 30 moves: 3 + 1 + 3 + 2 + 3 + 2 + 2 + 1 + 1 + 4 + 1 + 2 + 1 + 1
        // + 2 + 1.
        level25.rotations = new int[] { 14, 1, 15, 8, 21, 12, 6, 0, 0, 22, 3, 9, 2, 0, 12, 2 };
		level25.maxMovesPerStar = new int[] { 38, 34, 30 };
        levelSettings.Add (level25);

        LevelSettings level26 = new LevelSettings ();
        level26.dimension = 3;
        // Levels 26–28 add (-1, 0, 1), for five blocks.
        level26.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, 1)
        };
        // 1 + 3 + 2 + 3 + 1 = 10 moves in five entries.
        level26.rotations = new int[] { 0, 18, 8, 16, 0 };
		level26.maxMovesPerStar = new int[] { 18, 14, 10 };
        levelSettings.Add (level26);

        LevelSettings level27 = new LevelSettings ();
        level27.dimension = 3;
        level27.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, 1)
        };
        // 3 + 4 + 1 + 2 + 3 + 3 + 1 + 1 + 2 = 20 moves.
        level27.rotations = new int[] { 16, 22, 2, 4, 14, 17, 1, 2, 11 };
		level27.maxMovesPerStar = new int[] { 28, 24, 20 };
        levelSettings.Add (level27);

        LevelSettings level28 = new LevelSettings ();
        level28.dimension = 3;
        level28.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, 1)
        };
        // Sixteen entries, all costing one or two moves except 20, which costs three, for 30 moves
        // in total.
        level28.rotations = new int[] { 5, 4, 10, 1, 7, 20, 2, 6, 12, 4, 8, 12, 2, 6, 4, 10 };
		level28.maxMovesPerStar = new int[] { 38, 34, 30 };
        levelSettings.Add (level28);

        LevelSettings level29 = new LevelSettings ();
        level29.dimension = 3;
        // Levels 29–31 swap (-1, 0, 1) for (-1, 0, -1).
        level29.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1)
        };
        // 1 + 2 + 2 + 2 + 3 = 10 moves; no later level has a ten-move list.
        level29.rotations = new int[] { 1, 12, 7, 10, 17 };
		level29.maxMovesPerStar = new int[] { 18, 14, 10 };
        levelSettings.Add (level29);

        LevelSettings level30 = new LevelSettings ();
        level30.dimension = 3;
        level30.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1)
        };
        // 2 + 2 + 3 + 3 + 2 + 3 + 1 + 2 + 2 = 20 moves.
        level30.rotations = new int[] { 13, 6, 14, 17, 7, 17, 0, 13, 4 };
		level30.maxMovesPerStar = new int[] { 28, 24, 20 };
        levelSettings.Add (level30);

        LevelSettings level31 = new LevelSettings ();
        level31.dimension = 3;
        level31.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1)
        };
        // 2 + 2 + 3 + 4 + 1 + 2 + 2 + 3 + 1 + 2 + 2 + 3 + 3 = 30 moves.
        level31.rotations = new int[] { 7, 6, 14, 22, 0, 5, 10, 16, 3, 10, 8, 15, 19 };
		level31.maxMovesPerStar = new int[] { 38, 34, 30 };
        levelSettings.Add (level31);

        LevelSettings level32 = new LevelSettings ();
        level32.dimension = 3;
        // Levels 32–34 keep both (-1, 0, -1) and (-1, 0, 1), for six blocks; from here the groups
        // run 20, 30 and 40 moves.
        level32.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (-1f, 0, 1)
        };
        // 2 + 3 + 1 + 3 + 2 + 1 + 2 + 2 + 2 + 2 = 20 moves.
        level32.rotations = new int[] { 12, 21, 3, 17, 6, 2, 7, 11, 13, 5 };
		level32.maxMovesPerStar = new int[] { 28, 24, 20 };
        levelSettings.Add (level32);

        LevelSettings level33 = new LevelSettings ();
        level33.dimension = 3;
        level33.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (-1f, 0, 1)
        };
        // 1 + 2 + 3 + 1 + 3 + 3 + 4 + 1 + 3 + 2 + 3 + 1 + 3 = 30 moves.
        level33.rotations = new int[] { 0, 4, 19, 3, 18, 17, 22, 3, 18, 10, 14, 3, 16 };
		level33.maxMovesPerStar = new int[] { 38, 34, 30 };
        levelSettings.Add (level33);

        LevelSettings level34 = new LevelSettings ();
        level34.dimension = 3;
        level34.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (-1f, 0, 1)
        };
        // The first 40-move list: eighteen entries, one of them costing one move, nine costing two
        // and eight costing three, so 1 + 18 + 24 = 43 would be wrong; the sum runs 2 + 1 + 2 + 3
        // + 3 + 3 + 1 + 2 + 3 + 3 + 2 + 2 + 2 + 3 + 2 + 2 + 2 + 2 = 40.
        level34.rotations = new int[] { 9, 2, 10, 15, 17, 21, 2, 13, 21, 16, 9, 9, 4, 17, 4, 12, 4, 5 };
		// Limits 48, 44, 40 match the 40-move list, keeping the gap of 4.
		level34.maxMovesPerStar = new int[] { 48, 44, 40 };
        levelSettings.Add (level34);

        LevelSettings level35 = new LevelSettings ();
        level35.dimension = 3;
        // Levels 35–37 swap (0, 0, 1) for the corner block (-1, -1, -1).
        level35.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0),
            new Vector3 (-1f, -1, -1),
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (-1f, 0, 1),
        };
        // 1 + 2 + 3 + 2 + 2 + 1 + 3 + 2 + 1 + 2 + 1 = 20 moves.
        level35.rotations = new int[] { 2, 8, 17, 9, 6, 3, 18, 5, 1, 12, 0 };
		level35.maxMovesPerStar = new int[] { 28, 24, 20 };
        levelSettings.Add (level35);

        LevelSettings level36 = new LevelSettings ();
        level36.dimension = 3;
        level36.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0),
            new Vector3 (-1f, -1, -1),
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (-1f, 0, 1),
        };
        // 2 + 3 + 3 + 3 + 1 + 3 + 2 + 3 + 1 + 3 + 1 + 2 + 3 = 30 moves.
        level36.rotations = new int[] { 6, 14, 20, 14, 2, 17, 5, 19, 3, 17, 2, 6, 20 };
		level36.maxMovesPerStar = new int[] { 38, 34, 30 };
        levelSettings.Add (level36);

        LevelSettings level37 = new LevelSettings ();
        level37.dimension = 3;
        level37.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 1, 0),
            new Vector3 (-1f, -1, -1),
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (-1f, 0, 1),
        };
        // Nineteen entries costing 40 moves, with one four-move 22 near the start.
        level37.rotations = new int[] { 5, 13, 13, 22, 7, 4, 7, 3, 11, 13, 5, 19, 9, 13, 18, 0, 4, 0, 16 };
		level37.maxMovesPerStar = new int[] { 48, 44, 40 };
        levelSettings.Add (level37);

        LevelSettings level38 = new LevelSettings ();
        level38.dimension = 3;
        // Levels 38–40 swap (1, 1, 0) for (1, 0, 1).
        level38.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 0, 1),
            new Vector3 (-1f, -1, -1),
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (-1f, 0, 1),
        };
        // 1 + 2 + 4 + 2 + 3 + 1 + 2 + 1 + 2 + 2 = 20 moves.
        level38.rotations = new int[] { 0, 10, 22, 7, 14, 3, 4, 0, 9, 12 };
		level38.maxMovesPerStar = new int[] { 28, 24, 20 };
        levelSettings.Add (level38);

        LevelSettings level39 = new LevelSettings ();
        level39.dimension = 3;
        level39.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 0, 1),
            new Vector3 (-1f, -1, -1),
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (-1f, 0, 1),
        };
        // 2 + 2 + 1 + 2 + 1 + 2 + 2 + 2 + 2 + 3 + 2 + 3 + 3 + 3 = 30 moves.
        level39.rotations = new int[] { 5, 4, 2, 11, 1, 9, 7, 10, 10, 21, 9, 16, 14, 20 };
		level39.maxMovesPerStar = new int[] { 38, 34, 30 };
        levelSettings.Add (level39);

        LevelSettings level40 = new LevelSettings ();
        level40.dimension = 3;
        level40.blocks = new Vector3[] {
            new Vector3 (1f, 0f, 0f),
            new Vector3 (1, 0, 1),
            new Vector3 (-1f, -1, -1),
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (-1f, 0, 1),
        };
        // Twenty entries costing 40 moves, six of them three-move indices (14, 17, 21, 15, 15 and
        // the second 15).
        level40.rotations = new int[] { 9, 14, 0, 12, 3, 13, 12, 10, 17, 21, 6, 13, 1, 9, 15, 13, 7, 0, 0, 15 };
		level40.maxMovesPerStar = new int[] { 48, 44, 40 };
        levelSettings.Add (level40);

        LevelSettings level41 = new LevelSettings ();
        level41.dimension = 3;
        // Levels 41–43 use a new layout of seven blocks.
        level41.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (0, 0, -1),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, -1, 0),
            new Vector3 (1f, 0, 1),
            new Vector3 (1f, 1, 1)
        };
        // 2 + 3 + 3 + 3 + 2 + 3 + 2 + 2 = 20 moves in eight entries.
        level41.rotations = new int[] { 8, 16, 17, 15, 13, 18, 5, 4 };
		level41.maxMovesPerStar = new int[] { 28, 24, 20 };
        levelSettings.Add (level41);

        LevelSettings level42 = new LevelSettings ();
        level42.dimension = 3;
        level42.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (0, 0, -1),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, -1, 0),
            new Vector3 (1f, 0, 1),
            new Vector3 (1f, 1, 1)
        };
        // 2 + 1 + 1 + 2 + 2 + 1 + 2 + 2 + 3 + 1 + 2 + 2 + 3 + 3 + 3 = 30 moves.
        level42.rotations = new int[] { 7, 3, 2, 12, 10, 3, 13, 5, 18, 3, 9, 10, 18, 19, 16 };
		level42.maxMovesPerStar = new int[] { 38, 34, 30 };
        levelSettings.Add (level42);

        LevelSettings level43 = new LevelSettings ();
        level43.dimension = 3;
        level43.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (0, 0, -1),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, -1, 0),
            new Vector3 (1f, 0, 1),
            new Vector3 (1f, 1, 1)
        };
        // Eighteen entries costing 40 moves, including one four-move 22.
        level43.rotations = new int[] { 11, 2, 20, 11, 6, 9, 10, 22, 7, 11, 4, 6, 14, 6, 12, 19, 20, 3 };
		level43.maxMovesPerStar = new int[] { 48, 44, 40 };
        levelSettings.Add (level43);

        LevelSettings level44 = new LevelSettings ();
        level44.dimension = 3;
        // Levels 44–46 swap (0, 0, -1) for (0, 1, 1).
        level44.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (0, 1, 1),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, -1, 0),
            new Vector3 (1f, 0, 1),
            new Vector3 (1f, 1, 1)
        };
        // 2 + 2 + 1 + 2 + 3 + 2 + 1 + 2 + 1 + 2 + 2 = 20 moves.
        level44.rotations = new int[] { 10, 12, 3, 8, 21, 9, 1, 8, 3, 9, 12 };
		level44.maxMovesPerStar = new int[] { 28, 24, 20 };
        levelSettings.Add (level44);

        LevelSettings level45 = new LevelSettings ();
        level45.dimension = 3;
        level45.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (0, 1, 1),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, -1, 0),
            new Vector3 (1f, 0, 1),
            new Vector3 (1f, 1, 1)
        };
        // 1 + 3 + 3 + 2 + 2 + 3 + 4 + 3 + 2 + 3 + 1 + 1 + 2 = 30 moves.
        level45.rotations = new int[] { 3, 18, 15, 6, 13, 15, 22, 19, 4, 21, 1, 1, 8 };
		level45.maxMovesPerStar = new int[] { 38, 34, 30 };
        levelSettings.Add (level45);

        LevelSettings level46 = new LevelSettings ();
        level46.dimension = 3;
        level46.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (0, 1, 1),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, -1, 0),
            new Vector3 (1f, 0, 1),
            new Vector3 (1f, 1, 1)
        };
        // Eighteen entries costing 40 moves; the four zeros add one move each.
        level46.rotations = new int[] { 12, 5, 14, 9, 19, 8, 13, 22, 15, 0, 8, 14, 0, 20, 0, 4, 20, 0 };
		level46.maxMovesPerStar = new int[] { 48, 44, 40 };
        levelSettings.Add (level46);

        LevelSettings level47 = new LevelSettings ();
        level47.dimension = 3;
        // Levels 47–49 add (-1, 0, 1), for eight blocks.
        level47.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (0, 1, 1),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, -1, 0),
            new Vector3 (1f, 0, 1),
            new Vector3 (1f, 1, 1),
            new Vector3 (-1f, 0, 1)
        };
        // 2 + 1 + 1 + 2 + 3 + 4 + 2 + 3 + 2 = 20 moves.
        level47.rotations = new int[] { 6, 1, 2, 6, 18, 22, 10, 16, 7 };
		// From this level on, the limits step by 2 (24, 22, 20), with the tightest still equal to
		// the list's cost.
		level47.maxMovesPerStar = new int[] { 24, 22, 20 };
        levelSettings.Add (level47);

        LevelSettings level48 = new LevelSettings ();
        level48.dimension = 3;
        level48.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (0, 1, 1),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, -1, 0),
            new Vector3 (1f, 0, 1),
            new Vector3 (1f, 1, 1),
            new Vector3 (-1f, 0, 1)
        };
        // 3 + 3 + 3 + 2 + 2 + 3 + 3 + 3 + 2 + 2 + 2 + 1 + 1 = 30 moves.
        level48.rotations = new int[] { 16, 14, 19, 5, 12, 17, 15, 14, 11, 12, 10, 2, 1 };
		level48.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level48);

        LevelSettings level49 = new LevelSettings ();
        level49.dimension = 3;
        level49.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (0, 1, 1),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, -1, 0),
            new Vector3 (1f, 0, 1),
            new Vector3 (1f, 1, 1),
            new Vector3 (-1f, 0, 1)
        };
        // Twenty entries costing 40 moves, one of them the four-move 22.
        level49.rotations = new int[] { 11, 1, 21, 2, 22, 12, 5, 12, 8, 11, 5, 3, 11, 2, 2, 14, 10, 12, 13, 16 };
		level49.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level49);

        LevelSettings level50 = new LevelSettings ();
        level50.dimension = 3;
        // Levels 50–52 swap (0, 1, 1) for (0, -1, 0).
        level50.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (0, -1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, -1, 0),
            new Vector3 (1f, 0, 1),
            new Vector3 (1f, 1, 1),
            new Vector3 (-1f, 0, 1)
        };
        // 1 + 1 + 3 + 1 + 3 + 2 + 2 + 2 + 3 + 2 = 20 moves.
        level50.rotations = new int[] { 3, 1, 15, 1, 17, 8, 5, 4, 19, 9 };
		level50.maxMovesPerStar = new int[] { 24, 22, 20 };
        levelSettings.Add (level50);

        LevelSettings level51 = new LevelSettings ();
        level51.dimension = 3;
        level51.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (0, -1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, -1, 0),
            new Vector3 (1f, 0, 1),
            new Vector3 (1f, 1, 1),
            new Vector3 (-1f, 0, 1)
        };
        // 1 + 2 + 2 + 1 + 2 + 2 + 2 + 3 + 1 + 4 + 3 + 3 + 2 + 2 = 30 moves.
        level51.rotations = new int[] { 2, 9, 11, 0, 7, 9, 8, 19, 1, 22, 21, 21, 11, 6 };
		level51.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level51);

        LevelSettings level52 = new LevelSettings ();
        level52.dimension = 3;
        level52.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (0, -1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, -1, 0),
            new Vector3 (1f, 0, 1),
            new Vector3 (1f, 1, 1),
            new Vector3 (-1f, 0, 1)
        };
        // Eighteen entries costing 40 moves, with two four-move 22s.
        level52.rotations = new int[] { 4, 2, 1, 4, 10, 13, 5, 21, 22, 13, 0, 12, 13, 11, 22, 15, 20, 10 };
		level52.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level52);

        LevelSettings level53 = new LevelSettings ();
        level53.dimension = 3;
        // Levels 53–55 add (1, -1, 0), for nine blocks.
        level53.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (0, -1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, -1, 0),
            new Vector3 (1f, 0, 1),
            new Vector3 (1f, 1, 1),
            new Vector3 (-1f, 0, 1),
            new Vector3 (1f, -1, 0),
        };
        // 2 + 2 + 2 + 2 + 1 + 3 + 3 + 3 + 2 = 20 moves.
        level53.rotations = new int[] { 12, 5, 9, 8, 0, 20, 14, 21, 5 };
		level53.maxMovesPerStar = new int[] { 24, 22, 20 };
        levelSettings.Add (level53);

        LevelSettings level54 = new LevelSettings ();
        level54.dimension = 3;
        level54.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (0, -1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, -1, 0),
            new Vector3 (1f, 0, 1),
            new Vector3 (1f, 1, 1),
            new Vector3 (-1f, 0, 1),
            new Vector3 (1f, -1, 0),
        };
        // 2 + 3 + 1 + 2 + 2 + 1 + 3 + 3 + 3 + 2 + 1 + 4 + 2 + 1 = 30 moves.
        level54.rotations = new int[] { 12, 14, 1, 7, 9, 2, 15, 14, 17, 10, 2, 22, 13, 0 };
		level54.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level54);

        LevelSettings level55 = new LevelSettings ();
        level55.dimension = 3;
        level55.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (0, -1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1f, -1, 0),
            new Vector3 (1f, 0, 1),
            new Vector3 (1f, 1, 1),
            new Vector3 (-1f, 0, 1),
            new Vector3 (1f, -1, 0),
        };
        // Twenty entries costing 40 moves, none of them four-move.
        level55.rotations = new int[] { 8, 11, 19, 4, 3, 13, 5, 17, 1, 16, 5, 0, 9, 5, 2, 14, 19, 1, 14, 2 };
		level55.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level55);

        LevelSettings level56 = new LevelSettings ();
        level56.dimension = 3;
        // Levels 56–58 use a new nine-block layout.
        level56.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, 1),
            new Vector3 (0, 0, 1),
            new Vector3 (0, 1, 0),
            new Vector3 (0, -1, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (1f, 0, 0),
            new Vector3 (1f, -1, 0),
            new Vector3 (1f, -1, -1)
        };
        // 2 + 3 + 2 + 3 + 3 + 3 + 1 + 3 = 20 moves in eight entries.
        level56.rotations = new int[] { 13, 21, 8, 17, 15, 17, 2, 19 };
		level56.maxMovesPerStar = new int[] { 24, 22, 20 };
        levelSettings.Add (level56);

        LevelSettings level57 = new LevelSettings ();
        level57.dimension = 3;
        level57.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, 1),
            new Vector3 (0, 0, 1),
            new Vector3 (0, 1, 0),
            new Vector3 (0, -1, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (1f, 0, 0),
            new Vector3 (1f, -1, 0),
            new Vector3 (1f, -1, -1)
        };
        // 2 + 2 + 3 + 2 + 1 + 2 + 3 + 3 + 3 + 1 + 2 + 2 + 2 + 2 = 30 moves.
        level57.rotations = new int[] { 4, 12, 19, 9, 0, 8, 20, 14, 18, 3, 10, 12, 8, 12 };
		level57.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level57);

        LevelSettings level58 = new LevelSettings ();
        level58.dimension = 3;
        level58.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, 1),
            new Vector3 (0, 0, 1),
            new Vector3 (0, 1, 0),
            new Vector3 (0, -1, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (1f, 0, 0),
            new Vector3 (1f, -1, 0),
            new Vector3 (1f, -1, -1)
        };
        // Seventeen entries costing 40 moves, nine of them three-move indices.
        level58.rotations = new int[] { 4, 2, 20, 12, 17, 20, 18, 17, 16, 18, 15, 2, 9, 5, 13, 21, 1 };
		level58.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level58);

        LevelSettings level59 = new LevelSettings ();
        level59.dimension = 3;
        // Levels 59–61 add (-1, 0, -1), for ten blocks, the largest set at dimension 3.
        level59.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, 1),
            new Vector3 (0, 0, 1),
            new Vector3 (0, 1, 0),
            new Vector3 (0, -1, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (1f, 0, 0),
            new Vector3 (1f, -1, 0),
            new Vector3 (1f, -1, -1),
            new Vector3 (-1f, 0, -1)
        };
        // 1 + 1 + 3 + 1 + 2 + 2 + 3 + 1 + 3 + 1 + 2 = 20 moves.
        level59.rotations = new int[] { 2, 1, 16, 0, 7, 12, 18, 0, 20, 2, 8 };
		level59.maxMovesPerStar = new int[] { 24, 22, 20 };
        levelSettings.Add (level59);

        LevelSettings level60 = new LevelSettings ();
        level60.dimension = 3;
        level60.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, 1),
            new Vector3 (0, 0, 1),
            new Vector3 (0, 1, 0),
            new Vector3 (0, -1, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (1f, 0, 0),
            new Vector3 (1f, -1, 0),
            new Vector3 (1f, -1, -1),
            new Vector3 (-1f, 0, -1)
        };
        // 2 + 2 + 3 + 2 + 1 + 3 + 2 + 2 + 2 + 2 + 2 + 2 + 3 + 2 = 30 moves.
        level60.rotations = new int[] { 6, 7, 14, 7, 2, 17, 12, 10, 10, 12, 6, 12, 21, 11 };
		level60.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level60);

        LevelSettings level61 = new LevelSettings ();
        level61.dimension = 3;
        level61.blocks = new Vector3[] {
            new Vector3 (-1f, 0, 0),
            new Vector3 (-1f, 0, 1),
            new Vector3 (0, 0, 1),
            new Vector3 (0, 1, 0),
            new Vector3 (0, -1, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (1f, 0, 0),
            new Vector3 (1f, -1, 0),
            new Vector3 (1f, -1, -1),
            new Vector3 (-1f, 0, -1)
        };
        // Nineteen entries costing 40 moves, one of them the four-move 22.
        level61.rotations = new int[] { 2, 5, 16, 12, 11, 3, 8, 16, 7, 16, 3, 19, 2, 4, 22, 13, 3, 18, 11 };
		level61.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level61);

        LevelSettings level62 = new LevelSettings ();
        // First dimension-5 level; levels 62–64 use eight blocks.
        level62.dimension = 5;
        level62.blocks = new Vector3[] {
            new Vector3 (0, -1, 0),
            new Vector3 (0, 0, -1),
            new Vector3 (1f, 0, 0),
            new Vector3 (1f, 0, -1),
            new Vector3 (0, 1, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (0, -1, -1),
            new Vector3 (-1f, 0, 0)
        };
        // 3 + 3 + 3 + 2 + 3 + 3 + 2 + 1 = 20 moves.
        level62.rotations = new int[] { 20, 14, 17, 5, 14, 14, 10, 0 };
		level62.maxMovesPerStar = new int[] { 24, 22, 20 };
        levelSettings.Add (level62);

        LevelSettings level63 = new LevelSettings ();
        level63.dimension = 5;
        level63.blocks = new Vector3[] {
            new Vector3 (0, -1, 0),
            new Vector3 (0, 0, -1),
            new Vector3 (1f, 0, 0),
            new Vector3 (1f, 0, -1),
            new Vector3 (0, 1, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (0, -1, -1),
            new Vector3 (-1f, 0, 0)
        };
        // 1 + 2 + 2 + 2 + 2 + 3 + 2 + 4 + 2 + 1 + 2 + 2 + 3 + 2 = 30 moves.
        level63.rotations = new int[] { 3, 4, 13, 11, 4, 15, 9, 22, 4, 2, 13, 4, 17, 5 };
		level63.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level63);

        LevelSettings level64 = new LevelSettings ();
        level64.dimension = 5;
        level64.blocks = new Vector3[] {
            new Vector3 (0, -1, 0),
            new Vector3 (0, 0, -1),
            new Vector3 (1f, 0, 0),
            new Vector3 (1f, 0, -1),
            new Vector3 (0, 1, 0),
            new Vector3 (-1f, 0, -1),
            new Vector3 (0, -1, -1),
            new Vector3 (-1f, 0, 0)
        };
        // Seventeen entries costing 40 moves: 3 + 2 + 1 + 3 + 3 + 3 + 3 + 3 + 1 + 2 + 2 + 2 + 2 +
        // 4 + 2 + 2 + 2.
        level64.rotations = new int[] { 19, 7, 0, 18, 20, 19, 15, 19, 0, 13, 12, 7, 6, 22, 13, 9, 10 };
		level64.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level64);

        LevelSettings level65 = new LevelSettings ();
        level65.dimension = 5;
        // Levels 65–67 have eight blocks, with offsets reaching x = 2.
        level65.blocks = new Vector3[] {
            new Vector3 (1f, 0, 0),
            new Vector3 (0, -1, 0),
            new Vector3 (0, 1, 0),
            new Vector3 (1, -1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (1, -1, 1),
            new Vector3 (2, -1, 1),
            new Vector3 (2, 0, 0)
        };
        // 2 + 2 + 2 + 4 + 1 + 1 + 3 + 3 + 2 = 20 moves.
        level65.rotations = new int[] { 12, 4, 8, 22, 3, 0, 19, 19, 13 };
		level65.maxMovesPerStar = new int[] { 24, 22, 20 };
        levelSettings.Add (level65);

        LevelSettings level66 = new LevelSettings ();
        level66.dimension = 5;
        level66.blocks = new Vector3[] {
            new Vector3 (1f, 0, 0),
            new Vector3 (0, -1, 0),
            new Vector3 (0, 1, 0),
            new Vector3 (1, -1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (1, -1, 1),
            new Vector3 (2, -1, 1),
            new Vector3 (2, 0, 0)
        };
        level66.rotations = new int[] { 16, 21, 10, 17, 18, 16, 17, 6, 6, 17, 15 };
		level66.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level66);

        LevelSettings level67 = new LevelSettings ();
        level67.dimension = 5;
        level67.blocks = new Vector3[] {
            new Vector3 (1f, 0, 0),
            new Vector3 (0, -1, 0),
            new Vector3 (0, 1, 0),
            new Vector3 (1, -1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (1, -1, 1),
            new Vector3 (2, -1, 1),
            new Vector3 (2, 0, 0)
        };
        level67.rotations = new int[] { 20, 17, 8, 1, 10, 20, 14, 10, 18, 4, 17, 2, 10, 13, 11, 9, 4, 10 };
		level67.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level67);

        LevelSettings level68 = new LevelSettings ();
        level68.dimension = 5;
        // Levels 68–70 use another eight-block layout, reaching y = -2.
        level68.blocks = new Vector3[] {
            new Vector3 (1f, 0, 0),
            new Vector3 (1f, 0, -1),
            new Vector3 (0, -1, 0),
            new Vector3 (1, -1, 0),
            new Vector3 (2, 0, -1),
            new Vector3 (2, 1, -1),
            new Vector3 (1, -2, 0),
            new Vector3 (2, -1, -1)
        };
        // 2 + 1 + 2 + 3 + 3 + 3 + 3 + 3 = 20 moves.
        level68.rotations = new int[] { 12, 2, 8, 15, 20, 17, 21, 14 };
		level68.maxMovesPerStar = new int[] { 24, 22, 20 };
        levelSettings.Add (level68);

        LevelSettings level69 = new LevelSettings ();
        level69.dimension = 5;
        level69.blocks = new Vector3[] {
            new Vector3 (1f, 0, 0),
            new Vector3 (1f, 0, -1),
            new Vector3 (0, -1, 0),
            new Vector3 (1, -1, 0),
            new Vector3 (2, 0, -1),
            new Vector3 (2, 1, -1),
            new Vector3 (1, -2, 0),
            new Vector3 (2, -1, -1)
        };
        level69.rotations = new int[] { 11, 17, 20, 19, 20, 12, 1, 18, 8, 18, 17, 8 };
        // Same limits as the other 30-move lists at this stage, 34, 32, 30.
        level69.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level69);

        LevelSettings level70 = new LevelSettings ();
        level70.dimension = 5;
        level70.blocks = new Vector3[] {
            new Vector3 (1f, 0, 0),
            new Vector3 (1f, 0, -1),
            new Vector3 (0, -1, 0),
            new Vector3 (1, -1, 0),
            new Vector3 (2, 0, -1),
            new Vector3 (2, 1, -1),
            new Vector3 (1, -2, 0),
            new Vector3 (2, -1, -1)
        };
        level70.rotations = new int[] { 12, 7, 6, 7, 10, 18, 22, 6, 7, 3, 19, 4, 1, 0, 12, 19, 4, 8, 10 };
		level70.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level70);

        LevelSettings level71 = new LevelSettings ();
        level71.dimension = 5;
        // Levels 71–73 use nine blocks.
        level71.blocks = new Vector3[] {
            new Vector3 (0, 1, 0),
            new Vector3 (1f, 0, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (0, 2, 0),
            new Vector3 (1, 1, -1),
            new Vector3 (1, 1, 0),
            new Vector3 (1f, 0, 1),
            new Vector3 (1f, -1, 1),
            new Vector3 (0, 2, -1)
        };
        // 2 + 2 + 2 + 3 + 2 + 2 + 3 + 2 + 2 = 20 moves.
        level71.rotations = new int[] { 8, 12, 11, 16, 8, 11, 17, 6, 6 };
		level71.maxMovesPerStar = new int[] { 24, 22, 20 };
        levelSettings.Add (level71);

        LevelSettings level72 = new LevelSettings ();
        level72.dimension = 5;
        level72.blocks = new Vector3[] {
            new Vector3 (0, 1, 0),
            new Vector3 (1f, 0, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (0, 2, 0),
            new Vector3 (1, 1, -1),
            new Vector3 (1, 1, 0),
            new Vector3 (1f, 0, 1),
            new Vector3 (1f, -1, 1),
            new Vector3 (0, 2, -1)
        };
        level72.rotations = new int[] { 1, 16, 1, 4, 19, 12, 17, 2, 21, 17, 0, 18, 12, 11 };
		level72.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level72);

        LevelSettings level73 = new LevelSettings ();
        level73.dimension = 5;
        level73.blocks = new Vector3[] {
            new Vector3 (0, 1, 0),
            new Vector3 (1f, 0, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (0, 2, 0),
            new Vector3 (1, 1, -1),
            new Vector3 (1, 1, 0),
            new Vector3 (1f, 0, 1),
            new Vector3 (1f, -1, 1),
            new Vector3 (0, 2, -1)
        };
        level73.rotations = new int[] { 18, 9, 17, 4, 15, 10, 8, 4, 12, 5, 13, 10, 11, 12, 9, 20, 17, 2 };
		level73.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level73);

        LevelSettings level74 = new LevelSettings ();
        level74.dimension = 5;
        // Levels 74–76 use nine blocks, reaching x = -2 and z = -2.
        level74.blocks = new Vector3[] {
            new Vector3 (0, 1, 0),
            new Vector3 (-1f, 0, 0),
            new Vector3 (0, -1, 0),
            new Vector3 (0, -1, -1),
            new Vector3 (-1f, 1, 0),
            new Vector3 (-1f, 1, 1),
            new Vector3 (-2f, 0, 0),
            new Vector3 (0, -1, -2),
            new Vector3 (0, 0, 1)
        };
        // 2 + 1 + 2 + 2 + 3 + 2 + 1 + 2 + 2 + 3 = 20 moves.
        level74.rotations = new int[] { 7, 0, 7, 10, 19, 7, 0, 9, 5, 20 };
		level74.maxMovesPerStar = new int[] { 24, 22, 20 };
        levelSettings.Add (level74);

        LevelSettings level75 = new LevelSettings ();
        level75.dimension = 5;
        level75.blocks = new Vector3[] {
            new Vector3 (0, 1, 0),
            new Vector3 (-1f, 0, 0),
            new Vector3 (0, -1, 0),
            new Vector3 (0, -1, -1),
            new Vector3 (-1f, 1, 0),
            new Vector3 (-1f, 1, 1),
            new Vector3 (-2f, 0, 0),
            new Vector3 (0, -1, -2),
            new Vector3 (0, 0, 1)
        };
        level75.rotations = new int[] { 15, 14, 1, 2, 10, 18, 21, 10, 17, 16, 1, 8, 14 };
		level75.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level75);

        LevelSettings level76 = new LevelSettings ();
        level76.dimension = 5;
        level76.blocks = new Vector3[] {
            new Vector3 (0, 1, 0),
            new Vector3 (-1f, 0, 0),
            new Vector3 (0, -1, 0),
            new Vector3 (0, -1, -1),
            new Vector3 (-1f, 1, 0),
            new Vector3 (-1f, 1, 1),
            new Vector3 (-2f, 0, 0),
            new Vector3 (0, -1, -2),
            new Vector3 (0, 0, 1)
        };
        level76.rotations = new int[] { 18, 6, 6, 14, 4, 7, 12, 3, 5, 13, 13, 18, 6, 16, 15, 15, 0, 12 };
		level76.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level76);

        LevelSettings level77 = new LevelSettings ();
        level77.dimension = 5;
        // Levels 77–79 use nine blocks.
        level77.blocks = new Vector3[] {
            new Vector3 (1f, 0, 0),
            new Vector3 (0, 0, -1),
            new Vector3 (0, 0, -2),
            new Vector3 (1, 0, -1),
            new Vector3 (0, 1, -2),
            new Vector3 (2, 0, -1),
            new Vector3 (0, 1, -1),
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, 1, -1)
        };
        // 3 + 2 + 3 + 1 + 2 + 3 + 3 + 3 = 20 moves.
        level77.rotations = new int[] { 21, 11, 17, 0, 11, 21, 19, 17 };
		level77.maxMovesPerStar = new int[] { 24, 22, 20 };
        levelSettings.Add (level77);

        LevelSettings level78 = new LevelSettings ();
        level78.dimension = 5;
        level78.blocks = new Vector3[] {
            new Vector3 (1f, 0, 0),
            new Vector3 (0, 0, -1),
            new Vector3 (0, 0, -2),
            new Vector3 (1, 0, -1),
            new Vector3 (0, 1, -2),
            new Vector3 (2, 0, -1),
            new Vector3 (0, 1, -1),
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, 1, -1)
        };
        level78.rotations = new int[] { 16, 5, 6, 15, 22, 7, 0, 7, 9, 22, 21, 11 };
		level78.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level78);

        LevelSettings level79 = new LevelSettings ();
        level79.dimension = 5;
        level79.blocks = new Vector3[] {
            new Vector3 (1f, 0, 0),
            new Vector3 (0, 0, -1),
            new Vector3 (0, 0, -2),
            new Vector3 (1, 0, -1),
            new Vector3 (0, 1, -2),
            new Vector3 (2, 0, -1),
            new Vector3 (0, 1, -1),
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, 1, -1)
        };
        level79.rotations = new int[] { 10, 14, 7, 19, 3, 14, 0, 21, 16, 4, 14, 13, 5, 6, 6, 19, 11, 0 };
		level79.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level79);

        LevelSettings level80 = new LevelSettings ();
        level80.dimension = 5;
        // Levels 80–82 use ten blocks.
        level80.blocks = new Vector3[] {
            new Vector3 (0, 0, -1),
            new Vector3 (0, 0, -2),
            new Vector3 (1, 0, -1),
            new Vector3 (0, 1, 0),
            new Vector3 (0, 2, 0),
            new Vector3 (0, 2, 1),
            new Vector3 (-1, 0, -2),
            new Vector3 (0, 1, -1),
            new Vector3 (-1, 2, 1),
            new Vector3 (-1, 1, 0)
        };
        // 3 + 2 + 2 + 2 + 2 + 3 + 1 + 3 + 2 = 20 moves.
        level80.rotations = new int[] { 14, 5, 4, 12, 6, 15, 1, 15, 13 };
		level80.maxMovesPerStar = new int[] { 24, 22, 20 };
        levelSettings.Add (level80);

        LevelSettings level81 = new LevelSettings ();
        level81.dimension = 5;
        level81.blocks = new Vector3[] {
            new Vector3 (0, 0, -1),
            new Vector3 (0, 0, -2),
            new Vector3 (1, 0, -1),
            new Vector3 (0, 1, 0),
            new Vector3 (0, 2, 0),
            new Vector3 (0, 2, 1),
            new Vector3 (-1, 0, -2),
            new Vector3 (0, 1, -1),
            new Vector3 (-1, 2, 1),
            new Vector3 (-1, 1, 0)
        };
        level81.rotations = new int[] { 1, 20, 21, 19, 20, 21, 0, 16, 18, 7, 22, 0 };
		level81.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level81);

        LevelSettings level82 = new LevelSettings ();
        level82.dimension = 5;
        level82.blocks = new Vector3[] {
            new Vector3 (0, 0, -1),
            new Vector3 (0, 0, -2),
            new Vector3 (1, 0, -1),
            new Vector3 (0, 1, 0),
            new Vector3 (0, 2, 0),
            new Vector3 (0, 2, 1),
            new Vector3 (-1, 0, -2),
            new Vector3 (0, 1, -1),
            new Vector3 (-1, 2, 1),
            new Vector3 (-1, 1, 0)
        };
        level82.rotations = new int[] { 10, 11, 10, 15, 9, 21, 5, 15, 12, 4, 21, 10, 0, 13, 7, 17, 0, 5, 2 };
		level82.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level82);

        LevelSettings level83 = new LevelSettings ();
        level83.dimension = 5;
        // Levels 83–85 use ten blocks.
        level83.blocks = new Vector3[] {
            new Vector3 (1f, 0, 0),
            new Vector3 (0, 1, 0),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (2, 0, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (-1, 1, -1),
            new Vector3 (2, 0, -1),
            new Vector3 (2, -1, -1),
            new Vector3 (1, -1, 0)
        };
        // 2 + 3 + 1 + 2 + 2 + 2 + 2 + 2 + 1 + 3 = 20 moves.
        level83.rotations = new int[] { 5, 19, 2, 9, 4, 6, 10, 8, 1, 17 };
		level83.maxMovesPerStar = new int[] { 24, 22, 20 };
        levelSettings.Add (level83);

        LevelSettings level84 = new LevelSettings ();
        level84.dimension = 5;
        level84.blocks = new Vector3[] {
            new Vector3 (1f, 0, 0),
            new Vector3 (0, 1, 0),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (2, 0, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (-1, 1, -1),
            new Vector3 (2, 0, -1),
            new Vector3 (2, -1, -1),
            new Vector3 (1, -1, 0)
        };
        level84.rotations = new int[] { 22, 5, 18, 7, 9, 6, 12, 18, 11, 1, 14, 19, 2 };
		level84.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level84);

        LevelSettings level85 = new LevelSettings ();
        level85.dimension = 5;
        level85.blocks = new Vector3[] {
            new Vector3 (1f, 0, 0),
            new Vector3 (0, 1, 0),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (2, 0, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (-1, 1, -1),
            new Vector3 (2, 0, -1),
            new Vector3 (2, -1, -1),
            new Vector3 (1, -1, 0)
        };
        level85.rotations = new int[] { 9, 14, 13, 10, 4, 12, 4, 14, 0, 18, 10, 4, 3, 18, 12, 19, 16, 4 };
		level85.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level85);

        LevelSettings level86 = new LevelSettings ();
        level86.dimension = 5;
        // Levels 86–88 use ten blocks.
        level86.blocks = new Vector3[] {
            new Vector3 (0, -1, 0),
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, -1, 0),
            new Vector3 (1, -1, 0),
            new Vector3 (-1, -1, 1),
            new Vector3 (0, 0, 1),
            new Vector3 (-1, -1, -1),
            new Vector3 (1, -1, 1),
            new Vector3 (-1, 0, 1),
            new Vector3 (-2, -1, -1)
        };
        // Two four-move 22s keep this list short: 2 + 2 + 2 + 2 + 3 + 4 + 4 + 1 = 20 moves in
        // eight entries.
        level86.rotations = new int[] { 4, 7, 6, 4, 17, 22, 22, 3 };
        level86.maxMovesPerStar = new int[] { 24, 22, 20 };
        levelSettings.Add (level86);

        LevelSettings level87 = new LevelSettings ();
        level87.dimension = 5;
        level87.blocks = new Vector3[] {
            new Vector3 (0, -1, 0),
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, -1, 0),
            new Vector3 (1, -1, 0),
            new Vector3 (-1, -1, 1),
            new Vector3 (0, 0, 1),
            new Vector3 (-1, -1, -1),
            new Vector3 (1, -1, 1),
            new Vector3 (-1, 0, 1),
            new Vector3 (-2, -1, -1)
        };
        level87.rotations = new int[] { 18, 17, 22, 21, 9, 17, 7, 21, 13, 7, 18 };
        level87.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level87);

        LevelSettings level88 = new LevelSettings ();
        level88.dimension = 5;
        level88.blocks = new Vector3[] {
            new Vector3 (0, -1, 0),
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, -1, 0),
            new Vector3 (1, -1, 0),
            new Vector3 (-1, -1, 1),
            new Vector3 (0, 0, 1),
            new Vector3 (-1, -1, -1),
            new Vector3 (1, -1, 1),
            new Vector3 (-1, 0, 1),
            new Vector3 (-2, -1, -1)
        };
        level88.rotations = new int[] { 9, 1, 8, 13, 5, 16, 15, 18, 16, 11, 10, 22, 5, 7, 3, 8, 11, 4 };
        level88.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level88);

        LevelSettings level89 = new LevelSettings ();
        level89.dimension = 5;
        // Levels 89–91 use twelve blocks.
        level89.blocks = new Vector3[] {
            new Vector3 (1, 0, 0),
            new Vector3 (1, 0, -1),
            new Vector3 (0, 0, -1),
            new Vector3 (1, 1, -1),
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, -1, 0),
            new Vector3 (-2, -1, 0),
            new Vector3 (-2, 0, 0),
            new Vector3 (-1, 0, -1),
            new Vector3 (1, 1, 0),
            new Vector3 (-2, 0, -1),
            new Vector3 (1, 0, -2)
        };
        // 3 + 4 + 1 + 3 + 1 + 3 + 1 + 3 + 1 = 20 moves; after this level the groups start at 30
        // moves.
        level89.rotations = new int[] { 14, 22, 0, 17, 2, 20, 1, 21, 0 };
        level89.maxMovesPerStar = new int[] { 24, 22, 20 };
        levelSettings.Add (level89);

        LevelSettings level90 = new LevelSettings ();
        level90.dimension = 5;
        level90.blocks = new Vector3[] {
            new Vector3 (1, 0, 0),
            new Vector3 (1, 0, -1),
            new Vector3 (0, 0, -1),
            new Vector3 (1, 1, -1),
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, -1, 0),
            new Vector3 (-2, -1, 0),
            new Vector3 (-2, 0, 0),
            new Vector3 (-1, 0, -1),
            new Vector3 (1, 1, 0),
            new Vector3 (-2, 0, -1),
            new Vector3 (1, 0, -2)
        };
        // 2 + 3 + 3 + 1 + 3 + 2 + 3 + 2 + 2 + 3 + 2 + 4 = 30 moves.
        level90.rotations = new int[] { 9, 16, 16, 2, 18, 8, 18, 12, 4, 17, 8, 22 };
        level90.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level90);

        LevelSettings level91 = new LevelSettings ();
        level91.dimension = 5;
        level91.blocks = new Vector3[] {
            new Vector3 (1, 0, 0),
            new Vector3 (1, 0, -1),
            new Vector3 (0, 0, -1),
            new Vector3 (1, 1, -1),
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, -1, 0),
            new Vector3 (-2, -1, 0),
            new Vector3 (-2, 0, 0),
            new Vector3 (-1, 0, -1),
            new Vector3 (1, 1, 0),
            new Vector3 (-2, 0, -1),
            new Vector3 (1, 0, -2)
        };
        // Twenty-one entries costing 40 moves, with many one-move indices near the end.
        level91.rotations = new int[] { 8, 17, 14, 2, 20, 19, 13, 22, 1, 16, 2, 9, 3, 5, 1, 11, 3, 11, 0, 3, 0 };
        level91.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level91);

        LevelSettings level92 = new LevelSettings ();
        level92.dimension = 5;
        // Levels 92–94 use twelve blocks, and from here each group runs 30, 40 and 50 moves.
        level92.blocks = new Vector3[] {
            new Vector3 (0, 0, -1),
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, -1, 0),
            new Vector3 (-1, -1, -1),
            new Vector3 (-1, 1, 0),
            new Vector3 (0, -1, -1),
            new Vector3 (-1, 1, -1),
            new Vector3 (0, 1, -1),
            new Vector3 (0, -2, -1),
            new Vector3 (0, 1, -2),
            new Vector3 (0, -1, -2),
            new Vector3 (1, 1, -2)
        };
        // 2 + 2 + 3 + 2 + 3 + 1 + 2 + 2 + 4 + 1 + 1 + 3 + 3 + 1 = 30 moves.
        level92.rotations = new int[] { 11, 4, 14, 7, 18, 2, 12, 5, 22, 0, 2, 16, 14, 2 };
        level92.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level92);

        LevelSettings level93 = new LevelSettings ();
        level93.dimension = 5;
        level93.blocks = new Vector3[] {
            new Vector3 (0, 0, -1),
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, -1, 0),
            new Vector3 (-1, -1, -1),
            new Vector3 (-1, 1, 0),
            new Vector3 (0, -1, -1),
            new Vector3 (-1, 1, -1),
            new Vector3 (0, 1, -1),
            new Vector3 (0, -2, -1),
            new Vector3 (0, 1, -2),
            new Vector3 (0, -1, -2),
            new Vector3 (1, 1, -2)
        };
        level93.rotations = new int[] { 11, 5, 7, 10, 18, 13, 11, 18, 6, 20, 15, 9, 15, 7, 4, 7, 19 };
        level93.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level93);

        LevelSettings level94 = new LevelSettings ();
        level94.dimension = 5;
        level94.blocks = new Vector3[] {
            new Vector3 (0, 0, -1),
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, -1, 0),
            new Vector3 (-1, -1, -1),
            new Vector3 (-1, 1, 0),
            new Vector3 (0, -1, -1),
            new Vector3 (-1, 1, -1),
            new Vector3 (0, 1, -1),
            new Vector3 (0, -2, -1),
            new Vector3 (0, 1, -2),
            new Vector3 (0, -1, -2),
            new Vector3 (1, 1, -2)
        };
        // The first 50-move list: twenty-two entries, none of them four-move.
        level94.rotations = new int[] { 12, 19, 1, 14, 5, 4, 6, 11, 3, 2, 16, 21, 19, 4, 15, 6, 10, 17, 17, 16, 11, 12 };
        // Limits 54, 52, 50 fit the 50-move lists, still with a gap of 2.
        level94.maxMovesPerStar = new int[] { 54, 52, 50 };
        levelSettings.Add (level94);

        LevelSettings level95 = new LevelSettings ();
        level95.dimension = 5;
        // Levels 95–97 use twelve blocks.
        level95.blocks = new Vector3[] {
            new Vector3 (1, 0, 0),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 1, 0),
            new Vector3 (2, 0, 0),
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, 1, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (1, 1, -1),
            new Vector3 (-1, 1, -1),
            new Vector3 (-1, 2, -1),
            new Vector3 (-2, 1, 0),
            new Vector3 (-1, 0, 1)
        };
        // 1 + 2 + 3 + 2 + 3 + 2 + 3 + 2 + 2 + 1 + 2 + 3 + 1 + 1 + 2 = 30 moves.
        level95.rotations = new int[] { 1, 4, 21, 13, 16, 6, 21, 8, 6, 1, 4, 16, 3, 2, 6 };
        level95.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level95);

        LevelSettings level96 = new LevelSettings ();
        level96.dimension = 5;
        level96.blocks = new Vector3[] {
            new Vector3 (1, 0, 0),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 1, 0),
            new Vector3 (2, 0, 0),
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, 1, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (1, 1, -1),
            new Vector3 (-1, 1, -1),
            new Vector3 (-1, 2, -1),
            new Vector3 (-2, 1, 0),
            new Vector3 (-1, 0, 1)
        };
        level96.rotations = new int[] { 13, 20, 22, 2, 7, 20, 1, 13, 9, 1, 21, 3, 15, 3, 19, 21, 8, 17 };
        level96.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level96);

        LevelSettings level97 = new LevelSettings ();
        level97.dimension = 5;
        level97.blocks = new Vector3[] {
            new Vector3 (1, 0, 0),
            new Vector3 (1, 1, 0),
            new Vector3 (0, 1, 0),
            new Vector3 (2, 0, 0),
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, 1, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (1, 1, -1),
            new Vector3 (-1, 1, -1),
            new Vector3 (-1, 2, -1),
            new Vector3 (-2, 1, 0),
            new Vector3 (-1, 0, 1)
        };
        level97.rotations = new int[] { 15, 10, 18, 10, 12, 1, 1, 22, 0, 5, 20, 19, 5, 19, 11, 9, 9, 15, 11, 21, 15, 1 };
        level97.maxMovesPerStar = new int[] { 54, 52, 50 };
        levelSettings.Add (level97);

        LevelSettings level98 = new LevelSettings ();
        level98.dimension = 5;
        // Levels 98–100 use fourteen blocks.
        level98.blocks = new Vector3[] {
            new Vector3 (0, -1, 0),
            new Vector3 (1, -1, 0),
            new Vector3 (1, -1, -1),
            new Vector3 (0, -1, -1),
            new Vector3 (0, -2, 0),
            new Vector3 (-1, -1, 0),
            new Vector3 (1, -1, -2),
            new Vector3 (0, -1, -2),
            new Vector3 (0, -1, 1),
            new Vector3 (-1, -2, 0),
            new Vector3 (1, -2, 0),
            new Vector3 (1, -1, 1),
            new Vector3 (1, 0, -2),
            new Vector3 (1, -2, -2)
        };
        // Seventeen entries costing 30 moves: 2 + 2 + 3 + 2 + 1 + 2 + 1 + 2 + 1 + 2 + 1 + 2 + 2 +
        // 2 + 1 + 2 + 2.
        level98.rotations = new int[] { 13, 4, 18, 13, 3, 11, 2, 12, 0, 4, 0, 7, 9, 9, 2, 9, 4 };
        level98.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level98);

        LevelSettings level99 = new LevelSettings ();
        level99.dimension = 5;
        level99.blocks = new Vector3[] {
            new Vector3 (0, -1, 0),
            new Vector3 (1, -1, 0),
            new Vector3 (1, -1, -1),
            new Vector3 (0, -1, -1),
            new Vector3 (0, -2, 0),
            new Vector3 (-1, -1, 0),
            new Vector3 (1, -1, -2),
            new Vector3 (0, -1, -2),
            new Vector3 (0, -1, 1),
            new Vector3 (-1, -2, 0),
            new Vector3 (1, -2, 0),
            new Vector3 (1, -1, 1),
            new Vector3 (1, 0, -2),
            new Vector3 (1, -2, -2)
        };
        level99.rotations = new int[] { 17, 22, 14, 10, 12, 9, 21, 0, 20, 15, 11, 12, 16, 9, 13, 12, 2 };
        level99.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level99);

        LevelSettings level100 = new LevelSettings ();
        level100.dimension = 5;
        level100.blocks = new Vector3[] {
            new Vector3 (0, -1, 0),
            new Vector3 (1, -1, 0),
            new Vector3 (1, -1, -1),
            new Vector3 (0, -1, -1),
            new Vector3 (0, -2, 0),
            new Vector3 (-1, -1, 0),
            new Vector3 (1, -1, -2),
            new Vector3 (0, -1, -2),
            new Vector3 (0, -1, 1),
            new Vector3 (-1, -2, 0),
            new Vector3 (1, -2, 0),
            new Vector3 (1, -1, 1),
            new Vector3 (1, 0, -2),
            new Vector3 (1, -2, -2)
        };
        level100.rotations = new int[] { 16, 9, 10, 18, 9, 11, 10, 2, 1, 21, 21, 18, 3, 12, 7, 8, 18, 4, 21, 11, 14, 2, 11 };
        level100.maxMovesPerStar = new int[] { 54, 52, 50 };
        levelSettings.Add (level100);

        LevelSettings level101 = new LevelSettings ();
        level101.dimension = 5;
        // Levels 101–103 use fourteen blocks, reaching z = 2.
        level101.blocks = new Vector3[] {
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, 0, 1),
            new Vector3 (-2, 0, 1),
            new Vector3 (-1, 0, 2),
            new Vector3 (-1, 1, 2),
            new Vector3 (-1, 0, -1),
            new Vector3 (-2, -1, 1),
            new Vector3 (0, 1, 0),
            new Vector3 (1, 0, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1, -1, 1),
            new Vector3 (-2, -2, 1),
            new Vector3 (0, 0, -1),
            new Vector3 (0, -1, 1)
        };
        level101.rotations = new int[] { 8, 1, 1, 16, 9, 15, 6, 5, 14, 3, 15, 2, 11, 7, 10 };
        level101.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level101);

        LevelSettings level102 = new LevelSettings ();
        level102.dimension = 5;
        level102.blocks = new Vector3[] {
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, 0, 1),
            new Vector3 (-2, 0, 1),
            new Vector3 (-1, 0, 2),
            new Vector3 (-1, 1, 2),
            new Vector3 (-1, 0, -1),
            new Vector3 (-2, -1, 1),
            new Vector3 (0, 1, 0),
            new Vector3 (1, 0, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1, -1, 1),
            new Vector3 (-2, -2, 1),
            new Vector3 (0, 0, -1),
            new Vector3 (0, -1, 1)
        };
        level102.rotations = new int[] { 12, 22, 9, 4, 7, 0, 17, 1, 17, 10, 15, 2, 6, 21, 5, 17, 8, 7 };
        level102.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level102);

        LevelSettings level103 = new LevelSettings ();
        level103.dimension = 5;
        level103.blocks = new Vector3[] {
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, 0, 1),
            new Vector3 (-2, 0, 1),
            new Vector3 (-1, 0, 2),
            new Vector3 (-1, 1, 2),
            new Vector3 (-1, 0, -1),
            new Vector3 (-2, -1, 1),
            new Vector3 (0, 1, 0),
            new Vector3 (1, 0, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (-1, -1, 1),
            new Vector3 (-2, -2, 1),
            new Vector3 (0, 0, -1),
            new Vector3 (0, -1, 1)
        };
        level103.rotations = new int[] { 22, 15, 2, 18, 7, 13, 19, 16, 13, 15, 14, 14, 22, 21, 0, 7, 0, 3, 18, 10, 3 };
        level103.maxMovesPerStar = new int[] { 54, 52, 50 };
        levelSettings.Add (level103);

        LevelSettings level104 = new LevelSettings ();
        level104.dimension = 5;
        // Levels 104–106 use fourteen blocks.
        level104.blocks = new Vector3[] {
            new Vector3 (0, 1, 0),
            new Vector3 (-1, 0, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (0, 2, 0),
            new Vector3 (-1, 1, -1),
            new Vector3 (0, 0, 1),
            new Vector3 (1, 1, 0),
            new Vector3 (1, 1, -1),
            new Vector3 (1, 0, 1),
            new Vector3 (1, 1, 1),
            new Vector3 (1, 0, -1),
            new Vector3 (-1, 1, 0),
            new Vector3 (1, 1, 2),
            new Vector3 (0, 2, -1)
        };
        level104.rotations = new int[] { 11, 8, 13, 0, 17, 3, 18, 22, 10, 12, 4, 11, 4, 5 };
        level104.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level104);

        LevelSettings level105 = new LevelSettings ();
        level105.dimension = 5;
        level105.blocks = new Vector3[] {
            new Vector3 (0, 1, 0),
            new Vector3 (-1, 0, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (0, 2, 0),
            new Vector3 (-1, 1, -1),
            new Vector3 (0, 0, 1),
            new Vector3 (1, 1, 0),
            new Vector3 (1, 1, -1),
            new Vector3 (1, 0, 1),
            new Vector3 (1, 1, 1),
            new Vector3 (1, 0, -1),
            new Vector3 (-1, 1, 0),
            new Vector3 (1, 1, 2),
            new Vector3 (0, 2, -1)
        };
        level105.rotations = new int[] { 22, 14, 1, 20, 11, 9, 12, 17, 8, 6, 16, 2, 14, 13, 18, 20, 2 };
        level105.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level105);

        LevelSettings level106 = new LevelSettings ();
        level106.dimension = 5;
        level106.blocks = new Vector3[] {
            new Vector3 (0, 1, 0),
            new Vector3 (-1, 0, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (0, 2, 0),
            new Vector3 (-1, 1, -1),
            new Vector3 (0, 0, 1),
            new Vector3 (1, 1, 0),
            new Vector3 (1, 1, -1),
            new Vector3 (1, 0, 1),
            new Vector3 (1, 1, 1),
            new Vector3 (1, 0, -1),
            new Vector3 (-1, 1, 0),
            new Vector3 (1, 1, 2),
            new Vector3 (0, 2, -1)
        };
        level106.rotations = new int[] { 3, 14, 16, 10, 1, 20, 16, 6, 13, 14, 13, 9, 13, 14, 4, 4, 14, 3, 8, 14, 6, 18 };
        level106.maxMovesPerStar = new int[] { 54, 52, 50 };
        levelSettings.Add (level106);

        LevelSettings level107 = new LevelSettings ();
        level107.dimension = 5;
        // Levels 107–109 use sixteen blocks.
        level107.blocks = new Vector3[] {
            new Vector3 (0, 0, -1),
            new Vector3 (0, 1, 0),
            new Vector3 (-1, 0, 0),
            new Vector3 (0, 2, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (1, 0, -1),
            new Vector3 (1, 0, 0),
            new Vector3 (1, 2, 0),
            new Vector3 (1, 1, -1),
            new Vector3 (0, 0, 1),
            new Vector3 (0, 0, 2),
            new Vector3 (0, 1, -2),
            new Vector3 (1, 1, -2),
            new Vector3 (1, 0, -2),
            new Vector3 (2, 1, -2),
            new Vector3 (2, 1, -1)
        };
        level107.rotations = new int[] { 5, 6, 11, 7, 11, 2, 7, 13, 7, 15, 12, 16, 5, 3, 12 };
        level107.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level107);

        LevelSettings level108 = new LevelSettings ();
        level108.dimension = 5;
        level108.blocks = new Vector3[] {
            new Vector3 (0, 0, -1),
            new Vector3 (0, 1, 0),
            new Vector3 (-1, 0, 0),
            new Vector3 (0, 2, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (1, 0, -1),
            new Vector3 (1, 0, 0),
            new Vector3 (1, 2, 0),
            new Vector3 (1, 1, -1),
            new Vector3 (0, 0, 1),
            new Vector3 (0, 0, 2),
            new Vector3 (0, 1, -2),
            new Vector3 (1, 1, -2),
            new Vector3 (1, 0, -2),
            new Vector3 (2, 1, -2),
            new Vector3 (2, 1, -1)
        };
        level108.rotations = new int[] { 9, 1, 1, 15, 15, 3, 12, 14, 13, 20, 12, 7, 6, 3, 4, 4, 18, 18, 11 };
        level108.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level108);

        LevelSettings level109 = new LevelSettings ();
        level109.dimension = 5;
        level109.blocks = new Vector3[] {
            new Vector3 (0, 0, -1),
            new Vector3 (0, 1, 0),
            new Vector3 (-1, 0, 0),
            new Vector3 (0, 2, 0),
            new Vector3 (0, 1, -1),
            new Vector3 (1, 0, -1),
            new Vector3 (1, 0, 0),
            new Vector3 (1, 2, 0),
            new Vector3 (1, 1, -1),
            new Vector3 (0, 0, 1),
            new Vector3 (0, 0, 2),
            new Vector3 (0, 1, -2),
            new Vector3 (1, 1, -2),
            new Vector3 (1, 0, -2),
            new Vector3 (2, 1, -2),
            new Vector3 (2, 1, -1)
        };
        level109.rotations = new int[] { 4, 17, 11, 5, 13, 15, 10, 9, 4, 18, 22, 11, 12, 12, 21, 18, 20, 22, 8, 2, 2 };
        level109.maxMovesPerStar = new int[] { 54, 52, 50 };
        levelSettings.Add (level109);

        LevelSettings level110 = new LevelSettings ();
        level110.dimension = 5;
        // Levels 110–112 use sixteen blocks.
        level110.blocks = new Vector3[] {
            new Vector3 (1f, 0, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (0, 0, -1),
            new Vector3 (1, 0, -1),
            new Vector3 (0, 1, 0),
            new Vector3 (-1, 1, 0),
            new Vector3 (2, 0, 0),
            new Vector3 (0, 1, 1),
            new Vector3 (2, 0, 1),
            new Vector3 (0, -1, 0),
            new Vector3 (-1, 1, -1),
            new Vector3 (2, 0, -1),
            new Vector3 (1, 1, -1),
            new Vector3 (-1, 0, -1),
            new Vector3 (-1, 2, 0),
            new Vector3 (1, -1, -1)
        };
        level110.rotations = new int[] { 13, 5, 7, 11, 11, 21, 13, 8, 19, 16, 11, 7, 8, 0 };
		level110.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level110);

        LevelSettings level111 = new LevelSettings ();
        level111.dimension = 5;
        level111.blocks = new Vector3[] {
            new Vector3 (1f, 0, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (0, 0, -1),
            new Vector3 (1, 0, -1),
            new Vector3 (0, 1, 0),
            new Vector3 (-1, 1, 0),
            new Vector3 (2, 0, 0),
            new Vector3 (0, 1, 1),
            new Vector3 (2, 0, 1),
            new Vector3 (0, -1, 0),
            new Vector3 (-1, 1, -1),
            new Vector3 (2, 0, -1),
            new Vector3 (1, 1, -1),
            new Vector3 (-1, 0, -1),
            new Vector3 (-1, 2, 0),
            new Vector3 (1, -1, -1)
        };
        level111.rotations = new int[] { 0, 2, 14, 8, 9, 14, 20, 2, 11, 19, 16, 15, 20, 12, 19, 22, 1 };
		level111.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level111);

        LevelSettings level112 = new LevelSettings ();
        level112.dimension = 5;
        level112.blocks = new Vector3[] {
            new Vector3 (1f, 0, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (0, 0, -1),
            new Vector3 (1, 0, -1),
            new Vector3 (0, 1, 0),
            new Vector3 (-1, 1, 0),
            new Vector3 (2, 0, 0),
            new Vector3 (0, 1, 1),
            new Vector3 (2, 0, 1),
            new Vector3 (0, -1, 0),
            new Vector3 (-1, 1, -1),
            new Vector3 (2, 0, -1),
            new Vector3 (1, 1, -1),
            new Vector3 (-1, 0, -1),
            new Vector3 (-1, 2, 0),
            new Vector3 (1, -1, -1)
        };
        // The longest list here, twenty-four entries costing 50 moves, with no four-move index.
        level112.rotations = new int[] { 16, 13, 2, 13, 10, 9, 18, 15, 2, 9, 20, 17, 11, 11, 21, 12, 6, 13, 1, 10, 4, 16, 3, 0 };
		level112.maxMovesPerStar = new int[] { 54, 52, 50 };
        levelSettings.Add (level112);

        LevelSettings level113 = new LevelSettings ();
        level113.dimension = 5;
        // Levels 113–115 use sixteen blocks.
        level113.blocks = new Vector3[] {
            new Vector3 (0, -1, 0),
            new Vector3 (-1, 0, 0),
            new Vector3 (1, 0, 0),
            new Vector3 (0, -2, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (1, 1, 0),
            new Vector3 (1, 1, 1),
            new Vector3 (-2, 0, 0),
            new Vector3 (-1, -1, 0),
            new Vector3 (2, 1, 1),
            new Vector3 (-1, 0, -1),
            new Vector3 (0, 1, 1),
            new Vector3 (-1, -2, 0),
            new Vector3 (2, 1, 0),
            new Vector3 (-1, -1, -1),
            new Vector3 (-1, -1, 1)
        };
        level113.rotations = new int[] { 14, 20, 6, 9, 17, 22, 14, 21, 17, 20, 0 };
		level113.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level113);

        LevelSettings level114 = new LevelSettings ();
        level114.dimension = 5;
        level114.blocks = new Vector3[] {
            new Vector3 (0, -1, 0),
            new Vector3 (-1, 0, 0),
            new Vector3 (1, 0, 0),
            new Vector3 (0, -2, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (1, 1, 0),
            new Vector3 (1, 1, 1),
            new Vector3 (-2, 0, 0),
            new Vector3 (-1, -1, 0),
            new Vector3 (2, 1, 1),
            new Vector3 (-1, 0, -1),
            new Vector3 (0, 1, 1),
            new Vector3 (-1, -2, 0),
            new Vector3 (2, 1, 0),
            new Vector3 (-1, -1, -1),
            new Vector3 (-1, -1, 1)
        };
        level114.rotations = new int[] { 22, 7, 18, 17, 13, 2, 2, 5, 18, 8, 6, 13, 4, 5, 2, 14, 15, 11 };
        level114.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level114);

        LevelSettings level115 = new LevelSettings ();
        level115.dimension = 5;
        level115.blocks = new Vector3[] {
            new Vector3 (0, -1, 0),
            new Vector3 (-1, 0, 0),
            new Vector3 (1, 0, 0),
            new Vector3 (0, -2, 0),
            new Vector3 (0, 0, 1),
            new Vector3 (1, 1, 0),
            new Vector3 (1, 1, 1),
            new Vector3 (-2, 0, 0),
            new Vector3 (-1, -1, 0),
            new Vector3 (2, 1, 1),
            new Vector3 (-1, 0, -1),
            new Vector3 (0, 1, 1),
            new Vector3 (-1, -2, 0),
            new Vector3 (2, 1, 0),
            new Vector3 (-1, -1, -1),
            new Vector3 (-1, -1, 1)
        };
        level115.rotations = new int[] { 13, 6, 5, 3, 7, 4, 6, 20, 4, 18, 18, 7, 14, 15, 11, 18, 3, 18, 22, 8, 20 };
		level115.maxMovesPerStar = new int[] { 54, 52, 50 };
        levelSettings.Add (level115);

        LevelSettings level116 = new LevelSettings ();
        level116.dimension = 5;
        // Levels 116–118 use eighteen blocks, the largest sets in the list.
        level116.blocks = new Vector3[] {
            new Vector3 (0, 1, 0),
            new Vector3 (0, 2, 0),
            new Vector3 (-1, 2, 0),
            new Vector3 (-1, 1, 0),
            new Vector3 (-1, 1, 1),
            new Vector3 (-1, 2, -1),
            new Vector3 (-2, 1, 0),
            new Vector3 (0, 2, -1),
            new Vector3 (0, 0, -1),
            new Vector3 (0, 2, 1),
            new Vector3 (1, 2, -1),
            new Vector3 (2, 2, -1),
            new Vector3 (0, 2, -2),
            new Vector3 (2, 1, -1),
            new Vector3 (1, 2, -2),
            new Vector3 (0, 1, -2),
            new Vector3 (-1, 2, -2),
            new Vector3 (0, 2, 2)
        };
        level116.rotations = new int[] { 17, 8, 5, 18, 5, 22, 4, 11, 2, 14, 1, 0, 0, 19 };
		level116.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level116);

        LevelSettings level117 = new LevelSettings ();
        level117.dimension = 5;
        level117.blocks = new Vector3[] {
            new Vector3 (0, 1, 0),
            new Vector3 (0, 2, 0),
            new Vector3 (-1, 2, 0),
            new Vector3 (-1, 1, 0),
            new Vector3 (-1, 1, 1),
            new Vector3 (-1, 2, -1),
            new Vector3 (-2, 1, 0),
            new Vector3 (0, 2, -1),
            new Vector3 (0, 0, -1),
            new Vector3 (0, 2, 1),
            new Vector3 (1, 2, -1),
            new Vector3 (2, 2, -1),
            new Vector3 (0, 2, -2),
            new Vector3 (2, 1, -1),
            new Vector3 (1, 2, -2),
            new Vector3 (0, 1, -2),
            new Vector3 (-1, 2, -2),
            new Vector3 (0, 2, 2)
        };
        level117.rotations = new int[] { 15, 1, 21, 10, 13, 17, 4, 7, 11, 5, 20, 10, 20, 18, 0, 3, 9, 7, 2 };
		level117.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level117);

        LevelSettings level118 = new LevelSettings ();
        level118.dimension = 5;
        level118.blocks = new Vector3[] {
            new Vector3 (0, 1, 0),
            new Vector3 (0, 2, 0),
            new Vector3 (-1, 2, 0),
            new Vector3 (-1, 1, 0),
            new Vector3 (-1, 1, 1),
            new Vector3 (-1, 2, -1),
            new Vector3 (-2, 1, 0),
            new Vector3 (0, 2, -1),
            new Vector3 (0, 0, -1),
            new Vector3 (0, 2, 1),
            new Vector3 (1, 2, -1),
            new Vector3 (2, 2, -1),
            new Vector3 (0, 2, -2),
            new Vector3 (2, 1, -1),
            new Vector3 (1, 2, -2),
            new Vector3 (0, 1, -2),
            new Vector3 (-1, 2, -2),
            new Vector3 (0, 2, 2)
        };
        level118.rotations = new int[] { 16, 18, 4, 5, 1, 16, 11, 11, 0, 17, 14, 22, 11, 22, 1, 14, 21, 6, 1, 12, 8, 2 };
        level118.maxMovesPerStar = new int[] { 54, 52, 50 };
        levelSettings.Add (level118);

        LevelSettings level119 = new LevelSettings ();
        level119.dimension = 5;
        // Levels 119–121 use eighteen blocks.
        level119.blocks = new Vector3[] {
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, 1, 0),
            new Vector3 (-1, 0, -1),
            new Vector3 (-2, 1, 0),
            new Vector3 (-1, 1, 1),
            new Vector3 (-2, 1, 1),
            new Vector3 (0, 0, 1),
            new Vector3 (1, 0, 0),
            new Vector3 (-1, 2, 1),
            new Vector3 (1, 0, 1),
            new Vector3 (-1, 2, 0),
            new Vector3 (-2, 0, 1),
            new Vector3 (0, 1, 1),
            new Vector3 (-1, 0, -2),
            new Vector3 (2, 0, 1),
            new Vector3 (2, 1, 1),
            new Vector3 (2, 0, 2),
            new Vector3 (0, 2, 1)
        };
        level119.rotations = new int[] { 2, 21, 18, 14, 21, 12, 19, 15, 8, 4, 5, 20 };
		level119.maxMovesPerStar = new int[] { 34, 32, 30 };
        levelSettings.Add (level119);

        LevelSettings level120 = new LevelSettings ();
        level120.dimension = 5;
        level120.blocks = new Vector3[] {
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, 1, 0),
            new Vector3 (-1, 0, -1),
            new Vector3 (-2, 1, 0),
            new Vector3 (-1, 1, 1),
            new Vector3 (-2, 1, 1),
            new Vector3 (0, 0, 1),
            new Vector3 (1, 0, 0),
            new Vector3 (-1, 2, 1),
            new Vector3 (1, 0, 1),
            new Vector3 (-1, 2, 0),
            new Vector3 (-2, 0, 1),
            new Vector3 (0, 1, 1),
            new Vector3 (-1, 0, -2),
            new Vector3 (2, 0, 1),
            new Vector3 (2, 1, 1),
            new Vector3 (2, 0, 2),
            new Vector3 (0, 2, 1)
        };
        level120.rotations = new int[] { 19, 9, 5, 0, 21, 0, 3, 18, 4, 20, 15, 14, 10, 14, 8, 5, 16, 0 };
		level120.maxMovesPerStar = new int[] { 44, 42, 40 };
        levelSettings.Add (level120);

        LevelSettings level121 = new LevelSettings ();
        level121.dimension = 5;
        level121.blocks = new Vector3[] {
            new Vector3 (-1, 0, 0),
            new Vector3 (-1, 1, 0),
            new Vector3 (-1, 0, -1),
            new Vector3 (-2, 1, 0),
            new Vector3 (-1, 1, 1),
            new Vector3 (-2, 1, 1),
            new Vector3 (0, 0, 1),
            new Vector3 (1, 0, 0),
            new Vector3 (-1, 2, 1),
            new Vector3 (1, 0, 1),
            new Vector3 (-1, 2, 0),
            new Vector3 (-2, 0, 1),
            new Vector3 (0, 1, 1),
            new Vector3 (-1, 0, -2),
            new Vector3 (2, 0, 1),
            new Vector3 (2, 1, 1),
            new Vector3 (2, 0, 2),
            new Vector3 (0, 2, 1)
        };
        // Twenty-two entries costing 50 moves, one of them the four-move 22.
        level121.rotations = new int[] { 13, 1, 16, 1, 19, 13, 5, 14, 3, 9, 11, 2, 14, 18, 15, 19, 14, 6, 22, 6, 9, 9 };
		level121.maxMovesPerStar = new int[] { 54, 52, 50 };
        levelSettings.Add (level121);

        // Passes 120 for the 121 levels added, so the value equals the last valid index into the
        // list; adding or removing a level above this line changes it with no other edit.
        LevelManager.instance.SetLevelAmount (levelSettings.Count - 1);
    }

    /// <summary>
    /// Generates a semi random level with a given amount of moves.
    /// </summary>
    /// <param name="movesAmount">The amount of moves the random level will contain.</param>
    /// <returns>Returns the rotations in integer form.</returns>
    public int[] GenerateRandomLevel (int movesAmount) {
        // Instatiate list to store rotations.
        List<int> rotations = new List<int> ();

        // Define starting total, value.
        int total = 0;
        // Declared outside the loop like step, so both hold the last draw once the loop ends.
        int value = 0;
        // The overshoot correction needs the cost of the final draw, so step must outlive the
        // loop.
        int step = 0;

        // Loop through starting total to track all moves.
        while (total < movesAmount) {
            // Randomize rotation.
            value = Random.Range (0, 23);

            // Record first rotation move step.
            step = 4;
            // Costs follow perfectRotations' groups: 0–3 are one arrow, 4–13 two, 14–21 three, and
            // 22, the only value left since Random.Range(0, 23) never returns 23, keeps the preset
            // cost 4.
            if (value <= 3) {
                // One-move indices: 0, 1, 2 and 3.
                step = 1;
            } else if (value <= 13) {
                // Two-move indices: 4 through 13.
                step = 2;
            } else if (value <= 21) {
                // Three-move indices: 14 through 21.
                step = 3;
            }

            // Increment total depending on rotation step.
            total += step;

            // Add rotation to list.
            rotations.Add (value);
        }

        // Check if total moves are within range.
        if (total > movesAmount) {
            // Remove last move.
            rotations.RemoveAt (rotations.Count - 1);

            // Evaluate how many moves to fill missing steps.
            int remaining = movesAmount - (total - step);

            // Randomize rotation based on remaining moves.
            if (remaining == 1) {
                // remaining is at least 1, since the loop went on while total - step was below
                // movesAmount, and below step, since the last draw overshot. Example: movesAmount
                // 10 with draws 22, 5, 17, 15 gives totals 4, 6, 9, 12, so 15 is dropped and
                // remaining = 10 - (12 - 3) = 1; this range then yields a one-move index 0–3.
                value = Random.Range (0, 4);
            } else if (remaining == 2) {
                // The upper bound is exclusive, so this yields 4–13, exactly the two-move group.
                value = Random.Range (4, 14);
            } else if (remaining == 3) {
                // Yields 14–21, the three-move group; 22 is left out because it costs four.
                value = Random.Range (14, 22);
            } else {
                value = 22;
            }

            // Set total to the exact amount of moves.
            total = total - step + remaining;
            // After the swap the costs sum to movesAmount exactly: in the example 4 + 2 + 3 + 1 =
            // 10.
            rotations.Add (value);
        }

        // When movesAmount is zero or negative the loop never runs and an empty array comes back;
        // otherwise the costs of the returned indices add up to movesAmount.
        return rotations.ToArray ();
    }

    /// <summary>
    /// Runs the same draw-and-correct algorithm as GenerateRandomLevel but writes the indices as
    /// text shaped like the rotation assignments above, prints it with its cost total and returns
    /// nothing.
    /// </summary>
    public void GenerateRandomLevelForLog (int movesAmount) {
        // Each index is appended as the number followed by ", ", and both trimming steps below
        // rely on that two-character separator.
        string output = "levelSetting.rotations = new int[] { ";

        // Define starting total, value.
        int total = 0;
        // Here value must outlive the loop, because its digit count decides how many characters to
        // cut when the last draw overshoots.
        int value = 0;
        int step = 0;

        // Loop through starting total to track all moves.
        while (total < movesAmount) {
            // Randomize rotation.
            value = Random.Range (0, 23);

            // Record first rotation move step.
            step = 4;
            // Same cost groups as in GenerateRandomLevel: 0–3 cost 1, 4–13 cost 2, 14–21 cost 3,
            // and 22 keeps 4.
            if (value <= 3) {
                step = 1;
            } else if (value <= 13) {
                step = 2;
            } else if (value <= 21) {
                step = 3;
            }

            // Increment total depending on rotation step.
            total += step;

            // Add rotation to output.
            output += value + ", ";
        }

        // Check if total moves are within range.
        if (total > movesAmount) {
            // Remove last move.
            output = output.Substring (0, output.Length - (value.ToString ().Length + 2));

            // Evaluate how many moves to fill missing steps.
            int remaining = movesAmount - (total - step);

            // Randomize rotation based on remaining moves.
            if (remaining == 1) {
                // Before this, the overshooting entry was cut as its digits plus ", ": a final 15
                // removes "15, ", four characters, and a final 3 removes three. The replacement is
                // then drawn from the group whose cost equals remaining.
                value = Random.Range (0, 4);
            } else if (remaining == 2) {
                value = Random.Range (4, 14);
            } else if (remaining == 3) {
                value = Random.Range (14, 22);
            } else {
                value = 22;
            }

            // Set total to the exact amount of moves.
            total = total - step + remaining;
            // Appended with the same trailing separator as the loop's entries, so the closing trim
            // below treats it the same way.
            output += value + ", ";
        }

        // Drops the last ", " and closes the brace, giving text such as "levelSetting.rotations =
        // new int[] { 22, 5, 17, 0 };".
        output = output.Substring (0, output.Length - 2) + " };";
        // print is MonoBehaviour's shortcut to the Unity console log; the reported total equals
        // movesAmount whenever the loop ran, either by landing exactly or after the correction.
        print ("moves = " + total + "\n" + output);
    }

    /// <summary>
    /// Same algorithm and printout as GenerateRandomLevelForLog, but it also hands the finished
    /// text back to the caller.
    /// </summary>
    public string GenerateRandomLevelForDevelopment (int movesAmount) {
        // Same opening text and ", " separator convention as the logging variant.
        string output = "levelSetting.rotations = new int[] { ";

        // Define starting total, value.
        int total = 0;
        // value again outlives the loop, because its digit count sets how much text to remove on
        // overshoot.
        int value = 0;
        int step = 0;

        // Loop through starting total to track all moves.
        while (total < movesAmount) {
            // Randomize rotation.
            value = Random.Range (0, 23);

            // Record first rotation move step.
            step = 4;
            // Same cost groups as the other generators, so equal draws give equal totals in all
            // three.
            if (value <= 3) {
                step = 1;
            } else if (value <= 13) {
                step = 2;
            } else if (value <= 21) {
                step = 3;
            }

            // Increment total depending on rotation step.
            total += step;

            // Add rotation to output.
            output += value + ", ";
        }

        // Check if total moves are within range.
        if (total > movesAmount) {
            // Remove last move.
            output = output.Substring (0, output.Length - (value.ToString ().Length + 2));

            // Evaluate how many moves to fill missing steps.
            int remaining = movesAmount - (total - step);

            // Randomize rotation based on remaining moves.
            if (remaining == 1) {
                // Replacement draw after trimming the overshooting entry's text; remaining is 1, 2
                // or 3 for the reason given in GenerateRandomLevel.
                value = Random.Range (0, 4);
            } else if (remaining == 2) {
                value = Random.Range (4, 14);
            } else if (remaining == 3) {
                value = Random.Range (14, 22);
            } else {
                value = 22;
            }

            // Set total to the exact amount of moves.
            total = total - step + remaining;
            // Appended with the trailing separator, which the final trim removes.
            output += value + ", ";
        }

        // Removes the last ", " and closes the statement text.
        output = output.Substring (0, output.Length - 2) + " };";
        // Logs the same text that is returned, preceded by the move total.
        print ("moves = " + total + "\n" + output);
        // The returned string matches the printed array line, without the "moves =" prefix.
        return output;
    }
}
