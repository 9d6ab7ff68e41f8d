/*
 * The scale of a ValueSlider: GetFraction divides the value by the member's number and
 * SetFraction multiplies by it, so Percent turns a value in percent into a fraction and back.
 */
public enum Granularity
{
    Percent = 100
}
