/// <summary>
/// Gem count holder whose static Instance stays null until something assigns it.
/// </summary>
public class SaveData
{
	public static SaveData Instance;
	public int Gems;
}
