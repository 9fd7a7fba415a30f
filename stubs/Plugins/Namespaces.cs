// Stand-in: the namespaces of the engine's UI module, the 2D UI toolkit and the DOTween plug-in that
// the scripts name in using directives and take nothing from. An empty namespace only serves a
// using directive in the assembly that declares it, so they are declared in the game's assembly.
namespace UnityEngine.UI { }
namespace tk2dUI { }
namespace tk2dRuntime.TileMap { }
namespace DG.Tweening { }
