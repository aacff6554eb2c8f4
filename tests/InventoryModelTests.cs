/*
 * Tests of the inventory model, driven through the inventory scene the way a user would use it.
 * Each test opens the screen, equips cards through a slot's browser, then checks Inventory.Data
 * (equipped cards, reserve, last shield) and whether cards are darkened. The last test calls
 * Card.Deal directly and checks a batch deal's timing frame by frame. Open and Equip wrap the
 * presses, clicks and waits, so a test needs only slot indices and card names.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using S = InventorySample;

namespace Tests
{
    public class InventoryModelTests
    {
        /// <summary>
        /// Indices into s.Slots for the weapon, shield and ring slots.
        /// </summary>
        const int WeaponSlot = 0, ShieldSlot = 1, RingSlot = 5;

        static EquipmentCard Card(string name)
        {
            return S.Card<EquipmentCard>(name);
        }

        static InventoryScene.Objects Open()
        {
            // Pressing F1 and waiting one transition is expected to land in the category state.
            var s = InventoryScene.Build();
            InventoryScene.Press(s.PrimaryF1);
            InventoryScene.Wait();
            Assert.IsType<UIInventoryState_Category>(s.Inventory.ActiveState);
            return s;
        }

        /// <summary>
        /// Selects the card in its slot's browser, as a user does: the screen calls UIInventory.TryEquip
        /// and goes back to the category state when the callback gets true. Returns that.
        /// </summary>
        static bool Equip(InventoryScene.Objects s, int slot, string card)
        {
            // Clicking the slot opens its equipment browser.
            InventoryScene.Click(s.Slots[slot].Container);
            InventoryScene.Wait();
            Assert.IsType<UIInventoryState_SelectEquipment>(s.Inventory.ActiveState);
            InventoryScene.Click(Card(card));
            // The second Wait gives the screen time to return to the category state after an
            // accepted equip.
            InventoryScene.Wait();
            InventoryScene.Wait();
            if (s.Inventory.ActiveState is UIInventoryState_Category)
                return true;

            // A refused card leaves the browser open, so Cancel backs out of it before false is
            // returned.
            InventoryScene.Press(s.Cancel);
            InventoryScene.Wait();
            return false;
        }

        static void AssertDarkenedAsCheckDarkenSays(InventoryScene.Objects s)
        {
            // Each card's Darkened flag must equal whether any of its container's DarkenConditions
            // holds; the card name is the failure message.
            foreach (UIInventorySlot slot in s.Slots)
                foreach (global::Card card in slot.Container.Cards)
                    Assert.True(card.CardTemplate.Darkened == slot.Container.DarkenConditions.Any(c => c(card)), card.name);
        }

        [Fact]
        public void TryEquip_SwapsTheWeapon_AddsEveryRing_RefusesAnEquippedCard()
        {
            var s = Open();
            Inventory.Data data = Player.Instance.InventoryData;

            // The mace replaces the sword, which moves to the reserve. The slot lists the equipped
            // card first.
            Assert.True(Equip(s, WeaponSlot, S.Mace));
            Assert.Same(Card(S.Mace), Inventory.GetEquippedCard(data, Equipment.EquipmentType.Weapon));
            Assert.Contains(Card(S.Sword), data.Reserve);
            Assert.DoesNotContain(Card(S.Mace), data.Reserve);
            Assert.Equal(new[] { S.Mace, S.Sword, S.Warhammer }, s.Slots[WeaponSlot].Container.Cards.Select(c => c.name));

            // A ring goes on beside the others, however many there are.
            Assert.True(Equip(s, RingSlot, S.SilverRing));
            Assert.True(Equip(s, RingSlot, S.GoldRing));
            // The copper ring was already equipped, so all three rings are equipped together.
            Assert.All(new[] { S.CopperRing, S.SilverRing, S.GoldRing }, ring => Assert.True(Inventory.IsEquipped(data, Card(ring))));
            // The mace is already equipped, so selecting it again is refused and Equip returns
            // false.
            Assert.False(Equip(s, WeaponSlot, S.Mace));

            AssertDarkenedAsCheckDarkenSays(s);
            Assert.False(Card(S.GoldRing).CardTemplate.Darkened);
            Assert.False(Card(S.Sword).CardTemplate.Darkened);
            Assert.False(Card(S.Mace).CardTemplate.Darkened);
        }

        [Fact]
        public void TryEquip_ShieldBesideATwoHandedWeapon_IsReadied_AndComesBackWithAOneHandedOne()
        {
            var s = Open();
            Inventory.Data data = Player.Instance.InventoryData;

            // The two-handed weapon takes the buckler off: it goes to the reserve as the last shield.
            Assert.True(Equip(s, WeaponSlot, S.Warhammer));
            // With a two-handed weapon, no shield can be equipped, and the buckler is recorded as
            // LastShieldCard.
            Assert.False(Inventory.CanEquipShield(data));
            Assert.Null(Inventory.GetEquippedCard(data, Equipment.EquipmentType.Shield));
            Assert.Same(Card(S.Buckler), data.LastShieldCard);

            // The equip is accepted but only readies the tower shield: it replaces the buckler as
            // the last shield and stays unequipped.
            Assert.True(Equip(s, ShieldSlot, S.TowerShield));
            Assert.False(Inventory.IsEquipped(data, Card(S.TowerShield)));
            Assert.Same(Card(S.TowerShield), data.LastShieldCard);
            Assert.Same(Card(S.TowerShield).Equipment, data.LastShield);
            AssertDarkenedAsCheckDarkenSays(s);
            // Both shields are darkened while a two-handed weapon is held.
            Assert.True(Card(S.TowerShield).CardTemplate.Darkened);
            Assert.True(Card(S.Buckler).CardTemplate.Darkened);

            // A one-handed weapon brings the readied tower shield back into the shield slot.
            Assert.True(Equip(s, WeaponSlot, S.Sword));
            Assert.Same(Card(S.TowerShield), Inventory.GetEquippedCard(data, Equipment.EquipmentType.Shield));
            Assert.Contains(Card(S.Warhammer), data.Reserve);
            AssertDarkenedAsCheckDarkenSays(s);

            // Closing sends every card back to the table container of its new state.
            InventoryScene.Press(s.Cancel);
            InventoryScene.Wait();
            // Equipped cards end up in PlayerEquipmentContainer and the rest in
            // PlayerReserveContainer, leaving every slot empty.
            foreach (string name in new[] { S.Sword, S.TowerShield, S.Jerkin })
                Assert.Same(DeckManager.Instance.PlayerEquipmentContainer, Card(name).Container);
            foreach (string name in new[] { S.Warhammer, S.Mace, S.Buckler })
                Assert.Same(DeckManager.Instance.PlayerReserveContainer, Card(name).Container);
            Assert.All(s.Slots, slot => Assert.Empty(slot.Container.Cards));
            // Back on the table no condition darkens the readied shield.
            Assert.False(Card(S.Buckler).CardTemplate.Darkened);
        }

        [Fact]
        public void BatchDeal_PutsEveryCardInAtOnce_AndInPlaceAfterItsDelay_WithinMaxTotalDuration()
        {
            // The clock is reset so that Time.time measures the start delay and the deal from
            // zero.
            Engine.Reset();
            S.Build();
            CardContainer from = DeckManager.Instance.EnemyContainer, to = DeckManager.Instance.PlayerTrialDeck;
            var cards = from.Cards.ToList();
            var start = cards.Select(c => c.transform.position).ToList();

            CardBatchDeal deal = global::Card.Deal(new CardBatchDeal.Data()
            {
                Cards = cards, ToContainer = to, Duration = 0.2f, MaxTotalDuration = 0.3f, StartDelay = 0.3f
            });
            // Membership changes at once: the source container is empty, and the target lists its
            // own cards followed by the dealt ones.
            Assert.Empty(from.Cards);
            Assert.Equal(S.TrialCards.Concat(S.EnemyCards), to.Cards.Select(c => c.name));
            Assert.All(cards, c => Assert.Same(to, c.Container));

            System.Func<global::Card, bool> inPlace = c => c.transform.localPosition == to.GetCardPosition(c);
            bool completed = false;
            deal.OnComplete += () => completed = true;
            // During the 0.3 s StartDelay, no card moves on any frame.
            while (Time.time < 0.3f - 1e-4f)
            {
                Engine.Step();
                Assert.Equal(start, cards.Select(c => c.transform.position));
            }
            // Half a card's duration later the first card moves, the last has not started yet.
            Engine.Run(6);
            Assert.NotEqual(start[0], cards[0].transform.position);
            Assert.Equal(start[2], cards[2].transform.position);
            Assert.DoesNotContain(cards, c => inPlace(c));

            // By 0.6 s (StartDelay 0.3 plus MaxTotalDuration 0.3), every card sits at the position
            // its container gives it.
            while (Time.time < 0.6f - 1e-4f)
                Engine.Step();
            Assert.True(cards.All(inPlace));
            // OnComplete fires and IsDone becomes true only on the following frame.
            Engine.Step();
            Assert.True(completed && deal.IsDone);
        }
    }
}
