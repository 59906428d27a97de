// Stand-in: MonoGame lacks GamerServices; the author's using lines need the namespace.
namespace Microsoft.Xna.Framework.GamerServices
{
}
