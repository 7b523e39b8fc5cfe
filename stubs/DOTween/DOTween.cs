// Stand-in for the tween library DG.Tweening: two scripts import it and call nothing in it.
namespace DG.Tweening
{
}
