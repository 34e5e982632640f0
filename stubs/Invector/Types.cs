// Stands in for the third-party character controller's types that its interfaces name.
namespace Invector
{
	public class Damage
	{
	}

	public class vCharacter
	{
	}
}

namespace Invector.ItemManager
{
	public class vItem
	{
	}

	public class vItemSlot
	{
	}
}
