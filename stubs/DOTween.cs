// Stand-in for the DOTween tween library (DG.Tweening), which no registry here serves: the game's
// scripts only name its namespace and call nothing in it.
namespace DG.Tweening
{
    public static class DOTween { }
}
