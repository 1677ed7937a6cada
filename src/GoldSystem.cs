/// <summary>
/// A running gold total that AddGold changes by any amount, negatives included.
/// </summary>
public class GoldSystem
{
    public int gold;

    public void AddGold(int amount)
    {
        gold += amount;
    }
}
