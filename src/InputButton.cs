/// <summary>
/// The game's input actions that have an on-screen prompt.
/// </summary>
public enum InputButton
{
    Confirm,
    Cancel,
    Inspect,
    Stun,
}
