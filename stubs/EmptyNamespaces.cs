// Stand-ins for DOTween (DG.Tweening) and Unity Ads (UnityEngine.Advertisements): GameManager imports
// them and uses nothing from them, so they are empty.
namespace DG.Tweening { }

namespace UnityEngine.Advertisements { }
