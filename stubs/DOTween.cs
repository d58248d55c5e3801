// Stand-in for the DOTween tweening library: the panels only import its namespace.
namespace DG.Tweening {
}
