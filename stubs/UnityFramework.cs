// Stand-in for the game framework's namespaces, which the tables import and take nothing from.
// They are declared empty, and count only when compiled with the code that imports them.
namespace UnityFramework
{
}

namespace UnityFramework.Resource
{
}

namespace UnityFramework.Entity
{
}
