/// <summary>
/// Lists the two weight units; Kg is 0 and therefore the default, Gr is 1.
/// </summary>
public enum WeightUnit
{
    Kg, Gr
}
