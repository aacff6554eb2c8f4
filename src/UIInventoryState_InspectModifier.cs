/// <summary>
/// Inspects a modifier or utility card the way context cards are inspected: zoomed, with selection
/// locked on it, until back returns it to its slot.
/// </summary>
public class UIInventoryState_InspectModifier : UIInventoryState_InspectContext
{
}
