/// <summary>
/// Kind of pickup; PropsMover applies its effect by this.
/// </summary>
public enum PropClass
{
	Damage,
	DoubleDamage,
	TripleDamage,
	Fuel,
	DoubleFuel,
	Ammo,
	Gold,
	GoldBig
}
