// Stand-in for the DOTween library: the scripts only import its namespace.
namespace DG.Tweening
{
}
