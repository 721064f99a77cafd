// AllPlayers.2.cs imports the namespace LoadingImage (left over from an image-loading plug-in the
// game no longer uses). Nothing in it is used, so it is declared empty.
namespace LoadingImage
{
}
