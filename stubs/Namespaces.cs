// Stand-in for namespaces that the scripts import and never use (SimpleJSON, DG.Tweening and the
// social platforms of UnityEngine): declared empty so the using directives compile.
namespace SimpleJSON {
}

namespace DG.Tweening {
}

namespace UnityEngine.SocialPlatforms.GameCenter {
}
