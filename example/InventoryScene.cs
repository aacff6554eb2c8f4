using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The inventory scene: the game on the map with the sample table and player (InventorySample), the
/// table's UI, the inventory screen (UIInventory, its states, seven slots, browser, context and zoom
/// containers) in the 3D UI, and its menu (icons, nav bar, trait summaries) beside the primary nav bar
/// and the card info panel in the 2D UI. Built under an inactive root with its fields filled before it
/// wakes, as a scene loads; prefabs sit under a root that stays inactive. Input goes in as the UI
/// toolkit delivers it: OnHover and OnClick messages to what the pointer is over, key presses to the
/// nav bar buttons.
/// </summary>
public static class InventoryScene
{
    /// <summary>
    /// Cards per page in an expanded slot; Run pages right once in the weapon slot.
    /// </summary>
    public const int PageSize = 2;
    /// <summary>
    /// The icon's scale while its slot is hovered; Run prints it.
    /// </summary>
    public const float HoveredScale = 1.5f;
    public const string ValidShield = "shield", InvalidShield = "shield_blocked";
    /// <summary>
    /// Inventory, UI3D and the scene root all sit at the origin, so these local marker positions
    /// are also world positions; Run compares the slots' world position with SlotsTop.
    /// </summary>
    public static readonly Vector3 SlotsTop = new Vector3(0f, 1.5f, 0f), SlotsCentre = Vector3.zero;

    public class Objects
    {
        public UIInventory Inventory;
        /// <summary>Weapon, shield, artifact, armour, helm, ring, modifier: UIInventory.Slots' order.</summary>
        public UIInventorySlot[] Slots;
        public UIInventorySlotIcon[] Icons;
        public UISprite ShieldSprite;
        public UIInventoryBrowserButton BrowseLeft, BrowseRight;
        public SelectionNavBar PrimaryNavBar, InventoryNavBar;
        public NavBarButton PrimaryF1, F1, F2, F3, Cancel;
        public NewCardInfoPanel InfoPanel;
        public HoverCardTraitSummary BasicSummary, EquipmentSummary;
        public Menu Menu;
        public Game Game;
        public EncounterPanel EncounterPanel;
        public UISelectable MapNode;
        public UIManager UIManager;
    }

    /// <summary>
    /// What the pointer is over, or null after a move onto an unreachable target. Static, so Build
    /// clears it for each new scene.
    /// </summary>
    private static Component s_pointed;

    private static GameObject Child(string a_name, Transform a_parent, Vector3 a_localPosition = default(Vector3))
    {
        var go = new GameObject(a_name);
        go.transform.SetParent(a_parent, false);
        go.transform.localPosition = a_localPosition;
        return go;
    }

    private static T Add<T>(string a_name, Transform a_parent, Vector3 a_localPosition = default(Vector3)) where T : Component
    {
        return Child(a_name, a_parent, a_localPosition).AddComponent<T>();
    }

    /// <summary>
    /// A string link that holds only its key.
    /// </summary>
    private static StringLink Text(string a_key)
    {
        return new StringLink() { Key = a_key };
    }

    private static void Set(object a_target, string a_field, object a_value)
    {
        InventorySample.Set(a_target, a_field, a_value);
    }

    private static CardContainer Container(string a_name, Transform a_parent, Vector3 a_position, CardBrowserLayout a_layout)
    {
        CardContainer container = InventorySample.MakeContainer(a_name, a_parent, a_position, a_layout);
        Set(container, "m_selectableGroup", container.GetComponent<UISelectableGroup>());
        return container;
    }

    /// <summary>
    /// "F1" fills m_f1Button and "Cancel" fills m_cancelButton. Children are added in the order F1,
    /// F2, F3, Cancel, and Build takes the buttons back in that order. Each button starts inactive,
    /// and Button prints "-" for it until the bar shows it. The collider lets Point reach the
    /// button.
    /// </summary>
    private static SelectionNavBar NavBar(string a_name, Transform a_parent, bool a_cancel)
    {
        var bar = Add<SelectionNavBar>(a_name, a_parent);
        foreach (string key in a_cancel ? new[] { "F1", "F2", "F3", "Cancel" } : new[] { "F1", "F2", "F3" })
        {
            var button = Add<NavBarButton>(key, bar.transform);
            button.gameObject.AddComponent<Collider>();
            Set(button, "m_label", button.gameObject.AddComponent<UILabel>());
            Set(bar, "m_" + char.ToLower(key[0]) + key.Substring(1) + "Button", button);
            button.gameObject.SetActive(false);
        }
        return bar;
    }

    private static UICamera MakeCamera(string a_name, Transform a_parent, Vector3 a_position, float a_size)
    {
        var camera = Add<Camera>(a_name, a_parent, a_position);
        camera.orthographicSize = a_size;
        return camera.gameObject.AddComponent<UICamera>();
    }

    /// <summary>
    /// x = -4.5 + 1.5 × index: Weapon at -4.5, Modifier (index 6) at 4.5, 1.5 apart around 0. The
    /// tween moves a slot 3 units along z from its place.
    /// </summary>
    private static UIInventorySlot Slot(string a_name, int a_index, Transform a_slots, CardBrowserLayout a_row, CardBrowserLayout a_paged)
    {
        var position = new Vector3(-4.5f + 1.5f * a_index, 0f, 0f);
        var slot = Add<UIInventorySlot>(a_name, a_slots, position);
        CardContainer container = Container("Cards", slot.transform, Vector3.zero, a_row);
        var browser = slot.gameObject.AddComponent<AltCardBrowser>();
        Set(browser, "m_container", container);
        var tween = slot.gameObject.AddComponent<TweenPosition>();
        tween.from = position;
        tween.to = position + new Vector3(0f, 0f, 3f);
        tween.duration = 0.2f;
        Set(slot, "m_container", container);
        Set(slot, "m_browser", browser);
        Set(slot, "m_expandedLayoutPrefab", a_paged);
        Set(slot, "m_positionTween", tween);
        Set(slot, "m_transition", Add<Transition>("Frame", slot.transform));
        return slot;
    }

    /// <summary>
    /// The Sprite tween is added first, so it is the icon's child 0, which Run reads. Only the
    /// shield slot's icon gets a slot sprite; the others get null.
    /// </summary>
    private static UIInventorySlotIcon Icon(UIInventorySlot a_slot, Transform a_parent, UIInventorySlotSprite a_sprite)
    {
        var icon = Add<UIInventorySlotIcon>(a_slot.name + " Icon", a_parent, new Vector3(0f, -2f, 0f));
        Set(icon, "m_slot", a_slot);
        Set(icon, "m_slotSprite", a_sprite);
        Set(icon, "m_hoveredScale", HoveredScale);
        foreach (string part in new[] { "Sprite", "Line" })
        {
            var tween = Add<TweenPosition>(part, icon.transform);
            tween.to = new Vector3(0f, 0.2f, 0f);
            tween.duration = 0.2f;
            Set(icon, part == "Sprite" ? "m_spriteTweeners" : "m_lineTweeners", new UITweener[] { tween });
        }
        return icon;
    }

    /// <summary>
    /// A new scene (Engine.Reset first), awake, with one frame run: the inventory is Closed and the
    /// pointer is over a node of the map, whose panel holds the selection.
    /// </summary>
    public static Objects Build()
    {
        // Engine.Reset clears everything, so the sample table and player are built after it.
        Engine.Reset();
        s_pointed = null;
        var s = new Objects();
        InventorySample.Build();

        var prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);
        var root = new GameObject("InventoryScene");
        root.SetActive(false);

        var mapState = Add<GameState_Map>("Map State", root.transform);
        s.Game = mapState.gameObject.AddComponent<Game>();
        s.Game.ActiveGameState = mapState;
        s.UIManager = Add<UIManager>("UIManager", root.transform);
        // Lives under the inactive prefabs root; UIManager finds it by the name "inventory_open".
        var effect = Add<EffectController>("InventoryOpenEffect", prefabs.transform);
        Set(effect, "m_duration", 0.5f);
        Set(s.UIManager, "m_effects", new[] { new UIManager.NamedEffect() { Name = "inventory_open", Effect = effect } });
        Add<MenuManager>("MenuManager", root.transform);
        Set(Add<UIStrings>("UIStrings", root.transform), "m_back", Text("ui_back"));

        var table = Add<CardTableManager>("Table UI", root.transform);
        s.EncounterPanel = Add<EncounterPanel>("Encounter Panel", table.transform);
        Set(table, "m_encounterPanel", s.EncounterPanel);
        var map = Add<Map>("Map", s.EncounterPanel.transform);
        s.MapNode = Add<UISelectable>("Map Node", map.transform);
        // Without a collider, Reachable still lets Point reach the node; with one, it is reached
        // only while the collider is enabled.
        s.MapNode.gameObject.AddComponent<Collider>();

        var ui2D = Add<UI2D>("UI2D", root.transform);
        // The 3D UI: the inventory screen, and the zoom container outside it.
        var ui3D = Add<UI3D>("UI3D", root.transform);
        Set(ui3D, "m_uiCamera", MakeCamera("UI3D Camera", ui3D.transform, new Vector3(0f, 0f, -10f), 5f));
        var inventoryGo = Child("Inventory", ui3D.transform);
        var mainGroup = inventoryGo.AddComponent<UISelectableGroup>();
        var machine = inventoryGo.AddComponent<UIInventoryStateMachine>();
        // One component per inventory state, all on the inventory's object.
        foreach (Type state in new[] { typeof(UIInventoryState_Closed), typeof(UIInventoryState_In), typeof(UIInventoryState_Category),
            typeof(UIInventoryState_SelectEquipment), typeof(UIInventoryState_SelectModifier), typeof(UIInventoryState_InspectContext),
            typeof(UIInventoryState_InspectEquipment), typeof(UIInventoryState_InspectModifier), typeof(UIInventoryState_Out) })
            inventoryGo.AddComponent(state);
        // The enemy context comes first in m_contextStates and the trial context second; Run's F3
        // moves from one to the next.
        var enemyState = inventoryGo.AddComponent<UIInventoryContextState_Enemy>();
        var trialState = inventoryGo.AddComponent<UIInventoryContextState_Trial>();
        Set(enemyState, "m_buttonText", Text("ui_enemy_cards"));
        Set(trialState, "m_buttonText", Text("ui_trial_cards"));
        s.Inventory = inventoryGo.AddComponent<UIInventory>();

        CardBrowserLayout row = InventorySample.MakeLayoutPrefab("Slot Layout", new Vector3(0f, -0.3f, 0f));
        CardBrowserLayout paged = InventorySample.MakeLayoutPrefab("Paged Layout", new Vector3(1.2f, 0f, 0f), false, PageSize);
        CardBrowserLayout centred = InventorySample.MakeLayoutPrefab("Centred Layout", new Vector3(1.2f, 0f, 0f), true);
        // Moved under the inactive prefabs root so the layouts never wake.
        foreach (var layout in new[] { row, paged, centred })
            layout.transform.SetParent(prefabs.transform, false);

        var slotsGroup = Add<UISelectableGroup>("Slots", inventoryGo.transform);
        // This order must match Objects.Slots, and each name gives a field: "Weapon" fills
        // m_weaponSlot.
        string[] names = { "Weapon", "Shield", "Artifact", "Armour", "Helm", "Ring", "Modifier" };
        s.Slots = names.Select((n, i) => Slot(n + " Slot", i, slotsGroup.transform, row, paged)).ToArray();
        var browserUI = Add<Transition>("Browser", slotsGroup.transform, new Vector3(0f, -1f, 0f));
        browserUI.gameObject.AddComponent<UISelectableGroup>();
        s.BrowseLeft = Add<UIInventoryBrowserButton>("Browse Left", browserUI.transform, new Vector3(-3f, 0f, 0f));
        s.BrowseRight = Add<UIInventoryBrowserButton>("Browse Right", browserUI.transform, new Vector3(3f, 0f, 0f));
        foreach (var button in new[] { s.BrowseLeft, s.BrowseRight })
            Set(button, "m_label", button.gameObject.AddComponent<UILabel>());
        CardContainer context = Container("Context Cards", inventoryGo.transform, new Vector3(0f, -2.5f, 0f), centred);
        CardContainer zoom = Container("Zoom", ui3D.transform, new Vector3(0f, 0f, -3f), row);
        zoom.SelectableGroup.CancelContextText = Text("ui_back");

        // The weapon slot holds the selection when the inventory's group takes it.
        Set(mainGroup, "m_defaultSelectable", s.Slots[0].Container.Selectable);
        Set(s.Inventory, "m_stateMachine", machine);
        Set(s.Inventory, "m_selectableGroup", mainGroup);
        Set(s.Inventory, "m_slotSelectableGroup", slotsGroup);
        for (int i = 0; i < names.Length; i++)
            Set(s.Inventory, "m_" + names[i].ToLower() + "Slot", s.Slots[i]);
        Set(s.Inventory, "m_contextContainer", context);
        Set(s.Inventory, "m_zoomContainer", zoom);
        Set(s.Inventory, "m_browserUITransition", browserUI);
        Set(s.Inventory, "m_browserLeftButton", s.BrowseLeft);
        Set(s.Inventory, "m_browserRightButton", s.BrowseRight);
        Set(s.Inventory, "m_slotsTransform", slotsGroup.transform);
        Set(s.Inventory, "m_slotsPositionTop", Child("Slots Top", inventoryGo.transform, SlotsTop).transform);
        Set(s.Inventory, "m_slotsPositionCentre", Child("Slots Centre", inventoryGo.transform, SlotsCentre).transform);
        Set(s.Inventory, "m_contextStates", new UIInventoryContextState[] { enemyState, trialState });
        Set(s.Inventory, "m_defaultLightingPreset", ScriptableObject.CreateInstance<LightingPreset>());
        Set(s.Inventory, "m_focusLightingPreset", ScriptableObject.CreateInstance<LightingPreset>());
        Set(inventoryGo.GetComponent<UIInventoryState_Closed>(), "m_inventoryButtonText", Text("ui_inventory"));

        // The 2D UI: the primary nav bar, the card info panel and the inventory's menu.
        Set(ui2D, "m_uiCamera", MakeCamera("UI2D Camera", ui2D.transform, new Vector3(100f, 0f, 0f), 2.5f));
        s.PrimaryNavBar = NavBar("Primary Nav Bar", ui2D.transform, false);
        s.InfoPanel = Add<NewCardInfoPanel>("Card Info", ui2D.transform);
        Set(s.InfoPanel, "m_label", s.InfoPanel.gameObject.AddComponent<UILabel>());
        s.InfoPanel.gameObject.SetActive(false);
        s.Menu = Add<Menu>("Inventory Menu", ui2D.transform);
        s.InventoryNavBar = NavBar("Inventory Nav Bar", s.Menu.transform, true);
        Set(ui2D, "m_primaryNavBar", s.PrimaryNavBar);
        Set(ui2D, "m_inventoryNavBar", s.InventoryNavBar);
        Set(ui2D, "m_newCardInfoPanel", s.InfoPanel);
        Set(s.Inventory, "m_menu", s.Menu);
        s.PrimaryF1 = s.PrimaryNavBar.transform.GetChild(0).GetComponent<NavBarButton>();
        // includeInactive is needed because every button starts inactive; the order is F1, F2, F3,
        // Cancel.
        NavBarButton[] buttons = s.InventoryNavBar.GetComponentsInChildren<NavBarButton>(true);
        s.F1 = buttons[0]; s.F2 = buttons[1]; s.F3 = buttons[2]; s.Cancel = buttons[3];

        var category = inventoryGo.GetComponent<UIInventoryState_Category>();
        Set(category, "m_inspectButtonText", Text("ui_inspect"));
        s.BasicSummary = Add<HoverCardTraitSummary>("Card Summary", s.Menu.transform);
        s.EquipmentSummary = Add<HoverCardTraitSummary>("Equipment Summary", s.Menu.transform);
        foreach (var summary in new[] { s.BasicSummary, s.EquipmentSummary })
        {
            Set(summary, "m_label", summary.gameObject.AddComponent<UILabel>());
            // Both summaries start hidden.
            Set(summary.Transition, "m_shown", false);
        }
        Set(category, "m_basicCardTraitSummary", s.BasicSummary);
        Set(category, "m_equipmentCardTraitSummary", s.EquipmentSummary);

        var summaryPrefab = Add<InventoryCardSummary>("Card Summary", prefabs.transform);
        Set(summaryPrefab, "m_label", summaryPrefab.gameObject.AddComponent<UILabel>());
        Set(s.Inventory, "m_InventorySummaryPrefab", summaryPrefab);
        Set(s.Inventory, "m_InventorySummaryContainer", Child("Summaries", s.Menu.transform).transform);

        var icons = Child("Icons", s.Menu.transform).transform;
        var shieldSprite = Add<UIInventoryShieldSlotSprite>("Shield Sprite", icons);
        s.ShieldSprite = shieldSprite.gameObject.AddComponent<UISprite>();
        Set(shieldSprite, "m_sprite", s.ShieldSprite);
        Set(shieldSprite, "m_validSpriteName", ValidShield);
        Set(shieldSprite, "m_invalidSpriteName", InvalidShield);
        // Index 1 is the shield slot, the only one whose icon gets the shield sprite.
        s.Icons = s.Slots.Select(slot => Icon(slot, icons, slot == s.Slots[1] ? shieldSprite : null)).ToArray();
        // The menu starts hidden.
        s.Menu.gameObject.SetActive(false);

        root.SetActive(true);
        // Start runs everywhere in the first frame, before the pointer arrives; the second frame
        // follows the move onto the map node.
        Engine.Step();
        Point(s.MapNode);
        Engine.Step();
        return s;
    }

    /// <summary>
    /// Starts an encounter whose running page does or does not allow the inventory; its page takes the
    /// selection, as a shown page does.
    /// </summary>
    public static Encounter StartEncounter(Objects a_scene, bool a_canShowInventory)
    {
        // The page, node and encounter are filled before the encounter's object is switched on, so
        // Encounter wakes with its graph set.
        var page = new Page();
        Set(page, "m_canShowInventory", a_canShowInventory);
        var node = new PageNode() { status = NodeCanvas.Framework.Status.Running };
        Set(node, "m_page", page);
        var graph = new EncounterTree();
        graph.allNodes.Add(node);
        var encounter = new GameObject("Encounter");
        encounter.SetActive(false);
        Set(encounter.AddComponent<Encounter>(), "m_graph", graph);
        encounter.SetActive(true);
        // The encounter panel's group takes the selection, as a shown page does.
        UISelection.TrySetGroup(a_scene.EncounterPanel.SelectableGroup, false);
        return encounter.GetComponent<Encounter>();
    }

    /// <summary>
    /// The pointer moves onto the target, as the UI toolkit reports it: OnHover(false) to what it
    /// leaves, OnHover(true) to the target if the target has an enabled collider.
    /// </summary>
    public static void Point(Component a_target)
    {
        // OnHover(false) goes only to a different target; pointing at the same target again sends
        // OnHover(true) once more.
        if (s_pointed != null && s_pointed != a_target)
            s_pointed.SendMessage("OnHover", false);
        // An unreachable target leaves nothing pointed, so the next move sends it no
        // OnHover(false).
        s_pointed = Reachable(a_target) ? a_target : null;
        if (s_pointed != null)
            s_pointed.SendMessage("OnHover", true);
    }

    /// <summary>
    /// The pointer moves onto the target and clicks it.
    /// </summary>
    public static void Click(Component a_target)
    {
        Point(a_target);
        // No click when the target can't be reached, though the pointer has still left what it was
        // on.
        if (s_pointed != null)
            a_target.SendMessage("OnClick");
    }

    /// <summary>
    /// The key of a nav bar button (F1, F2, F3, cancel): the button gets OnClick, the pointer stays.
    /// </summary>
    public static void Press(NavBarButton a_button)
    {
        a_button.SendMessage("OnClick");
    }

    private static bool Reachable(Component a_target)
    {
        var collider = a_target.GetComponent<Collider>();
        // A target without a collider counts as reachable while it is active in the hierarchy.
        return a_target.gameObject.activeInHierarchy && (collider == null || collider.enabled);
    }

    /// <summary>
    /// Lets moves, deals and selection blocks finish.
    /// </summary>
    public static void Wait()
    {
        Engine.Run(40);
    }

    public static string Cards(CardContainer a_container)
    {
        return string.Join(", ", a_container.Cards.Select(c => c.name));
    }

    public static string Button(NavBarButton a_button)
    {
        // "-" while the button is inactive in the hierarchy.
        return a_button.gameObject.activeInHierarchy ? a_button.GetComponent<UILabel>().text : "-";
    }

    private static void Print(string a_job, Objects s)
    {
        UIInventory inv = s.Inventory;
        Console.WriteLine(a_job + ": state " + inv.ActiveState.GetType().Name
            + " | nav F1 " + Button(s.PrimaryF1) + ", inventory F1 " + Button(s.F1) + ", F2 " + Button(s.F2) + ", F3 " + Button(s.F3) + ", cancel " + Button(s.Cancel));
        foreach (UIInventorySlot slot in s.Slots)
            Console.WriteLine("  " + slot.name + ": " + Cards(slot.Container) + (slot.Container.Selectable.enabled ? "" : " (not selectable)"));
        Console.WriteLine("  context: " + Cards(inv.ContextContainer) + " | zoom: " + Cards(inv.ZoomContainer)
            + " | info panel: " + (s.InfoPanel.Card != null ? s.InfoPanel.Card.name : "-"));
    }

    /// <summary>
    /// Runs the inventory's jobs with a user's input and prints the state and each slot's cards.
    /// </summary>
    public static void Run()
    {
        Objects s = Build();
        UIInventory inv = s.Inventory;
        Print("On the map", s);

        Press(s.PrimaryF1);
        Wait();
        Print("Open (F1)", s);
        // Vector3 equality in Unity is approximate, so a tween ending close to SlotsTop still
        // prints "top".
        Console.WriteLine("  slots at " + (inv.SlotsTransform.position == SlotsTop ? "top" : "centre") + "; context cards at "
            + string.Join(" ", inv.ContextContainer.Cards.Select(c => c.transform.localPosition.x.ToString("0.0"))));
        Console.WriteLine("  icons at x " + string.Join(" ", s.Icons.Select(i => i.transform.position.x.ToString("0.0")))
            + "; shield sprite '" + s.ShieldSprite.spriteName + "'");

        Point(s.Slots[0].Container);
        Wait();
        Console.WriteLine("Hover weapon slot: F2 " + Button(s.F2) + ", icon scale " + s.Icons[0].transform.localScale.x
            + ", trait summary " + (s.EquipmentSummary.Transition.IsShown ? s.EquipmentSummary.Card.name : "-"));
        Click(s.Slots[0].Container);
        Wait();
        Print("Browse weapon slot", s);
        Console.WriteLine("  summaries " + Summaries(inv) + "; browse left " + Browse(s.BrowseLeft) + ", right " + Browse(s.BrowseRight)
            + "; other slots pushed back " + s.Slots.Skip(1).All(x => !x.Container.GetComponent<Collider>().enabled)
            + "; icon at x " + s.Icons[0].transform.localPosition.x);
        Click(s.BrowseRight.Selectable);
        Wait();
        Console.WriteLine("Page right: summaries " + Summaries(inv) + "; browse left " + Browse(s.BrowseLeft) + ", right " + Browse(s.BrowseRight));

        Click(InventorySample.Card<EquipmentCard>(InventorySample.Mace));
        Wait();
        Wait();
        Print("Equip " + InventorySample.Mace, s);
        // tweenFactor of child 0, the Sprite tween.
        Console.WriteLine("  weapon icon back at x " + s.Icons[0].transform.position.x.ToString("0.0") + ", sprite tweeners played forward: "
            + string.Join(" ", s.Icons.Select(i => i.transform.GetChild(0).GetComponent<UITweener>().tweenFactor)));

        // F2 inspects what the pointer is over, so the weapon slot is pointed at first.
        Point(s.Slots[0].Container);
        Wait();
        Press(s.F2);
        Wait();
        Print("Inspect weapon slot (F2)", s);
        Press(s.Cancel);
        Wait();
        Print("Back (cancel)", s);

        // F2 here inspects the context card under the pointer.
        Point(inv.ContextContainer.Cards[0]);
        Press(s.F2);
        Wait();
        Print("Inspect context card (F2)", s);
        Press(s.Cancel);
        Wait();

        Press(s.F3);
        Wait();
        Print("Next context (F3)", s);

        // Slot 5 is the ring.
        Point(s.Slots[5].Container);
        Press(s.Cancel);
        Wait();
        Print("Close (cancel)", s);
        Console.WriteLine("  table: equipped " + Cards(DeckManager.Instance.PlayerEquipmentContainer) + " | reserve "
            + Cards(DeckManager.Instance.PlayerReserveContainer) + " | enemy " + Cards(DeckManager.Instance.EnemyContainer)
            + " | trials " + Cards(DeckManager.Instance.PlayerTrialDeck) + " | modifiers " + Cards(InventorySample.ModifierContainer));

        // The page does not allow the inventory; the step lets the nav bar catch up before F1 is
        // printed.
        StartEncounter(s, false);
        Engine.Step();
        Console.WriteLine("Encounter page that does not allow the inventory: nav F1 " + Button(s.PrimaryF1));
    }

    public static string Summaries(UIInventory a_inventory)
    {
        return string.Join(", ", a_inventory.InventoryCardSummaryContainer.GetComponentsInChildren<InventoryCardSummary>().Select(x => x.Card.name));
    }

    public static string Browse(UIInventoryBrowserButton a_button)
    {
        // The label is read only while the button's transition shows it.
        return a_button.GetComponent<Transition>().IsShown ? a_button.GetComponent<UILabel>().text : "hidden";
    }
}
