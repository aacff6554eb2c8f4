/*
 * Tests for several UI and scene components, each starting from a freshly built ComponentsScene
 * and advancing time with Engine.Step and Engine.Run before reading observable state. The areas
 * covered are floating text pooling, placement and direction; hover effects and their render
 * queues; input prompts; named UI effects; the input screen's selection lock; the device-class
 * toggle; faction-gated objects; editor events; and the FPS label. The frame counts in the
 * assertions imply a default step of 1/60 s. For example, one step adds exactly 1/60 to a text
 * rising at speed 1.
 */
using System.Linq;
using Defiant.EnvironmentalStates;
using InControl;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class ComponentsTests
    {
        /// <summary>
        /// Reads the render queue of each ParticleSystemRenderer under the effect, in the order
        /// GetChildrenRecursive returns them, and joins them with "/". For example, two renderers
        /// at queue 3007 give "3007/3007".
        /// </summary>
        static string Queues(EffectController effect)
        {
            return string.Join("/", ObjectUtils.GetChildrenRecursive<ParticleSystemRenderer>(effect.transform).Select(r => r.material.renderQueue));
        }

        [Fact]
        public void FloatingText_Create_HandsOutConfiguredTextOverItsScreenPoint_ThenItGoesBackToThePool()
        {
            var s = ComponentsScene.Build();
            var ft = s.FloatingTexts;

            var text = ft.Create(FloatingText.Category.PlayerHeal, new Vector3(2f, 1f, 0f));
            Assert.True(text.gameObject.activeSelf);
            Assert.Equal(1f, text.Config.RiseSpeed); // a player category's configuration
            // One frame places the text over its converted screen point and moves it up by its
            // rise for that frame.
            Engine.Step();
            // (2, 1) is 216 and 108 px right of and above the main camera's centre: 0.4 and 0.2 in the UI camera at x 1000.
            Assert.Equal(1000.4, text.transform.position.x, 3);
            // The y value is the 0.2 from the conversion plus one frame of rise: RiseSpeed 1 times
            // 1/60 s.
            Assert.Equal(0.2 + 1.0 / 60.0, text.transform.position.y, 3);

            // With the earlier step, this makes 61 frames, which passes the one-second lifetime.
            Engine.Run(60);
            Assert.False(text.gameObject.activeSelf);
            Assert.Empty(ComponentsScene.TextsInUse(ft));
            // The pool's child count equals its configured size, so the released text went back
            // rather than a new one being added.
            Assert.Equal(ComponentsScene.FloatingTextPoolSize, ft.transform.childCount);

            // With the m_enabled field set false through InventorySample.Set, Create hands out
            // nothing.
            InventorySample.Set(ft, "m_enabled", false);
            Assert.Null(ft.Create(FloatingText.Category.EnemyDamage, Vector3.zero));
        }

        [Fact]
        public void FloatingText_PoolFull_RecyclesTheOldestText_WhichStartsItsLifeAgain()
        {
            var s = ComponentsScene.Build();
            var ft = s.FloatingTexts;
            // Takes every pooled text, so the next Create must recycle one. The false argument
            // shows up as ConvertToScreenPosition being false on the recycled text.
            var texts = Enumerable.Range(0, ComponentsScene.FloatingTextPoolSize)
                .Select(i => ft.Create(FloatingText.Category.EnemyDamage, new Vector3(i, 0f, 0f), false)).ToArray();
            // After 30 frames, all texts are half way through their lifetime.
            Engine.Run(30);

            // With the pool full, Create reuses the oldest text (texts[0]) and gives it the new
            // world position and flag.
            var recycled = ft.Create(FloatingText.Category.EnemyHeal, new Vector3(9f, 0f, 0f), false);
            Assert.Same(texts[0], recycled);
            Assert.Equal(new Vector3(9f, 0f, 0f), recycled.WorldPosition);
            Assert.False(recycled.ConvertToScreenPosition);

            Engine.Run(40); // the others pass their lifetime of 1 s; the recycled one has lived 40 frames
            // Only the recycled text is still in use, because its lifetime restarted at reuse: 40
            // frames is less than 60.
            Assert.Equal(new[] { recycled }, ComponentsScene.TextsInUse(ft));
        }

        [Fact]
        public void FloatingText_GetDirection_AlternatesSidesSeparatelyForEnemyAndPlayerCategories()
        {
            var ft = ComponentsScene.Build().FloatingTexts;
            var categories = new[]
            {
                FloatingText.Category.EnemyDamage, FloatingText.Category.EnemyStatus, FloatingText.Category.PlayerDamage,
                FloatingText.Category.EnemyHeal, FloatingText.Category.PlayerStatus, FloatingText.Category.PlayerHeal
            };

            // Categories are interleaved so that the expected signs show two independent counters.
            var directions = categories.Select(c => ft.GetDirection(c)).ToArray();

            // Enemy categories in order (Damage, Status, Heal) give +1, -1, +1, and the player
            // categories give the same sequence on their own. A shared counter would give +1, -1,
            // +1, -1, +1, -1 instead.
            Assert.Equal(new[] { 1, -1, 1, 1, -1, 1 }, directions.Select(d => System.Math.Sign(d.x)));
            // 30 to 150 degrees from straight up: at most 60 degrees off horizontal.
            Assert.All(directions, d => Assert.InRange(System.Math.Abs(d.x), 0.5f, 1f));
        }

        [Fact]
        public void Hover_SpawnsADetachedEffectLayeredAfterTheDrawnWidget_LeavingLetsItGo_NextHoverSpawnsAnother()
        {
            var s = ComponentsScene.Build();
            var button = s.Hover.gameObject;

            // Hovering spawns an effect that is not parented to the button.
            button.SendMessage("OnHover", true);
            var effect = ComponentsScene.HoverEffect(s.Hover);
            Assert.Null(effect.transform.parent);
            Engine.Run(2); // the widget is drawn at the end of its first frame
            Assert.Equal("3007/3007", Queues(effect)); // widget depth 5 -> queue 3005, plus offset 2

            // After the hover ends, the effect still exists for 20 frames while fading, and is
            // destroyed by frame 40. The checks rely on Unity's bool conversion of destroyed
            // objects.
            button.SendMessage("OnHover", false);
            Engine.Run(20);
            Assert.True(effect); // fading
            Engine.Run(20);
            Assert.False(effect);

            // A new hover creates a fresh effect even though the last one was destroyed.
            button.SendMessage("OnHover", true);
            Assert.True(ComponentsScene.HoverEffect(s.Hover));
        }

        [Fact]
        public void Hover_ClickWithDisableOnClick_StopsNewEffectsUntilEnabledAgain_AndDisablingStopsTheEffect()
        {
            var s = ComponentsScene.Build();
            var button = s.Hover.gameObject;
            // A click on a button with disable-on-click blocks the effect for the following hover.
            button.SendMessage("OnClick");
            button.SendMessage("OnHover", true);
            Assert.False(ComponentsScene.HoverEffect(s.Hover));

            // Turning the component off and on again clears the click block.
            s.Hover.enabled = false;
            s.Hover.enabled = true;
            button.SendMessage("OnHover", true);
            var effect = ComponentsScene.HoverEffect(s.Hover);
            Assert.True(effect);

            // Disabling the component while its effect is showing ends that effect within 40
            // frames.
            s.Hover.enabled = false;
            Engine.Run(40);
            Assert.False(effect);
        }

        [Fact]
        public void InputPrompt_ShowsTheBindingsSprite_AndTheKeyTextOnlyOverTheKeySprite()
        {
            var s = ComponentsScene.Build();

            // The stun prompt uses the key sprite, so its label shows the bound key "S".
            Assert.Equal(UIManager.KeySpriteName, s.StunPrompt.GetComponentInChildren<UISprite>().spriteName);
            Assert.Equal("S", s.StunPrompt.GetComponentInChildren<UILabel>().text);
            // The inspect prompt uses a mouse sprite, so its label stays empty.
            Assert.Equal("mouse_right", s.InspectPrompt.GetComponentInChildren<UISprite>().spriteName);
            Assert.Equal("", s.InspectPrompt.GetComponentInChildren<UILabel>().text);
        }

        [Fact]
        public void UIManager_TriggerEffect_SpawnsTheNamedEffect_WhichEndsByItself()
        {
            var s = ComponentsScene.Build();
            // An unknown effect name spawns nothing under the UIManager.
            s.UIManager.TriggerEffect("no_such_effect");
            Assert.Null(s.UIManager.GetComponentInChildren<EffectController>());

            // The named effect is created at once as a child of the UIManager. It is still alive
            // after 80 frames and gone by frame 100.
            s.UIManager.TriggerEffect("inventory_open");
            Assert.NotNull(s.UIManager.GetComponentInChildren<EffectController>());
            Engine.Run(80); // 1 s duration, then the fade
            Assert.NotNull(s.UIManager.GetComponentInChildren<EffectController>());
            Engine.Run(20);
            Assert.Null(s.UIManager.GetComponentInChildren<EffectController>());
        }

        [Fact]
        public void InputScreen_ShowLocksSelectionOnIt_ClickRunsTheActionOnceAndUnlocks()
        {
            var s = ComponentsScene.Build();
            int continued = 0;
            // Show takes the action that the continue button runs.
            s.InputScreen.Show(() => continued++);
            // The screen becomes active only after a frame.
            Engine.Step();
            Assert.True(s.InputScreen.gameObject.activeSelf);

            // While the screen holds the selection, hovering the menu button leaves the continue
            // button hovered.
            s.MenuButton.SendMessage("OnHover", true);
            Assert.Same(s.ContinueButton, UISelection.HoveredSelectable);

            // The second click does nothing: the action runs once, and the first click also
            // releases the lock, so the menu button can be hovered again.
            s.ContinueButton.SendMessage("OnClick");
            s.ContinueButton.SendMessage("OnClick");
            Assert.Equal(1, continued);
            s.MenuButton.SendMessage("OnHover", true);
            Assert.Same(s.MenuButton, UISelection.HoveredSelectable);
        }

        [Fact]
        public void InputTypeToggle_FollowsTheDeviceClass_IgnoresItWhileDisabled_CatchesUpWhenEnabled()
        {
            var s = ComponentsScene.Build();
            // Gives "pad", "kbm", both concatenated, or "" depending on which containers are
            // active.
            System.Func<string> shown = () => (s.ControllerContainer.activeSelf ? "pad" : "") + (s.KbmContainer.activeSelf ? "kbm" : "");
            Assert.Equal("kbm", shown());

            // ReceiveInput changes Defiant.InputManager.ActiveDeviceClass, and the enabled toggle
            // follows it at once.
            s.Input.ReceiveInput(InputDeviceClass.Controller);
            Assert.Equal(InputDeviceClass.Controller, Defiant.InputManager.ActiveDeviceClass);
            Assert.Equal("pad", shown());

            // While disabled, the toggle ignores the switch to mouse input. When enabled again it
            // reads the current class, and mouse counts as "kbm".
            s.InputTypeToggle.enabled = false;
            s.Input.ReceiveInput(InputDeviceClass.Mouse);
            Assert.Equal("pad", shown());
            s.InputTypeToggle.enabled = true;
            Assert.Equal("kbm", shown());
        }

        [Fact]
        public void FactionObjects_AreActiveOnlyForTheCurrentFaction_AndFollowEveryChange()
        {
            var s = ComponentsScene.Build();
            // Lists the RequiredFaction of whichever of the three sample objects are active.
            System.Func<string> active = () => string.Join(" ",
                new[] { s.NeutralProps, s.OrderBanner, s.ChaosBanner }.Where(d => d.gameObject.activeSelf).Select(d => d.RequiredFaction));
            // The initial faction is applied only after a frame.
            Engine.Step();
            Assert.Equal("Order", active());

            // Each change to CurrentFaction takes effect immediately, without a step.
            s.Environment.CurrentFaction = EnvironmentStateFaction.Chaos;
            Assert.Equal("Chaos", active());
            s.Environment.CurrentFaction = EnvironmentStateFaction.None;
            Assert.Equal("None", active());
            s.Environment.CurrentFaction = EnvironmentStateFaction.Order;
            Assert.Equal("Order", active());
        }

        [Fact]
        public void FactionObjects_WithoutAManager_OnlyThoseRequiringNoneStayActive()
        {
            var s = ComponentsScene.Build();
            // The step lets the destroyed manager go before the new objects look for one.
            Object.Destroy(s.Environment.gameObject);
            Engine.Step();
            var parent = s.NeutralProps.transform.parent;
            // These objects are created after the manager is gone. After a frame, only the one
            // requiring None is active.
            var neutral = ComponentsScene.AddFactionObject("Neutral", EnvironmentStateFaction.None, parent);
            var chaos = ComponentsScene.AddFactionObject("Chaos", EnvironmentStateFaction.Chaos, parent);
            Engine.Step();

            Assert.True(neutral.gameObject.activeSelf);
            Assert.False(chaos.gameObject.activeSelf);
        }

        [Fact]
        public void EditorEvents_AListenerOnEachEventGetsTheInvokedValue()
        {
            ComponentsScene.Build();
            // Each pair tells whether a listener on one event received the invoked value; the key
            // is used as the failure message.
            Assert.All(ComponentsScene.EditorEventsDeliver(), p => Assert.True(p.Value, p.Key));
        }

        [Fact]
        public void FpsLabel_SwitchesOffInAwake_OnceEnabledShowsTheAverageRateOfEachInterval()
        {
            var s = ComponentsScene.Build();
            var label = s.FpsLabel.GetComponent<UILabel>();
            // Awake turns off both the label and the component itself.
            Assert.False(label.enabled);
            Assert.False(s.FpsLabel.enabled);

            s.FpsLabel.enabled = true;
            // The first frame of 0.02 s shows 1 / 0.02 = 50.0.
            Engine.Step(0.02f);
            Assert.True(label.enabled);
            Assert.Equal("50.0", label.text);

            // Next interval of 0.25 s: two frames at 50 fps, then frames at 10 fps until it has passed.
            Engine.Run(2, 0.02f);
            // The frames total 0.02 + 0.02 + 0.1 + 0.1 = 0.24 s, which is under the 0.25 s
            // interval, so the old text stays.
            Engine.Run(2, 0.1f);
            Assert.Equal("50.0", label.text);
            Engine.Step(0.1f);
            // The displayed value is the mean of per-frame rates: (50 + 50 + 10 + 10 + 10) / 5 =
            // 26.0.
            Assert.Equal("26.0", label.text);
        }
    }
}
