/*
 * Turns the player cube in quarter turns from touch input and checks each finished turn against
 * the target shape. Update reads the first touch either as a tap, judged by which side of the cube
 * it lands on, or as a swipe, judged from its start to its end. Both map to an axis through
 * SetRotation, which applies tutorial limits, counts the move and starts the turn. Update then
 * animates the turn, snaps it to whole 90-degree angles, refreshes playerList and calls
 * CheckRotation, which updates the perfect-move hint and, on a match, scores, adds blocks or
 * rotates the target, and adds time.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class RotatePlayer : MonoBehaviour
{
    [Header("General")]
    public GameManager gameManager;
    public ScoreManager scoreManager;
    public MovesManager movesManager;
    public TimeManager timeManager;
    public CameraShake cameraShake;

    [Header("Player")]
    public Transform rotator;
    public Transform rigid;
    public ParticleSystem targetReachedEffect;
    public GameObject targetReachedEffectPrefab;
    public GameObject airSlicePrefab;
    public BuildPlayer buildPlayer;
    private GameObject airSlice;

    [Header("Target")]
    public TargetRotation targetRotation;
    /// <summary>
    /// Counts moves made since the last target was reached; at 8 the endless help button appears
    /// unless the perfect-move hint is visible.
    /// </summary>
    private int movesCurrentTarget;

    //check rotation status
    private bool isRotating;
    /// <summary>
    /// World axis of the running turn, already negated for Inverse difficulty.
    /// </summary>
    private Vector3 direction;
    private float startTime;
    private List<Vector3> playerList;
    /// <summary>
    /// In degrees per second; at 90, one quarter turn lasts one second.
    /// </summary>
    public float rotationSpeed = 90f;
    //PlayerPrefs
    private string mode;
    private int level;
    private int moves;
    /// <summary>
    /// Counts down from 10 once per finished turn. In Level mode, except on level 3, reaching 0
    /// swaps the perfect-move hint for the level help button.
    /// </summary>
    private int perfectMoveCounter;
    //random targets
    public int randomCount = 20;
    //screen spaces
    private Rect swipeRect;
    private Rect pauseButtonRect;
    //swipe
    private Vector3 touchPosition;
    private Vector3 startPosition;
    private Vector3 endPosition;
    private bool isSwipping;
    /// <summary>
    /// A value of 1 selects tap control; any other value selects swipe control.
    /// </summary>
    private int controlType;
    /// <summary>
    /// Compared with the swipe length in world units, not pixels, because touchPosition is a world
    /// offset.
    /// </summary>
    public float minSwipe = 1f;
    //avoids double click -> no duble rotation
    private bool invalidTap;

    [Header("UI")]
    public GameObject pauseButton;
    public GameObject helpButtonEndless;
    public GameObject helpButtonLevel;
    public Text perfectMoveText;
    public GameObject instructionLevel1Right;
    public GameObject instructionLevel1Left;
    public GameObject instructionLevel2Up;
    public GameObject instructionLevel2Down;
    public GameObject instructionLevel3;
    public GameObject instructionLevel4;
    public GameObject startText;
    public Text MoveInstructionIntroductionText;

    [Header("Android")]
    public float noTouchTop = 100f;
    public float noTouchBottom = 100f;

    void Start()
    {
        //initialize
        isRotating = false;
        isSwipping = false;
        invalidTap = false;
        playerList = new List<Vector3>();
        //screen spaces
        swipeRect = new Rect(0f, noTouchBottom, Screen.width, Screen.height - noTouchTop - noTouchBottom);
        RectTransform rectTransform = pauseButton.GetComponent<RectTransform>();
        // Builds the pause button's pixel area from its RectTransform position and size; taps that
        // begin inside it never start a turn.
        pauseButtonRect = new Rect(Screen.width - rectTransform.position.x - rectTransform.sizeDelta.x, rectTransform.position.y, rectTransform.sizeDelta.x, rectTransform.sizeDelta.y);
        controlType = SettingsManager.instance.GetControlType();
        //create player + init
        buildPlayer.CreatePlayer();
        Utility.UpdateList(playerList, rotator, rigid);
        movesCurrentTarget = 0;
        perfectMoveCounter = 10;

        helpButtonEndless.SetActive(false);
        perfectMoveText.gameObject.SetActive(false);
        instructionLevel1Right.SetActive(false);
        instructionLevel1Left.SetActive(false);
        instructionLevel2Up.SetActive(false);
        instructionLevel2Down.SetActive(false);
        instructionLevel3.SetActive(false);
        instructionLevel4.SetActive(false);
        MoveInstructionIntroductionText.gameObject.SetActive(false);
        mode = LevelManager.instance.GetMode();
        // Levels 1 to 4 are tutorials: each hides the start text and shows its own instruction.
        // Levels 1 and 2 also show an arrow for the required direction, and level 3 forces the
        // perfect-move hint on. Later levels show the hint only when that setting is 1.
        if (mode == "Level")
        {
            level = LevelManager.instance.GetLevel();
            if (level == 1)
            {
                MoveInstructionIntroductionText.gameObject.SetActive(true);
                MoveInstructionIntroductionText.text = "→";
                startText.SetActive(false);
                instructionLevel1Right.SetActive(true);
            }
            else if (level == 2)
            {
                MoveInstructionIntroductionText.gameObject.SetActive(true);
                MoveInstructionIntroductionText.text = "↑";
                startText.SetActive(false);
                instructionLevel2Up.SetActive(true);
            }
            else if (level == 3)
            {
                startText.SetActive(false);
                instructionLevel3.SetActive(true);
                perfectMoveText.gameObject.SetActive(true);
            }
            else if (level == 4)
            {
                startText.SetActive(false);
                instructionLevel4.SetActive(true);
            }
            else if (SettingsManager.instance.GetShowPerfectMove() == 1)
            {
                perfectMoveText.gameObject.SetActive(true);
            }
        }
        int i = targetRotation.CalculatePerfectRotationIndex();
        // The hint text is the first character of the perfect-rotation entry at the index computed
        // for the current player and target.
        perfectMoveText.text = BlockManager.instance.GetPerfectRotations()[i].Substring(0, 1);
    }

    void Update()
    {
        // Nothing moves while the game is over, paused, not yet initialized or animating, and this
        // also holds a turn that is in progress.
        if (gameManager.IsGameOver())
        {
            return;
        }
        if (gameManager.IsPaused())
        {
            return;
        }
        if (!gameManager.IsInitialized())
        {
            return;
        }
        if (gameManager.IsAnimating())
        {
            return;
        }

        if (isRotating)
        {
            // Progress is measured from elapsed time, while the actual rotation is summed frame by
            // frame. At 90 degrees per second, after 1.02 s lerp is 1.02 and the cube may sit a
            // few degrees past 90, which the snap below removes.
            float rotated = (Time.time - startTime) * rotationSpeed;
            float lerp = rotated / 90f;
            rotator.Rotate(direction * rotationSpeed * Time.deltaTime, Space.World);
            if (lerp >= 1f)
            {
                // Rounding each Euler angle to a multiple of 90 clears float drift and overshoot
                // (91.7 becomes 90) before playerList is rebuilt and compared.
                Vector3 angel = rotator.rotation.eulerAngles;
                angel.x = Mathf.Round(angel.x / 90f) * 90f;
                angel.y = Mathf.Round(angel.y / 90f) * 90f;
                angel.z = Mathf.Round(angel.z / 90f) * 90f;
                rotator.rotation = Quaternion.Euler(angel);
                isRotating = false;
                //end of one rotation
                Utility.UpdateList(playerList, rotator, rigid);
                CheckRotation();
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                // Only the first touch is read; any other fingers are ignored.
                Touch touch = Input.GetTouch(0);
                //touchPosition not in screen space to compare to rectTransform
                touchPosition = Camera.main.ScreenToWorldPoint(touch.position) - Camera.main.transform.position;
                touchPosition.z = 0f;
                if (controlType == 1)
                {
                    if (touch.phase == TouchPhase.Began)
                    {
                        if (swipeRect.Contains(touch.position))
                        {
                            if (pauseButtonRect.Contains(touch.position))
                            {
                                //pause button isn't detected, maybe because this code is executed later
                                return;
                            }
                            if (!invalidTap)
                            {
                                // Offset from the cube to the tap. A mostly horizontal offset
                                // turns the cube about the down axis (right side) or the up axis,
                                // and a mostly vertical one about the right axis (top) or the left
                                // axis. For example, an offset of (2, 0.5) gives Vector3.down.
                                var direction = Camera.main.ScreenToWorldPoint(touch.position) - Camera.main.transform.position - rotator.position;
                                if (Mathf.Abs(direction.x) > Mathf.Abs(direction.y))
                                {
                                    if (direction.x > 0)
                                    {
                                        SetRotation(Vector3.down);
                                    }
                                    else
                                    {
                                        SetRotation(Vector3.up);
                                    }
                                }
                                else
                                {
                                    if (direction.y > 0)
                                    {
                                        SetRotation(Vector3.right);
                                    }
                                    else
                                    {
                                        SetRotation(Vector3.left);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The touch started outside the input area, so taps are blocked until
                            // it ends.
                            invalidTap = true;
                        }
                    }
                    else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                    {
                        invalidTap = false;
                    }
                }
                else
                {
                    // Swipe mode: a swipe starts on Began inside swipeRect. It ends on Ended or
                    // Canceled inside the area, or at once when the touch leaves the area, using
                    // the last position as its end.
                    if (swipeRect.Contains(touch.position))
                    {
                        if (touch.phase == TouchPhase.Began)
                        {
                            if (!isSwipping)
                            {
                                isSwipping = true;
                                startPosition = touchPosition;
                            }
                        }
                        if (isSwipping)
                        {
                            if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                            {
                                // isSwipping is cleared before the swipe is evaluated, so one
                                // swipe yields at most one turn.
                                CancelSwipe();
                                CalculateSwipe();
                            }
                        }
                    }
                    else
                    {
                        if (isSwipping)
                        {
                            CancelSwipe();
                            CalculateSwipe();
                        }
                    }
                }
            }
        }
    }

    public void CancelSwipe()
    {
        isSwipping = false;
    }

    /// <summary>
    /// Marks the game as started and running on any input, even input that the tutorial rejects
    /// below. A rejected call returns before isRotating is set, so no turn runs and no move is
    /// counted. An accepted call starts the turn timer and increments both the saved moves and
    /// movesCurrentTarget.
    /// </summary>
    private void SetRotation(Vector3 _direction)
    {
        if (!gameManager.IsStarted())
        {
            gameManager.SetStarted(true);
        }
        if (!gameManager.IsRunning())
        {
            gameManager.SetRunning(true);
        }
        // Inverse difficulty flips every input, and the tutorial checks below compare the flipped
        // axis.
        direction = LevelManager.instance.GetDifficulty() == "Inverse" ? _direction * -1 : _direction;
        mode = LevelManager.instance.GetMode();
        if (mode == "Level")
        {
            level = LevelManager.instance.GetLevel();
            moves = movesManager.GetMoves();
            // Level 1 accepts only Vector3.down for moves 0 to 3 and only Vector3.up afterwards.
            // The instructions switch at moves 0, 3 and 4, and only for the accepted direction.
            if (level == 1)
            {
                if (moves == 0 && direction == Vector3.down)
                {
                    instructionLevel1Right.SetActive(false);
                }
                else if (moves == 3 && direction == Vector3.down)
                {
                    instructionLevel1Left.SetActive(true);
                    MoveInstructionIntroductionText.text = "←";
                }
                else if (moves == 4 && direction == Vector3.up)
                {
                    instructionLevel1Left.SetActive(false);
                }

                if (moves <= 3)
                {
                    if (direction != Vector3.down)
                        return;
                }
                else
                {
                    if (direction != Vector3.up)
                        return;
                }
            }
            else if (level == 2)
            {
                // Level 2 follows the same pattern as level 1, with Vector3.right for moves 0 to 3
                // and Vector3.left afterwards.
                if (moves == 0 && direction == Vector3.right)
                {
                    instructionLevel2Up.SetActive(false);
                }
                else if (moves == 3 && direction == Vector3.right)
                {
                    instructionLevel2Down.SetActive(true);
                    MoveInstructionIntroductionText.text = "↓";
                }
                else if (moves == 4 && direction == Vector3.left)
                {
                    instructionLevel2Down.SetActive(false);
                }

                if (moves <= 3)
                {
                    if (direction != Vector3.right)
                        return;
                }
                else
                {
                    if (direction != Vector3.left)
                        return;
                }
            }
            else if (level == 3)
            {
                // Level 3 only requires the first move to be Vector3.down; level 4 only hides its
                // instruction on the first move.
                if (moves == 0)
                {
                    if (direction == Vector3.down)
                    {
                        instructionLevel3.SetActive(false);
                    }
                    else
                    {
                        return;
                    }
                }
            }
            else if (level == 4)
            {
                if (moves == 0)
                {
                    instructionLevel4.SetActive(false);
                }
            }
        }
        startTime = Time.time;
        isRotating = true;
        //increses saved moves by 1
        movesManager.IncreaseMoves();
        movesCurrentTarget++;
        // The endless help button appears once 8 moves pass on one target, but only while the
        // perfect-move hint is hidden.
        if (!perfectMoveText.gameObject.activeSelf)
        {
            if (movesCurrentTarget >= 8)
            {
                helpButtonEndless.SetActive(true);
            }
        }
    }

    private void CheckRotation()
    {
        // Runs once per finished turn, after playerList has been refreshed.
        List<Vector3> targetList = targetRotation.GetTargetList();
        int i = targetRotation.CalculatePerfectRotationIndex();
        perfectMoveText.text = BlockManager.instance.GetPerfectRotations()[i].Substring(0, 1);
        // The hint is refreshed and perfectMoveCounter drops on every turn, whether the turn
        // matches or not.
        perfectMoveCounter--;
        mode = LevelManager.instance.GetMode();
        // Uses the level value last stored by Start or SetRotation.
        if (mode == "Level" && level != 3)
        {
            if (perfectMoveText.gameObject.activeSelf)
            {
                if (perfectMoveCounter <= 0)
                {
                    perfectMoveText.gameObject.SetActive(false);
                    helpButtonLevel.SetActive(true);
                }
            }
        }
        // On a match, the score rises before the Endless branch, so GetScore below already
        // includes this target.
        if (Utility.CompareLists(playerList, targetList))
        {
            cameraShake.Shake();
            helpButtonEndless.SetActive(false);
            if (mode != "Level")
            {
                perfectMoveText.gameObject.SetActive(false);
            }
            movesCurrentTarget = 0;
            AudioManager.instance.PlaySound("TargetReachedSound");
            scoreManager.IncreaseScore();
            // The effect is parented to this object, placed at the negated camera position in
            // local space, and destroyed after 3 seconds.
            GameObject targetReachedEffectInstance = Instantiate(targetReachedEffectPrefab, transform);
            targetReachedEffectInstance.transform.localPosition = -Camera.main.transform.position;
            Destroy(targetReachedEffectInstance, 3);
            bool showTimeEarned = false;
            if (mode == "Endless")
            {
                gameManager.CheckAndIncreaseGold();
                int dimension = LevelManager.instance.GetDimension();
                // For example, with randomCount at 20, scores of 20, 40 and 60 add a block and
                // show the earned time, while other scores rotate the target.
                if (scoreManager.GetScore() % randomCount == 0)
                {
                    showTimeEarned = true;
                    bool gravity = false;
                    // Gravity applies once the blocks fill half the cube's volume by integer
                    // division: dimension 3 gives 27 / 2 = 13 blocks.
                    if (buildPlayer.GetBlockAmount() >= (dimension * dimension * dimension / 2))
                    {
                        gravity = true;
                    }
                    buildPlayer.AddRandomBlocks(1, true, gravity);
                }
                else
                {
                    targetRotation.RotateTarget();
                }
            }
            else
            {
                targetRotation.RotateTarget();
            }
            // Time is added on every match; showTimeEarned is true only on steps that add a block.
            timeManager.IncreaseTime(showTimeEarned);
        }
    }

    /// <summary>
    /// Uses the same axis mapping as taps, but from the swipe vector. A swipe from (0,0) to
    /// (1.5,-0.4) has a length of about 1.55, which exceeds a minSwipe of 1, and a dominant
    /// positive x, so it gives Vector3.down. Shorter swipes are dropped.
    /// </summary>
    private void CalculateSwipe()
    {
        endPosition = touchPosition;
        Vector3 _direction = endPosition - startPosition;
        if (_direction.magnitude > minSwipe)
        {
            if (Mathf.Abs(_direction.x) > Mathf.Abs(_direction.y))
            {
                if (_direction.x > 0)
                {
                    SetRotation(Vector3.down);
                }
                else
                {
                    SetRotation(Vector3.up);
                }
            }
            else
            {
                if (_direction.y > 0)
                {
                    SetRotation(Vector3.right);
                }
                else
                {
                    SetRotation(Vector3.left);
                }
            }
        }
    }

    public List<Vector3> GetPlayerList()
    {
        // Returns the field itself, not a copy.
        return playerList;
    }

    public int GetRandomCount()
    {
        return randomCount;
    }

    public void SetPerfectMoveCounter(int _perfectMoveCounter)
    {
        perfectMoveCounter = _perfectMoveCounter;
    }
}
