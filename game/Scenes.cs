/*
 * Builds every scene of the game in code. Register maps each scene name to a method, and each
 * method creates GameObjects, adds the game's components, fills their fields and binds button
 * listeners. The helpers at the end compose the hierarchy: a UI object is a RectTransform object
 * with components stacked on it, parented under the given transform, or left at the root when the
 * parent is null. Templates for repeated objects are built at the root and passed through
 * Engine.Asset into prefab fields. Buttons on such templates find the pressed copy through
 * Clicked, which relies on the selection CommandInterpreter.Click makes before invoking.
 */
using System;
using System.Linq;
using StandIn;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The host's part of each scene: the objects, the scripts of src/
/// and the stand-in's components, their fields and the button wiring. Art and sound are blank
/// placeholders and labels plain words.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// These names are the strings LoadScene receives below, so LoadScene("SelectLevel") builds
    /// SelectLevel. The gameplay scene is registered as "Main" and built by Game.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene("Splash", Splash);
        Engine.RegisterScene("Menu", Menu);
        Engine.RegisterScene("SelectLevel", SelectLevel);
        Engine.RegisterScene("SelectDifficulty", SelectDifficulty);
        Engine.RegisterScene("Main", Game);
        Engine.RegisterScene("Shop", Shop);
        Engine.RegisterScene("Settings", Settings);
        Engine.RegisterScene("Stats", Stats);
    }

    /// <summary>
    /// One entry per sound, each given a clip of the same name. In Splash only index 0, MainTheme,
    /// loops, and all use volume 0.8 and pitch 1.
    /// </summary>
    static readonly string[] SoundNames =
    {
        "MainTheme", "ButtonClickSound", "CoinAddedSound", "GameOverSound", "FlashPanelSound", "TargetReachedSound",
        "BlockAddedSound", "StarAddedSound", "LevelFailedSound", "LevelCompletedSound",
    };

    /// <summary>
    /// Builds the managers that other scenes reach through LevelManager.instance,
    /// SettingsManager.instance, AudioManager.instance and GooglePlayManager.instance, plus the
    /// splash screen. No other builder here creates them.
    /// </summary>
    static void Splash()
    {
        // Block arguments run name, cost, sortOrder, subSortOrder, colour, so ColorWhite costs 0
        // and ColorGold 400.
        Obj("SettingsManager").AddComponent<SettingsManager>().blockData = new[]
        {
            Block("ColorWhite", 0, 0, 0, new Color(1f, 1f, 1f)),
            Block("ColorBlue", 200, 1, 0, new Color(0.2f, 0.4f, 1f)),
            Block("ColorRed", 50, 0, 1, new Color(1f, 0.2f, 0.2f)),
            Block("ColorGold", 400, 2, 0, new Color(1f, 0.8f, 0.2f)),
            Block("ColorGreen", 100, 0, 2, new Color(0.2f, 0.8f, 0.3f)),
        };
        Obj("LevelManager").AddComponent<LevelManager>();
        Obj("BlockManager").AddComponent<BlockManager>();
        var audio = Obj("AudioManager").AddComponent<AudioManager>();
        // musicCount is 1, and MainTheme, the first sound, is the only looping entry.
        audio.musicCount = 1;
        audio.sounds = SoundNames.Select((name, i) => new Sound
        {
            name = name, clip = new AudioClip { name = name }, volume = 0.8f, pitch = 1f, loop = i == 0,
        }).ToArray();

        var background = Obj("BackgroundManager").AddComponent<BackgroundManager>();
        background.defaultBackgroundMaterial = new Material { name = "Background" };
        Obj("Particles", background.transform).AddComponent<ParticleSystemRenderer>();
        GameObject wind = Obj("WindZone");
        Obj("Wind", wind.transform).AddComponent<WindZone>();
        // The wind prefab is the WindZone object whose child Wind holds the WindZone component. It
        // is built in the scene first and then passed through Engine.Asset.
        background.windZonePrefab = Engine.Asset(wind);

        Obj("GooglePlayManager").AddComponent<GooglePlayManager>();

        var rating = Obj("RatingManager").AddComponent<RatingManager>();
        // Built inactive (last argument false), so Show prints none of it until it is activated.
        // The three buttons call RatingManager methods directly.
        rating.ratingCanvas = Canvas("RatingCanvas", rating.transform, false);
        Label("Question", rating.ratingCanvas.transform, "do you like the game? rate it in the store");
        Btn("Yes", rating.ratingCanvas.transform, "yes", rating.YesButton);
        Btn("No", rating.ratingCanvas.transform, "no", rating.NoButton);
        Btn("Later", rating.ratingCanvas.transform, "later", rating.RemindMeLaterButton);

        var version = Obj("VersionManager").AddComponent<VersionManager>();
        // Also inactive, and not stored on the VersionManager; only its Close button leads back
        // through CloseVersionCanvas.
        GameObject notes = Canvas("VersionCanvas", version.transform, false);
        Label("Notes", notes.transform, "what is new: version notes");
        Btn("Close", notes.transform, "close", version.CloseVersionCanvas);

        var fader = Obj("SceneFader").AddComponent<SceneFader>();
        fader.img = Ui("Fader", Canvas("FaderCanvas", fader.transform).transform).AddComponent<Image>();
        // The fader starts black with alpha 0, so Show skips it as an image. Its curve rises
        // linearly from 0 at time 0 to 1 at time 1.
        fader.img.color = new Color(0f, 0f, 0f, 0f);
        fader.curve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));

        MainCamera();
        var splash = Obj("CompanySplashScreen").AddComponent<CompanySplashScreen>();
        Label("Company", Canvas("SplashCanvas", splash.transform).transform, "a puzzle game");
    }

    /// <summary>
    /// Each block needs two template objects named after it: ColorBlue gives ColorBlueBlock and
    /// ColorBlueOrigin. It also gets a material carrying the block's colour and a sprite of the
    /// same name.
    /// </summary>
    static BlockData Block(string name, int cost, int sortOrder, int subSortOrder, Color color) => new BlockData
    {
        name = name, cost = cost, sortOrder = sortOrder, subSortOrder = subSortOrder,
        prefab = Engine.Asset(Obj(name + "Block")),
        originPrefab = Engine.Asset(Obj(name + "Origin")),
        blockAddedEffectMaterial = new[] { new Material { name = name, color = color } },
        buttonImage = new Sprite { name = name },
    };

    /// <summary>
    /// Every listener here goes through LevelManager.instance or GooglePlayManager.instance, so the
    /// managers from Splash must already exist.
    /// </summary>
    static void Menu()
    {
        MainCamera();
        GameObject canvas = Canvas("MenuCanvas");
        var menu = canvas.AddComponent<MenuCanvas>();
        TextMeshProUGUI title = Label("Title", canvas.transform, "turn the blocks");
        title.gameObject.AddComponent<TitleManager>();
        var titleShadow = title.gameObject.AddComponent<TitleShadowManager>();
        titleShadow.titleText = title;
        titleShadow.fontNormal = new TMP_FontAsset { name = "Normal" };
        titleShadow.fontShadow = new TMP_FontAsset { name = "Shadow" };
        // Starts empty, and Show prints no line for an empty label.
        menu.currentVersion = Label("Version", canvas.transform, "");
        Btn("Play", canvas.transform, "play", () => LevelManager.instance.LoadScene("SelectLevel"));
        menu.endlessModeButton = Btn("Endless", canvas.transform, "endless", () => LevelManager.instance.LoadScene("SelectDifficulty")).gameObject;
        menu.endlessModeUnlockText = Label("EndlessUnlockText", canvas.transform, "clear level 15 to unlock endless mode").gameObject;
        // The foreach variable is fresh per iteration, so each button loads its own scene. Its
        // label is the lowercase name, so Shop gets "shop".
        foreach (string scene in new[] { "Shop", "Settings", "Stats" })
            Btn(scene, canvas.transform, scene.ToLowerInvariant(), () => LevelManager.instance.LoadScene(scene));
        Btn("Achievements", canvas.transform, "achievements", () => GooglePlayManager.instance.ShowAchievements());
        Btn("Leaderboard", canvas.transform, "leaderboard", () => GooglePlayManager.instance.ShowLeaderboard());

        // developmentButton holds the container object, not a button. The tool buttons below are
        // its children, so deactivating it hides them all.
        Transform tools = (menu.developmentButton = Ui("Development", canvas.transform)).transform;
        Btn("DevelopmentMode", tools, "development mode", () => LevelManager.instance.StartDevelopmentMode());
        Btn("UnlockAllLevels", tools, "unlock all levels", () => LevelManager.instance.UnlockAllLevels());
        Btn("ResetLevels", tools, "reset levels", () => LevelManager.instance.ResetLevels());
        Btn("RandomStars", tools, "random stars", () => LevelManager.instance.RandomStars());
        Btn("UnlockAllBlocks", tools, "unlock all blocks", () => SettingsManager.instance.UnlockAllBlocks());
        Btn("ResetShop", tools, "reset shop", () => SettingsManager.instance.ResetShop());
        Btn("ResetGold", tools, "reset gold", () => SettingsManager.instance.ResetGold());
        Btn("ShowPerfectMove", tools, "show perfect move", () => SettingsManager.instance.SetShowPerfectMove(1));

        Obj("WindManager").AddComponent<WindManager>();
    }

    static void SelectLevel()
    {
        MainCamera();
        GameObject canvas = Canvas("LevelSelectCanvas");
        var select = canvas.AddComponent<LevelSelectCanvas>();
        select.totalStarsText = Label("TotalStars", canvas.transform, "");
        GameObject scroll = Ui("ScrollView", canvas.transform);
        select.scrollRect = scroll.AddComponent<ScrollRect>();
        select.buttonContainer = Ui("Content", scroll.transform).transform;

        // The level button template is built at the root, not interactable, with a Shadow and an
        // empty label. Its listener hands LevelManager the transform of the selected object, so
        // each copy made from buttonPrefab reports itself rather than the template.
        Button level = Btn("LevelButton", null, "", () => LevelManager.instance.SetLevel(Clicked.transform));
        level.interactable = false;
        level.gameObject.AddComponent<Shadow>();
        Transform stars = Ui("Stars", level.transform).transform;
        // Star1 to Star3 start inactive under Stars.
        for (int i = 1; i <= 3; i++) Ui("Star" + i, stars, false).AddComponent<Image>();
        select.buttonPrefab = Engine.Asset(level.gameObject);

        select.randomLevelButton = Btn("RandomLevel", canvas.transform, "random level", () => LevelManager.instance.StartRandomLevel()).gameObject;
        select.randomLevelUnlockText = Label("RandomLevelUnlockText", canvas.transform, "clear level 60 to unlock the random level").gameObject;
        BackAndNavBar(canvas);
    }

    static void SelectDifficulty()
    {
        MainCamera();
        GameObject canvas = Canvas("SelectDifficultyCanvas");
        // The difficulty strings keep their capitals, "Easy" to "Inverse", when passed to
        // StartEndlessGameMode; only the label is lowercased.
        foreach (string difficulty in new[] { "Easy", "Normal", "Hard", "Inverse" })
            Btn(difficulty, canvas.transform, difficulty.ToLowerInvariant(), () => LevelManager.instance.StartEndlessGameMode(difficulty));
        BackAndNavBar(canvas);
    }

    static void Game()
    {
        // CameraShake goes on the same camera object that MainCamera creates.
        var shake = MainCamera().gameObject.AddComponent<CameraShake>();

        GameObject target = Obj("Target");
        // The target group sits at (0, 3.2, 0). Its four children and the player's two are plain
        // transforms handed out in the wiring block below.
        target.transform.position = new Vector3(0f, 3.2f, 0f);
        var targetRotation = target.AddComponent<TargetRotation>();
        Transform targetRotator = Obj("Rotator", target.transform).transform, targetRigid = Obj("Rigid", target.transform).transform;
        Transform phonyRotator = Obj("PhonyRotator", target.transform).transform, phonyRigid = Obj("PhonyRigid", target.transform).transform;
        GameObject player = Obj("Player");
        var build = player.AddComponent<BuildPlayer>();
        Transform rotator = Obj("Rotator", player.transform).transform, rigid = Obj("Rigid", player.transform).transform;
        // The player's Rotator is the same transform later given to BuildPlayer, RotatePlayer,
        // TargetRotation and TimeManager.
        Obj("AirSlice").AddComponent<AirSliceRotator>().playerRotator = rotator;

        var score = Obj("ScoreManager").AddComponent<ScoreManager>();
        var moves = Obj("MovesManager").AddComponent<MovesManager>();
        var time = Obj("TimeManager").AddComponent<TimeManager>();
        var game = Obj("GameManager").AddComponent<GameManager>();
        var rotate = Obj("RotatePlayer").AddComponent<RotatePlayer>();

        // The assignment inside the parentheses stores the object in GameManager and yields it for
        // .transform. The panels below use the same pattern.
        Transform canvas = (game.gameCanvas = Canvas("GameCanvas")).transform;
        Transform scorePanel = (game.scorePanel = Ui("ScorePanel", canvas)).transform;
        score.scoreText = Label("Score", scorePanel, "");
        score.highscoreText = Label("Highscore", scorePanel, "");
        game.difficultyText = Label("Difficulty", scorePanel, "");
        Transform movesPanel = (game.movesPanel = Ui("MovesPanel", canvas)).transform;
        game.levelText = Label("Level", movesPanel, "");
        moves.movesText = Label("Moves", movesPanel, "");
        moves.movesStar1Text = Label("Star1Limit", movesPanel, "");
        moves.movesStar2Text = Label("Star2Limit", movesPanel, "");
        moves.movesStar3Text = Label("Star3Limit", movesPanel, "");
        moves.stars1 = Image("Stars1", movesPanel);
        moves.stars2 = Image("Stars2", movesPanel);
        moves.stars3 = Image("Stars3", movesPanel);
        time.timeText = Label("Time", scorePanel, "");
        time.flashPanel = Image("FlashPanel", canvas, false);
        game.goldText = Gold(canvas);
        // The pause button is 150 by 150 and placed at y 1770. GameManager and RotatePlayer hold
        // the same object.
        Button pause = Btn("PauseButton", canvas, "pause", game.Pause);
        ((RectTransform)pause.transform).sizeDelta = new Vector2(150f, 150f);
        pause.transform.position = new Vector3(0f, 1770f, 0f);
        game.pauseButton = rotate.pauseButton = pause.gameObject;
        // The help buttons are shared too: the endless one sits in the score panel, the level one
        // on the canvas.
        game.helpButtonEndless = rotate.helpButtonEndless = Btn("HelpButtonEndless", scorePanel, "help", game.ShowPerfectMoveText).gameObject;
        game.helpButtonLevel = rotate.helpButtonLevel = Btn("HelpButtonLevel", canvas, "hint", game.ShowPerfectMovesTextLevel).gameObject;
        game.newRandomLevelButton = Btn("NewRandomLevel", canvas, "new random level", () => LevelManager.instance.StartRandomLevel()).gameObject;
        game.startText = rotate.startText = Ui("StartText", canvas);
        Label("Text", game.startText.transform, "");
        game.continueText = Ui("ContinueText", canvas);
        Label("Text", game.continueText.transform, "");
        game.loadLastSceneButton = Btn("BackButton", canvas, "back", () => LevelManager.instance.LoadLastScene()).gameObject;
        // Legacy UI Text, not TextMeshPro, which CommandInterpreter's Text helper falls back to.
        // RotatePlayer and TargetRotation share this one component.
        Text perfectMove = Ui("PerfectMoveText", canvas).AddComponent<Text>();
        game.perfectMoveText = perfectMove.gameObject;
        rotate.perfectMoveText = targetRotation.perfectMoveText = perfectMove;
        targetRotation.solutionsText = Label("Solutions", canvas, "");
        rotate.instructionLevel1Right = Label("InstructionLevel1Right", canvas, "swipe right").gameObject;
        rotate.instructionLevel1Left = Label("InstructionLevel1Left", canvas, "now swipe left").gameObject;
        rotate.instructionLevel2Up = Label("InstructionLevel2Up", canvas, "swipe up").gameObject;
        rotate.instructionLevel2Down = Label("InstructionLevel2Down", canvas, "now swipe down").gameObject;
        rotate.instructionLevel3 = Label("InstructionLevel3", canvas, "follow the arrow to the target").gameObject;
        rotate.instructionLevel4 = Label("InstructionLevel4", canvas, "stuck? a hint shows the next move").gameObject;
        rotate.MoveInstructionIntroductionText = Ui("MoveInstruction", canvas).AddComponent<Text>();

        // Every panel under PanelCanvas starts inactive, so Show prints none of them until one is
        // activated.
        Transform panels = Canvas("PanelCanvas").transform;
        Transform pausePanel = (game.pausePanel = Ui("PausePanel", panels, false)).transform;
        Btn("Continue", pausePanel, "continue", game.Continue);
        Btn("Restart", pausePanel, "restart", game.ActivateRestartConfirmationPanel);
        Btn("Menu", pausePanel, "menu", game.ActivateMenuConfirmationPanel);
        game.newRandomLevelButtonPause = Btn("NewRandomLevel", pausePanel, "new random level", () => LevelManager.instance.StartRandomLevel()).gameObject;
        // Both confirmations use game.No for "no"; "yes" calls Restart or Menu.
        game.restartConfirmationPanel = Confirmation("RestartConfirmationPanel", panels, "restart?", game.Restart, game.No);
        game.menuConfirmationPanel = Confirmation("MenuConfirmationPanel", panels, "back to the menu?", game.Menu, game.No);

        // GameOverPanel and ScoreReached share the ScoreReached label. That label's object also
        // gets the Animator that ScoreReached holds as anim.
        GameObject over = game.gameOverPanel = Ui("GameOverPanel", panels, false);
        var overPanel = over.AddComponent<GameOverPanel>();
        var reached = over.AddComponent<ScoreReached>();
        overPanel.scoreReachedText = reached.scoreReachedText = Label("ScoreReached", over.transform, "");
        reached.anim = overPanel.scoreReachedText.gameObject.AddComponent<Animator>();
        overPanel.timePlayedText = Label("TimePlayed", over.transform, "");
        overPanel.movesPerformedText = Label("MovesPerformed", over.transform, "");
        overPanel.unnecessaryMovesText = Label("UnnecessaryMoves", over.transform, "");
        overPanel.performanceText = Label("Performance", over.transform, "");
        Btn("Restart", over.transform, "restart", game.Restart);
        Btn("Menu", over.transform, "menu", game.Menu);

        GameObject complete = game.levelCompletePanel = Ui("LevelCompletePanel", panels, false);
        var completePanel = complete.AddComponent<LevelCompletePanel>();
        completePanel.titleText = Label("Title", complete.transform, "");
        completePanel.movesNeededText = Label("MovesNeeded", complete.transform, "");
        // MovesManager also receives the level complete panel's three star-limit labels, beside
        // the moves panel's set above.
        moves.movesStar1TextLevelComplete = Label("Star1Limit", complete.transform, "");
        moves.movesStar2TextLevelComplete = Label("Star2Limit", complete.transform, "");
        moves.movesStar3TextLevelComplete = Label("Star3Limit", complete.transform, "");
        completePanel.star1 = Image("Star1", complete.transform);
        completePanel.star2 = Image("Star2", complete.transform);
        completePanel.star3 = Image("Star3", complete.transform);
        completePanel.addedGoldStatic = Ui("AddedGold", complete.transform);
        Label("Text", completePanel.addedGoldStatic.transform, "");
        completePanel.goldDisplay = Gold(complete.transform);
        completePanel.nextLevelButton = Btn("NextLevel", complete.transform, "next level", () => LevelManager.instance.LoadNextLevel()).gameObject;
        Btn("Restart", complete.transform, "restart", game.Restart);
        // Here Menu goes through the confirmation panel, while the game over panel's Menu calls
        // game.Menu directly.
        Btn("Menu", complete.transform, "menu", game.ActivateMenuConfirmationPanel);

        GameObject targetBlock = Engine.Asset(Obj("TargetBlock"));
        GameObject effect = Obj("BlockAddedEffect");
        effect.AddComponent<ParticleSystem>();
        effect.AddComponent<ParticleSystemRenderer>();
        GameObject reachedEffect = Obj("TargetReachedEffect");
        reachedEffect.AddComponent<ParticleSystem>();
        // AddedTime is a root UI object with TextMeshPro and becomes TimeManager's
        // addedTimePrefab.
        GameObject addedTime = Ui("AddedTime", null);
        addedTime.AddComponent<TextMeshProUGUI>();

        // Chained assignments give every listed field the same object; here BuildPlayer,
        // TargetRotation, TimeManager, GameOverPanel and RotatePlayer all get this GameManager.
        build.gameManager = targetRotation.gameManager = time.gameManager = overPanel.gameManager = rotate.gameManager = game;
        build.movesManager = targetRotation.movesManager = overPanel.movesManager = completePanel.movesManager = rotate.movesManager = moves;
        game.scoreManager = time.scoreManager = overPanel.scoreManager = reached.scoreManager = rotate.scoreManager = score;
        overPanel.timeManager = completePanel.timeManager = rotate.timeManager = time;
        game.rotatePlayer = overPanel.rotatePlayer = build.rotatePlayer = rotate;
        build.targetRotation = rotate.targetRotation = moves.targetRotation = targetRotation;
        build.rotator = rotate.rotator = targetRotation.playerRotator = time.playerRotator = rotator;
        build.rigid = rotate.rigid = rigid;
        build.rigidPlayerPrefab = Engine.Asset(Obj("RigidBlock"));
        build.blockAddedEffect = Engine.Asset(effect);
        // The shrink curve falls from 1 at time 0 to 0 at time 1.
        build.shrinkCurve = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(1f, 0f));
        build.target = target.transform;
        build.phonyRotator = targetRotation.phonyRotator = phonyRotator;
        build.phonyRigid = targetRotation.phonyRigid = phonyRigid;
        // One TargetBlock asset serves as both BuildPlayer.targetPrefab and
        // TargetRotation.rotatorPrefab.
        build.targetPrefab = targetRotation.rotatorPrefab = targetBlock;
        build.targetMaterial = new Material { name = "Target" };
        build.targetRotator = targetRotation.rotator = targetRotator;
        build.targetRigid = targetRotation.rigid = targetRigid;
        targetRotation.rigidPrefab = Engine.Asset(Obj("TargetRigidBlock"));
        targetRotation.phonyRotatorPrefab = Engine.Asset(Obj("PhonyBlock"));
        targetRotation.phonyRigidPrefab = Engine.Asset(Obj("PhonyRigidBlock"));
        rotate.cameraShake = shake;
        rotate.buildPlayer = build;
        rotate.targetReachedEffectPrefab = Engine.Asset(reachedEffect);
        rotate.airSlicePrefab = Engine.Asset(Obj("AirSliceEffect"));
        time.addedTimePrefab = Engine.Asset(addedTime);
        // Gold change templates: "+1" for added gold, "-" for spent.
        game.addedGoldPrefab = GoldChange("AddedGold", "+1");
        game.minusGoldPrefab = GoldChange("MinusGold", "-");
    }

    static void Shop()
    {
        MainCamera();
        // The rotating block preview sits at (0, 2, 0).
        Obj("Rotator").AddComponent<RotateSelectedBlock>().transform.position = new Vector3(0f, 2f, 0f);
        GameObject canvas = Canvas("ShopCanvas");
        var shop = canvas.AddComponent<ShopCanvas>();
        GameObject scroll = Ui("ScrollView", canvas.transform);
        shop.scrollRect = scroll.AddComponent<ScrollRect>();
        shop.buttonContainer = Ui("Content", scroll.transform).transform;

        // The null label adds no Text child, so the Cost label below is the button's only text and
        // names it for Click. The listener passes the selected object itself to SetBlockName.
        Button block = Btn("BlockButton", null, null, () => SettingsManager.instance.SetBlockName(Clicked));
        Label("Cost", Ui("CostBackground", block.transform).transform, "");
        shop.buttonPrefab = Engine.Asset(block.gameObject);

        shop.buyButton = Btn("Buy", canvas.transform, "buy", shop.BuyBlock);
        shop.buyButton.gameObject.AddComponent<Shadow>();
        shop.displayedBlockCost = Ui("DisplayedBlockCost", canvas.transform);
        Label("Text", shop.displayedBlockCost.transform, "");
        shop.goldDisplay = Gold(canvas.transform);
        // The shop builds its own minus-gold template, the same way the game scene does.
        shop.minusGoldPrefab = GoldChange("MinusGold", "-");
        BackAndNavBar(canvas);
    }

    static void Settings()
    {
        MainCamera();
        GameObject canvas = Canvas("SettingsCanvas");
        var settings = canvas.AddComponent<SettingsCanvas>();
        GameObject title = Ui("Title", canvas.transform);
        // LanguageManager sits on Title, with an english and a german label as its children.
        title.AddComponent<LanguageManager>();
        Label("english", title.transform, "settings");
        Label("german", title.transform, "Einstellungen");
        // The SettingsCanvas fields hold the GameObject that ShadowButton returns. Each listener
        // is the method passed here, so DarkTheme calls BlackTheme.
        settings.swipeControlButton = ShadowButton("SwipeControl", canvas, "control: swipe", settings.SwipeControl);
        settings.tapControlButton = ShadowButton("TapControl", canvas, "control: tap", settings.TapControl);
        settings.darkThemeButton = ShadowButton("DarkTheme", canvas, "theme: dark", settings.BlackTheme);
        settings.grayThemeButton = ShadowButton("GrayTheme", canvas, "theme: gray", settings.LightTheme);
        settings.lightThemeButton = ShadowButton("LightTheme", canvas, "theme: light", settings.NormalTheme);
        // The slider listeners drop the new value and call the AudioManager method with no
        // argument.
        settings.soundVolumeSlider = Slider("SoundVolumeSlider", canvas, () => AudioManager.instance.ChangeSoundVolume());
        settings.musicVolumeSlider = Slider("MusicVolumeSlider", canvas, () => AudioManager.instance.ChangeMusicVolume());
        settings.EnglishLanguageButton = ShadowButton("English", canvas, "language: english", settings.EnglishLanguage);
        settings.GermanLanguageButton = ShadowButton("German", canvas, "Sprache: deutsch", settings.GermanLanguage);
        BackAndNavBar(canvas);
    }

    static void Stats()
    {
        MainCamera();
        GameObject canvas = Canvas("PlayerStatsCanvas");
        var stats = canvas.AddComponent<PlayerStatsCanvas>();
        // All stats labels start empty.
        stats.totalMovesPerformedText = Label("TotalMovesPerformed", canvas.transform, "");
        stats.totalLevelsCompletedText = Label("TotalLevelsCompleted", canvas.transform, "");
        stats.totalTimePlayedText = Label("TotalTimePlayed", canvas.transform, "");
        stats.highscoreEndlessEasyText = Label("HighscoreEndlessEasy", canvas.transform, "");
        stats.highscoreEndlessNormalText = Label("HighscoreEndlessNormal", canvas.transform, "");
        stats.highscoreEndlessHardText = Label("HighscoreEndlessHard", canvas.transform, "");
        BackAndNavBar(canvas);
    }

    // The button that the last click went to: a button on a prefab acts on the copy pressed.
    static GameObject Clicked => EventSystem.current.currentSelectedGameObject;

    /// <summary>
    /// A plain object with only a Transform; Place parents it when a parent is given.
    /// </summary>
    static GameObject Obj(string name, Transform parent = null)
    {
        var g = new GameObject(name);
        Place(g, parent);
        return g;
    }

    /// <summary>
    /// The RectTransform is added at creation. The active flag is set after parenting, so inactive
    /// objects are still placed under their parent.
    /// </summary>
    static GameObject Ui(string name, Transform parent, bool active = true)
    {
        var g = new GameObject(name, typeof(RectTransform));
        Place(g, parent);
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// With no parent the object stays at the root as created. With a parent it is attached and
    /// reset to the parent's origin, which a later explicit position, as on the pause button,
    /// overrides.
    /// </summary>
    static void Place(GameObject g, Transform parent)
    {
        if (parent is null) return;
        g.transform.SetParent(parent);
        g.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Every scene's camera sits at z -10 and carries CameraManager; Game also adds CameraShake to
    /// it.
    /// </summary>
    static Camera MainCamera()
    {
        GameObject g = Obj("Main Camera");
        g.transform.position = new Vector3(0f, 0f, -10f);
        var camera = g.AddComponent<Camera>();
        g.AddComponent<CameraManager>();
        return camera;
    }

    /// <summary>
    /// A canvas is a Ui object with Canvas, CanvasScaler and CanvasScaleManager. It can be a root
    /// or nested under a manager, as in Splash.
    /// </summary>
    static GameObject Canvas(string name, Transform parent = null, bool active = true)
    {
        GameObject g = Ui(name, parent, active);
        g.AddComponent<Canvas>();
        g.AddComponent<CanvasScaler>();
        g.AddComponent<CanvasScaleManager>();
        return g;
    }

    /// <summary>
    /// The label object always starts active, whatever the parent's state.
    /// </summary>
    static TextMeshProUGUI Label(string name, Transform parent, string text)
    {
        var label = Ui(name, parent).AddComponent<TextMeshProUGUI>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// Returns the GameObject rather than the Image, because fields such as stars1 and flashPanel
    /// hold the object.
    /// </summary>
    static GameObject Image(string name, Transform parent, bool active = true)
    {
        GameObject g = Ui(name, parent, active);
        g.AddComponent<Image>();
        return g;
    }

    /// <summary>
    /// The button object carries its own Image, so Show's image list, which looks only below the
    /// button, leaves it out. A null label adds no Text child, and Click can find the button by
    /// name or by this label.
    /// </summary>
    static Button Btn(string name, Transform parent, string label, Action click)
    {
        GameObject g = Image(name, parent);
        var button = g.AddComponent<Button>();
        if (label != null) Label("Text", g.transform, label);
        button.onClick.AddListener(click);
        return button;
    }

    static GameObject ShadowButton(string name, GameObject canvas, string label, Action click)
    {
        GameObject g = Btn(name, canvas.transform, label, click).gameObject;
        g.AddComponent<Shadow>();
        g.AddComponent<ShadowManager>();
        return g;
    }

    static Slider Slider(string name, GameObject canvas, Action changed)
    {
        var slider = Ui(name, canvas.transform).AddComponent<Slider>();
        // The slider's float is ignored, and changed runs on every value change.
        slider.onValueChanged.AddListener(value => changed());
        return slider;
    }

    static GameObject Confirmation(string name, Transform parent, string question, Action yes, Action no)
    {
        // The panel starts inactive and holds a question with Yes and No buttons.
        GameObject panel = Ui(name, parent, false);
        Label("Question", panel.transform, question);
        Btn("Yes", panel.transform, "yes", yes);
        Btn("No", panel.transform, "no", no);
        return panel;
    }

    static Gold Gold(Transform parent)
    {
        // Gold is a label that also carries the Gold component, pointing back at its own text.
        var label = Label("Gold", parent, "");
        var gold = label.gameObject.AddComponent<Gold>();
        gold.goldText = label;
        return gold;
    }

    static GameObject GoldChange(string name, string text)
    {
        // A root UI object with a Text child, returned through Engine.Asset for use as a prefab.
        GameObject g = Ui(name, null);
        Label("Text", g.transform, text);
        return Engine.Asset(g);
    }

    static void BackAndNavBar(GameObject canvas)
    {
        // Back returns to Menu. NavBarSmartphone gets its own root object, not a child of the
        // canvas.
        ShadowButton("Back", canvas, "back", () => LevelManager.instance.LoadScene("Menu"));
        Obj("NavBarSmartphone").AddComponent<NavBarSmartphone>();
    }
}
