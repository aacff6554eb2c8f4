using System;
using System.Linq;
using System.Reflection;
using Defiant.EnvironmentalStates;
using InControl;
using UnityEngine;

/// <summary>
/// The scene of the smaller components: floating texts, a hover effect, input prompts, an input screen,
/// an input type toggle, faction objects, the FPS label and the intro screen, with the managers they read.
/// Everything is built under an inactive root and its fields filled before it wakes, as a scene loads;
/// prefabs sit under a root that stays inactive.
/// </summary>
public static class ComponentsScene
{
    /// <summary>
    /// Run creates four texts, one more than this pool, so the fourth shows whether the oldest text
    /// is taken back.
    /// </summary>
    public const int FloatingTextPoolSize = 3;
    /// <summary>
    /// The hovered sprite's depth and the toggle's offset from it; Run prints the render queues
    /// they lead to.
    /// </summary>
    public const int HoverDepth = 5;
    public const int HoverOffset = 2;
    /// <summary>
    /// Fade time of every effect prefab built here; Run's message after the pointer leaves quotes
    /// it.
    /// </summary>
    public const float EffectFadeTime = 0.5f;

    public class Objects
    {
        public Camera MainCamera, UICamera;
        public UIManager UIManager;
        public Defiant.InputManager Input;
        public EnvironmentStateManager Environment;
        public FloatingTextManager FloatingTexts;
        public HoverEffectToggle Hover;
        public InputControlsButton StunPrompt, InspectPrompt;
        public InputScreen InputScreen;
        public UISelectable ContinueButton, MenuButton;
        public InputTypeToggleComponent InputTypeToggle;
        public GameObject ControllerContainer, KbmContainer;
        public EnvironmentStateFactionDependency NeutralProps, OrderBanner, ChaosBanner;
        public FPSLabel FpsLabel;
        public IntroScreen Intro;
    }

    /// <summary>
    /// SetParent with false keeps the new object's local position, rotation and scale as they are
    /// under the parent.
    /// </summary>
    static GameObject Child(string name, Transform parent)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent, false);
        return go;
    }

    static T Add<T>(string name, Transform parent) where T : Component
    {
        return Child(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// Run reads the prompt's sprite name and text through GetComponentInChildren, so these two
    /// children are what it prints; the values come from UIManager's bindings for the button.
    /// </summary>
    static InputControlsButton Prompt(string name, InputButton button, Transform parent)
    {
        var prompt = Add<InputControlsButton>(name, parent);
        InventorySample.Set(prompt, "m_KMButtonSprite", Add<UISprite>("Sprite", prompt.transform));
        InventorySample.Set(prompt, "m_KMButtonText", Add<UILabel>("Text", prompt.transform));
        InventorySample.Set(prompt, "m_inputButton", button);
        return prompt;
    }

    /// <summary>
    /// Made under the prefabs root, which stays inactive, so the prefab itself never wakes. Each of
    /// its two particle renderers gets its own material, and Describe prints one render queue per
    /// renderer.
    /// </summary>
    static EffectController EffectPrefab(string name, float duration, Transform prefabs)
    {
        var effect = Add<EffectController>(name, prefabs);
        InventorySample.Set(effect, "m_duration", duration);
        InventorySample.Set(effect, "m_fadeTime", EffectFadeTime);
        foreach (var part in new[] { "Sparks", "Glow" })
            Add<ParticleSystemRenderer>(part, effect.transform).material = new Material(Shader.Find("Particles/Additive"));
        return effect;
    }

    /// <summary>
    /// A new scene (Engine.Reset first). The player last used the keyboard; the environment's faction is Order.
    /// Awake and OnEnable have run on return; Start runs with the first frame.
    /// </summary>
    public static Objects Build()
    {
        // Reset comes first so nothing from an earlier scene is left in this one.
        Engine.Reset();
        var s = new Objects();
        // Both roots start inactive. The fields below are filled by reflection before any Awake or
        // OnEnable, and those run only when the scene root is switched on at the end.
        var prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);
        var root = new GameObject("ComponentsScene");
        root.SetActive(false);

        s.MainCamera = Add<Camera>("Main Camera", root.transform);
        // The tag is what Camera.main looks for.
        s.MainCamera.gameObject.tag = "MainCamera";
        s.UICamera = Add<Camera>("UI Camera", root.transform);
        // Sits 1000 units along x, apart from the main camera at the origin; the floating texts
        // get it as their UI camera.
        s.UICamera.transform.position = new Vector3(1000f, 0f, 0f);
        s.UICamera.orthographicSize = 1f;

        s.UIManager = Add<UIManager>("UIManager", root.transform);
        // The player last used the keyboard, so these bindings are what the Stun and Inspect
        // prompts show.
        InventorySample.Set(s.UIManager, "m_kmBindings", new[]
        {
            new UIManager.KMBinding { Button = InputButton.Stun, SpriteName = UIManager.KeySpriteName, ButtonString = "S" },
            new UIManager.KMBinding { Button = InputButton.Inspect, SpriteName = "mouse_right", ButtonString = "Right Click" },
        });
        // TriggerEffect in Run looks the effect up by this name.
        InventorySample.Set(s.UIManager, "m_effects", new[]
        {
            new UIManager.NamedEffect { Name = "inventory_open", Effect = EffectPrefab("InventoryOpenEffect", 1f, prefabs.transform) },
        });

        s.Input = Add<Defiant.InputManager>("InputManager", root.transform);
        // The keyboard is the last device before anything wakes; the input type toggle's first
        // printed state starts from it.
        s.Input.ReceiveInput(InputDeviceClass.Keyboard);
        s.Environment = Add<EnvironmentStateManager>("Environment", root.transform);
        // Written into the private field before the manager wakes, so the faction objects wake
        // under Order.
        InventorySample.Set(s.Environment, "m_currentFaction", EnvironmentStateFaction.Order);

        s.FloatingTexts = Add<FloatingTextManager>("FloatingTexts", root.transform);
        // One configuration per Category value, in enum order. Every text lives 1 s; categories at
        // or after PlayerDamage rise at 1, the earlier ones at 0.5.
        var configs = Enum.GetValues(typeof(FloatingText.Category)).Cast<FloatingText.Category>()
            .Select(c => new FloatingText.Configuration { Lifetime = 1f, RiseSpeed = c >= FloatingText.Category.PlayerDamage ? 1f : 0.5f })
            .ToArray();
        InventorySample.Set(s.FloatingTexts, "m_floatingTextConfig", configs);
        // The prefab goes under the inactive prefabs root, and the pool is made from it.
        InventorySample.Set(s.FloatingTexts, "m_floatingTextPrefab", Add<FloatingText>("FloatingText", prefabs.transform));
        InventorySample.Set(s.FloatingTexts, "m_uiCamera", s.UICamera);
        InventorySample.Set(s.FloatingTexts, "m_poolSize", FloatingTextPoolSize);

        // The toggle sits on the sprite it draws relative to, so the hover and click messages sent
        // to the button reach it.
        var hoverButton = Add<UISprite>("HoverButton", root.transform);
        hoverButton.depth = HoverDepth;
        s.Hover = hoverButton.gameObject.AddComponent<HoverEffectToggle>();
        InventorySample.Set(s.Hover, "m_effect", EffectPrefab("HoverEffect", 0f, prefabs.transform));
        InventorySample.Set(s.Hover, "m_drawRelativeWidget", hoverButton);
        InventorySample.Set(s.Hover, "m_offset", HoverOffset);
        // Run's click step shows what this leaves of the hover effect.
        InventorySample.Set(s.Hover, "m_disableOnClick", true);

        s.StunPrompt = Prompt("StunPrompt", InputButton.Stun, root.transform);
        s.InspectPrompt = Prompt("InspectPrompt", InputButton.Inspect, root.transform);

        // This group lies outside the input screen. Run hovers its button while the screen holds
        // the selection.
        var menu = Add<UISelectableGroup>("Menu", root.transform);
        s.MenuButton = Add<UISelectable>("MenuButton", menu.transform);
        var screenGroup = Add<UISelectableGroup>("InputScreen", root.transform);
        s.ContinueButton = Add<UISelectable>("Continue", screenGroup.transform);
        InventorySample.Set(screenGroup, "m_defaultSelectable", s.ContinueButton);
        s.InputScreen = screenGroup.gameObject.AddComponent<InputScreen>();
        InventorySample.Set(s.InputScreen, "m_selectable", s.ContinueButton);
        // The screen starts hidden; Run brings it up with Show.
        screenGroup.gameObject.SetActive(false);

        s.InputTypeToggle = Add<InputTypeToggleComponent>("InputTypeToggle", root.transform);
        s.ControllerContainer = Child("Controller", s.InputTypeToggle.transform);
        s.KbmContainer = Child("KeyboardMouse", s.InputTypeToggle.transform);
        InventorySample.Set(s.InputTypeToggle, "m_controllerContainer", s.ControllerContainer);
        InventorySample.Set(s.InputTypeToggle, "m_kbmContainer", s.KbmContainer);

        // One object for each of the three factions; Run switches the faction to Chaos and then
        // None.
        s.NeutralProps = AddFactionObject("NeutralProps", EnvironmentStateFaction.None, root.transform);
        s.OrderBanner = AddFactionObject("OrderBanner", EnvironmentStateFaction.Order, root.transform);
        s.ChaosBanner = AddFactionObject("ChaosBanner", EnvironmentStateFaction.Chaos, root.transform);

        s.FpsLabel = Add<FPSLabel>("FPS", root.transform);
        s.Intro = Add<IntroScreen>("Intro", root.transform);
        // The tween sits on the intro's own object; Run reads it back through PanelAlphaTween.
        InventorySample.Set(s.Intro, "m_panelAlphaTween", s.Intro.gameObject.AddComponent<PanelAlphaTween>());

        // Switching the root on runs Awake and OnEnable everywhere below it, with every field
        // already filled.
        root.SetActive(true);
        return s;
    }

    public static EnvironmentStateFactionDependency AddFactionObject(string name, EnvironmentStateFaction faction, Transform parent)
    {
        var dependency = Add<EnvironmentStateFactionDependency>(name, parent);
        dependency.RequiredFaction = faction;
        return dependency;
    }

    /// <summary>The live effect, read from the toggle's private field as the inspector shows it.</summary>
    public static EffectController HoverEffect(HoverEffectToggle hover)
    {
        // The name must match the toggle's private field; if it differs, GetField returns null and
        // this call throws.
        return (EffectController)typeof(HoverEffectToggle).GetField("m_effectInstance", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(hover);
    }

    /// <summary>The manager's texts in use: its active children.</summary>
    public static FloatingText[] TextsInUse(FloatingTextManager manager)
    {
        // Without includeInactive, GetComponentsInChildren skips inactive objects, so the pooled
        // texts that are switched off are not counted.
        return manager.GetComponentsInChildren<FloatingText>();
    }

    static string Active(params Component[] objects)
    {
        // activeSelf is the object's own flag; an object whose parent is off still prints "on".
        return string.Join(", ", objects.Select(o => o.name + (o.gameObject.activeSelf ? " on" : " off")));
    }

    static string Active(params GameObject[] objects)
    {
        return Active(objects.Select(o => o.transform).ToArray());
    }

    static string Describe(EffectController effect)
    {
        // A destroyed effect compares as false, so it prints "none" like null.
        if (!effect) return "none";
        // A renderer without a material prints "-" in place of its queue.
        var queues = ObjectUtils.GetChildrenRecursive<ParticleSystemRenderer>(effect.transform).Select(r => r.material != null ? r.material.renderQueue.ToString() : "-");
        return effect.name + ", parent " + (effect.transform.parent == null ? "none" : effect.transform.parent.name) + ", render queues " + string.Join("/", queues);
    }

    /// <summary>Runs every job of the scene and prints what it ends in.</summary>
    public static void Run()
    {
        // Seeds Unity's random generator so every run prints the same.
        UnityEngine.Random.InitState(1);
        var s = Build();

        Console.WriteLine("== Hover effect");
        var button = s.Hover.gameObject;
        button.SendMessage("OnHover", true);
        var effect = HoverEffect(s.Hover);
        // By the messages, the widget has no draw call until the second frame, so the effect is
        // described again after each step.
        Console.WriteLine("hover before the first frame: effect " + Describe(effect));
        Engine.Step();
        Console.WriteLine("first frame, widget not drawn yet: " + Describe(effect));
        Engine.Step();
        Console.WriteLine("once the widget is drawn (queue " + s.Hover.GetComponent<UIWidget>().drawCall.renderQueue + "): " + Describe(effect));
        button.SendMessage("OnHover", false);
        Engine.Run(40);
        Console.WriteLine("left, " + EffectFadeTime + " s later: effect " + Describe(effect));
        button.SendMessage("OnHover", true);
        // Compared by reference: true means the toggle made a fresh instance for this hover.
        Console.WriteLine("hover again: a new effect " + (HoverEffect(s.Hover) != effect) + ", " + Describe(HoverEffect(s.Hover)));
        button.SendMessage("OnClick");
        button.SendMessage("OnHover", false);
        Engine.Run(40);
        button.SendMessage("OnHover", true);
        Console.WriteLine("after a click (disable on click), hover: effect " + Describe(HoverEffect(s.Hover)));
        // Disabling and enabling again runs OnDisable and OnEnable; the next hover shows what that
        // leaves of the click's disable.
        s.Hover.enabled = false;
        s.Hover.enabled = true;
        button.SendMessage("OnHover", true);
        Console.WriteLine("enabled again, hover: effect " + Describe(HoverEffect(s.Hover)));
        s.Hover.enabled = false;
        Engine.Run(40);
        Console.WriteLine("disabled: effect " + Describe(HoverEffect(s.Hover)));

        Console.WriteLine("== Floating text");
        var ft = s.FloatingTexts;
        // Enumerating a Transform yields its direct children, i.e. the pooled texts.
        Console.WriteLine("pool: " + ft.transform.childCount + " texts under the manager, " + Active(ft.transform.Cast<Transform>().ToArray()));
        var first = ft.Create(FloatingText.Category.EnemyDamage, new Vector3(2f, 1f, 0f));
        Engine.Step();
        Console.WriteLine("EnemyDamage at (2, 1, 0): active " + first.gameObject.activeSelf + ", lifetime " + first.Config.Lifetime
            + ", on screen at " + first.transform.position);
        // The false argument keeps the point as given, so WorldPosition stays (1000, 0, 0).
        var plain = ft.Create(FloatingText.Category.PlayerDamage, new Vector3(1000f, 0f, 0f), false);
        ft.Create(FloatingText.Category.PlayerHeal, Vector3.zero);
        // The fourth Create, with a pool of three.
        var stolen = ft.Create(FloatingText.Category.EnemyHeal, Vector3.zero);
        Console.WriteLine("PlayerDamage unconverted at " + plain.WorldPosition + ", rise " + plain.Config.RiseSpeed
            + "; 4th text with a pool of " + FloatingTextPoolSize + " is the oldest: " + (stolen == first));
        Console.WriteLine("directions enemy, enemy, player, enemy, player: " + string.Join(" ", new[]
        {
            FloatingText.Category.EnemyDamage, FloatingText.Category.EnemyStatus, FloatingText.Category.PlayerDamage,
            FloatingText.Category.EnemyDamage, FloatingText.Category.PlayerStatus
        }.Select(c => ft.GetDirection(c).x > 0f ? "right" : "left")));
        Engine.Run(70);
        Console.WriteLine("after their lifetime: " + TextsInUse(ft).Length + " in use, " + Active(ft.transform.Cast<Transform>().ToArray()));

        Console.WriteLine("== Input prompts");
        foreach (var prompt in new[] { s.StunPrompt, s.InspectPrompt })
            Console.WriteLine(prompt.Button + ": sprite " + prompt.GetComponentInChildren<UISprite>().spriteName
                + ", text '" + prompt.GetComponentInChildren<UILabel>().text + "'");
        s.UIManager.TriggerEffect("inventory_open");
        // Found under UIManager, which is where TriggerEffect placed its instance.
        var opened = s.UIManager.GetComponentInChildren<EffectController>();
        Console.WriteLine("TriggerEffect(\"inventory_open\"): " + opened.name + " under " + opened.transform.parent.name);
        // Gives the 1 s duration plus the fade time to end.
        Engine.Run(100);
        Console.WriteLine("its duration and fade later: " + (s.UIManager.GetComponentInChildren<EffectController>() == null ? "gone" : "still there"));

        Console.WriteLine("== Input screen");
        // Counts runs of the screen's action; Run clicks Continue twice to show how often the
        // action runs.
        int continued = 0;
        s.InputScreen.Show(() => continued++);
        Engine.Step();
        s.MenuButton.SendMessage("OnHover", true);
        Console.WriteLine("shown: " + Active(s.InputScreen) + ", hovered " + UISelection.HoveredSelectable.name + " (menu hover refused)");
        s.ContinueButton.SendMessage("OnClick");
        s.ContinueButton.SendMessage("OnClick");
        s.MenuButton.SendMessage("OnHover", true);
        Console.WriteLine("clicked twice: action ran " + continued + " time(s); then hovered " + UISelection.HoveredSelectable.name);

        Console.WriteLine("== Input type toggle");
        Console.WriteLine("keyboard: " + Active(s.ControllerContainer, s.KbmContainer));
        s.Input.ReceiveInput(InputDeviceClass.Controller);
        Console.WriteLine("controller input: " + Active(s.ControllerContainer, s.KbmContainer));
        // Run switches to mouse input while the toggle is off, then enables it again to show
        // whether the containers catch up.
        s.InputTypeToggle.enabled = false;
        s.Input.ReceiveInput(InputDeviceClass.Mouse);
        Console.WriteLine("disabled, mouse input: " + Active(s.ControllerContainer, s.KbmContainer));
        s.InputTypeToggle.enabled = true;
        Console.WriteLine("enabled again: " + Active(s.ControllerContainer, s.KbmContainer));

        Console.WriteLine("== Faction objects");
        Console.WriteLine(s.Environment.CurrentFaction + ": " + Active(s.NeutralProps, s.OrderBanner, s.ChaosBanner));
        foreach (var faction in new[] { EnvironmentStateFaction.Chaos, EnvironmentStateFaction.None })
        {
            s.Environment.CurrentFaction = faction;
            Console.WriteLine(faction + ": " + Active(s.NeutralProps, s.OrderBanner, s.ChaosBanner));
        }
        // Destroy takes effect at the end of a frame, hence the step before the lone objects are
        // added.
        UnityEngine.Object.Destroy(s.Environment.gameObject);
        Engine.Step();
        // The scene root, which is active, so the new objects wake as soon as they are added.
        var parent = s.NeutralProps.transform.parent;
        var lone = new[] { AddFactionObject("LoneNeutral", EnvironmentStateFaction.None, parent), AddFactionObject("LoneOrder", EnvironmentStateFaction.Order, parent) };
        // The lone objects' Start runs with this frame, after RequiredFaction was set.
        Engine.Step();
        Console.WriteLine("no manager: " + Active(lone));

        Console.WriteLine("== Editor events");
        Console.WriteLine(string.Join(", ", EditorEventsDeliver().Select(p => p.Key + (p.Value ? " delivered" : " lost"))));

        Console.WriteLine("== FPS label and intro screen");
        var label = s.FpsLabel.GetComponent<UILabel>();
        Console.WriteLine("after Awake: label enabled " + label.enabled + ", FPSLabel enabled " + s.FpsLabel.enabled);
        s.FpsLabel.enabled = true;
        // 30 frames of 1/50 s each make 0.6 s of game time.
        Engine.Run(30, 1f / 50f);
        Console.WriteLine("enabled, 30 frames at 50 fps: label enabled " + label.enabled + ", text " + label.text);
        Console.WriteLine("intro screen hands out its tween: " + s.Intro.PanelAlphaTween.GetType().Name + " on " + s.Intro.PanelAlphaTween.name);
    }

    /// <summary>Adds a listener to each editor event, invokes it, and tells per event whether the listener got the value.</summary>
    public static System.Collections.Generic.KeyValuePair<string, bool>[] EditorEventsDeliver()
    {
        // The card's object is inactive, so adding Card to it does not run its Awake.
        var card = new GameObject("Card");
        card.SetActive(false);
        return new[]
        {
            Deliver("OnInspectCard", HOFEditorEvents.OnInspectCard, card.AddComponent<Card>()),
            Deliver("OnInspectCardSet", HOFEditorEvents.OnInspectCardSet, new CardSet()),
            Deliver("OnInspectAddon", HOFEditorEvents.OnInspectAddon, new Addon()),
            Deliver("OnInspectShard", HOFEditorEvents.OnInspectShard, new ShardType()),
            Deliver("OnInspectTrialOutcome", HOFEditorEvents.OnInspectTrialOutcome, new TrialOutcome()),
            Deliver("OnPlayEncounterTree", HOFEditorEvents.OnPlayEncounterTree, new EncounterTree()),
        };
    }

    /// <summary>
    /// The listener keeps whatever arrives. The pair is true only when the very instance passed in
    /// came through.
    /// </summary>
    static System.Collections.Generic.KeyValuePair<string, bool> Deliver<T>(string name, UnityEngine.Events.UnityEvent<T> e, T value)
    {
        object got = null;
        UnityEngine.Events.UnityAction<T> listener = v => got = v;
        e.AddListener(listener);
        e.Invoke(value);
        // Removed again so the event keeps no listener from this check.
        e.RemoveListener(listener);
        return new System.Collections.Generic.KeyValuePair<string, bool>(name, ReferenceEquals(got, value));
    }
}
