/*
 * Inventory screen tests that drive InventoryScene through presses, clicks, pointing and Wait.
 * They read the active state's class name, button labels (where "-" shows that no action is
 * offered), container contents and transforms. The helpers cover repeated needs: Open enters the
 * category state, Eq looks up sample cards by name, and Places snapshots card positions. Sorted
 * gives a container's names independent of their order, and MoveAll empties one container into
 * another.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static InventoryScene;

namespace Tests
{
    /// <summary>
    /// The inventory screen's jobs through the inventory scene, with a user's input.
    /// </summary>
    public class InventoryScreenTests
    {
        static Objects Open()
        {
            Objects s = Build();
            Press(s.PrimaryF1);
            Wait();
            return s;
        }

        static string State(Objects s)
        {
            // Compares states by class name, such as "UIInventoryState_Category".
            return s.Inventory.ActiveState.GetType().Name;
        }

        static EquipmentCard Eq(string name)
        {
            return InventorySample.Card<EquipmentCard>(name);
        }

        static string Sorted(CardContainer c)
        {
            // Sorting the names makes before-and-after comparisons independent of container order.
            return string.Join(", ", c.Cards.Select(x => x.name).OrderBy(n => n));
        }

        static void MoveAll(CardContainer from, CardContainer to)
        {
            // The list is copied first because AcquireCard takes each card out of from.Cards
            // during the loop.
            foreach (var card in from.Cards.ToList())
                to.AcquireCard(card);
        }

        [Fact]
        public void Open_DealsEachSlotsCards_AndLocksSelectionToInventory()
        {
            Objects s = Build();
            Assert.Equal("ui_inventory", Button(s.PrimaryF1));

            Press(s.PrimaryF1);
            // The press spawns an effect under the UIManager before the transition has finished.
            Assert.NotNull(s.UIManager.GetComponentInChildren<EffectController>());
            Wait();

            Assert.Equal("UIInventoryState_Category", State(s));
            // While the screen is open, F1 offers no action.
            Assert.Equal("-", Button(s.PrimaryF1));
            Assert.True(s.Menu.gameObject.activeSelf);
            // Context cards are present, so the slots sit at SlotsTop rather than SlotsCentre.
            Assert.Equal(SlotsTop, s.Inventory.SlotsTransform.position);
            // In each slot, the equipped card comes first.
            Assert.Equal("Ashwood Sword, Warhammer, Iron Mace", Cards(s.Slots[0].Container));
            Assert.Equal("Oak Buckler, Tower Shield", Cards(s.Slots[1].Container));
            Assert.Equal("Copper Ring, Gold Ring, Silver Ring", Cards(s.Slots[5].Container));
            Assert.Equal("Lockpick, Blessing of Dawn, Curse of Rust", Cards(s.Slots[6].Container));
            Assert.Empty(DeckManager.Instance.PlayerEquipmentContainer.Cards);

            // The selection is locked to the inventory, so the map node cannot be hovered.
            Point(s.MapNode);
            Assert.NotEqual(s.MapNode, UISelection.HoveredSelectable);
        }

        [Fact]
        public void EmptySlot_CannotBeHoveredOrSelected()
        {
            Objects s = Build();
            Inventory.Data data = Player.Instance.InventoryData;
            // Removing helm cards from both lists leaves slot 4 empty when the screen opens.
            data.InventoryCategoryCards.RemoveAll(c => c.EquipmentCategory == Equipment.EquipmentType.Helm);
            data.Reserve.RemoveAll(c => c.EquipmentCategory == Equipment.EquipmentType.Helm);
            Press(s.PrimaryF1);
            Wait();

            UIInventorySlot helm = s.Slots[4];
            // An empty slot's selectable is disabled, so neither clicking nor hovering it does
            // anything, and F2 offers no inspect.
            Assert.False(helm.Container.Selectable.enabled);
            Click(helm.Container);
            Wait();
            Assert.Equal("UIInventoryState_Category", State(s));
            Assert.NotEqual(helm.Container.Selectable, UISelection.HoveredSelectable);
            Assert.Equal("-", Button(s.F2));
        }

        [Fact]
        public void InventoryButton_FollowsMapSelection_AndRunningPage()
        {
            Objects s = Build();
            // With no active game state, F1 offers nothing; the map state brings the inventory
            // button back.
            s.Game.ActiveGameState = null;
            Engine.Step();
            Assert.Equal("-", Button(s.PrimaryF1));
            s.Game.ActiveGameState = s.Game.GetComponent<GameState_Map>();
            Engine.Step();
            Assert.Equal("ui_inventory", Button(s.PrimaryF1));

            // The encounter's panel holds the selection: its running page decides alone.
            Encounter encounter = StartEncounter(s, true);
            Engine.Step();
            Assert.Equal("ui_inventory", Button(s.PrimaryF1));
            // After the encounter is destroyed and two frames pass, the button stays hidden until
            // the map node is pointed at again.
            UnityEngine.Object.Destroy(encounter.gameObject);
            Engine.Step();
            Engine.Step();
            Assert.Equal("-", Button(s.PrimaryF1));
            StartEncounter(s, false);
            Engine.Step();
            Assert.Equal("-", Button(s.PrimaryF1));

            Point(s.MapNode);
            Engine.Step();
            Assert.Equal("ui_inventory", Button(s.PrimaryF1));
        }

        [Fact]
        public void BrowseSlot_ExpandsPagedBrowser_CancelRetractsAndBringsSlotsForward()
        {
            Objects s = Build();
            // Retyping two cards as rings gives the ring slot five cards for the paging check
            // further down.
            Eq(InventorySample.Hauberk).Equipment.Type = Eq(InventorySample.HornedHelm).Equipment.Type = Equipment.EquipmentType.Ring;
            Press(s.PrimaryF1);
            Wait();
            Click(s.Slots[0].Container);
            Wait();

            Assert.Equal("UIInventoryState_SelectEquipment", State(s));
            // Opening a browser turns off the colliders of all other slots and gives this slot an
            // AltCardBrowserLayout.
            Assert.All(s.Slots.Skip(1), x => Assert.False(x.Container.GetComponent<Collider>().enabled));
            Assert.IsType<AltCardBrowserLayout>(s.Slots[0].Container.Layout);
            // The browser shows a page of summaries, and the left arrow is hidden on the first
            // page.
            Assert.Equal("Ashwood Sword, Warhammer", Summaries(s.Inventory));
            Assert.Equal("hidden", Browse(s.BrowseLeft));
            Assert.Equal("1", Browse(s.BrowseRight));

            Click(s.BrowseRight.Selectable);
            Wait();
            // The last page ends at the last card, so with three cards and two per page it
            // overlaps the first page. The right arrow is hidden and its collider off.
            Assert.Equal("Warhammer, Iron Mace", Summaries(s.Inventory));
            Assert.Equal("1", Browse(s.BrowseLeft));
            Assert.Equal("hidden", Browse(s.BrowseRight));
            Assert.False(s.BrowseRight.GetComponent<Collider>().enabled);

            Press(s.Cancel);
            Wait();
            Assert.Equal("UIInventoryState_Category", State(s));
            // Cancel restores the slot's normal layout and order, clears the summaries and
            // re-enables every slot's collider.
            Assert.IsNotType<AltCardBrowserLayout>(s.Slots[0].Container.Layout);
            Assert.Equal("", Summaries(s.Inventory));
            Assert.False(s.Inventory.BrowserUITransition.IsShown);
            Assert.All(s.Slots, x => Assert.True(x.Container.GetComponent<Collider>().enabled));
            Assert.Equal("Ashwood Sword, Warhammer, Iron Mace", Cards(s.Slots[0].Container));

            // Five rings: paging back two cards, then one, shows the first page's summaries.
            CardContainer rings = s.Slots[5].Container;
            Click(rings);
            Wait();
            foreach (var button in new[] { s.BrowseRight, s.BrowseRight, s.BrowseLeft, s.BrowseLeft })
            {
                Click(button.Selectable);
                Wait();
            }
            // The check compares sets, because the summaries may be in a different order from the
            // cards.
            Assert.Equal(rings.Cards.Take(PageSize).Select(c => c.name).OrderBy(n => n), Summaries(s.Inventory).Split(", ").OrderBy(n => n));
        }

        [Fact]
        public void SlotsIgnoreInputWhileTheActiveSlotRetracts()
        {
            Objects s = Open();
            Click(s.Slots[0].Container);
            Wait();
            // There is no Wait after Cancel, so the slot is still retracting.
            Press(s.Cancel);
            Point(s.Slots[1].Container);
            // Pointing at another slot during the retraction does not hover it; after 20 frames it
            // does.
            Assert.NotEqual(s.Slots[1].Container.Selectable, UISelection.HoveredSelectable);

            Engine.Run(20);
            Point(s.Slots[1].Container);
            Assert.Equal(s.Slots[1].Container.Selectable, UISelection.HoveredSelectable);
        }

        [Fact]
        public void EquipFromBrowser_EquipsReserveCard_RefusesEquippedOne()
        {
            Objects s = Open();
            Click(s.Slots[0].Container);
            Wait();
            // The sword is already equipped, so clicking it leaves the browser open.
            Click(Eq(InventorySample.Sword));
            Wait();
            Assert.Equal("UIInventoryState_SelectEquipment", State(s));

            // Paging right brings the mace into view.
            Click(s.BrowseRight.Selectable);
            Wait();
            // The old and the new weapon stay in the slot on every frame until Category has retracted it.
            Click(Eq(InventorySample.Mace));
            // Each frame is checked before it is stepped, for 80 frames in all.
            for (int i = 0; i < 80; i++, Engine.Step())
                Assert.All(new[] { InventorySample.Sword, InventorySample.Mace }, n => Assert.Same(s.Slots[0].Container, Eq(n).Container));
            Assert.Equal("UIInventoryState_Category", State(s));
            Assert.True(Inventory.IsEquipped(Player.Instance.InventoryData, Eq(InventorySample.Mace)));
            // The mace is now equipped and listed first in the slot.
            Assert.Equal("Iron Mace, Ashwood Sword, Warhammer", Cards(s.Slots[0].Container));
        }

        [Fact]
        public void Inspect_ShowsWhileHovered_ZoomsAndLocks_BackReturnsCard()
        {
            Objects s = Open();
            Assert.Equal("-", Button(s.F2));
            Point(s.Slots[0].Container);
            Assert.Equal("ui_inspect", Button(s.F2));
            // Hovering a slot offers inspect and shows its first card, the equipped sword, in the
            // equipment summary.
            Assert.Equal(Eq(InventorySample.Sword), s.EquipmentSummary.Card);
            Point(s.MapNode);
            Assert.Equal("-", Button(s.F2));

            Point(s.Slots[0].Container);
            // Inspecting moves the card into ZoomContainer and into the info panel.
            Press(s.F2);
            Wait();
            Assert.Equal("UIInventoryState_InspectEquipment", State(s));
            Assert.Equal("Ashwood Sword", Cards(s.Inventory.ZoomContainer));
            Assert.Equal(Eq(InventorySample.Sword), s.InfoPanel.Card);
            // Pointing at a context card still hovers the zoomed sword, because the selection
            // stays locked to it.
            Point(s.Inventory.ContextContainer.Cards[0]);
            Assert.Equal(Eq(InventorySample.Sword).Selectable, UISelection.HoveredSelectable);

            // Going back clears the info panel and the zoom, and restores the slot's cards in
            // their order.
            Press(s.Cancel);
            Wait();
            Assert.Equal("UIInventoryState_Category", State(s));
            Assert.Null(s.InfoPanel.Card);
            Assert.Empty(s.Inventory.ZoomContainer.Cards);
            Assert.Equal("Ashwood Sword, Warhammer, Iron Mace", Cards(s.Slots[0].Container));

            // A card that is not last in its row goes back to its own place.
            CardContainer context = s.Inventory.ContextContainer;
            // Snapshot of each context card's name and local position.
            string[] places = Places(context);
            // The second of three cards is chosen because it is not last in its row.
            Point(context.Cards[1]);
            Press(s.F2);
            Wait();
            Assert.Equal("UIInventoryState_InspectContext", State(s));
            Press(s.Cancel);
            Wait();
            Assert.Equal(places, Places(context));
        }

        static string[] Places(CardContainer c)
        {
            // Positions are included as text, so any shift of a card changes the result.
            return c.Cards.Select(x => x.name + " " + x.transform.localPosition).ToArray();
        }

        [Fact]
        public void ModifierSlot_SelectingACardInspectsIt_BackReturnsToTheSameBrowser()
        {
            Objects s = Open();
            // The modifier slot opens SelectModifier rather than an equipment browser.
            Click(s.Slots[6].Container);
            Wait();
            Assert.Equal("UIInventoryState_SelectModifier", State(s));
            string[] places = Places(s.Slots[6].Container);
            string summaries = Summaries(s.Inventory);

            // Selecting a modifier inspects it instead of equipping it.
            Click(InventorySample.Card<ModifierCard>(InventorySample.Blessing));
            Wait();
            Assert.Equal("UIInventoryState_InspectModifier", State(s));
            Assert.Equal(InventorySample.Blessing, Cards(s.Inventory.ZoomContainer));

            // Going back returns to the same browser: the same places and summaries, a full page,
            // and the right arrow still labelled "1".
            Press(s.Cancel);
            Wait();
            Assert.Equal("UIInventoryState_SelectModifier", State(s));
            Assert.Equal(places, Places(s.Slots[6].Container));
            Assert.Equal(summaries, Summaries(s.Inventory));
            Assert.Equal(PageSize, s.Inventory.InventoryCardSummaryContainer.GetComponentsInChildren<InventoryCardSummary>().Length);
            Assert.Equal("1", Browse(s.BrowseRight));
        }

        [Fact]
        public void ContextCards_CentredOnOpen_F3SwapsToNextState()
        {
            Objects s = Open();
            // The extra Wait lets the context cards settle before their positions are read.
            Wait();
            CardContainer context = s.Inventory.ContextContainer;
            Assert.Equal("Bandit, Wolf, Bandit Chief", Cards(context));
            // Three cards are centred around zero with 1.2 spacing.
            Assert.Equal(new[] { -1.2, 0.0, 1.2 }, context.Cards.Select(c => Math.Round(c.transform.localPosition.x, 1)));
            // F3's label names the state it will switch to.
            Assert.Equal("ui_trial_cards", Button(s.F3));

            // Switching returns the enemy cards to EnemyContainer and deals the trial cards.
            Press(s.F3);
            Wait();
            Assert.Equal("Trial of Strength, Trial of Wits", Cards(context));
            Assert.Equal("Bandit, Wolf, Bandit Chief", Cards(DeckManager.Instance.EnemyContainer));
            Assert.Equal("ui_enemy_cards", Button(s.F3));
        }

        [Fact]
        public void F3_MovesOnEvenWhenTheCurrentStateCanOpenAgain()
        {
            Objects s = Open();
            // A fourth enemy card is added while the enemy cards are dealt out, so the enemy state
            // could open again.
            var ogre = new GameObject("Ogre").AddComponent<Card>();
            ogre.gameObject.AddComponent<UISelectable>();
            DeckManager.Instance.EnemyContainer.AcquireCard(ogre);

            Press(s.F3);
            Wait();
            Assert.Equal("Trial of Strength, Trial of Wits", Cards(s.Inventory.ContextContainer));
            // F3 still moves on to the trials, and the added card stays first in EnemyContainer.
            Assert.Equal("Ogre, Bandit, Wolf, Bandit Chief", Cards(DeckManager.Instance.EnemyContainer));
        }

        [Fact]
        public void NoContextCards_SlotsCentred_ContextSelectionOff()
        {
            Objects s = Build();
            // Emptying both context sources leaves no context cards to deal.
            MoveAll(DeckManager.Instance.PlayerTrialDeck, DeckManager.Instance.PlayerReserveContainer);
            MoveAll(DeckManager.Instance.EnemyContainer, DeckManager.Instance.PlayerReserveContainer);
            Press(s.PrimaryF1);
            Wait();

            // Without context cards, the slots are centred, context selection is off, there is no
            // context state, and F3 offers nothing.
            Assert.Equal(SlotsCentre, s.Inventory.SlotsTransform.position);
            Assert.False(s.Inventory.ContextContainer.SelectableGroup.enabled);
            Assert.Null(s.Inventory.CurrentContextState);
            Assert.Equal("-", Button(s.F3));
        }

        [Fact]
        public void Close_ReturnsEveryCardWhereItWasDealtFrom_AndShowsF1Again()
        {
            Objects s = Build();
            var table = new[] { DeckManager.Instance.PlayerEquipmentContainer, DeckManager.Instance.PlayerReserveContainer,
                DeckManager.Instance.EnemyContainer, DeckManager.Instance.PlayerTrialDeck, InventorySample.ModifierContainer };
            // Order-independent snapshot of each table container before the screen opens.
            string[] before = table.Select(Sorted).ToArray();
            Press(s.PrimaryF1);
            Wait();
            Press(s.F3);
            Wait();

            // Cancel from the category state closes the screen, even while a slot is hovered.
            Point(s.Slots[2].Container);
            Press(s.Cancel);
            Wait();
            Assert.Equal("UIInventoryState_Closed", State(s));
            // Every inventory container is emptied, and each table container holds the same names
            // as before.
            Assert.All(s.Inventory.Containers, c => Assert.Empty(c.Cards));
            Assert.Equal(before, table.Select(Sorted).ToArray());
            Assert.False(s.Menu.gameObject.activeSelf);
            Assert.Null(s.Inventory.CurrentContextState);
            Assert.Equal("ui_inventory", Button(s.PrimaryF1));

            // Reopening deals the same cards again, and the context starts from the enemy cards.
            Press(s.PrimaryF1);
            Wait();
            Assert.Equal("Ashwood Sword, Warhammer, Iron Mace", Cards(s.Slots[0].Container));
            Assert.Equal("Bandit, Wolf, Bandit Chief", Cards(s.Inventory.ContextContainer));
        }

        [Fact]
        public void SlotIcons_FollowTheirSlots_ShieldSpriteFollowsTheRules()
        {
            Objects s = Open();
            Camera cam3D = UI3D.Instance.UICamera.cachedCamera, cam2D = UI2D.Instance.UICamera.cachedCamera;
            // Each 2D icon lines up horizontally with its 3D slot on screen, to three decimals.
            for (int i = 0; i < s.Slots.Length; i++)
                Assert.Equal(cam3D.WorldToScreenPoint(s.Slots[i].transform.position).x, cam2D.WorldToScreenPoint(s.Icons[i].transform.position).x, 3);
            Vector3 start = s.Icons[0].transform.position;
            Assert.Equal(ValidShield, s.ShieldSprite.spriteName);

            // A hovered slot's icon grows to HoveredScale, and it returns to 1 when another slot
            // is hovered.
            Point(s.Slots[0].Container);
            Wait();
            Assert.Equal(HoveredScale, s.Icons[0].transform.localScale.x, 3);
            Point(s.Slots[1].Container);
            Wait();
            Assert.Equal(1f, s.Icons[0].transform.localScale.x, 3);

            // Opening the slot's browser moves its icon to local zero and completes its second
            // child's tween.
            Click(s.Slots[0].Container);
            Wait();
            Assert.Equal(Vector3.zero, s.Icons[0].transform.localPosition);
            Assert.Equal(1f, s.Icons[0].transform.GetChild(1).GetComponent<UITweener>().tweenFactor);

            // A two-handed weapon leaves no hand for a shield.
            Click(Eq(InventorySample.Warhammer));
            // Two Waits: one for the selection, one for the return to the category state.
            Wait();
            Wait();
            Assert.Equal("UIInventoryState_Category", State(s));
            // Back in the category state, the icon returns to its start and its second child's
            // tween is reversed. The first child's tween is complete on every icon.
            Assert.Equal(start, s.Icons[0].transform.position);
            Assert.Equal(0f, s.Icons[0].transform.GetChild(1).GetComponent<UITweener>().tweenFactor);
            Assert.All(s.Icons, i => Assert.Equal(1f, i.transform.GetChild(0).GetComponent<UITweener>().tweenFactor));
            Assert.Equal(InvalidShield, s.ShieldSprite.spriteName);

            // Re-enabling the menu with no inventory data leaves the shield sprite name empty.
            s.Menu.gameObject.SetActive(false);
            Player.Instance.InventoryData = null;
            s.Menu.gameObject.SetActive(true);
            Assert.Equal("", s.ShieldSprite.spriteName);
        }
    }
}
