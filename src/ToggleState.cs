/*
 * Picks which pair of on/off labels a ToggleSwitch draws; OnPaint switches on the values 0, 1 and
 * 2. The code names no member, so the names only give the order.
 */
public enum ToggleState
{
    First = 0,
    Second = 1,
    Third = 2
}
