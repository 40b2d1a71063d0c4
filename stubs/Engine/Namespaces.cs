// Stand-ins for namespaces the scripts name in a using and use nothing of: Unity's scene manager,
// the AdMob root, Kakera and KGFUtils.Settings. A namespace exists for the compiler only where a
// type is in it, so each holds an empty placeholder.
namespace UnityEngine.SceneManagement
{
	internal class Placeholder
	{
	}
}

namespace GoogleMobileAds
{
	internal class Placeholder
	{
	}
}

namespace Kakera
{
	internal class Placeholder
	{
	}
}

namespace KGFUtils.Settings
{
	internal class Placeholder
	{
	}
}
